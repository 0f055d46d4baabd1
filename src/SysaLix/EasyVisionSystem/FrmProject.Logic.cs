/*
 * Edits the current project's settings and tests the hardware that the project uses. The
 * constructor reads the project and its ProjectSetting into the editors, and OK writes them back
 * through SaveProjectSetting and stores them. A project with no folder yet is validated and saved
 * first. The other handlers are standalone test tools for a light controller, FTP, the PLC over
 * TCP, a serial port and a serial barcode scanner. The scanner's port and its text buffer are
 * shared between the button handlers and the serial port's DataReceived thread. Global variables
 * are edited on a copied list that reaches the setting only when OK is clicked.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using SeatBeltAppearanceInspectionSystem.App.Config;
using SysaLix.EasyVisionSystem.Dtos;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.IOController;
using SysaLix.EVSCore.Light;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SysaLix.Log;
using SysaLix.PluginCore.Plugin;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace SysaLix.EasyVisionSystem
{
    public partial class FrmProject
    {
        /// <summary>
        /// The placeholder receives 1 shifted left by the spin value, so a resolution of 2 shows 4
        /// and a resolution of 0 shows 1.
        /// </summary>
        private const string ResolutionLabelFormat = "保存后的图像宽高各为原图的1/{0}";
        /// <summary>
        /// Both image format combos are filled from this one list.
        /// </summary>
        private static readonly object[] ImageFormats = { "jpeg", "bmp", "png" };

        /// <summary>
        /// Loaded once in the constructor and changed in place only by OK, so Cancel leaves it as
        /// loaded.
        /// </summary>
        private readonly ProjectSetting _projectSetting;
        /// <summary>
        /// Working copy of the global variables: rows are cloned so grid edits don't touch
        /// _projectSetting until OK assigns the list.
        /// </summary>
        private readonly BindingList<ProjectSetting.GlobalVariable> _globalVariables;
        /// <summary>
        /// Cached controller, reused while its Id equals the chosen port; cleared on a brand change
        /// and on close.
        /// </summary>
        private ILightController _lightController;
        /// <summary>
        /// Not null exactly while the scanner is being listened to; btnScanBarCode_Click uses this
        /// to toggle between start and stop.
        /// </summary>
        private SerialPort _barCodePort;
        /// <summary>
        /// Holds partial reads from DataReceived until a CR or LF arrives.
        /// </summary>
        private readonly StringBuilder _barCodeBuffer = new StringBuilder();

        public FrmProject()
        {
            InitializeComponent();

            var project = ProjectManager.CurrentProject;
            // A project whose folder doesn't exist has never been saved; this flag locks the name
            // and shows the title item for saved projects.
            var isSaved = Directory.Exists(project.Dir);
            txtName.Text = project.Name;
            // 名称设置保存后无法修改
            txtName.Properties.ReadOnly = isSaved;
            layoutTitleItem.Visibility = isSaved ? LayoutVisibility.Always : LayoutVisibility.Never;

            _projectSetting = project.LoadSetting<ProjectSetting>(ProjectSettingType.Project);
            mmeDesc.Text = _projectSetting.Description;
            // Only input ports are offered as the switch port, and the port number is the stored
            // value.
            lookupPort.Properties.DataSource = project.LoadSetting<IOControlSetting>().Ports.Where(p => p.EventType == IOPortEventType.Input)
                .Select(p => new NameValueDto(p.Name, p.Port)).ToList();
            lookupPort.Properties.DisplayMember = nameof(NameValueDto.Name);
            lookupPort.Properties.ValueMember = nameof(NameValueDto.Value);
            // A negative SwitchPort means none, so the lookup stays empty; OK stores -1 again when
            // nothing is chosen.
            if (_projectSetting.SwitchPort >= 0) lookupPort.EditValue = _projectSetting.SwitchPort;

            // The format lists are filled before LoadProjectSetting so that the stored formats
            // appear among the choices.
            cmbSaveRawFormat.Properties.Items.AddRange(ImageFormats);
            cmbSaveNgFormat.Properties.Items.AddRange(ImageFormats);
            LoadProjectSetting(_projectSetting);

            // Each variable is copied field by field so grid edits don't reach the loaded setting
            // until OK runs.
            _globalVariables = new BindingList<ProjectSetting.GlobalVariable>(_projectSetting.GlobalVariables
                .Select(v => new ProjectSetting.GlobalVariable { Name = v.Name, Code = v.Code, Value = v.Value }).ToList());
            gridGlobalVariable.DataSource = _globalVariables;
        }

        private void LoadProjectSetting(ProjectSetting s)
        {
            UnitType.SelectedIndex = s.UnitType;
            spnEdtPenWidth.EditValue = s.PenWidth;
            spnEdtFontSize.EditValue = s.FontSize;
            rdoUsingBarCodeAsImageFileName.EditValue = s.UsingBarCodeAsImageFileName;
            rdoSaveRawImage.EditValue = s.SaveRawImage;
            cmbSaveRawFormat.EditValue = s.SaveRawImageFormat;
            spinSaveRawResolution.EditValue = s.SaveRawImageResolution;
            rdoSaveOkImage.EditValue = s.SaveOkImage;
            rdoSaveNgImage.EditValue = s.SaveNgImage;
            cmbSaveNgFormat.EditValue = s.SaveResultImageFormat;
            spinSaveNgResolution.EditValue = s.SaveResultImageResolution;
            rdoSaveNgRoi.EditValue = s.SaveNgRoi;
            rdgrpDisplayNgAlogrithmToolIds.EditValue = s.DisplayNgAlgorithmToolIds;
            txtX4NgAlgorithmToolId.EditValue = s.X4NgAlgorithmToolId.ToString();
            txtY4NgAlgorithmToolId.EditValue = s.Y4NgAlgorithmToolId.ToString();
            rdoDetectFeedMode.EditValue = s.DetectFeedMode;
            txtDetectionObjectPoolSize.EditValue = s.DetectionObjectPoolSize;
            chkAutoResetSequence.Checked = s.AutoResetSequence;
            radioDetectMode.EditValue = s.DetectMode;
            radioDetectRefreshMode.EditValue = s.DetectRefreshMode;
            spinUiRefreshInterval.EditValue = s.UiRefreshInterval;
            chkIsOnlyNGRoi.Checked = s.IsOnlyNGRoi;
            spinRenderCameraInterval.EditValue = s.RenderCameraInterval;
            chkIsEnableRenderCamera.Checked = s.IsEnableRenderCamera;
            seMaxQueueSize4DetectionInProcess.EditValue = s.MaxQueueSize4DetectionInProcess;
            // Refreshes both resolution labels directly, since assigning EditValue may leave them
            // unchanged when the value is the same.
            ImageResolution2Save_EditValueChanged(spinSaveRawResolution, EventArgs.Empty);
            ImageResolution2Save_EditValueChanged(spinSaveNgResolution, EventArgs.Empty);
        }

        /// <summary>
        /// Fields parsed with a fallback keep their current value when the editor can't be parsed,
        /// and the format combos keep theirs when empty. The others take whatever ParseInt or
        /// ParseBool gives.
        /// </summary>
        private void SaveProjectSetting(ProjectSetting s)
        {
            s.UnitType = UnitType.SelectedIndex;
            s.PenWidth = spnEdtPenWidth.EditValue.ParseInt(s.PenWidth);
            s.FontSize = spnEdtFontSize.EditValue.ParseInt(s.FontSize);
            s.UsingBarCodeAsImageFileName = rdoUsingBarCodeAsImageFileName.EditValue.ParseBool();
            s.SaveRawImage = rdoSaveRawImage.EditValue.ParseBool();
            s.SaveRawImageFormat = cmbSaveRawFormat.EditValue?.ToString() ?? s.SaveRawImageFormat;
            s.SaveRawImageResolution = spinSaveRawResolution.EditValue.ParseInt();
            s.SaveOkImage = rdoSaveOkImage.EditValue.ParseBool();
            s.SaveNgImage = rdoSaveNgImage.EditValue.ParseBool();
            s.SaveResultImageFormat = cmbSaveNgFormat.EditValue?.ToString() ?? s.SaveResultImageFormat;
            s.SaveResultImageResolution = spinSaveNgResolution.EditValue.ParseInt();
            s.SaveNgRoi = rdoSaveNgRoi.EditValue.ParseBool();
            s.DisplayNgAlgorithmToolIds = rdgrpDisplayNgAlogrithmToolIds.EditValue.ParseBool();
            s.X4NgAlgorithmToolId = txtX4NgAlgorithmToolId.EditValue.ParseInt(s.X4NgAlgorithmToolId);
            s.Y4NgAlgorithmToolId = txtY4NgAlgorithmToolId.EditValue.ParseInt(s.Y4NgAlgorithmToolId);
            s.DetectFeedMode = rdoDetectFeedMode.EditValue.ParseInt();
            s.DetectionObjectPoolSize = txtDetectionObjectPoolSize.EditValue.ParseInt(s.DetectionObjectPoolSize);
            s.AutoResetSequence = chkAutoResetSequence.Checked;
            s.DetectMode = radioDetectMode.EditValue.ParseInt();
            s.DetectRefreshMode = radioDetectRefreshMode.EditValue.ParseInt();
            s.UiRefreshInterval = spinUiRefreshInterval.EditValue.ParseInt();
            s.IsOnlyNGRoi = chkIsOnlyNGRoi.Checked;
            s.RenderCameraInterval = spinRenderCameraInterval.EditValue.ParseInt();
            s.IsEnableRenderCamera = chkIsEnableRenderCamera.Checked;
            s.MaxQueueSize4DetectionInProcess = seMaxQueueSize4DetectionInProcess.EditValue.ParseInt();
            // Replaces the list with a new list holding the edited row objects themselves.
            s.GlobalVariables = _globalVariables.ToList();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            var project = ProjectManager.CurrentProject;
            // Only a project without a folder gets its name checked and is saved here; a saved
            // project keeps its name.
            if (!Directory.Exists(project.Dir))
            {
                var name = txtName.Text.Trim();
                if (name.Length == 0)
                {
                    XtraMessageBox.Show("名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A project's name is its folder: a new name makes a new, not yet saved project.
                if (name != project.Name)
                {
                    // The new project sits beside the old folder, so Dir "...\Projects\Old" with
                    // name "New" becomes "...\Projects\New". The flows are carried over and the
                    // new project becomes current.
                    var renamed = new EVSProject(Path.Combine(Path.GetDirectoryName(project.Dir), name));
                    project.ImageProcessFlows.ForEach(renamed.AddProcessFlow);
                    ProjectManager.SetCurrentProject(renamed);
                    project = renamed;
                }
                project.Save();
            }
            _projectSetting.Description = mmeDesc.Text;
            // An empty lookup parses to -1, matching the constructor's check for a negative value.
            _projectSetting.SwitchPort = lookupPort.EditValue.ParseInt(-1);
            SaveProjectSetting(_projectSetting);
            project.SaveSetting(_projectSetting, ProjectSettingType.Project);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ImageResolution2Save_EditValueChanged(object sender, EventArgs e)
        {
            var spin = (SpinEdit)sender;
            // A spin whose Tag is "Ng" updates the NG label; any other Tag updates the raw image
            // label.
            var label = "Ng".Equals(spin.Tag) ? lblSaveNgResolution : lblSaveRawResolution;
            label.Text = string.Format(ResolutionLabelFormat, 1 << spin.EditValue.ParseInt());
        }

        private void mainXtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            var page = mainXtraTabControl.SelectedTabPage;
            // Each list is filled on the first visit to its page; the Count check keeps later
            // visits from adding duplicates, and a missing factory gives an empty list.
            if (page == xtraTabPageSetting2 && cmbLightControllerBrand.Properties.Items.Count == 0)
                cmbLightControllerBrand.Properties.Items.AddRange(PluginManager.Instance.GetFactory<ILightControllerFactory>()?.SupportedBrands ?? new string[0]);
            else if (page == tbpComSetting && cmbComControllerPort.Properties.Items.Count == 0)
                cmbComControllerPort.Properties.Items.AddRange(SerialPort.GetPortNames());
            else if (page == tbpBarCodeScanner && cmbBarCodeScanners.Properties.Items.Count == 0)
                btnRefreshBarCodeScanners_Click(sender, e);
        }

        private void FrmProject_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the scanner port so that no DataReceived callback touches the form after it
            // closes.
            StopBarCodeListening();
            _lightController = null;
        }

        private void CmbLightControllerBrand_EditValueChanged(object sender, EventArgs e)
        {
            // A new brand drops the cached controller so the next open asks the factory again.
            _lightController = null;
        }

        /// <summary>
        /// The light controller on the chosen port, from the factory of the plugins.
        /// </summary>
        private bool OpenLightController()
        {
            var port = cmbLightControllerPort.Text;
            // The cached controller is reused only when its Id matches the port text exactly;
            // otherwise the factory is asked again.
            if (_lightController != null && _lightController.Id == port) return true;
            // With no light controller factory loaded this is null and the failure message is
            // shown.
            _lightController = PluginManager.Instance.GetFactory<ILightControllerFactory>()?.GetController(port);
            if (_lightController == null)
            {
                XtraMessageBox.Show($"光源控制器连接失败:{cmbLightControllerBrand.Text} {port}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnLightOpen_Click(object sender, EventArgs e)
        {
            if (!OpenLightController()) return;
            // Falls back to channel 1 and brightness 128 when the editors can't be parsed; the
            // brightness is set before the light is turned on.
            var channel = spnLightChannel.EditValue.ParseInt(1);
            _lightController.SetBrightness(channel, spnLightValue.EditValue.ParseInt(128));
            _lightController.TurnOn(channel);
        }

        private void bntLightClose_Click(object sender, EventArgs e)
        {
            if (!OpenLightController()) return;
            _lightController.TurnOff(spnLightChannel.EditValue.ParseInt(1));
        }

        private void btnFTPTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The port falls back to 21, and the directory becomes the URI path, so listing it
                // checks the host, the login and the directory together.
                var uri = new UriBuilder("ftp", txtHost.Text.Trim(), txtPort.EditValue.ParseInt(21), txtDir.Text.Trim()).Uri;
                var request = (FtpWebRequest)WebRequest.Create(uri);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(txtUserName.Text, txtPwd.Text);
                request.Timeout = 5000;
                // The response is disposed at once, since only whether it arrives or throws
                // matters. Failures, including the 5000 ms timeout, land in the catch.
                using (request.GetResponse()) { }
                XtraMessageBox.Show("FTP连接成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("FTP连接失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfigPLCOutput_Click(object sender, EventArgs e)
        {
            var ip = AppConfig.Instance.PLCIP;
            var port = AppConfig.Instance.PLCPort;
            string error = null;
            using (var client = new TcpClient())
            {
                try
                {
                    // Wait returns false once the timeout passes (1000 ms if it can't be parsed).
                    // A failed connect surfaces as an AggregateException, which GetBaseException
                    // unwraps to the socket error.
                    if (!client.ConnectAsync(ip, port).Wait(txtPLCTimeOut.EditValue.ParseInt(1000))) error = "超时";
                }
                catch (Exception ex)
                {
                    error = ex.GetBaseException().Message;
                }
            }
            if (error == null)
                XtraMessageBox.Show($"PLC连接成功:{ip}:{port}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                XtraMessageBox.Show($"PLC连接失败:{ip}:{port} {error}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnComTest_Click(object sender, EventArgs e)
        {
            try
            {
                // "2" and "1.5" map to their stop bits; any other text gives One.
                var stopBits = cmbComControllerStopBits.Text == "2" ? StopBits.Two : cmbComControllerStopBits.Text == "1.5" ? StopBits.OnePointFive : StopBits.One;
                // The parity combo's item order is taken as the Parity enum order; text not in the
                // list gives -1, clamped to 0.
                var parity = (Parity)Math.Max(0, cmbComControllerParity.Properties.Items.IndexOf(cmbComControllerParity.Text));
                using (var port = new SerialPort(cmbComControllerPort.Text, cmbComControllerBaudRate.EditValue.ParseInt(9600), parity, cmbComControllerDataBits.EditValue.ParseInt(8), stopBits))
                {
                    port.WriteTimeout = 3000;
                    port.Open();
                    // The text is sent as ASCII, followed by the end bytes parsed from hex.
                    var data = Encoding.ASCII.GetBytes(txtComData.Text).Concat(ParseHex(txtCOMEndChars.Text)).ToArray();
                    port.Write(data, 0, data.Length);
                }
                XtraMessageBox.Show("发送成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("串口测试失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "0x0D 0x0A", "0D0A" or "0D,0A" to bytes.
        /// </summary>
        private static byte[] ParseHex(string text)
        {
            var hex = text.Replace("0x", "").Replace("0X", "").Replace(" ", "").Replace(",", "");
            // Every two hex digits form a byte, and an odd last digit is dropped, so "0D0A0" gives
            // two bytes. A non-hex pair throws, and btnComTest_Click reports it.
            return Enumerable.Range(0, hex.Length / 2).Select(i => byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber)).ToArray();
        }

        private void btnRefreshBarCodeScanners_Click(object sender, EventArgs e)
        {
            cmbBarCodeScanners.Properties.Items.Clear();
            cmbBarCodeScanners.Properties.Items.AddRange(SerialPort.GetPortNames());
            // Selects the first port so that the scan button has a port name without further
            // input.
            if (cmbBarCodeScanners.Properties.Items.Count > 0) cmbBarCodeScanners.SelectedIndex = 0;
        }

        private void btnScanBarCode_Click(object sender, EventArgs e)
        {
            // The same button starts listening and, while a port is open, stops it.
            if (_barCodePort != null)
            {
                StopBarCodeListening();
                return;
            }
            try
            {
                _barCodePort = new SerialPort(cmbBarCodeScanners.Text);
                _barCodePort.DataReceived += BarCodePort_DataReceived;
                _barCodePort.Open();
                // The Tag mirrors the listening state as text; StopBarCodeListening sets it back
                // to "false".
                btnScanBarCode.Tag = "true";
                btnScanBarCode.Text = "停止监听";
            }
            catch (Exception ex)
            {
                // Cleans up a port that was created but failed to open, so the next click starts
                // again.
                StopBarCodeListening();
                XtraMessageBox.Show("扫描枪打开失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void StopBarCodeListening()
        {
            // Safe to call again: it does nothing when no port is open.
            if (_barCodePort == null) return;
            // The handler is removed before Dispose so that a late read doesn't append to the
            // cleared buffer.
            _barCodePort.DataReceived -= BarCodePort_DataReceived;
            _barCodePort.Dispose();
            _barCodePort = null;
            _barCodeBuffer.Clear();
            btnScanBarCode.Tag = "false";
            btnScanBarCode.Text = "开始监听";
        }

        /// <summary>
        /// A scanner ends each code with CR or LF.
        /// </summary>
        private void BarCodePort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var port = (SerialPort)sender;
            // Runs on the serial port's thread. For example, with "AB" buffered and "C\r\nD"
            // received, the code is "ABC" and "D" stays buffered. Only one code is taken per
            // event, so a second complete code waits for the next one.
            _barCodeBuffer.Append(port.ReadExisting());
            var text = _barCodeBuffer.ToString();
            var end = text.IndexOfAny(new[] { '\r', '\n' });
            if (end < 0) return;
            _barCodeBuffer.Clear();
            _barCodeBuffer.Append(text.Substring(end + 1).TrimStart('\r', '\n'));
            var code = text.Substring(0, end);
            // The UI is updated through BeginInvoke because this handler does not run on the
            // form's thread.
            BeginInvoke(new Action(() =>
            {
                txtBarCode.Text = code;
                // A code counts as valid when its length lies between the minimum and maximum,
                // which fall back to 1 and 20.
                rgpBarCodeValidOrNot.EditValue = code.Length >= txtBarCodeMinLength.EditValue.ParseInt(1)
                    && code.Length <= txtBarCodeMaxLength.EditValue.ParseInt(20);
            }));
        }

        private void btnAddVariable_Click(object sender, EventArgs e)
        {
            // Starts at Count+1 and counts up past used codes, so with Var1 and Var3 present, Var3
            // is taken and Var4 is added.
            var index = _globalVariables.Count + 1;
            while (_globalVariables.Any(v => v.Code == "Var" + index)) index++;
            _globalVariables.Add(new ProjectSetting.GlobalVariable { Name = "变量" + index, Code = "Var" + index, Value = "" });
            tipMessage.Text = "请在列表中修改变量名称、编码和值";
        }

        private void btnDeleteVariable_Click(object sender, EventArgs e)
        {
            // Nothing happens to the list unless the focused row is a GlobalVariable.
            if (!(gridGlobalVariableView.GetFocusedRow() is ProjectSetting.GlobalVariable variable))
            {
                tipMessage.Text = "请先选择要删除的变量";
                return;
            }
            // Removes the variable only from the working copy; the stored setting changes when OK
            // is clicked.
            _globalVariables.Remove(variable);
            tipMessage.Text = "";
        }
    }
}
