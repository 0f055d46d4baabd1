namespace SysaLix.EasyVisionSystem
{
    partial class FrmProject
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlBottomButtons = new DevExpress.XtraEditors.PanelControl();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            groupMainContainer = new DevExpress.XtraEditors.GroupControl();
            mainXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageBase = new DevExpress.XtraTab.XtraTabPage();
            layoutControlBase = new DevExpress.XtraLayout.LayoutControl();
            lookupPort = new DevExpress.XtraEditors.LookUpEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            mmeDesc = new DevExpress.XtraEditors.MemoEdit();
            txtName = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutTitleItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageSetting1 = new DevExpress.XtraTab.XtraTabPage();
            layoutControlDefault = new DevExpress.XtraLayout.LayoutControl();
            seMaxQueueSize4DetectionInProcess = new DevExpress.XtraEditors.SpinEdit();
            chkAutoResetSequence = new DevExpress.XtraEditors.CheckEdit();
            txtDetectionObjectPoolSize = new DevExpress.XtraEditors.SpinEdit();
            txtY4NgAlgorithmToolId = new DevExpress.XtraEditors.TextEdit();
            txtX4NgAlgorithmToolId = new DevExpress.XtraEditors.TextEdit();
            spnEdtFontSize = new DevExpress.XtraEditors.SpinEdit();
            spnEdtPenWidth = new DevExpress.XtraEditors.SpinEdit();
            rdgrpDisplayNgAlogrithmToolIds = new DevExpress.XtraEditors.RadioGroup();
            rdoDetectFeedMode = new DevExpress.XtraEditors.RadioGroup();
            rdoSaveNgRoi = new DevExpress.XtraEditors.RadioGroup();
            lblSaveNgResolution = new DevExpress.XtraEditors.LabelControl();
            spinSaveNgResolution = new DevExpress.XtraEditors.SpinEdit();
            cmbSaveNgFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbSaveRawFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            rdoSaveNgImage = new DevExpress.XtraEditors.RadioGroup();
            chkIsOnlyNGRoi = new DevExpress.XtraEditors.CheckEdit();
            chkIsEnableRenderCamera = new DevExpress.XtraEditors.CheckEdit();
            spinRenderCameraInterval = new DevExpress.XtraEditors.SpinEdit();
            radioDetectRefreshMode = new DevExpress.XtraEditors.RadioGroup();
            spinUiRefreshInterval = new DevExpress.XtraEditors.SpinEdit();
            radioDetectMode = new DevExpress.XtraEditors.RadioGroup();
            rdoSaveRawImage = new DevExpress.XtraEditors.RadioGroup();
            spinSaveRawResolution = new DevExpress.XtraEditors.SpinEdit();
            lblSaveRawResolution = new DevExpress.XtraEditors.LabelControl();
            UnitType = new DevExpress.XtraEditors.RadioGroup();
            textBox1 = new System.Windows.Forms.TextBox();
            rdoUsingBarCodeAsImageFileName = new DevExpress.XtraEditors.RadioGroup();
            rdoSaveOkImage = new DevExpress.XtraEditors.RadioGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            图像线宽 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageSetting2 = new DevExpress.XtraTab.XtraTabPage();
            layoutControlLighting = new DevExpress.XtraLayout.LayoutControl();
            cmbIOBrand = new DevExpress.XtraEditors.ComboBoxEdit();
            bntLightClose = new DevExpress.XtraEditors.SimpleButton();
            btnLightOpen = new DevExpress.XtraEditors.SimpleButton();
            spnLightValue = new DevExpress.XtraEditors.SpinEdit();
            spnLightChannel = new DevExpress.XtraEditors.SpinEdit();
            cmbLightControllerPort = new DevExpress.XtraEditors.ComboBoxEdit();
            spnLightControllerChannels = new DevExpress.XtraEditors.SpinEdit();
            cmbLightControllerBrand = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemLightControllerPort = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemIoBrand = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageSetting3 = new DevExpress.XtraTab.XtraTabPage();
            layoutControlFTP = new DevExpress.XtraLayout.LayoutControl();
            btnFTPTest = new DevExpress.XtraEditors.SimpleButton();
            txtDir = new DevExpress.XtraEditors.TextEdit();
            txtPwd = new DevExpress.XtraEditors.TextEdit();
            txtUserName = new DevExpress.XtraEditors.TextEdit();
            txtPort = new DevExpress.XtraEditors.TextEdit();
            txtHost = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageSetting4 = new DevExpress.XtraTab.XtraTabPage();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            btnConfigPLCOutput = new DevExpress.XtraEditors.SimpleButton();
            txtPLCTimeOut = new DevExpress.XtraEditors.TextEdit();
            cmbPLCBrand = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            tbpComSetting = new DevExpress.XtraTab.XtraTabPage();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            txtCOMEndChars = new DevExpress.XtraEditors.TextEdit();
            txtComData = new DevExpress.XtraEditors.TextEdit();
            btnComTest = new DevExpress.XtraEditors.SimpleButton();
            cmbComControllerStopBits = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbComControllerDataBits = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbComControllerParity = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbComControllerBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbComControllerPort = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            tbpBarCodeScanner = new DevExpress.XtraTab.XtraTabPage();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            txtBarCodeTimeout = new DevExpress.XtraEditors.TextEdit();
            rgpBarCodeValidOrNot = new DevExpress.XtraEditors.RadioGroup();
            txtBarCodeMaxLength = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            txtBarCodeMinLength = new DevExpress.XtraEditors.TextEdit();
            rgpContinueDetectionForInvalidBarCode = new DevExpress.XtraEditors.RadioGroup();
            btnRefreshBarCodeScanners = new DevExpress.XtraEditors.SimpleButton();
            btnScanBarCode = new DevExpress.XtraEditors.SimpleButton();
            txtBarCode = new DevExpress.XtraEditors.TextEdit();
            rgpNeed2VerifyWorkpieceBarCode = new DevExpress.XtraEditors.RadioGroup();
            cmbBarCodeScanners = new DevExpress.XtraEditors.ComboBoxEdit();
            rgpEnable2KeyInBarCode = new DevExpress.XtraEditors.RadioGroup();
            rgpNeed2VerifyLotBarCode = new DevExpress.XtraEditors.RadioGroup();
            layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageVariables = new DevExpress.XtraTab.XtraTabPage();
            layoutControlVariables = new DevExpress.XtraLayout.LayoutControl();
            xtraScrollableControlVariables = new DevExpress.XtraEditors.XtraScrollableControl();
            gridGlobalVariable = new DevExpress.XtraGrid.GridControl();
            gridGlobalVariableView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ocrName = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTxtEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ocrCode = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCodeEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ocrValue = new DevExpress.XtraGrid.Columns.GridColumn();
            pnlTopVariableBar = new DevExpress.XtraEditors.PanelControl();
            btnAddVariable = new DevExpress.XtraEditors.SimpleButton();
            smallIcoList = new DevExpress.Utils.ImageCollection(components);
            tipMessage = new System.Windows.Forms.Label();
            btnDeleteVariable = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroupVariable = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupVariableT = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemValues = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(pnlBottomButtons)).BeginInit();
            pnlBottomButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupMainContainer)).BeginInit();
            groupMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mainXtraTabControl)).BeginInit();
            mainXtraTabControl.SuspendLayout();
            xtraTabPageBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlBase)).BeginInit();
            layoutControlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lookupPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mmeDesc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutTitleItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem34).BeginInit();
            xtraTabPageSetting1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlDefault).BeginInit();
            layoutControlDefault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)seMaxQueueSize4DetectionInProcess.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkAutoResetSequence.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDetectionObjectPoolSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtY4NgAlgorithmToolId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtX4NgAlgorithmToolId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnEdtFontSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnEdtPenWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdgrpDisplayNgAlogrithmToolIds.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdoDetectFeedMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdoSaveNgRoi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinSaveNgResolution.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSaveNgFormat.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSaveRawFormat.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdoSaveNgImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsOnlyNGRoi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsEnableRenderCamera.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinRenderCameraInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioDetectRefreshMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinUiRefreshInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioDetectMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdoSaveRawImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinSaveRawResolution.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)UnitType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdoUsingBarCodeAsImageFileName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdoSaveOkImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem31).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem32).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem33).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem35).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem36).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem37).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem46).BeginInit();
            ((System.ComponentModel.ISupportInitialize)图像线宽).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem47).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem49).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem50).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem61).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem62).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem65).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem66).BeginInit();
            xtraTabPageSetting2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlLighting).BeginInit();
            layoutControlLighting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbIOBrand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnLightValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnLightChannel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbLightControllerPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnLightControllerChannels.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbLightControllerBrand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLightControllerPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemIoBrand).BeginInit();
            xtraTabPageSetting3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlFTP).BeginInit();
            layoutControlFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDir.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPwd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUserName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtHost.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
            xtraTabPageSetting4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtPLCTimeOut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbPLCBrand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem30).BeginInit();
            tbpComSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtCOMEndChars.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtComData.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbComControllerStopBits.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbComControllerDataBits.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbComControllerParity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbComControllerBaudRate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbComControllerPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem39).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem38).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem41).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem42).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem43).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem44).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem40).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem45).BeginInit();
            tbpBarCodeScanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtBarCodeTimeout.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgpBarCodeValidOrNot.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBarCodeMaxLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBarCodeMinLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgpContinueDetectionForInvalidBarCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBarCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgpNeed2VerifyWorkpieceBarCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbBarCodeScanners.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgpEnable2KeyInBarCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgpNeed2VerifyLotBarCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem51).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem52).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem48).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem53).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem58).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem55).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem56).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem60).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem59).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem57).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem54).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem63).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem64).BeginInit();
            xtraTabPageVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlVariables).BeginInit();
            layoutControlVariables.SuspendLayout();
            xtraScrollableControlVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridGlobalVariable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridGlobalVariableView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTxtEditor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCodeEditor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlTopVariableBar).BeginInit();
            pnlTopVariableBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)smallIcoList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupVariable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupVariableT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemValues).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            SuspendLayout();
            // 
            // pnlBottomButtons
            // 
            pnlBottomButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlBottomButtons.Controls.Add(btnOK);
            pnlBottomButtons.Controls.Add(btnCancel);
            pnlBottomButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBottomButtons.Location = new System.Drawing.Point(0, 716);
            pnlBottomButtons.Name = "pnlBottomButtons";
            pnlBottomButtons.Padding = new System.Windows.Forms.Padding(5);
            pnlBottomButtons.Size = new System.Drawing.Size(561, 52);
            pnlBottomButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOK.Appearance.BackColor = System.Drawing.Color.Firebrick;
            btnOK.Appearance.BackColor2 = System.Drawing.Color.Brown;
            btnOK.Appearance.BorderColor = System.Drawing.Color.Brown;
            btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            btnOK.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            btnOK.Appearance.Options.UseBackColor = true;
            btnOK.Appearance.Options.UseBorderColor = true;
            btnOK.Appearance.Options.UseForeColor = true;
            btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnOK.Location = new System.Drawing.Point(343, 5);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(101, 41);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定";
            btnOK.Click += BtnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            btnCancel.Appearance.BackColor2 = System.Drawing.Color.Brown;
            btnCancel.Appearance.BorderColor = System.Drawing.Color.Brown;
            btnCancel.Appearance.ForeColor = System.Drawing.Color.White;
            btnCancel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            btnCancel.Appearance.Options.UseBackColor = true;
            btnCancel.Appearance.Options.UseBorderColor = true;
            btnCancel.Appearance.Options.UseForeColor = true;
            btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(450, 5);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(101, 41);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.Click += BtnCancel_Click;
            // 
            // groupMainContainer
            // 
            groupMainContainer.CaptionImageOptions.Image = SeatBeltAppearanceInspectionSystem.Properties.Resources.SysaLix32;
            groupMainContainer.CaptionImageOptions.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            groupMainContainer.Controls.Add(mainXtraTabControl);
            groupMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            groupMainContainer.Location = new System.Drawing.Point(0, 0);
            groupMainContainer.Name = "groupMainContainer";
            groupMainContainer.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            groupMainContainer.Size = new System.Drawing.Size(561, 716);
            groupMainContainer.TabIndex = 3;
            groupMainContainer.Text = "     ";
            // 
            // mainXtraTabControl
            // 
            mainXtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            mainXtraTabControl.Location = new System.Drawing.Point(8, 40);
            mainXtraTabControl.Name = "mainXtraTabControl";
            mainXtraTabControl.SelectedTabPage = xtraTabPageBase;
            mainXtraTabControl.Size = new System.Drawing.Size(545, 667);
            mainXtraTabControl.TabIndex = 1;
            mainXtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageBase, xtraTabPageSetting1, xtraTabPageSetting2, xtraTabPageSetting3, xtraTabPageSetting4, tbpComSetting, tbpBarCodeScanner, xtraTabPageVariables });
            mainXtraTabControl.SelectedPageChanged += mainXtraTabControl_SelectedPageChanged;
            // 
            // xtraTabPageBase
            // 
            xtraTabPageBase.Controls.Add(layoutControlBase);
            xtraTabPageBase.Name = "xtraTabPageBase";
            xtraTabPageBase.Size = new System.Drawing.Size(543, 642);
            xtraTabPageBase.Text = "项目信息";
            // 
            // layoutControlBase
            // 
            layoutControlBase.AllowCustomization = false;
            layoutControlBase.Controls.Add(lookupPort);
            layoutControlBase.Controls.Add(labelControl1);
            layoutControlBase.Controls.Add(mmeDesc);
            layoutControlBase.Controls.Add(txtName);
            layoutControlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlBase.Location = new System.Drawing.Point(0, 0);
            layoutControlBase.Name = "layoutControlBase";
            layoutControlBase.Root = layoutControlGroup2;
            layoutControlBase.Size = new System.Drawing.Size(543, 642);
            layoutControlBase.TabIndex = 0;
            layoutControlBase.Text = "layoutControl2";
            // 
            // lookupPort
            // 
            lookupPort.Location = new System.Drawing.Point(115, 277);
            lookupPort.Name = "lookupPort";
            lookupPort.Properties.AutoHeight = false;
            lookupPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookupPort.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "端口号", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending, DevExpress.Utils.DefaultBoolean.Default) });
            lookupPort.Size = new System.Drawing.Size(417, 28);
            lookupPort.StyleController = layoutControlBase;
            lookupPort.TabIndex = 31;
            lookupPort.ToolTip = "触发此IO会切换到此物料";
            lookupPort.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl1.Appearance.ForeColor = System.Drawing.Color.Brown;
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Location = new System.Drawing.Point(121, 42);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(168, 17);
            labelControl1.StyleController = layoutControlBase;
            labelControl1.TabIndex = 7;
            labelControl1.Text = "名称设置保存后无法修改！";
            // 
            // mmeDesc
            // 
            mmeDesc.Location = new System.Drawing.Point(115, 63);
            mmeDesc.Name = "mmeDesc";
            mmeDesc.Size = new System.Drawing.Size(417, 210);
            mmeDesc.StyleController = layoutControlBase;
            mmeDesc.TabIndex = 6;
            // 
            // txtName
            // 
            txtName.EditValue = "";
            txtName.Location = new System.Drawing.Point(115, 10);
            txtName.Name = "txtName";
            txtName.Properties.AutoHeight = false;
            txtName.Properties.Mask.BeepOnError = true;
            txtName.Properties.Mask.EditMask = "([A-Za-z0-9\\u4e00-\\u9fa5\\-\\_]+)";
            txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtName.Size = new System.Drawing.Size(417, 28);
            txtName.StyleController = layoutControlBase;
            txtName.TabIndex = 5;
            txtName.ToolTip = "名称新增后无法修改！";
            txtName.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Warning;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, emptySpaceItem2, layoutTitleItem, layoutControlItem34 });
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            layoutControlGroup2.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroup2.Size = new System.Drawing.Size(543, 642);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtName;
            layoutControlItem1.CustomizationFormText = "名称";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 32);
            layoutControlItem1.MinSize = new System.Drawing.Size(159, 32);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(525, 32);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "名称";
            layoutControlItem1.TextSize = new System.Drawing.Size(100, 22);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = mmeDesc;
            layoutControlItem2.CustomizationFormText = "描述";
            layoutControlItem2.Location = new System.Drawing.Point(0, 53);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 214);
            layoutControlItem2.MinSize = new System.Drawing.Size(119, 64);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(525, 214);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "描述";
            layoutControlItem2.TextSize = new System.Drawing.Size(100, 22);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(0, 299);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(525, 327);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutTitleItem
            // 
            layoutTitleItem.Control = labelControl1;
            layoutTitleItem.CustomizationFormText = "layoutTitleItem";
            layoutTitleItem.Location = new System.Drawing.Point(0, 32);
            layoutTitleItem.Name = "layoutTitleItem";
            layoutTitleItem.Size = new System.Drawing.Size(525, 21);
            layoutTitleItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(110, 0, 0, 0);
            layoutTitleItem.TextSize = new System.Drawing.Size(0, 0);
            layoutTitleItem.TextVisible = false;
            layoutTitleItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem34
            // 
            layoutControlItem34.Control = lookupPort;
            layoutControlItem34.CustomizationFormText = "切换设置IO";
            layoutControlItem34.Location = new System.Drawing.Point(0, 267);
            layoutControlItem34.MaxSize = new System.Drawing.Size(0, 32);
            layoutControlItem34.MinSize = new System.Drawing.Size(159, 32);
            layoutControlItem34.Name = "layoutControlItem34";
            layoutControlItem34.Size = new System.Drawing.Size(525, 32);
            layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem34.Text = "切换设置IO";
            layoutControlItem34.TextSize = new System.Drawing.Size(100, 22);
            // 
            // xtraTabPageSetting1
            // 
            xtraTabPageSetting1.Controls.Add(layoutControlDefault);
            xtraTabPageSetting1.Name = "xtraTabPageSetting1";
            xtraTabPageSetting1.Size = new System.Drawing.Size(543, 648);
            xtraTabPageSetting1.Text = "项目配置";
            // 
            // layoutControlDefault
            // 
            layoutControlDefault.AllowCustomization = false;
            layoutControlDefault.Controls.Add(seMaxQueueSize4DetectionInProcess);
            layoutControlDefault.Controls.Add(chkAutoResetSequence);
            layoutControlDefault.Controls.Add(txtDetectionObjectPoolSize);
            layoutControlDefault.Controls.Add(txtY4NgAlgorithmToolId);
            layoutControlDefault.Controls.Add(txtX4NgAlgorithmToolId);
            layoutControlDefault.Controls.Add(spnEdtFontSize);
            layoutControlDefault.Controls.Add(spnEdtPenWidth);
            layoutControlDefault.Controls.Add(rdgrpDisplayNgAlogrithmToolIds);
            layoutControlDefault.Controls.Add(rdoDetectFeedMode);
            layoutControlDefault.Controls.Add(rdoSaveNgRoi);
            layoutControlDefault.Controls.Add(lblSaveNgResolution);
            layoutControlDefault.Controls.Add(spinSaveNgResolution);
            layoutControlDefault.Controls.Add(cmbSaveNgFormat);
            layoutControlDefault.Controls.Add(cmbSaveRawFormat);
            layoutControlDefault.Controls.Add(rdoSaveNgImage);
            layoutControlDefault.Controls.Add(chkIsOnlyNGRoi);
            layoutControlDefault.Controls.Add(chkIsEnableRenderCamera);
            layoutControlDefault.Controls.Add(spinRenderCameraInterval);
            layoutControlDefault.Controls.Add(radioDetectRefreshMode);
            layoutControlDefault.Controls.Add(spinUiRefreshInterval);
            layoutControlDefault.Controls.Add(radioDetectMode);
            layoutControlDefault.Controls.Add(rdoSaveRawImage);
            layoutControlDefault.Controls.Add(spinSaveRawResolution);
            layoutControlDefault.Controls.Add(lblSaveRawResolution);
            layoutControlDefault.Controls.Add(UnitType);
            layoutControlDefault.Controls.Add(textBox1);
            layoutControlDefault.Controls.Add(rdoUsingBarCodeAsImageFileName);
            layoutControlDefault.Controls.Add(rdoSaveOkImage);
            layoutControlDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlDefault.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3 });
            layoutControlDefault.Location = new System.Drawing.Point(0, 0);
            layoutControlDefault.Name = "layoutControlDefault";
            layoutControlDefault.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(706, 132, 458, 422);
            layoutControlDefault.Root = layoutControlGroup1;
            layoutControlDefault.Size = new System.Drawing.Size(543, 648);
            layoutControlDefault.TabIndex = 1;
            layoutControlDefault.Text = "layoutControl1";
            // 
            // seMaxQueueSize4DetectionInProcess
            // 
            seMaxQueueSize4DetectionInProcess.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            seMaxQueueSize4DetectionInProcess.Location = new System.Drawing.Point(195, 586);
            seMaxQueueSize4DetectionInProcess.Name = "seMaxQueueSize4DetectionInProcess";
            seMaxQueueSize4DetectionInProcess.Properties.AutoHeight = false;
            seMaxQueueSize4DetectionInProcess.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            seMaxQueueSize4DetectionInProcess.Properties.IsFloatValue = false;
            seMaxQueueSize4DetectionInProcess.Properties.Mask.EditMask = "N00";
            seMaxQueueSize4DetectionInProcess.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            seMaxQueueSize4DetectionInProcess.Size = new System.Drawing.Size(337, 28);
            seMaxQueueSize4DetectionInProcess.StyleController = layoutControlDefault;
            seMaxQueueSize4DetectionInProcess.TabIndex = 29;
            // 
            // chkAutoResetSequence
            // 
            chkAutoResetSequence.EditValue = true;
            chkAutoResetSequence.Location = new System.Drawing.Point(293, 426);
            chkAutoResetSequence.Name = "chkAutoResetSequence";
            chkAutoResetSequence.Properties.AutoHeight = false;
            chkAutoResetSequence.Properties.Caption = "是否自动重置物料序号";
            chkAutoResetSequence.Size = new System.Drawing.Size(239, 28);
            chkAutoResetSequence.StyleController = layoutControlDefault;
            chkAutoResetSequence.TabIndex = 28;
            // 
            // txtDetectionObjectPoolSize
            // 
            txtDetectionObjectPoolSize.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            txtDetectionObjectPoolSize.Location = new System.Drawing.Point(195, 426);
            txtDetectionObjectPoolSize.Name = "txtDetectionObjectPoolSize";
            txtDetectionObjectPoolSize.Properties.AutoHeight = false;
            txtDetectionObjectPoolSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDetectionObjectPoolSize.Properties.IsFloatValue = false;
            txtDetectionObjectPoolSize.Properties.MaxLength = 3;
            txtDetectionObjectPoolSize.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            txtDetectionObjectPoolSize.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtDetectionObjectPoolSize.Size = new System.Drawing.Size(94, 28);
            txtDetectionObjectPoolSize.StyleController = layoutControlDefault;
            txtDetectionObjectPoolSize.TabIndex = 25;
            // 
            // txtY4NgAlgorithmToolId
            // 
            txtY4NgAlgorithmToolId.EditValue = "50";
            InitializeSettingTab();
            InitializeDeviceTabs();
            InitializeBarCodeAndVariableTabs();
            EndInitializeComponent();
        }
    }
}
