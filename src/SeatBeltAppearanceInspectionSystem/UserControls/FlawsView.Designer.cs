namespace SeatBeltAppearanceInspectionSystem.UserControls
{
    partial class FlawsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            SysaLix.EasyCanvas.WindowsForms.DefaultScaleLevel defaultScaleLevel1 = new SysaLix.EasyCanvas.WindowsForms.DefaultScaleLevel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblAlgorithmToolsId = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblAlgorithmToolsName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblImageInedx = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCameraIndex = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.canvasPanel = new SysaLix.EasyCanvas.WindowsForms.CanvasPanel();
            this.lblNgTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblNgTime);
            this.panelControl1.Controls.Add(this.lblAlgorithmToolsId);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.lblAlgorithmToolsName);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.lblImageInedx);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.lblCameraIndex);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(570, 51);
            this.panelControl1.TabIndex = 2;
            // 
            // lblAlgorithmToolsId
            // 
            this.lblAlgorithmToolsId.Location = new System.Drawing.Point(78, 29);
            this.lblAlgorithmToolsId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblAlgorithmToolsId.Name = "lblAlgorithmToolsId";
            this.lblAlgorithmToolsId.Size = new System.Drawing.Size(73, 15);
            this.lblAlgorithmToolsId.TabIndex = 8;
            this.lblAlgorithmToolsId.Text = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(9, 29);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 15);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "算法ID";
            // 
            // lblAlgorithmToolsName
            // 
            this.lblAlgorithmToolsName.Location = new System.Drawing.Point(244, 29);
            this.lblAlgorithmToolsName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblAlgorithmToolsName.Name = "lblAlgorithmToolsName";
            this.lblAlgorithmToolsName.Size = new System.Drawing.Size(73, 15);
            this.lblAlgorithmToolsName.TabIndex = 6;
            this.lblAlgorithmToolsName.Text = "labelControl3";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(178, 29);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 15);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "瑕疵类型";
            // 
            // lblImageInedx
            // 
            this.lblImageInedx.Location = new System.Drawing.Point(244, 10);
            this.lblImageInedx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblImageInedx.Name = "lblImageInedx";
            this.lblImageInedx.Size = new System.Drawing.Size(73, 15);
            this.lblImageInedx.TabIndex = 4;
            this.lblImageInedx.Text = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(178, 10);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 15);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "NG序号";
            // 
            // lblCameraIndex
            // 
            this.lblCameraIndex.Location = new System.Drawing.Point(78, 10);
            this.lblCameraIndex.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblCameraIndex.Name = "lblCameraIndex";
            this.lblCameraIndex.Size = new System.Drawing.Size(73, 15);
            this.lblCameraIndex.TabIndex = 2;
            this.lblCameraIndex.Text = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 10);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 15);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "相机编号";
            // 
            // canvasPanel
            // 
            this.canvasPanel.ChangeScaleOnMouseWheel = true;
            this.canvasPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvasPanel.EnableShortcutKeys = true;
            this.canvasPanel.InvalidateOnMouseMoving = true;
            this.canvasPanel.Location = new System.Drawing.Point(0, 51);
            this.canvasPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.canvasPanel.Name = "canvasPanel";
            this.canvasPanel.ScaleLevel = defaultScaleLevel1;
            this.canvasPanel.Size = new System.Drawing.Size(570, 523);
            this.canvasPanel.TabIndex = 3;
            // 
            // lblNgTime
            // 
            this.lblNgTime.AutoSize = true;
            this.lblNgTime.Location = new System.Drawing.Point(436, 19);
            this.lblNgTime.Name = "lblNgTime";
            this.lblNgTime.Size = new System.Drawing.Size(41, 15);
            this.lblNgTime.TabIndex = 9;
            this.lblNgTime.Text = "label1";
            this.lblNgTime.Visible = false;
            // 
            // FlawsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.canvasPanel);
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FlawsView";
            this.Size = new System.Drawing.Size(570, 574);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblCameraIndex;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private SysaLix.EasyCanvas.WindowsForms.CanvasPanel canvasPanel;
        private DevExpress.XtraEditors.LabelControl lblImageInedx;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblAlgorithmToolsName;
        private DevExpress.XtraEditors.LabelControl lblAlgorithmToolsId;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.Label lblNgTime;
    }
}
