namespace SysaLix.EasyVisionSystem
{
    public partial class FrmProject : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Both scale spinners share one change handler and differ only by Tag.
        /// </summary>
        private void InitializeSettingTab()
        {
            this.txtY4NgAlgorithmToolId.Location = new System.Drawing.Point(391, 362);
            this.txtY4NgAlgorithmToolId.Name = "txtY4NgAlgorithmToolId";
            this.txtY4NgAlgorithmToolId.Properties.AutoHeight = false;
            this.txtY4NgAlgorithmToolId.Properties.Mask.EditMask = "[1-9][0-9]{1,4}";
            this.txtY4NgAlgorithmToolId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtY4NgAlgorithmToolId.Size = new System.Drawing.Size(141, 28);
            this.txtY4NgAlgorithmToolId.StyleController = this.layoutControlDefault;
            this.txtY4NgAlgorithmToolId.TabIndex = 27;
            // 
            // txtX4NgAlgorithmToolId
            // 
            this.txtX4NgAlgorithmToolId.EditValue = "50";
            this.txtX4NgAlgorithmToolId.Location = new System.Drawing.Point(225, 362);
            this.txtX4NgAlgorithmToolId.Name = "txtX4NgAlgorithmToolId";
            this.txtX4NgAlgorithmToolId.Properties.AutoHeight = false;
            this.txtX4NgAlgorithmToolId.Properties.Mask.EditMask = "[1-9][0-9]{1,4}";
            this.txtX4NgAlgorithmToolId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtX4NgAlgorithmToolId.Size = new System.Drawing.Size(142, 28);
            this.txtX4NgAlgorithmToolId.StyleController = this.layoutControlDefault;
            this.txtX4NgAlgorithmToolId.TabIndex = 26;
            // 
            // spnEdtFontSize
            // 
            this.spnEdtFontSize.EditValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.spnEdtFontSize.Location = new System.Drawing.Point(195, 74);
            this.spnEdtFontSize.Name = "spnEdtFontSize";
            this.spnEdtFontSize.Properties.AutoHeight = false;
            this.spnEdtFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnEdtFontSize.Properties.IsFloatValue = false;
            this.spnEdtFontSize.Properties.Mask.EditMask = "N00";
            this.spnEdtFontSize.Properties.MaxLength = 3;
            this.spnEdtFontSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spnEdtFontSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnEdtFontSize.Size = new System.Drawing.Size(337, 28);
            this.spnEdtFontSize.StyleController = this.layoutControlDefault;
            this.spnEdtFontSize.TabIndex = 24;
            // 
            // spnEdtPenWidth
            // 
            this.spnEdtPenWidth.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spnEdtPenWidth.Location = new System.Drawing.Point(195, 42);
            this.spnEdtPenWidth.Name = "spnEdtPenWidth";
            this.spnEdtPenWidth.Properties.AutoHeight = false;
            this.spnEdtPenWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnEdtPenWidth.Properties.IsFloatValue = false;
            this.spnEdtPenWidth.Properties.Mask.EditMask = "N00";
            this.spnEdtPenWidth.Properties.MaxLength = 3;
            this.spnEdtPenWidth.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spnEdtPenWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnEdtPenWidth.Size = new System.Drawing.Size(337, 28);
            this.spnEdtPenWidth.StyleController = this.layoutControlDefault;
            this.spnEdtPenWidth.TabIndex = 23;
            // 
            // rdgrpDisplayNgAlogrithmToolIds
            // 
            this.rdgrpDisplayNgAlogrithmToolIds.Location = new System.Drawing.Point(195, 330);
            this.rdgrpDisplayNgAlogrithmToolIds.Name = "rdgrpDisplayNgAlogrithmToolIds";
            this.rdgrpDisplayNgAlogrithmToolIds.Properties.Columns = 2;
            this.rdgrpDisplayNgAlogrithmToolIds.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是")});
            this.rdgrpDisplayNgAlogrithmToolIds.Size = new System.Drawing.Size(337, 28);
            this.rdgrpDisplayNgAlogrithmToolIds.StyleController = this.layoutControlDefault;
            this.rdgrpDisplayNgAlogrithmToolIds.TabIndex = 22;
            // 
            // rdoDetectFeedMode
            // 
            this.rdoDetectFeedMode.EditValue = 0;
            this.rdoDetectFeedMode.Location = new System.Drawing.Point(195, 394);
            this.rdoDetectFeedMode.Name = "rdoDetectFeedMode";
            this.rdoDetectFeedMode.Properties.Columns = 2;
            this.rdoDetectFeedMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "实时创建"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "对象池创建")});
            this.rdoDetectFeedMode.Size = new System.Drawing.Size(337, 28);
            this.rdoDetectFeedMode.StyleController = this.layoutControlDefault;
            this.rdoDetectFeedMode.TabIndex = 16;
            // 
            // rdoSaveNgRoi
            // 
            this.rdoSaveNgRoi.EditValue = false;
            this.rdoSaveNgRoi.Location = new System.Drawing.Point(195, 298);
            this.rdoSaveNgRoi.Name = "rdoSaveNgRoi";
            this.rdoSaveNgRoi.Properties.Columns = 2;
            this.rdoSaveNgRoi.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是")});
            this.rdoSaveNgRoi.Size = new System.Drawing.Size(337, 28);
            this.rdoSaveNgRoi.StyleController = this.layoutControlDefault;
            this.rdoSaveNgRoi.TabIndex = 12;
            // 
            // lblSaveNgResolution
            // 
            this.lblSaveNgResolution.Location = new System.Drawing.Point(357, 266);
            this.lblSaveNgResolution.Name = "lblSaveNgResolution";
            this.lblSaveNgResolution.Size = new System.Drawing.Size(175, 28);
            this.lblSaveNgResolution.StyleController = this.layoutControlDefault;
            this.lblSaveNgResolution.TabIndex = 10;
            this.lblSaveNgResolution.Text = "保存后的图像宽高各为原图的1/1";
            // 
            // spinSaveNgResolution
            // 
            this.spinSaveNgResolution.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinSaveNgResolution.Location = new System.Drawing.Point(195, 266);
            this.spinSaveNgResolution.Name = "spinSaveNgResolution";
            this.spinSaveNgResolution.Properties.AutoHeight = false;
            this.spinSaveNgResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinSaveNgResolution.Properties.IsFloatValue = false;
            this.spinSaveNgResolution.Properties.Mask.EditMask = "N00";
            this.spinSaveNgResolution.Properties.MaxLength = 1;
            this.spinSaveNgResolution.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.spinSaveNgResolution.Properties.NullText = "0";
            this.spinSaveNgResolution.Size = new System.Drawing.Size(158, 28);
            this.spinSaveNgResolution.StyleController = this.layoutControlDefault;
            this.spinSaveNgResolution.TabIndex = 11;
            this.spinSaveNgResolution.Tag = "Ng";
            this.spinSaveNgResolution.EditValueChanged += new System.EventHandler(this.ImageResolution2Save_EditValueChanged);
            // 
            // cmbSaveNgFormat
            // 
            this.cmbSaveNgFormat.Location = new System.Drawing.Point(463, 202);
            this.cmbSaveNgFormat.Name = "cmbSaveNgFormat";
            this.cmbSaveNgFormat.Properties.AutoHeight = false;
            this.cmbSaveNgFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSaveNgFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSaveNgFormat.Size = new System.Drawing.Size(69, 60);
            this.cmbSaveNgFormat.StyleController = this.layoutControlDefault;
            this.cmbSaveNgFormat.TabIndex = 21;
            this.cmbSaveNgFormat.ToolTip = "保存图像格式";
            this.cmbSaveNgFormat.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // cmbSaveRawFormat
            // 
            this.cmbSaveRawFormat.Location = new System.Drawing.Point(340, 138);
            this.cmbSaveRawFormat.Name = "cmbSaveRawFormat";
            this.cmbSaveRawFormat.Properties.AutoHeight = false;
            this.cmbSaveRawFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSaveRawFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSaveRawFormat.Size = new System.Drawing.Size(192, 28);
            this.cmbSaveRawFormat.StyleController = this.layoutControlDefault;
            this.cmbSaveRawFormat.TabIndex = 20;
            this.cmbSaveRawFormat.ToolTip = "保存图像格式";
            this.cmbSaveRawFormat.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // rdoSaveNgImage
            // 
            this.rdoSaveNgImage.Location = new System.Drawing.Point(195, 234);
            this.rdoSaveNgImage.Name = "rdoSaveNgImage";
            this.rdoSaveNgImage.Properties.Columns = 2;
            this.rdoSaveNgImage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是")});
            this.rdoSaveNgImage.Size = new System.Drawing.Size(264, 28);
            this.rdoSaveNgImage.StyleController = this.layoutControlDefault;
            this.rdoSaveNgImage.TabIndex = 12;
            // 
            // chkIsOnlyNGRoi
            // 
            this.chkIsOnlyNGRoi.Location = new System.Drawing.Point(293, 527);
            this.chkIsOnlyNGRoi.Name = "chkIsOnlyNGRoi";
            this.chkIsOnlyNGRoi.Properties.Caption = "仅绘制NG产品的ROI";
            this.chkIsOnlyNGRoi.Size = new System.Drawing.Size(239, 19);
            this.chkIsOnlyNGRoi.StyleController = this.layoutControlDefault;
            this.chkIsOnlyNGRoi.TabIndex = 19;
            // 
            // chkIsEnableRenderCamera
            // 
            this.chkIsEnableRenderCamera.Location = new System.Drawing.Point(293, 559);
            this.chkIsEnableRenderCamera.Name = "chkIsEnableRenderCamera";
            this.chkIsEnableRenderCamera.Properties.Caption = "是否启用";
            this.chkIsEnableRenderCamera.Size = new System.Drawing.Size(239, 19);
            this.chkIsEnableRenderCamera.StyleController = this.layoutControlDefault;
            this.chkIsEnableRenderCamera.TabIndex = 17;
            // 
            // spinRenderCameraInterval
            // 
            this.spinRenderCameraInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRenderCameraInterval.Location = new System.Drawing.Point(195, 554);
            this.spinRenderCameraInterval.Name = "spinRenderCameraInterval";
            this.spinRenderCameraInterval.Properties.AutoHeight = false;
            this.spinRenderCameraInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinRenderCameraInterval.Size = new System.Drawing.Size(94, 28);
            this.spinRenderCameraInterval.StyleController = this.layoutControlDefault;
            this.spinRenderCameraInterval.TabIndex = 16;
            // 
            // radioDetectRefreshMode
            // 
            this.radioDetectRefreshMode.EditValue = 0;
            this.radioDetectRefreshMode.Location = new System.Drawing.Point(195, 490);
            this.radioDetectRefreshMode.Name = "radioDetectRefreshMode";
            this.radioDetectRefreshMode.Properties.Columns = 2;
            this.radioDetectRefreshMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "实时刷新"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "定时刷新")});
            this.radioDetectRefreshMode.Size = new System.Drawing.Size(337, 28);
            this.radioDetectRefreshMode.StyleController = this.layoutControlDefault;
            this.radioDetectRefreshMode.TabIndex = 15;
            // 
            // spinUiRefreshInterval
            // 
            this.spinUiRefreshInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinUiRefreshInterval.Location = new System.Drawing.Point(195, 522);
            this.spinUiRefreshInterval.Name = "spinUiRefreshInterval";
            this.spinUiRefreshInterval.Properties.AutoHeight = false;
            this.spinUiRefreshInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinUiRefreshInterval.Properties.IsFloatValue = false;
            this.spinUiRefreshInterval.Properties.Mask.EditMask = "N00";
            this.spinUiRefreshInterval.Size = new System.Drawing.Size(94, 28);
            this.spinUiRefreshInterval.StyleController = this.layoutControlDefault;
            this.spinUiRefreshInterval.TabIndex = 13;
            this.spinUiRefreshInterval.ToolTip = "刷新检测结果的间隔,0=即时刷新";
            this.spinUiRefreshInterval.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // radioDetectMode
            // 
            this.radioDetectMode.EditValue = 0;
            this.radioDetectMode.Location = new System.Drawing.Point(196, 458);
            this.radioDetectMode.Name = "radioDetectMode";
            this.radioDetectMode.Properties.Columns = 3;
            this.radioDetectMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "手动模式"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "自动模式"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "转盘模式")});
            this.radioDetectMode.Size = new System.Drawing.Size(336, 28);
            this.radioDetectMode.StyleController = this.layoutControlDefault;
            this.radioDetectMode.TabIndex = 12;
            // 
            // rdoSaveRawImage
            // 
            this.rdoSaveRawImage.Location = new System.Drawing.Point(195, 138);
            this.rdoSaveRawImage.Name = "rdoSaveRawImage";
            this.rdoSaveRawImage.Properties.Columns = 2;
            this.rdoSaveRawImage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是")});
            this.rdoSaveRawImage.Size = new System.Drawing.Size(141, 28);
            this.rdoSaveRawImage.StyleController = this.layoutControlDefault;
            this.rdoSaveRawImage.TabIndex = 11;
            // 
            // spinSaveRawResolution
            // 
            this.spinSaveRawResolution.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinSaveRawResolution.Location = new System.Drawing.Point(195, 170);
            this.spinSaveRawResolution.Name = "spinSaveRawResolution";
            this.spinSaveRawResolution.Properties.AutoHeight = false;
            this.spinSaveRawResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinSaveRawResolution.Properties.IsFloatValue = false;
            this.spinSaveRawResolution.Properties.Mask.EditMask = "N00";
            this.spinSaveRawResolution.Properties.MaxLength = 1;
            this.spinSaveRawResolution.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.spinSaveRawResolution.Properties.NullText = "0";
            this.spinSaveRawResolution.Size = new System.Drawing.Size(158, 28);
            this.spinSaveRawResolution.StyleController = this.layoutControlDefault;
            this.spinSaveRawResolution.TabIndex = 10;
            this.spinSaveRawResolution.Tag = "Raw";
            this.spinSaveRawResolution.EditValueChanged += new System.EventHandler(this.ImageResolution2Save_EditValueChanged);
            // 
            // lblSaveRawResolution
            // 
            this.lblSaveRawResolution.Location = new System.Drawing.Point(357, 170);
            this.lblSaveRawResolution.Name = "lblSaveRawResolution";
            this.lblSaveRawResolution.Size = new System.Drawing.Size(175, 28);
            this.lblSaveRawResolution.StyleController = this.layoutControlDefault;
            this.lblSaveRawResolution.TabIndex = 9;
            this.lblSaveRawResolution.Text = "保存后的图像宽高各为原图的1/16";
            // 
            // UnitType
            // 
            this.UnitType.Location = new System.Drawing.Point(195, 10);
            this.UnitType.Name = "UnitType";
            this.UnitType.Properties.Columns = 2;
            this.UnitType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "像素单位"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "物理单位")});
            this.UnitType.Size = new System.Drawing.Size(337, 28);
            this.UnitType.StyleController = this.layoutControlDefault;
            this.UnitType.TabIndex = 7;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 202);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(284, 22);
            this.textBox1.TabIndex = 6;
            // 
            // rdoUsingBarCodeAsImageFileName
            // 
            this.rdoUsingBarCodeAsImageFileName.Location = new System.Drawing.Point(195, 106);
            this.rdoUsingBarCodeAsImageFileName.Name = "rdoUsingBarCodeAsImageFileName";
            this.rdoUsingBarCodeAsImageFileName.Properties.Columns = 2;
            this.rdoUsingBarCodeAsImageFileName.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是")});
            this.rdoUsingBarCodeAsImageFileName.Size = new System.Drawing.Size(337, 28);
            this.rdoUsingBarCodeAsImageFileName.StyleController = this.layoutControlDefault;
            this.rdoUsingBarCodeAsImageFileName.TabIndex = 11;
            // 
            // rdoSaveOkImage
            // 
            this.rdoSaveOkImage.Location = new System.Drawing.Point(195, 202);
            this.rdoSaveOkImage.Name = "rdoSaveOkImage";
            this.rdoSaveOkImage.Properties.Columns = 2;
            this.rdoSaveOkImage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是")});
            this.rdoSaveOkImage.Size = new System.Drawing.Size(264, 28);
            this.rdoSaveOkImage.StyleController = this.layoutControlDefault;
            this.rdoSaveOkImage.TabIndex = 12;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textBox1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 176);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(396, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(50, 22);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.emptySpaceItem1,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.layoutControlItem10,
            this.layoutControlItem46,
            this.图像线宽,
            this.layoutControlItem47,
            this.simpleLabelItem4,
            this.layoutControlItem49,
            this.layoutControlItem50,
            this.layoutControlItem61,
            this.layoutControlItem62,
            this.layoutControlItem20,
            this.layoutControlItem65,
            this.layoutControlItem66});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Size = new System.Drawing.Size(543, 648);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.UnitType;
            this.layoutControlItem4.CustomizationFormText = "算法检测数值";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(178, 32);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "算法检测数值";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(180, 15);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.spinSaveRawResolution;
            this.layoutControlItem7.CustomizationFormText = "源图保存缩放等级";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(180, 32);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(346, 32);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "源图缩放等级";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(180, 15);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblSaveRawResolution;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(346, 160);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(179, 32);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.rdoSaveRawImage;
            this.layoutControlItem5.CustomizationFormText = "保存原始图像";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(178, 32);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(329, 32);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "保存原始图像";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(180, 15);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.radioDetectMode;
            this.layoutControlItem8.CustomizationFormText = "检测模式";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 448);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(178, 32);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "检测模式";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(180, 15);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.spinUiRefreshInterval;
            this.layoutControlItem9.CustomizationFormText = "检测结果刷新间隔(ms)";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 512);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(282, 32);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "检测结果刷新间隔(ms)";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(180, 15);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.radioDetectRefreshMode;
            this.layoutControlItem11.CustomizationFormText = "检测结果刷新模式";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 480);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(178, 32);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "检测结果刷新模式";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(180, 15);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.spinRenderCameraInterval;
            this.layoutControlItem12.CustomizationFormText = "相机源图刷新间隔(ms)";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 544);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(282, 32);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "相机源图刷新间隔(ms)";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(180, 15);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.chkIsEnableRenderCamera;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(282, 544);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItem13.Size = new System.Drawing.Size(243, 32);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chkIsOnlyNGRoi;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(282, 512);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItem15.Size = new System.Drawing.Size(243, 32);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 608);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(525, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.rdoSaveNgImage;
            this.layoutControlItem31.CustomizationFormText = "保存NG图像";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 224);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(452, 32);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.Text = "保存NG图像";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.cmbSaveRawFormat;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(329, 128);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(109, 32);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(196, 32);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.cmbSaveNgFormat;
            this.layoutControlItem33.CustomizationFormText = "layoutControlItem33";
            this.layoutControlItem33.Location = new System.Drawing.Point(452, 192);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(73, 64);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.spinSaveNgResolution;
            this.layoutControlItem35.CustomizationFormText = "layoutControlItem35";
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 256);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(346, 32);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.Text = "检测结果图像缩放等级";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.lblSaveNgResolution;
            this.layoutControlItem36.CustomizationFormText = "layoutControlItem36";
            this.layoutControlItem36.Location = new System.Drawing.Point(346, 256);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(179, 32);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.rdoSaveNgRoi;
            this.layoutControlItem37.CustomizationFormText = "NG图像保存结果ROI";
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 288);
            this.layoutControlItem37.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem37.Text = "检测结果图像保存结果ROI";
            this.layoutControlItem37.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.rdoDetectFeedMode;
            this.layoutControlItem10.CustomizationFormText = "物料创建模式";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 384);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "物料创建模式";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.rdgrpDisplayNgAlogrithmToolIds;
            this.layoutControlItem46.CustomizationFormText = "检测结果图像保存算法ID";
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 320);
            this.layoutControlItem46.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem46.MinSize = new System.Drawing.Size(109, 32);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem46.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem46.Text = "检测结果图像保存算法ID";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(180, 22);
            // 
            // 图像线宽
            // 
            this.图像线宽.Control = this.spnEdtPenWidth;
            this.图像线宽.CustomizationFormText = "图像显示线宽";
            this.图像线宽.Location = new System.Drawing.Point(0, 32);
            this.图像线宽.MaxSize = new System.Drawing.Size(0, 32);
            this.图像线宽.MinSize = new System.Drawing.Size(109, 32);
            this.图像线宽.Name = "图像线宽";
            this.图像线宽.Size = new System.Drawing.Size(525, 32);
            this.图像线宽.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.图像线宽.Text = "图像显示线宽";
            this.图像线宽.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.spnEdtFontSize;
            this.layoutControlItem47.CustomizationFormText = "图像显示字体大小";
            this.layoutControlItem47.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem47.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem47.MinSize = new System.Drawing.Size(109, 32);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem47.Text = "图像显示字体大小";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(180, 22);
            // 
            // simpleLabelItem4
            // 
            this.simpleLabelItem4.AllowHotTrack = false;
            this.simpleLabelItem4.CustomizationFormText = "NG图像算法ID起始位置";
            this.simpleLabelItem4.Location = new System.Drawing.Point(0, 352);
            this.simpleLabelItem4.MaxSize = new System.Drawing.Size(0, 32);
            this.simpleLabelItem4.MinSize = new System.Drawing.Size(54, 32);
            this.simpleLabelItem4.Name = "simpleLabelItem4";
            this.simpleLabelItem4.Size = new System.Drawing.Size(194, 32);
            this.simpleLabelItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem4.Text = "NG图像算法ID起始位置";
            this.simpleLabelItem4.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.txtX4NgAlgorithmToolId;
            this.layoutControlItem49.CustomizationFormText = "X";
            this.layoutControlItem49.Location = new System.Drawing.Point(194, 352);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.layoutControlItem49.Size = new System.Drawing.Size(166, 32);
            this.layoutControlItem49.Text = "X";
            this.layoutControlItem49.TextSize = new System.Drawing.Size(12, 22);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.txtY4NgAlgorithmToolId;
            this.layoutControlItem50.CustomizationFormText = "Y";
            this.layoutControlItem50.Location = new System.Drawing.Point(360, 352);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.layoutControlItem50.Size = new System.Drawing.Size(165, 32);
            this.layoutControlItem50.Text = "Y";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(12, 22);
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.txtDetectionObjectPoolSize;
            this.layoutControlItem61.CustomizationFormText = "物料对象池容量";
            this.layoutControlItem61.Location = new System.Drawing.Point(0, 416);
            this.layoutControlItem61.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem61.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(282, 32);
            this.layoutControlItem61.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem61.Text = "物料对象池容量";
            this.layoutControlItem61.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.chkAutoResetSequence;
            this.layoutControlItem62.CustomizationFormText = "layoutControlItem62";
            this.layoutControlItem62.Location = new System.Drawing.Point(282, 416);
            this.layoutControlItem62.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem62.MinSize = new System.Drawing.Size(134, 32);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new System.Drawing.Size(243, 32);
            this.layoutControlItem62.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem62.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem62.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.rdoUsingBarCodeAsImageFileName;
            this.layoutControlItem20.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem20.CustomizationFormText = "使用条码作为保存图片的文件名";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(178, 32);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "使用条码作为保存图片的文件名";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(180, 15);
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.seMaxQueueSize4DetectionInProcess;
            this.layoutControlItem65.Location = new System.Drawing.Point(0, 576);
            this.layoutControlItem65.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem65.MinSize = new System.Drawing.Size(109, 32);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.OptionsToolTip.ToolTip = "如果进料太快，系统来不及处理，有些料会被丢弃不检";
            this.layoutControlItem65.Size = new System.Drawing.Size(525, 32);
            this.layoutControlItem65.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem65.Text = "最大待检数量";
            this.layoutControlItem65.TextSize = new System.Drawing.Size(180, 22);
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.rdoSaveOkImage;
            this.layoutControlItem66.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem66.CustomizationFormText = "保存OK图像";
            this.layoutControlItem66.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem66.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem66.MinSize = new System.Drawing.Size(179, 32);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(452, 32);
            this.layoutControlItem66.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem66.Text = "保存OK图像";
            this.layoutControlItem66.TextSize = new System.Drawing.Size(180, 22);
            // 
            // xtraTabPageSetting2
            // 
            this.xtraTabPageSetting2.Controls.Add(this.layoutControlLighting);
            this.xtraTabPageSetting2.Name = "xtraTabPageSetting2";
            this.xtraTabPageSetting2.PageVisible = false;
            this.xtraTabPageSetting2.Size = new System.Drawing.Size(543, 648);
            this.xtraTabPageSetting2.Text = "光源配置";
            // 
            // layoutControlLighting
            // 
            this.layoutControlLighting.AllowCustomization = false;
            this.layoutControlLighting.Controls.Add(this.cmbIOBrand);
            this.layoutControlLighting.Controls.Add(this.bntLightClose);
            this.layoutControlLighting.Controls.Add(this.btnLightOpen);
            this.layoutControlLighting.Controls.Add(this.spnLightValue);
            this.layoutControlLighting.Controls.Add(this.spnLightChannel);
            this.layoutControlLighting.Controls.Add(this.cmbLightControllerPort);
            this.layoutControlLighting.Controls.Add(this.spnLightControllerChannels);
            this.layoutControlLighting.Controls.Add(this.cmbLightControllerBrand);
            this.layoutControlLighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlLighting.Location = new System.Drawing.Point(0, 0);
            this.layoutControlLighting.Name = "layoutControlLighting";
            this.layoutControlLighting.Root = this.layoutControlGroup4;
            this.layoutControlLighting.Size = new System.Drawing.Size(543, 648);
            this.layoutControlLighting.TabIndex = 0;
            this.layoutControlLighting.Text = "layoutControl1";
            // 
            // cmbIOBrand
            // 
            this.cmbIOBrand.Location = new System.Drawing.Point(135, 42);
            this.cmbIOBrand.Name = "cmbIOBrand";
            this.cmbIOBrand.Properties.AutoHeight = false;
        }
    }
}
