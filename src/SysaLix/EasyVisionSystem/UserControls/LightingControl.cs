/*
 * Builds one row per light channel from a list of channel settings, each row a check box for on
 * and a 0 to 255 spin edit for brightness. It reads the rows back as a new list. InitFormData
 * rebuilds all rows from scratch, GetConfigData numbers them by position, and any user edit raises
 * LightConfigChangedHandler.
 */
using DevExpress.XtraEditors;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.Light;
using SysaLix.EVSLib.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SysaLix.EasyVisionSystem.UserControls
{
    /// <summary>
    /// Edits the light channels of one camera configuration: for each channel of the project's
    /// light controller whether it is on while grabbing, and its brightness.
    /// </summary>
    public class LightingControl : XtraUserControl
    {
        private const int RowHeight = 32;
        private readonly List<(CheckEdit IsOn, SpinEdit Brightness)> _rows = new List<(CheckEdit, SpinEdit)>();
        private bool _loading;

        public event EventHandler LightConfigChangedHandler;

        /// <summary>
        /// Shows <paramref name="settings"/>; the rows are the controller's channels plus any
        /// other channel the settings name.
        /// </summary>
        public void InitFormData(List<LightChannelSetting> settings)
        {
            settings = settings ?? new List<LightChannelSetting>();
            // With no current project the controller adds nothing, and only the settings decide
            // the count.
            var channelCount = ProjectManager.CurrentProject?.LoadSetting<LightControllerSetting>(ProjectSettingType.LightController).ChannelCount ?? 0;
            // DefaultIfEmpty keeps Max from throwing on an empty list. Example: a controller with
            // 4 channels and settings naming channel 6 gives 6 rows, and channel 5, absent from
            // the settings, shows off at brightness 128.
            channelCount = Math.Max(channelCount, settings.Select(x => x.Channel).DefaultIfEmpty(0).Max());

            // Set while the rows are rebuilt so that OnRowChanged stays silent, since loading data
            // is not a user change.
            _loading = true;
            SuspendLayout();
            Controls.Clear();
            _rows.Clear();
            for (int channel = 1; channel <= channelCount; channel++)
            {
                // Channels below 1 never get a row. If a channel appears twice, the first setting
                // wins.
                var setting = settings.FirstOrDefault(x => x.Channel == channel);
                // Rows are 32 pixels apart: channel 3 sits at y = 10 + 2 * 32 = 74.
                var isOn = new CheckEdit { Location = new Point(10, 10 + (channel - 1) * RowHeight), Size = new Size(120, 28) };
                isOn.Properties.Caption = $"通道{channel}";
                isOn.EditValue = setting?.IsOn ?? false;
                var brightness = new SpinEdit { Location = new Point(140, 10 + (channel - 1) * RowHeight), Size = new Size(120, 28) };
                brightness.Properties.IsFloatValue = false;
                brightness.Properties.MinValue = 0;
                brightness.Properties.MaxValue = 255;
                brightness.EditValue = setting?.Brightness ?? 128;
                isOn.EditValueChanged += OnRowChanged;
                brightness.EditValueChanged += OnRowChanged;
                Controls.Add(isOn);
                Controls.Add(brightness);
                _rows.Add((isOn, brightness));
            }
            ResumeLayout(false);
            _loading = false;
        }

        /// <summary>
        /// The channels as shown, channel numbers from 1.
        /// </summary>
        public List<LightChannelSetting> GetConfigData()
        {
            // Every row is returned, off ones included, so the result always covers channels 1 to
            // the row count in order.
            return _rows.Select((row, i) => new LightChannelSetting
            {
                Channel = i + 1,
                IsOn = row.IsOn.Checked,
                Brightness = row.Brightness.EditValue.ParseInt()
            }).ToList();
        }

        private void OnRowChanged(object sender, EventArgs e)
        {
            if (!_loading) LightConfigChangedHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
