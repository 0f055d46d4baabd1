/*
 * Lets the user build an ordered chain of IPreprocessor instances in a modal popup. The type combo
 * holds one instance of each implementation that PluginManager reports. Add creates a fresh object
 * of the chosen item's runtime type, so the combo's own instances never enter the chain. All edits
 * go to the private copy in _preprocessors, and RefreshList rebuilds the list box after every
 * change, so list box indexes always equal chain indexes. The caller sets Preprocessors, calls
 * ShowPopup and reads Preprocessors back after OK; Preview publishes the current chain without
 * closing the popup.
 */
using SysaLix.EasyVisionSystem.Notification;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSCore.Preprocessor;
using SysaLix.PluginCore.Plugin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SysaLix.EasyVisionSystem.UserControls
{
    /// <summary>
    /// Popup editor of a configuration's preprocessor chain: add the framework's preprocessor
    /// types, remove them, preview the chain on the camera window's last image, OK or Cancel.
    /// </summary>
    public class FrmPopupPreprocessor : Form
    {
        /// <summary>
        /// Used only to find the form that owns the dialog in ShowPopup; it may be null.
        /// </summary>
        private readonly Control _owner;
        private readonly ListBox _lstPreprocessors;
        private readonly ComboBox _cmbTypes;
        private List<IPreprocessor> _preprocessors = new List<IPreprocessor>();

        public FrmPopupPreprocessor(Control owner)
        {
            _owner = owner;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Text = "预处理";

            _cmbTypes = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 10), Width = 160 };
            _cmbTypes.Items.AddRange(PluginManager.Instance.GetImplementations<IPreprocessor>().Cast<object>().ToArray());
            _cmbTypes.DisplayMember = nameof(IPreprocessor.Name);
            // Preselecting the first type lets Add work at once. With no implementations,
            // SelectedItem stays null and Add does nothing.
            if (_cmbTypes.Items.Count > 0) _cmbTypes.SelectedIndex = 0;
            var btnAdd = new Button { Text = "添加", Location = new Point(180, 9), Width = 70 };
            btnAdd.Click += (s, e) => AddPreprocessor();
            var btnDelete = new Button { Text = "删除", Location = new Point(260, 9), Width = 70 };
            btnDelete.Click += (s, e) => DeletePreprocessor();
            _lstPreprocessors = new ListBox
            {
                Location = new Point(10, 42),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                DisplayMember = nameof(IPreprocessor.Name)
            };
            var btnPreview = new Button { Text = "预览", Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Width = 80 };
            // The notification gets a new list from the Preprocessors getter, but it holds the
            // same instances as the chain being edited.
            btnPreview.Click += (s, e) => EventNotificationCenter.Publish(new PreprocessorPreviewNotification { Preprocessors = Preprocessors });
            var btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Width = 80 };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Width = 80 };
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // ClientSize must be set before the sizes and positions below, because they are
            // computed from it. The anchors then keep those controls in place when ShowPopup
            // resizes the form.
            ClientSize = new Size(400, 300);
            _lstPreprocessors.Size = new Size(ClientSize.Width - 20, ClientSize.Height - 90);
            btnPreview.Location = new Point(10, ClientSize.Height - 38);
            btnOK.Location = new Point(ClientSize.Width - 180, ClientSize.Height - 38);
            btnCancel.Location = new Point(ClientSize.Width - 90, ClientSize.Height - 38);
            Controls.AddRange(new Control[] { _cmbTypes, btnAdd, btnDelete, _lstPreprocessors, btnPreview, btnOK, btnCancel });
        }

        /// <summary>
        /// The chain being edited; setting it takes a copy, so Cancel leaves the caller's list as
        /// it was.
        /// </summary>
        public List<IPreprocessor> Preprocessors
        {
            // Returns a new list each time, so callers can't change the chain behind RefreshList's
            // back; the instances inside it are shared.
            get => _preprocessors.ToList();
            set
            {
                // Null gives an empty chain.
                _preprocessors = value?.ToList() ?? new List<IPreprocessor>();
                RefreshList();
            }
        }

        /// <summary>
        /// Shows the popup at <paramref name="screenLocation"/> in the given size and returns when
        /// it is closed; DialogResult then tells OK from Cancel.
        /// </summary>
        public void ShowPopup(Point screenLocation, int width, int height)
        {
            Location = screenLocation;
            // The popup is never smaller than 360 by 240, however small the requested size.
            Size = new Size(Math.Max(width, 360), Math.Max(height, 240));
            ShowDialog(_owner?.FindForm());
        }

        private void AddPreprocessor()
        {
            if (_cmbTypes.SelectedItem == null) return;
            // The selected type needs a public parameterless constructor. Each click makes a new
            // instance, so adding the same type twice gives two independent steps.
            _preprocessors.Add((IPreprocessor)Activator.CreateInstance(_cmbTypes.SelectedItem.GetType()));
            RefreshList();
            _lstPreprocessors.SelectedIndex = _preprocessors.Count - 1;
        }

        private void DeletePreprocessor()
        {
            int index = _lstPreprocessors.SelectedIndex;
            if (index < 0) return;
            _preprocessors.RemoveAt(index);
            RefreshList();
            // Keeps the selection at the same position, or on the new last item when the last one
            // was removed. With three items, deleting index 2 selects index 1, and deleting index
            // 0 selects the old second item, now at 0.
            if (_preprocessors.Count > 0) _lstPreprocessors.SelectedIndex = Math.Min(index, _preprocessors.Count - 1);
        }

        private void RefreshList()
        {
            _lstPreprocessors.Items.Clear();
            _lstPreprocessors.Items.AddRange(_preprocessors.Cast<object>().ToArray());
        }
    }
}
