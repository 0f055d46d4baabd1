namespace SysaLix.EasyVisionSystem.UserControls
{
    partial class CameraSettingView
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            xtraTabControlCamera = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageCCD = new DevExpress.XtraTab.XtraTabPage();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            cmbBrand = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbModel = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbID = new DevExpress.XtraEditors.ComboBoxEdit();
            txtId = new DevExpress.XtraEditors.TextEdit();
            btnConnect = new DevExpress.XtraEditors.SimpleButton();
            cmbPixelFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            txtImageWidth = new DevExpress.XtraEditors.TextEdit();
            txtImageHeight = new DevExpress.XtraEditors.TextEdit();
            cmbExposure = new DevExpress.XtraEditors.ComboBoxEdit();
            spnedtExposure = new DevExpress.XtraEditors.SpinEdit();
            trackBarGain = new DevExpress.XtraEditors.TrackBarControl();
            spnedtGain = new DevExpress.XtraEditors.SpinEdit();
            trackBarGamma = new DevExpress.XtraEditors.TrackBarControl();
            spnedtGamma = new DevExpress.XtraEditors.SpinEdit();
            trackBarDelay = new DevExpress.XtraEditors.TrackBarControl();
            spnedtDelay = new DevExpress.XtraEditors.SpinEdit();
            txtLengthPerPixel = new DevExpress.XtraEditors.TextEdit();
            btnLengthPerPixelDetection = new DevExpress.XtraEditors.SimpleButton();
            spinDetectLegthTimeout = new DevExpress.XtraEditors.SpinEdit();
            spinDetectThreadCount = new DevExpress.XtraEditors.SpinEdit();
            lookupMonitorFeedPort = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemId = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemIp = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemConnect = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemPixelFormat = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemImageSize = new DevExpress.XtraLayout.EmptySpaceItem();
            ctrlItemWidth = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemHeight = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            ctrlItemExposure = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemExposureDigital = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemGain = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemGainDigital = new DevExpress.XtraLayout.LayoutControlItem();
            spcItemGain = new DevExpress.XtraLayout.EmptySpaceItem();
            ctrlItemGamma = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemGammaDigital = new DevExpress.XtraLayout.LayoutControlItem();
            spcItemGamma = new DevExpress.XtraLayout.EmptySpaceItem();
            ctrlItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
            ctrlItemDelayDigital = new DevExpress.XtraLayout.LayoutControlItem();
            spcItemDelay = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            xtraTabPageTrigger = new DevExpress.XtraTab.XtraTabPage();
            layoutControlCCDTrigger = new DevExpress.XtraLayout.LayoutControl();
            radioTriggerMode = new DevExpress.XtraEditors.RadioGroup();
            cmbTriggerSource = new DevExpress.XtraEditors.ComboBoxEdit();
            lookUpInputChannel = new DevExpress.XtraEditors.LookUpEdit();
            lookUpOutputChannel = new DevExpress.XtraEditors.LookUpEdit();
            lookUpOutputChannelBeforeFetchingImage = new DevExpress.XtraEditors.LookUpEdit();
            lookUpOutputChannelAfterCameraReady = new DevExpress.XtraEditors.LookUpEdit();
            txtFetchTimeoutInMs = new DevExpress.XtraEditors.TextEdit();
            spnedtSingalNeglectCount = new DevExpress.XtraEditors.SpinEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupTrigger = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            tbpgLight = new DevExpress.XtraTab.XtraTabPage();
            lightingConfigContaner = new DevExpress.XtraEditors.XtraScrollableControl();
            tbpgPreProcessors = new DevExpress.XtraTab.XtraTabPage();
            tbpgZoomLens = new DevExpress.XtraTab.XtraTabPage();
            layoutControlZoomLens = new DevExpress.XtraLayout.LayoutControl();
            cmbZoomLensControllerBrand = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbZoomLensControllerPort = new DevExpress.XtraEditors.ComboBoxEdit();
            spinZoomLensTimeoutMs = new DevExpress.XtraEditors.SpinEdit();
            trkbZoomLensPosition = new DevExpress.XtraEditors.TrackBarControl();
            spnZoomLensPosition = new DevExpress.XtraEditors.SpinEdit();
            btnZoomLensGoHome = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupZoomLens = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)xtraTabControlCamera).BeginInit();
            xtraTabControlCamera.SuspendLayout();
            xtraTabPageCCD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbBrand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbModel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbPixelFormat.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtImageWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtImageHeight.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbExposure.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnedtExposure.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarGain.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnedtGain.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarGamma.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnedtGamma.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarDelay.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnedtDelay.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLengthPerPixel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinDetectLegthTimeout.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinDetectThreadCount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookupMonitorFeedPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemIp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemConnect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemPixelFormat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemImageSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemWidth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemExposure).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemExposureDigital).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGainDigital).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spcItemGain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGamma).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGammaDigital).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spcItemGamma).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemDelayDigital).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spcItemDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            xtraTabPageTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlCCDTrigger).BeginInit();
            layoutControlCCDTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioTriggerMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbTriggerSource.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpInputChannel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpOutputChannel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpOutputChannelBeforeFetchingImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpOutputChannelAfterCameraReady.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFetchTimeoutInMs.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnedtSingalNeglectCount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupTrigger).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem36).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            tbpgLight.SuspendLayout();
            tbpgPreProcessors.SuspendLayout();
            tbpgZoomLens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlZoomLens).BeginInit();
            layoutControlZoomLens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbZoomLensControllerBrand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbZoomLensControllerPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinZoomLensTimeoutMs.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trkbZoomLensPosition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnZoomLensPosition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupZoomLens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem37).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem31).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControlCamera
            // 
            xtraTabControlCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControlCamera.Location = new System.Drawing.Point(0, 0);
            xtraTabControlCamera.Name = "xtraTabControlCamera";
            xtraTabControlCamera.SelectedTabPage = xtraTabPageCCD;
            xtraTabControlCamera.Size = new System.Drawing.Size(410, 580);
            xtraTabControlCamera.TabIndex = 0;
            xtraTabControlCamera.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageCCD, xtraTabPageTrigger, tbpgLight, tbpgPreProcessors, tbpgZoomLens });
            xtraTabControlCamera.SelectedPageChanged += xtraTabControlCamera_SelectedPageChanged;
            // 
            // xtraTabPageCCD
            // 
            xtraTabPageCCD.Controls.Add(layoutControl1);
            xtraTabPageCCD.Name = "xtraTabPageCCD";
            xtraTabPageCCD.Size = new System.Drawing.Size(408, 551);
            xtraTabPageCCD.Text = "相机";
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(cmbBrand);
            layoutControl1.Controls.Add(cmbModel);
            layoutControl1.Controls.Add(cmbID);
            layoutControl1.Controls.Add(txtId);
            layoutControl1.Controls.Add(btnConnect);
            layoutControl1.Controls.Add(cmbPixelFormat);
            layoutControl1.Controls.Add(txtImageWidth);
            layoutControl1.Controls.Add(txtImageHeight);
            layoutControl1.Controls.Add(cmbExposure);
            layoutControl1.Controls.Add(spnedtExposure);
            layoutControl1.Controls.Add(trackBarGain);
            layoutControl1.Controls.Add(spnedtGain);
            layoutControl1.Controls.Add(trackBarGamma);
            layoutControl1.Controls.Add(spnedtGamma);
            layoutControl1.Controls.Add(trackBarDelay);
            layoutControl1.Controls.Add(spnedtDelay);
            layoutControl1.Controls.Add(txtLengthPerPixel);
            layoutControl1.Controls.Add(btnLengthPerPixelDetection);
            layoutControl1.Controls.Add(spinDetectLegthTimeout);
            layoutControl1.Controls.Add(spinDetectThreadCount);
            layoutControl1.Controls.Add(lookupMonitorFeedPort);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(408, 551);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // cmbBrand
            // 
            cmbBrand.Location = new System.Drawing.Point(99, 10);
            cmbBrand.Name = "cmbBrand";
            cmbBrand.Properties.AutoHeight = false;
            cmbBrand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbBrand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbBrand.Size = new System.Drawing.Size(298, 28);
            cmbBrand.StyleController = layoutControl1;
            cmbBrand.TabIndex = 0;
            cmbBrand.SelectedIndexChanged += cmbBrand_SelectedIndexChanged;
            // 
            // cmbModel
            // 
            cmbModel.Location = new System.Drawing.Point(99, 42);
            cmbModel.Name = "cmbModel";
            cmbModel.Properties.AutoHeight = false;
            cmbModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbModel.Size = new System.Drawing.Size(298, 28);
            cmbModel.StyleController = layoutControl1;
            cmbModel.TabIndex = 1;
            cmbModel.SelectedIndexChanged += cmbModel_SelectedIndexChanged;
            // 
            // cmbID
            // 
            cmbID.Location = new System.Drawing.Point(99, 74);
            cmbID.Name = "cmbID";
            cmbID.Properties.AutoHeight = false;
            cmbID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbID.Size = new System.Drawing.Size(298, 28);
            cmbID.StyleController = layoutControl1;
            cmbID.TabIndex = 2;
            cmbID.SelectedIndexChanged += cmbID_SelectedIndexChanged;
            // 
            // txtId
            // 
            txtId.Location = new System.Drawing.Point(99, 106);
            txtId.Name = "txtId";
            txtId.Properties.AutoHeight = false;
            txtId.Size = new System.Drawing.Size(198, 28);
            txtId.StyleController = layoutControl1;
            txtId.TabIndex = 3;
            // 
            // btnConnect
            // 
            btnConnect.Location = new System.Drawing.Point(301, 106);
            btnConnect.Name = "btnConnect";
            btnConnect.Text = "连接";
            btnConnect.Size = new System.Drawing.Size(96, 28);
            btnConnect.StyleController = layoutControl1;
            btnConnect.TabIndex = 4;
            // 
            // cmbPixelFormat
            // 
            cmbPixelFormat.Location = new System.Drawing.Point(99, 138);
            cmbPixelFormat.Name = "cmbPixelFormat";
            cmbPixelFormat.Properties.AutoHeight = false;
            cmbPixelFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbPixelFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbPixelFormat.Size = new System.Drawing.Size(298, 28);
            cmbPixelFormat.StyleController = layoutControl1;
            cmbPixelFormat.TabIndex = 5;
            cmbPixelFormat.SelectedIndexChanged += cmbPixelFormat_SelectedIndexChanged;
            // 
            // txtImageWidth
            // 
            txtImageWidth.Location = new System.Drawing.Point(123, 170);
            txtImageWidth.Name = "txtImageWidth";
            txtImageWidth.Properties.AutoHeight = false;
            txtImageWidth.Properties.Mask.EditMask = "[0-9]{1,5}";
            txtImageWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtImageWidth.Size = new System.Drawing.Size(118, 28);
            txtImageWidth.StyleController = layoutControl1;
            txtImageWidth.TabIndex = 6;
            // 
            // txtImageHeight
            // 
            txtImageHeight.Location = new System.Drawing.Point(269, 170);
            txtImageHeight.Name = "txtImageHeight";
            txtImageHeight.Properties.AutoHeight = false;
            txtImageHeight.Properties.Mask.EditMask = "[0-9]{1,5}";
            txtImageHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtImageHeight.Size = new System.Drawing.Size(118, 28);
            txtImageHeight.StyleController = layoutControl1;
            txtImageHeight.TabIndex = 7;
            // 
            // cmbExposure
            // 
            cmbExposure.Location = new System.Drawing.Point(99, 202);
            cmbExposure.Name = "cmbExposure";
            cmbExposure.Properties.AutoHeight = false;
            cmbExposure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbExposure.Properties.Items.AddRange(new object[] { "1/10000", "1/5000", "1/2000", "1/1000", "1/500", "1/250", "1/125", "1/60", "1/30", "1/15", "自定义" });
            cmbExposure.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbExposure.Size = new System.Drawing.Size(158, 28);
            cmbExposure.StyleController = layoutControl1;
            cmbExposure.TabIndex = 8;
            cmbExposure.SelectedIndexChanged += cmbExposure_SelectedIndexChanged;
            // 
            // spnedtExposure
            // 
            spnedtExposure.EditValue = new decimal(new int[] { 10000, 0, 0, 0 });
            spnedtExposure.Location = new System.Drawing.Point(261, 202);
            spnedtExposure.Name = "spnedtExposure";
            spnedtExposure.Properties.AutoHeight = false;
            spnedtExposure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spnedtExposure.Properties.IsFloatValue = false;
            spnedtExposure.Properties.Mask.EditMask = "N00";
            spnedtExposure.Properties.MaxValue = new decimal(new int[] { 10000000, 0, 0, 0 });
            spnedtExposure.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            spnedtExposure.Size = new System.Drawing.Size(136, 28);
            spnedtExposure.StyleController = layoutControl1;
            spnedtExposure.TabIndex = 9;
            spnedtExposure.EditValueChanged += spnedtExposure_EditValueChanged;
            // 
            // trackBarGain
            // 
            trackBarGain.Location = new System.Drawing.Point(99, 234);
            trackBarGain.Name = "trackBarGain";
            trackBarGain.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel("0", 0));
            trackBarGain.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel("100", 100));
            trackBarGain.Properties.Maximum = 100;
            trackBarGain.Properties.Minimum = 0;
            trackBarGain.Properties.ShowLabels = true;
            trackBarGain.Size = new System.Drawing.Size(158, 41);
            trackBarGain.StyleController = layoutControl1;
            trackBarGain.TabIndex = 10;
            trackBarGain.EditValueChanged += trackBarGain_EditValueChanged;
            // 
            // spnedtGain
            // 
            spnedtGain.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnedtGain.Location = new System.Drawing.Point(261, 234);
            spnedtGain.Name = "spnedtGain";
            spnedtGain.Properties.AutoHeight = false;
            spnedtGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spnedtGain.Properties.IsFloatValue = true;
            spnedtGain.Properties.Mask.EditMask = "f1";
            spnedtGain.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            spnedtGain.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnedtGain.Size = new System.Drawing.Size(136, 28);
            spnedtGain.StyleController = layoutControl1;
            spnedtGain.TabIndex = 11;
            spnedtGain.EditValueChanged += spnedtGain_EditValueChanged;
            // 
            // trackBarGamma
            // 
            trackBarGamma.EditValue = 10;
            trackBarGamma.Location = new System.Drawing.Point(99, 279);
            trackBarGamma.Name = "trackBarGamma";
            trackBarGamma.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel("0.1", 1));
            trackBarGamma.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel("4", 40));
            trackBarGamma.Properties.Maximum = 40;
            trackBarGamma.Properties.Minimum = 1;
            trackBarGamma.Properties.ShowLabels = true;
            trackBarGamma.Size = new System.Drawing.Size(158, 41);
            trackBarGamma.StyleController = layoutControl1;
            trackBarGamma.TabIndex = 12;
            trackBarGamma.EditValueChanged += trackBarGamma_EditValueChanged;
            // 
            // spnedtGamma
            // 
            spnedtGamma.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            spnedtGamma.Location = new System.Drawing.Point(261, 279);
            spnedtGamma.Name = "spnedtGamma";
            spnedtGamma.Properties.AutoHeight = false;
            spnedtGamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spnedtGamma.Properties.IsFloatValue = true;
            spnedtGamma.Properties.Mask.EditMask = "f2";
            spnedtGamma.Properties.MaxValue = new decimal(new int[] { 4, 0, 0, 0 });
            spnedtGamma.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 65536 });
            spnedtGamma.Size = new System.Drawing.Size(136, 28);
            spnedtGamma.StyleController = layoutControl1;
            spnedtGamma.TabIndex = 13;
            spnedtGamma.EditValueChanged += spnedtGamma_EditValueChanged;
            // 
            // trackBarDelay
            // 
            trackBarDelay.Location = new System.Drawing.Point(99, 324);
            trackBarDelay.Name = "trackBarDelay";
            trackBarDelay.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel("0", 0));
            trackBarDelay.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel("100000", 100000));
            trackBarDelay.Properties.Maximum = 100000;
            trackBarDelay.Properties.Minimum = 0;
            trackBarDelay.Properties.ShowLabels = true;
            trackBarDelay.Size = new System.Drawing.Size(158, 41);
            trackBarDelay.StyleController = layoutControl1;
            trackBarDelay.TabIndex = 14;
            trackBarDelay.EditValueChanged += trackBarDelay_EditValueChanged;
            // 
            // spnedtDelay
            // 
            spnedtDelay.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnedtDelay.Location = new System.Drawing.Point(261, 324);
            spnedtDelay.Name = "spnedtDelay";
            spnedtDelay.Properties.AutoHeight = false;
            spnedtDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spnedtDelay.Properties.IsFloatValue = false;
            spnedtDelay.Properties.Mask.EditMask = "N00";
            spnedtDelay.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
            spnedtDelay.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnedtDelay.Size = new System.Drawing.Size(136, 28);
            spnedtDelay.StyleController = layoutControl1;
            spnedtDelay.TabIndex = 15;
            spnedtDelay.EditValueChanged += spnedtDelay_EditValueChanged;
            // 
            // txtLengthPerPixel
            // 
            txtLengthPerPixel.Location = new System.Drawing.Point(99, 369);
            txtLengthPerPixel.Name = "txtLengthPerPixel";
            txtLengthPerPixel.Properties.AutoHeight = false;
            txtLengthPerPixel.Size = new System.Drawing.Size(158, 28);
            txtLengthPerPixel.StyleController = layoutControl1;
            txtLengthPerPixel.TabIndex = 16;
            // 
            // btnLengthPerPixelDetection
            // 
            btnLengthPerPixelDetection.Location = new System.Drawing.Point(261, 369);
            btnLengthPerPixelDetection.Name = "btnLengthPerPixelDetection";
            btnLengthPerPixelDetection.Text = "检测";
            btnLengthPerPixelDetection.Size = new System.Drawing.Size(136, 28);
            btnLengthPerPixelDetection.StyleController = layoutControl1;
            btnLengthPerPixelDetection.TabIndex = 17;
            btnLengthPerPixelDetection.Click += btnLengthPerPixelDetection_Click;
            // 
            // spinDetectLegthTimeout
            // 
            spinDetectLegthTimeout.EditValue = new decimal(new int[] { 1000, 0, 0, 0 });
            spinDetectLegthTimeout.Location = new System.Drawing.Point(99, 401);
            spinDetectLegthTimeout.Name = "spinDetectLegthTimeout";
            spinDetectLegthTimeout.Properties.AutoHeight = false;
            spinDetectLegthTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinDetectLegthTimeout.Properties.IsFloatValue = false;
            spinDetectLegthTimeout.Properties.Mask.EditMask = "N00";
            spinDetectLegthTimeout.Properties.MaxValue = new decimal(new int[] { 60000, 0, 0, 0 });
            spinDetectLegthTimeout.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
            spinDetectLegthTimeout.Size = new System.Drawing.Size(158, 28);
            spinDetectLegthTimeout.StyleController = layoutControl1;
            spinDetectLegthTimeout.TabIndex = 18;
            // 
            // spinDetectThreadCount
            // 
            spinDetectThreadCount.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinDetectThreadCount.Location = new System.Drawing.Point(99, 433);
            spinDetectThreadCount.Name = "spinDetectThreadCount";
            spinDetectThreadCount.Properties.AutoHeight = false;
            spinDetectThreadCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinDetectThreadCount.Properties.IsFloatValue = false;
            spinDetectThreadCount.Properties.Mask.EditMask = "N00";
            spinDetectThreadCount.Properties.MaxValue = new decimal(new int[] { 64, 0, 0, 0 });
            spinDetectThreadCount.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinDetectThreadCount.Size = new System.Drawing.Size(298, 28);
            spinDetectThreadCount.StyleController = layoutControl1;
            spinDetectThreadCount.TabIndex = 19;
            spinDetectThreadCount.EditValueChanged += SpinDetectThreadCount_EditValueChanged;
            // 
            // lookupMonitorFeedPort
            // 
            lookupMonitorFeedPort.Location = new System.Drawing.Point(99, 465);
            lookupMonitorFeedPort.Name = "lookupMonitorFeedPort";
            lookupMonitorFeedPort.Properties.AutoHeight = false;
            lookupMonitorFeedPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookupMonitorFeedPort.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "端口号") });
            lookupMonitorFeedPort.Properties.NullText = "";
            lookupMonitorFeedPort.Size = new System.Drawing.Size(298, 28);
            lookupMonitorFeedPort.StyleController = layoutControl1;
            lookupMonitorFeedPort.TabIndex = 20;
            lookupMonitorFeedPort.EditValueChanged += LookupMonitorFeedPort_EditValueChanged;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem11, layoutControlItem2, ctrlItemId, ctrlItemIp, ctrlItemConnect, ctrlItemPixelFormat, ctrlItemImageSize, ctrlItemWidth, ctrlItemHeight, emptySpaceItem13, ctrlItemExposure, ctrlItemExposureDigital, ctrlItemGain, ctrlItemGainDigital, spcItemGain, ctrlItemGamma, ctrlItemGammaDigital, spcItemGamma, ctrlItemDelay, ctrlItemDelayDigital, spcItemDelay, layoutControlItem1, layoutControlItem12, layoutControlItem23, emptySpaceItem12, layoutControlItem24, layoutControlItem10, emptySpaceItem3 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroup1.Size = new System.Drawing.Size(408, 551);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = cmbBrand;
            layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(390, 32);
            layoutControlItem11.Text = "品牌";
            layoutControlItem11.TextSize = new System.Drawing.Size(84, 22);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = cmbModel;
            layoutControlItem2.Location = new System.Drawing.Point(0, 32);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(390, 32);
            layoutControlItem2.Text = "型号";
            layoutControlItem2.TextSize = new System.Drawing.Size(84, 22);
            // 
            // ctrlItemId
            // 
            ctrlItemId.Control = cmbID;
            ctrlItemId.Location = new System.Drawing.Point(0, 64);
            ctrlItemId.Name = "ctrlItemId";
            ctrlItemId.Size = new System.Drawing.Size(390, 32);
            ctrlItemId.Text = "相机ID";
            ctrlItemId.TextSize = new System.Drawing.Size(84, 22);
            // 
            // ctrlItemIp
            // 
            ctrlItemIp.Control = txtId;
            ctrlItemIp.Location = new System.Drawing.Point(0, 96);
            ctrlItemIp.Name = "ctrlItemIp";
            ctrlItemIp.Size = new System.Drawing.Size(290, 32);
            ctrlItemIp.Text = "IP";
            ctrlItemIp.TextSize = new System.Drawing.Size(84, 22);
            ctrlItemIp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // ctrlItemConnect
            // 
            ctrlItemConnect.Control = btnConnect;
            ctrlItemConnect.Location = new System.Drawing.Point(290, 96);
            ctrlItemConnect.Name = "ctrlItemConnect";
            ctrlItemConnect.Size = new System.Drawing.Size(100, 32);
            ctrlItemConnect.TextSize = new System.Drawing.Size(0, 0);
            ctrlItemConnect.TextVisible = false;
            ctrlItemConnect.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // ctrlItemPixelFormat
            // 
            ctrlItemPixelFormat.Control = cmbPixelFormat;
            ctrlItemPixelFormat.Location = new System.Drawing.Point(0, 128);
            ctrlItemPixelFormat.Name = "ctrlItemPixelFormat";
            ctrlItemPixelFormat.Size = new System.Drawing.Size(390, 32);
            ctrlItemPixelFormat.Text = "像素格式";
            ctrlItemPixelFormat.TextSize = new System.Drawing.Size(84, 22);
            // 
            // ctrlItemImageSize
            // 
            ctrlItemImageSize.AllowHotTrack = false;
            ctrlItemImageSize.Location = new System.Drawing.Point(0, 160);
            ctrlItemImageSize.Name = "ctrlItemImageSize";
            ctrlItemImageSize.Size = new System.Drawing.Size(88, 32);
            ctrlItemImageSize.Text = "图像尺寸";
            ctrlItemImageSize.TextSize = new System.Drawing.Size(84, 22);
            ctrlItemImageSize.TextVisible = true;
            // 
            // ctrlItemWidth
            // 
            ctrlItemWidth.Control = txtImageWidth;
            ctrlItemWidth.Location = new System.Drawing.Point(88, 160);
            ctrlItemWidth.Name = "ctrlItemWidth";
            ctrlItemWidth.Size = new System.Drawing.Size(146, 32);
            ctrlItemWidth.Text = "宽";
            ctrlItemWidth.TextSize = new System.Drawing.Size(20, 22);
            // 
            // ctrlItemHeight
            // 
            ctrlItemHeight.Control = txtImageHeight;
            ctrlItemHeight.Location = new System.Drawing.Point(234, 160);
            ctrlItemHeight.Name = "ctrlItemHeight";
            ctrlItemHeight.Size = new System.Drawing.Size(146, 32);
            ctrlItemHeight.Text = "高";
            ctrlItemHeight.TextSize = new System.Drawing.Size(20, 22);
            // 
            // emptySpaceItem13
            // 
            emptySpaceItem13.AllowHotTrack = false;
            emptySpaceItem13.Location = new System.Drawing.Point(380, 160);
            emptySpaceItem13.Name = "emptySpaceItem13";
            emptySpaceItem13.Size = new System.Drawing.Size(10, 32);
            emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ctrlItemExposure
            // 
            ctrlItemExposure.Control = cmbExposure;
            ctrlItemExposure.Location = new System.Drawing.Point(0, 192);
            ctrlItemExposure.Name = "ctrlItemExposure";
            ctrlItemExposure.Size = new System.Drawing.Size(250, 32);
            ctrlItemExposure.Text = "曝光时间";
            ctrlItemExposure.TextSize = new System.Drawing.Size(84, 22);
            // 
            // ctrlItemExposureDigital
            // 
            ctrlItemExposureDigital.Control = spnedtExposure;
            ctrlItemExposureDigital.Location = new System.Drawing.Point(250, 192);
            ctrlItemExposureDigital.Name = "ctrlItemExposureDigital";
            ctrlItemExposureDigital.Size = new System.Drawing.Size(140, 32);
            ctrlItemExposureDigital.TextSize = new System.Drawing.Size(0, 0);
            ctrlItemExposureDigital.TextVisible = false;
            // 
            // ctrlItemGain
            // 
            ctrlItemGain.Control = trackBarGain;
            ctrlItemGain.Location = new System.Drawing.Point(0, 224);
            ctrlItemGain.Name = "ctrlItemGain";
            ctrlItemGain.Size = new System.Drawing.Size(250, 45);
            ctrlItemGain.Text = "增益";
            ctrlItemGain.TextSize = new System.Drawing.Size(84, 22);
            // 
            // ctrlItemGainDigital
            // 
            ctrlItemGainDigital.Control = spnedtGain;
            ctrlItemGainDigital.Location = new System.Drawing.Point(250, 224);
            ctrlItemGainDigital.Name = "ctrlItemGainDigital";
            ctrlItemGainDigital.Size = new System.Drawing.Size(140, 32);
            ctrlItemGainDigital.TextSize = new System.Drawing.Size(0, 0);
            ctrlItemGainDigital.TextVisible = false;
            // 
            // spcItemGain
            // 
            spcItemGain.AllowHotTrack = false;
            spcItemGain.Location = new System.Drawing.Point(250, 256);
            spcItemGain.Name = "spcItemGain";
            spcItemGain.Size = new System.Drawing.Size(140, 13);
            spcItemGain.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ctrlItemGamma
            // 
            ctrlItemGamma.Control = trackBarGamma;
            ctrlItemGamma.Location = new System.Drawing.Point(0, 269);
            ctrlItemGamma.Name = "ctrlItemGamma";
            ctrlItemGamma.Size = new System.Drawing.Size(250, 45);
            ctrlItemGamma.Text = "Gamma";
            ctrlItemGamma.TextSize = new System.Drawing.Size(84, 22);
            // 
            // ctrlItemGammaDigital
            // 
            ctrlItemGammaDigital.Control = spnedtGamma;
            ctrlItemGammaDigital.Location = new System.Drawing.Point(250, 269);
            ctrlItemGammaDigital.Name = "ctrlItemGammaDigital";
            ctrlItemGammaDigital.Size = new System.Drawing.Size(140, 32);
            ctrlItemGammaDigital.TextSize = new System.Drawing.Size(0, 0);
            ctrlItemGammaDigital.TextVisible = false;
            // 
            // spcItemGamma
            // 
            spcItemGamma.AllowHotTrack = false;
            spcItemGamma.Location = new System.Drawing.Point(250, 301);
            spcItemGamma.Name = "spcItemGamma";
            spcItemGamma.Size = new System.Drawing.Size(140, 13);
            spcItemGamma.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ctrlItemDelay
            // 
            ctrlItemDelay.Control = trackBarDelay;
            ctrlItemDelay.Location = new System.Drawing.Point(0, 314);
            ctrlItemDelay.Name = "ctrlItemDelay";
            ctrlItemDelay.Size = new System.Drawing.Size(250, 45);
            ctrlItemDelay.Text = "触发延时(us)";
            ctrlItemDelay.TextSize = new System.Drawing.Size(84, 22);
            // 
            // ctrlItemDelayDigital
            // 
            ctrlItemDelayDigital.Control = spnedtDelay;
            ctrlItemDelayDigital.Location = new System.Drawing.Point(250, 314);
            ctrlItemDelayDigital.Name = "ctrlItemDelayDigital";
            ctrlItemDelayDigital.Size = new System.Drawing.Size(140, 32);
            ctrlItemDelayDigital.TextSize = new System.Drawing.Size(0, 0);
            ctrlItemDelayDigital.TextVisible = false;
            // 
            // spcItemDelay
            // 
            spcItemDelay.AllowHotTrack = false;
            spcItemDelay.Location = new System.Drawing.Point(250, 346);
            spcItemDelay.Name = "spcItemDelay";
            spcItemDelay.Size = new System.Drawing.Size(140, 13);
            spcItemDelay.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtLengthPerPixel;
            layoutControlItem1.Location = new System.Drawing.Point(0, 359);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(250, 32);
            layoutControlItem1.Text = "单位像素长度";
            layoutControlItem1.TextSize = new System.Drawing.Size(84, 22);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = btnLengthPerPixelDetection;
            layoutControlItem12.Location = new System.Drawing.Point(250, 359);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(140, 32);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = spinDetectLegthTimeout;
            layoutControlItem23.Location = new System.Drawing.Point(0, 391);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(250, 32);
            layoutControlItem23.Text = "检测超时(ms)";
            layoutControlItem23.TextSize = new System.Drawing.Size(84, 22);
            // 
            // emptySpaceItem12
            // 
            emptySpaceItem12.AllowHotTrack = false;
            emptySpaceItem12.Location = new System.Drawing.Point(250, 391);
            emptySpaceItem12.Name = "emptySpaceItem12";
            emptySpaceItem12.Size = new System.Drawing.Size(140, 32);
            emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = spinDetectThreadCount;
            layoutControlItem24.Location = new System.Drawing.Point(0, 423);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(390, 32);
            layoutControlItem24.Text = "检测线程数";
            layoutControlItem24.TextSize = new System.Drawing.Size(84, 22);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = lookupMonitorFeedPort;
            layoutControlItem10.Location = new System.Drawing.Point(0, 455);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(390, 32);
            layoutControlItem10.Text = "来料监控端口";
            layoutControlItem10.TextSize = new System.Drawing.Size(84, 22);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 487);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(390, 48);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPageTrigger
            // 
            xtraTabPageTrigger.Controls.Add(layoutControlCCDTrigger);
            xtraTabPageTrigger.Name = "xtraTabPageTrigger";
            xtraTabPageTrigger.Size = new System.Drawing.Size(408, 551);
            xtraTabPageTrigger.Text = "触发";
            // 
            // layoutControlCCDTrigger
            // 
            layoutControlCCDTrigger.AllowCustomization = false;
            layoutControlCCDTrigger.Controls.Add(radioTriggerMode);
            layoutControlCCDTrigger.Controls.Add(cmbTriggerSource);
            layoutControlCCDTrigger.Controls.Add(lookUpInputChannel);
            layoutControlCCDTrigger.Controls.Add(lookUpOutputChannel);
            layoutControlCCDTrigger.Controls.Add(lookUpOutputChannelBeforeFetchingImage);
            layoutControlCCDTrigger.Controls.Add(lookUpOutputChannelAfterCameraReady);
            layoutControlCCDTrigger.Controls.Add(txtFetchTimeoutInMs);
            layoutControlCCDTrigger.Controls.Add(spnedtSingalNeglectCount);
            layoutControlCCDTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlCCDTrigger.Location = new System.Drawing.Point(0, 0);
            layoutControlCCDTrigger.Name = "layoutControlCCDTrigger";
            layoutControlCCDTrigger.Root = layoutControlGroup2;
            layoutControlCCDTrigger.Size = new System.Drawing.Size(408, 551);
            layoutControlCCDTrigger.TabIndex = 0;
            layoutControlCCDTrigger.Text = "layoutControlCCDTrigger";
            // 
            // radioTriggerMode
            // 
            radioTriggerMode.EditValue = false;
            radioTriggerMode.Location = new System.Drawing.Point(136, 41);
            radioTriggerMode.Name = "radioTriggerMode";
            radioTriggerMode.Properties.Columns = 2;
            radioTriggerMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "连续采集"), new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "触发采集") });
            radioTriggerMode.Size = new System.Drawing.Size(250, 28);
            radioTriggerMode.StyleController = layoutControlCCDTrigger;
            radioTriggerMode.TabIndex = 0;
            radioTriggerMode.EditValueChanged += CameraTriggerProperty_EditValueChanged;
            // 
            // cmbTriggerSource
            // 
            cmbTriggerSource.Location = new System.Drawing.Point(136, 73);
            cmbTriggerSource.Name = "cmbTriggerSource";
            cmbTriggerSource.Properties.AutoHeight = false;
            cmbTriggerSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbTriggerSource.Properties.Items.AddRange(new object[] { "Software", "Line0", "Line1", "Line2", "Line3" });
            cmbTriggerSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbTriggerSource.Size = new System.Drawing.Size(250, 28);
            cmbTriggerSource.StyleController = layoutControlCCDTrigger;
            cmbTriggerSource.TabIndex = 1;
            cmbTriggerSource.EditValueChanged += CameraTriggerProperty_EditValueChanged;
            // 
            // lookUpInputChannel
            // 
            lookUpInputChannel.Location = new System.Drawing.Point(136, 105);
            lookUpInputChannel.Name = "lookUpInputChannel";
            lookUpInputChannel.Properties.AutoHeight = false;
            lookUpInputChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpInputChannel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "端口号") });
            lookUpInputChannel.Properties.NullText = "";
            lookUpInputChannel.Size = new System.Drawing.Size(250, 28);
            lookUpInputChannel.StyleController = layoutControlCCDTrigger;
            lookUpInputChannel.TabIndex = 2;
            lookUpInputChannel.EditValueChanged += CameraTriggerProperty_EditValueChanged;
            // 
            // lookUpOutputChannel
            // 
            lookUpOutputChannel.Location = new System.Drawing.Point(136, 137);
            lookUpOutputChannel.Name = "lookUpOutputChannel";
            lookUpOutputChannel.Properties.AutoHeight = false;
            lookUpOutputChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpOutputChannel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "端口号") });
            lookUpOutputChannel.Properties.NullText = "";
            lookUpOutputChannel.Size = new System.Drawing.Size(250, 28);
            lookUpOutputChannel.StyleController = layoutControlCCDTrigger;
            lookUpOutputChannel.TabIndex = 3;
            lookUpOutputChannel.EditValueChanged += CameraTriggerProperty_EditValueChanged;
            // 
            // lookUpOutputChannelBeforeFetchingImage
            // 
            lookUpOutputChannelBeforeFetchingImage.Location = new System.Drawing.Point(136, 169);
            lookUpOutputChannelBeforeFetchingImage.Name = "lookUpOutputChannelBeforeFetchingImage";
            lookUpOutputChannelBeforeFetchingImage.Properties.AutoHeight = false;
            lookUpOutputChannelBeforeFetchingImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpOutputChannelBeforeFetchingImage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "端口号") });
            lookUpOutputChannelBeforeFetchingImage.Properties.NullText = "";
            lookUpOutputChannelBeforeFetchingImage.Size = new System.Drawing.Size(250, 28);
            lookUpOutputChannelBeforeFetchingImage.StyleController = layoutControlCCDTrigger;
            lookUpOutputChannelBeforeFetchingImage.TabIndex = 4;
            lookUpOutputChannelBeforeFetchingImage.EditValueChanged += CameraTriggerProperty_EditValueChanged;
            // 
            // lookUpOutputChannelAfterCameraReady
            // 
            lookUpOutputChannelAfterCameraReady.Location = new System.Drawing.Point(136, 201);
            lookUpOutputChannelAfterCameraReady.Name = "lookUpOutputChannelAfterCameraReady";
            lookUpOutputChannelAfterCameraReady.Properties.AutoHeight = false;
            lookUpOutputChannelAfterCameraReady.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpOutputChannelAfterCameraReady.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "端口号") });
            lookUpOutputChannelAfterCameraReady.Properties.NullText = "";
            lookUpOutputChannelAfterCameraReady.Size = new System.Drawing.Size(250, 28);
            lookUpOutputChannelAfterCameraReady.StyleController = layoutControlCCDTrigger;
            lookUpOutputChannelAfterCameraReady.TabIndex = 5;
            lookUpOutputChannelAfterCameraReady.EditValueChanged += CameraTriggerProperty_EditValueChanged;
            // 
            // txtFetchTimeoutInMs
            // 
            txtFetchTimeoutInMs.Location = new System.Drawing.Point(136, 233);
            txtFetchTimeoutInMs.Name = "txtFetchTimeoutInMs";
            txtFetchTimeoutInMs.Properties.AutoHeight = false;
            txtFetchTimeoutInMs.Properties.Mask.EditMask = "[0-9]{1,6}";
            txtFetchTimeoutInMs.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtFetchTimeoutInMs.Size = new System.Drawing.Size(250, 28);
            txtFetchTimeoutInMs.StyleController = layoutControlCCDTrigger;
            txtFetchTimeoutInMs.TabIndex = 6;
            txtFetchTimeoutInMs.EditValueChanged += txtFetchTimeoutInMs_EditValueChanged;
            // 
            // spnedtSingalNeglectCount
            // 
            spnedtSingalNeglectCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnedtSingalNeglectCount.Location = new System.Drawing.Point(136, 265);
            spnedtSingalNeglectCount.Name = "spnedtSingalNeglectCount";
            spnedtSingalNeglectCount.Properties.AutoHeight = false;
            spnedtSingalNeglectCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spnedtSingalNeglectCount.Properties.IsFloatValue = false;
            spnedtSingalNeglectCount.Properties.Mask.EditMask = "N00";
            spnedtSingalNeglectCount.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            spnedtSingalNeglectCount.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnedtSingalNeglectCount.Size = new System.Drawing.Size(250, 28);
            spnedtSingalNeglectCount.StyleController = layoutControlCCDTrigger;
            spnedtSingalNeglectCount.TabIndex = 7;
            spnedtSingalNeglectCount.EditValueChanged += CameraTriggerProperty_EditValueChanged;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupTrigger, emptySpaceItem1 });
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            layoutControlGroup2.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroup2.Size = new System.Drawing.Size(408, 551);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupTrigger
            // 
            layoutControlGroupTrigger.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem19, layoutControlItem13, layoutControlItem20, layoutControlItem21, layoutControlItem17, layoutControlItem3, layoutControlItem36, layoutControlItem22 });
            layoutControlGroupTrigger.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupTrigger.Name = "layoutControlGroupTrigger";
            layoutControlGroupTrigger.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            layoutControlGroupTrigger.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroupTrigger.Size = new System.Drawing.Size(390, 297);
            layoutControlGroupTrigger.Text = "触发设置";
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = radioTriggerMode;
            layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(368, 32);
            layoutControlItem19.Text = "触发模式";
            layoutControlItem19.TextSize = new System.Drawing.Size(110, 22);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = cmbTriggerSource;
            layoutControlItem13.Location = new System.Drawing.Point(0, 32);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(368, 32);
            layoutControlItem13.Text = "触发源";
            layoutControlItem13.TextSize = new System.Drawing.Size(110, 22);
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = lookUpInputChannel;
            layoutControlItem20.Location = new System.Drawing.Point(0, 64);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(368, 32);
            layoutControlItem20.Text = "输入通道";
            layoutControlItem20.TextSize = new System.Drawing.Size(110, 22);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = lookUpOutputChannel;
            layoutControlItem21.Location = new System.Drawing.Point(0, 96);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(368, 32);
            layoutControlItem21.Text = "取图后输出通道";
            layoutControlItem21.TextSize = new System.Drawing.Size(110, 22);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = lookUpOutputChannelBeforeFetchingImage;
            layoutControlItem17.Location = new System.Drawing.Point(0, 128);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(368, 32);
            layoutControlItem17.Text = "取图前输出通道";
            layoutControlItem17.TextSize = new System.Drawing.Size(110, 22);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = lookUpOutputChannelAfterCameraReady;
            layoutControlItem3.Location = new System.Drawing.Point(0, 160);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(368, 32);
            layoutControlItem3.Text = "相机就绪输出通道";
            layoutControlItem3.TextSize = new System.Drawing.Size(110, 22);
            // 
            // layoutControlItem36
            // 
            layoutControlItem36.Control = txtFetchTimeoutInMs;
            layoutControlItem36.Location = new System.Drawing.Point(0, 192);
            layoutControlItem36.Name = "layoutControlItem36";
            layoutControlItem36.Size = new System.Drawing.Size(368, 32);
            layoutControlItem36.Text = "取图超时(ms)";
            layoutControlItem36.TextSize = new System.Drawing.Size(110, 22);
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = spnedtSingalNeglectCount;
            layoutControlItem22.Location = new System.Drawing.Point(0, 224);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(368, 32);
            layoutControlItem22.Text = "忽略信号数";
            layoutControlItem22.TextSize = new System.Drawing.Size(110, 22);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 297);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(390, 238);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tbpgLight
            // 
            tbpgLight.Controls.Add(lightingConfigContaner);
            tbpgLight.Name = "tbpgLight";
            tbpgLight.Size = new System.Drawing.Size(408, 551);
            tbpgLight.Text = "光源";
            // 
            // lightingConfigContaner
            // 
            lightingConfigContaner.Dock = System.Windows.Forms.DockStyle.Fill;
            lightingConfigContaner.Location = new System.Drawing.Point(0, 0);
            lightingConfigContaner.Name = "lightingConfigContaner";
            lightingConfigContaner.Size = new System.Drawing.Size(408, 551);
            lightingConfigContaner.TabIndex = 0;
            // 
            // tbpgPreProcessors
            // 
            tbpgPreProcessors.Name = "tbpgPreProcessors";
            tbpgPreProcessors.Size = new System.Drawing.Size(408, 551);
            tbpgPreProcessors.Text = "预处理";
            // 
            // tbpgZoomLens
            // 
            tbpgZoomLens.Controls.Add(layoutControlZoomLens);
            tbpgZoomLens.Name = "tbpgZoomLens";
            tbpgZoomLens.Size = new System.Drawing.Size(408, 551);
            tbpgZoomLens.Text = "变焦镜头";
            // 
            // layoutControlZoomLens
            // 
            layoutControlZoomLens.AllowCustomization = false;
            layoutControlZoomLens.Controls.Add(cmbZoomLensControllerBrand);
            layoutControlZoomLens.Controls.Add(cmbZoomLensControllerPort);
            layoutControlZoomLens.Controls.Add(spinZoomLensTimeoutMs);
            layoutControlZoomLens.Controls.Add(trkbZoomLensPosition);
            layoutControlZoomLens.Controls.Add(spnZoomLensPosition);
            layoutControlZoomLens.Controls.Add(btnZoomLensGoHome);
            layoutControlZoomLens.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlZoomLens.Location = new System.Drawing.Point(0, 0);
            layoutControlZoomLens.Name = "layoutControlZoomLens";
            layoutControlZoomLens.Root = layoutControlGroup3;
            layoutControlZoomLens.Size = new System.Drawing.Size(408, 551);
            layoutControlZoomLens.TabIndex = 0;
            layoutControlZoomLens.Text = "layoutControlZoomLens";
            // 
            // cmbZoomLensControllerBrand
            // 
            cmbZoomLensControllerBrand.Location = new System.Drawing.Point(106, 41);
            cmbZoomLensControllerBrand.Name = "cmbZoomLensControllerBrand";
            cmbZoomLensControllerBrand.Properties.AutoHeight = false;
            cmbZoomLensControllerBrand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbZoomLensControllerBrand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbZoomLensControllerBrand.Size = new System.Drawing.Size(280, 28);
            cmbZoomLensControllerBrand.StyleController = layoutControlZoomLens;
            cmbZoomLensControllerBrand.TabIndex = 0;
            cmbZoomLensControllerBrand.SelectedIndexChanged += cmbZoomLensControllerBrand_SelectedIndexChanged;
            // 
            // cmbZoomLensControllerPort
            // 
            cmbZoomLensControllerPort.Location = new System.Drawing.Point(106, 73);
            cmbZoomLensControllerPort.Name = "cmbZoomLensControllerPort";
            cmbZoomLensControllerPort.Properties.AutoHeight = false;
            cmbZoomLensControllerPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbZoomLensControllerPort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbZoomLensControllerPort.Size = new System.Drawing.Size(280, 28);
            cmbZoomLensControllerPort.StyleController = layoutControlZoomLens;
            cmbZoomLensControllerPort.TabIndex = 1;
            cmbZoomLensControllerPort.SelectedIndexChanged += cmbZoomLensControllerPort_SelectedIndexChanged;
            // 
            // spinZoomLensTimeoutMs
            // 
            spinZoomLensTimeoutMs.EditValue = new decimal(new int[] { 3000, 0, 0, 0 });
            spinZoomLensTimeoutMs.Location = new System.Drawing.Point(106, 105);
            spinZoomLensTimeoutMs.Name = "spinZoomLensTimeoutMs";
            spinZoomLensTimeoutMs.Properties.AutoHeight = false;
            spinZoomLensTimeoutMs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinZoomLensTimeoutMs.Properties.IsFloatValue = false;
            spinZoomLensTimeoutMs.Properties.Mask.EditMask = "N00";
            spinZoomLensTimeoutMs.Properties.MaxValue = new decimal(new int[] { 60000, 0, 0, 0 });
            spinZoomLensTimeoutMs.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinZoomLensTimeoutMs.Size = new System.Drawing.Size(280, 28);
            spinZoomLensTimeoutMs.StyleController = layoutControlZoomLens;
            spinZoomLensTimeoutMs.TabIndex = 2;
            spinZoomLensTimeoutMs.EditValueChanged += CameraZoomLensProperty_EditValueChanged;
            // 
            // trkbZoomLensPosition
            // 
            trkbZoomLensPosition.Location = new System.Drawing.Point(106, 137);
            trkbZoomLensPosition.Name = "trkbZoomLensPosition";
            trkbZoomLensPosition.Properties.Maximum = 100;
            trkbZoomLensPosition.Properties.Minimum = 0;
            trkbZoomLensPosition.Properties.ShowLabels = true;
            trkbZoomLensPosition.Size = new System.Drawing.Size(152, 41);
            trkbZoomLensPosition.StyleController = layoutControlZoomLens;
            trkbZoomLensPosition.TabIndex = 3;
            // 
            // spnZoomLensPosition
            // 
            spnZoomLensPosition.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnZoomLensPosition.Location = new System.Drawing.Point(262, 137);
            spnZoomLensPosition.Name = "spnZoomLensPosition";
            spnZoomLensPosition.Properties.AutoHeight = false;
            spnZoomLensPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spnZoomLensPosition.Properties.IsFloatValue = false;
            spnZoomLensPosition.Properties.Mask.EditMask = "N00";
            spnZoomLensPosition.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
            spnZoomLensPosition.Properties.MinValue = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            spnZoomLensPosition.Size = new System.Drawing.Size(124, 28);
            spnZoomLensPosition.StyleController = layoutControlZoomLens;
            spnZoomLensPosition.TabIndex = 4;
            spnZoomLensPosition.EditValueChanged += CameraZoomLensProperty_EditValueChanged;
            // 
            // btnZoomLensGoHome
            // 
            btnZoomLensGoHome.Location = new System.Drawing.Point(142, 186);
            btnZoomLensGoHome.Name = "btnZoomLensGoHome";
            btnZoomLensGoHome.Text = "回原点";
            btnZoomLensGoHome.Size = new System.Drawing.Size(124, 28);
            btnZoomLensGoHome.StyleController = layoutControlZoomLens;
            btnZoomLensGoHome.TabIndex = 5;
            btnZoomLensGoHome.Click += btnZoomLensGoHome_Click;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupZoomLens, emptySpaceItem4 });
            layoutControlGroup3.Name = "Root";
            layoutControlGroup3.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            layoutControlGroup3.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroup3.Size = new System.Drawing.Size(408, 551);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlGroupZoomLens
            // 
            layoutControlGroupZoomLens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem25, layoutControlItem26, layoutControlItem28, layoutControlItem27, layoutControlItem37, emptySpaceItem8, emptySpaceItem10, layoutControlItem31, emptySpaceItem11, emptySpaceItem9 });
            layoutControlGroupZoomLens.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupZoomLens.Name = "layoutControlGroupZoomLens";
            layoutControlGroupZoomLens.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            layoutControlGroupZoomLens.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroupZoomLens.Size = new System.Drawing.Size(390, 300);
            layoutControlGroupZoomLens.Text = "变焦镜头";
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = cmbZoomLensControllerBrand;
            layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(368, 32);
            layoutControlItem25.Text = "品牌型号";
            layoutControlItem25.TextSize = new System.Drawing.Size(80, 22);
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = cmbZoomLensControllerPort;
            layoutControlItem26.Location = new System.Drawing.Point(0, 32);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(368, 32);
            layoutControlItem26.Text = "端口";
            layoutControlItem26.TextSize = new System.Drawing.Size(80, 22);
            // 
            // layoutControlItem28
            // 
            layoutControlItem28.Control = spinZoomLensTimeoutMs;
            layoutControlItem28.Location = new System.Drawing.Point(0, 64);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Size = new System.Drawing.Size(368, 32);
            layoutControlItem28.Text = "超时(ms)";
            layoutControlItem28.TextSize = new System.Drawing.Size(80, 22);
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = trkbZoomLensPosition;
            layoutControlItem27.Location = new System.Drawing.Point(0, 96);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(240, 45);
            layoutControlItem27.Text = "位置";
            layoutControlItem27.TextSize = new System.Drawing.Size(80, 22);
            // 
            // layoutControlItem37
            // 
            layoutControlItem37.Control = spnZoomLensPosition;
            layoutControlItem37.Location = new System.Drawing.Point(240, 96);
            layoutControlItem37.Name = "layoutControlItem37";
            layoutControlItem37.Size = new System.Drawing.Size(128, 32);
            layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem37.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.Location = new System.Drawing.Point(240, 128);
            emptySpaceItem8.Name = "emptySpaceItem8";
            emptySpaceItem8.Size = new System.Drawing.Size(128, 13);
            emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            emptySpaceItem10.AllowHotTrack = false;
            emptySpaceItem10.Location = new System.Drawing.Point(0, 141);
            emptySpaceItem10.Name = "emptySpaceItem10";
            emptySpaceItem10.Size = new System.Drawing.Size(120, 40);
            emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem31
            // 
            layoutControlItem31.Control = btnZoomLensGoHome;
            layoutControlItem31.Location = new System.Drawing.Point(120, 141);
            layoutControlItem31.Name = "layoutControlItem31";
            layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            layoutControlItem31.Size = new System.Drawing.Size(128, 40);
            layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem31.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            emptySpaceItem11.AllowHotTrack = false;
            emptySpaceItem11.Location = new System.Drawing.Point(248, 141);
            emptySpaceItem11.Name = "emptySpaceItem11";
            emptySpaceItem11.Size = new System.Drawing.Size(120, 40);
            emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.Location = new System.Drawing.Point(0, 181);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(368, 78);
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(0, 300);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(390, 235);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CameraSettingView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(xtraTabControlCamera);
            Name = "CameraSettingView";
            Size = new System.Drawing.Size(410, 580);
            ((System.ComponentModel.ISupportInitialize)xtraTabControlCamera).EndInit();
            xtraTabControlCamera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cmbBrand.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbModel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbPixelFormat.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtImageWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtImageHeight.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbExposure.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnedtExposure.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarGain.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnedtGain.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarGamma.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnedtGamma.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarDelay.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnedtDelay.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLengthPerPixel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinDetectLegthTimeout.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinDetectThreadCount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookupMonitorFeedPort.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemId).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemIp).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemConnect).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemPixelFormat).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemImageSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemWidth).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemExposure).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemExposureDigital).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGain).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGainDigital).EndInit();
            ((System.ComponentModel.ISupportInitialize)spcItemGain).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGamma).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemGammaDigital).EndInit();
            ((System.ComponentModel.ISupportInitialize)spcItemGamma).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrlItemDelayDigital).EndInit();
            ((System.ComponentModel.ISupportInitialize)spcItemDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            xtraTabPageCCD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioTriggerMode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbTriggerSource.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpInputChannel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpOutputChannel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpOutputChannelBeforeFetchingImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpOutputChannelAfterCameraReady.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFetchTimeoutInMs.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnedtSingalNeglectCount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupTrigger).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem36).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlCCDTrigger).EndInit();
            layoutControlCCDTrigger.ResumeLayout(false);
            xtraTabPageTrigger.ResumeLayout(false);
            tbpgLight.ResumeLayout(false);
            tbpgPreProcessors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cmbZoomLensControllerBrand.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbZoomLensControllerPort.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinZoomLensTimeoutMs.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trkbZoomLensPosition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnZoomLensPosition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupZoomLens).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem37).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem31).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlZoomLens).EndInit();
            layoutControlZoomLens.ResumeLayout(false);
            tbpgZoomLens.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
