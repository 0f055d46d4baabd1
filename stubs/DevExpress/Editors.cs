// Stand-in for DevExpress WinForms (the editors of DevExpress.XtraEditors and their settings):
// each editor is a Control wrapping an ordinary WinForms control. EditValue is the stored value;
// EditValueChanged fires only when it really changes, whether the user or code changed it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter }
    /// <summary>
    /// Only two of the DevExpress modes exist here; Horizontal and Vertical, which in DevExpress
    /// let the label grow in one direction only, are absent.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None }
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>What an editor's StyleController is set to (a LayoutControl here); it has no effect.</summary>
    public interface IStyleController { }

    /// <summary>Asks through the WinForms MessageBox and returns the answer.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard WinForms dialog rather than the skinned DevExpress message form; the
        /// caller still gets the DialogResult of the button pressed.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>Common base of the editors: a Control hosting one WinForms control.</summary>
    public class BaseEdit : Control, ISupportInitialize
    {
        private static readonly System.Windows.Forms.ToolTip Tips = new System.Windows.Forms.ToolTip();
        private object editValue;
        private string toolTip;
        /// <summary>True while the inner control is being updated from code, so its events are not taken as user input.</summary>
        internal bool Syncing;
        internal Control Inner;

        public BaseEdit() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public event EventHandler EditValueChanged;

        public virtual object EditValue { get => editValue; set => SetEditValue(value); }
        public string ToolTip { get => toolTip; set { toolTip = value; Tips.SetToolTip(Inner ?? this, value); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public IStyleController StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override Size DefaultSize => new Size(100, 20);

        protected void SetInner(Control inner)
        {
            Inner = inner;
            Controls.Add(inner);
        }

        protected void SetEditValue(object value)
        {
            if (ValuesEqual(editValue, value)) return;
            editValue = value;
            Sync(UpdateInner);
            OnEditValueChanged();
        }

        /// <summary>Runs an update of the inner control without taking it as user input.</summary>
        internal void Sync(Action action)
        {
            bool old = Syncing;
            Syncing = true;
            try { action(); }
            finally { Syncing = old; }
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void UpdateInner() { }
        /// <summary>Applies changed Properties settings to the inner control.</summary>
        internal virtual void ApplyProperties() { }
        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Inner == null) return;
            // Controls with a fixed height (single-line text, combo) keep it and sit in the middle.
            Inner.SetBounds(0, 0, Width, Height);
            Inner.Top = Math.Max(0, (Height - Inner.Height) / 2);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner?.Focus();
        }

        /// <summary>Equality of edit values: numbers compare by value (5 equals 5m), anything else by Equals.</summary>
        internal static bool ValuesEqual(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return a.Equals(b);
        }

        internal static bool IsNumber(object value) =>
            value is int || value is long || value is short || value is byte || value is uint || value is ulong || value is ushort
            || value is decimal || (value is double d && Math.Abs(d) < 7.9e28) || (value is float f && Math.Abs(f) < 7.9e28f);

        /// <summary>The value as a number, or null when it is none.</summary>
        internal static decimal? ToNumber(object value)
        {
            if (IsNumber(value)) return Convert.ToDecimal(value);
            if (value is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) return d;
            return null;
        }
    }

    public class TextEdit : BaseEdit
    {
        internal readonly TextBox Box;
        private string textOnEnter = "";

        public TextEdit() : this(new RepositoryItemTextEdit(), new TextBox()) { }

        internal TextEdit(RepositoryItemTextEdit properties, TextBox box)
        {
            properties.OwnerEdit = this;
            PropertiesCore = properties;
            Box = box;
            SetInner(box);
            box.TextChanged += (s, e) => { if (!Syncing) EditValue = box.Text; };
            box.Enter += (s, e) => textOnEnter = box.Text;
            // Checking only on Leave differs from DevExpress, whose RegEx mask refuses
            // non-matching input while it is being typed.
            box.Leave += (s, e) => CheckMask();
        }

        internal RepositoryItemTextEdit PropertiesCore { get; }
        public RepositoryItemTextEdit Properties => PropertiesCore;
        public override string Text { get => Box.Text; set => EditValue = value; }

        protected override void UpdateInner() => Box.Text = Convert.ToString(EditValue, CultureInfo.CurrentCulture) ?? "";

        internal override void ApplyProperties()
        {
            Box.MaxLength = PropertiesCore.MaxLength > 0 ? PropertiesCore.MaxLength : 32767;
            Box.PasswordChar = PropertiesCore.PasswordChar;
            Box.UseSystemPasswordChar = PropertiesCore.UseSystemPasswordChar;
            Box.ReadOnly = PropertiesCore.ReadOnly;
        }

        /// <summary>A regular-expression mask is checked when the editor is left: a text that does not match is undone; an empty text passes.</summary>
        private void CheckMask()
        {
            var mask = PropertiesCore.Mask;
            if (mask.MaskType != MaskType.RegEx || string.IsNullOrEmpty(mask.EditMask) || Box.Text.Length == 0) return;
            // The DevExpress mask syntax allows "\_", which .NET regular expressions reject.
            if (Regex.IsMatch(Box.Text, "^(?:" + mask.EditMask.Replace(@"\_", "_") + ")$")) return;
            if (mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
            EditValue = textOnEnter;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit(), new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }) { }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)PropertiesCore;
    }

    /// <summary>A drop-down over Properties.Items; EditValue may also hold a value that is not in the list.</summary>
    public class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox box = new ComboBox();
        private int lastIndex = -1;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox { OwnerEdit = this };
            Properties.Items.Changed += (s, e) => RefillItems();
            SetInner(box);
            box.SelectedIndexChanged += (s, e) => { if (!Syncing && box.SelectedIndex >= 0) EditValue = Properties.Items[box.SelectedIndex]; };
            box.TextChanged += (s, e) => { if (!Syncing && box.SelectedIndex < 0 && box.DropDownStyle == ComboBoxStyle.DropDown) EditValue = box.Text; };
        }

        public RepositoryItemComboBox Properties { get; }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        /// <summary>Setting Text picks the item shown with that text, or keeps the text itself as the value.</summary>
        public override string Text
        {
            get => Convert.ToString(EditValue, CultureInfo.CurrentCulture) ?? "";
            set
            {
                object item = Properties.Items.Cast<object>().FirstOrDefault(x => Convert.ToString(x, CultureInfo.CurrentCulture) == value);
                EditValue = item ?? value;
            }
        }

        protected override void UpdateInner()
        {
            int index = SelectedIndex;
            box.SelectedIndex = index;
            if (index < 0) box.Text = Text;
        }

        internal override void ApplyProperties()
        {
            box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            box.Enabled = !Properties.ReadOnly;
            Sync(UpdateInner);
        }

        protected override void OnEditValueChanged()
        {
            RaiseIndexChange();
            base.OnEditValueChanged();
        }

        private void RaiseIndexChange()
        {
            int index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RefillItems()
        {
            Sync(() =>
            {
                box.Items.Clear();
                foreach (var item in Properties.Items) box.Items.Add(Convert.ToString(item, CultureInfo.CurrentCulture) ?? "");
                UpdateInner();
            });
            lastIndex = SelectedIndex;
        }
    }

    /// <summary>A drop-down showing the rows of Properties.DataSource through DisplayMember; EditValue holds the ValueMember value.</summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private List<object> rows = new List<object>();

        public LookUpEdit()
        {
            Properties = new RepositoryItemLookUpEdit { OwnerEdit = this };
            SetInner(box);
            box.SelectedIndexChanged += (s, e) => { if (!Syncing && box.SelectedIndex >= 0) EditValue = Member(rows[box.SelectedIndex], Properties.ValueMember); };
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public override string Text => box.SelectedIndex >= 0 ? box.Text : Convert.ToString(EditValue) ?? "";

        private object SelectedRow => rows.FirstOrDefault(r => ValuesEqual(Member(r, Properties.ValueMember), EditValue));

        public override void Refresh()
        {
            ApplyProperties();
            base.Refresh();
        }

        internal override void ApplyProperties()
        {
            var source = Properties.DataSource is IListSource ls ? ls.GetList() : Properties.DataSource as IEnumerable;
            rows = source?.Cast<object>().ToList() ?? new List<object>();
            Sync(() =>
            {
                box.Items.Clear();
                foreach (var row in rows) box.Items.Add(Convert.ToString(Member(row, Properties.DisplayMember), CultureInfo.CurrentCulture) ?? "");
                box.Enabled = !Properties.ReadOnly;
                UpdateInner();
            });
        }

        protected override void UpdateInner()
        {
            var row = SelectedRow;
            box.SelectedIndex = row == null ? -1 : rows.IndexOf(row);
        }

        private static object Member(object row, string member)
        {
            if (string.IsNullOrEmpty(member) || row == null) return row;
            var property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property == null ? row : property.GetValue(row);
        }
    }

    /// <summary>A number box; values outside MinValue..MaxValue are clamped (both 0 means no limit).</summary>
    public class SpinEdit : BaseEdit
    {
        private const decimal Wide = 1000000000000m;
        private readonly NumericUpDown box = new SpinBox { Minimum = -Wide, Maximum = Wide };

        /// <summary>Mono's NumericUpDown keeps ChangingText set when code rewrites an unchanged text, and then takes the user's next keystroke for its own (a one-digit edit was lost).</summary>
        private class SpinBox : NumericUpDown
        {
            protected override void UpdateEditText() { base.UpdateEditText(); ChangingText = false; }
        }

        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit { OwnerEdit = this };
            SetInner(box);
            box.ValueChanged += (s, e) => { if (!Syncing) EditValue = box.Value; };
            SetEditValue(0m);
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get; }
        public decimal Value { get => ToNumber(EditValue) ?? 0m; set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => SetEditValue(Clamp(value)); }
        public override string Text { get => box.Text; set => EditValue = value; }

        private bool HasRange => Properties.MaxValue > Properties.MinValue;

        private object Clamp(object value)
        {
            var number = ToNumber(value);
            if (number == null || !HasRange || Properties.Initializing) return value;
            if (number < Properties.MinValue) return Properties.MinValue;
            if (number > Properties.MaxValue) return Properties.MaxValue;
            return value;
        }

        protected override void UpdateInner() => box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, Value));

        internal override void ApplyProperties()
        {
            Sync(() =>
            {
                box.Minimum = HasRange ? Properties.MinValue : -Wide;
                box.Maximum = HasRange ? Properties.MaxValue : Wide;
                var digits = Regex.Match(Properties.Mask.EditMask ?? "", @"^[NnFf](\d+)$");
                box.DecimalPlaces = !Properties.IsFloatValue ? 0 : digits.Success ? Math.Min(10, int.Parse(digits.Groups[1].Value)) : 2;
                box.ReadOnly = Properties.ReadOnly;
                UpdateInner();
            });
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox();

        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { OwnerEdit = this };
            SetInner(box);
            box.CheckedChanged += (s, e) => { if (!Syncing) EditValue = box.Checked; };
            EditValue = false;
        }

        public RepositoryItemCheckEdit Properties { get; }
        public bool Checked { get => EditValue is bool b ? b : ToNumber(EditValue) is decimal d && d != 0; set => EditValue = value; }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }

        protected override void UpdateInner() => box.Checked = Checked;

        internal override void ApplyProperties()
        {
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
        }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the value of the checked item.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly Panel panel = new Panel();
        private readonly List<RadioButton> buttons = new List<RadioButton>();

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup { OwnerEdit = this };
            Properties.Items.Changed += (s, e) => ApplyProperties();
            SetInner(panel);
            panel.Layout += (s, e) => ArrangeButtons();
        }

        public RepositoryItemRadioGroup Properties { get; }

        public int SelectedIndex
        {
            get => Properties.Items.FindIndex(x => ValuesEqual(x.Value, EditValue));
            set { if (value >= 0 && value < Properties.Items.Count) EditValue = Properties.Items[value].Value; }
        }

        protected override void UpdateInner()
        {
            int index = SelectedIndex;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == index;
        }

        internal override void ApplyProperties()
        {
            Sync(() =>
            {
                panel.Controls.Clear();
                buttons.Clear();
                foreach (var item in Properties.Items)
                {
                    var button = new RadioButton { Text = item.Description, AutoCheck = !Properties.ReadOnly, Enabled = item.Enabled };
                    var value = item.Value;
                    button.CheckedChanged += (s, e) => { if (!Syncing && button.Checked) EditValue = value; };
                    button.Click += (s, e) => { if (!Properties.ReadOnly) EditValue = value; };
                    buttons.Add(button);
                    panel.Controls.Add(button);
                }
                ArrangeButtons();
                UpdateInner();
            });
        }

        private void ArrangeButtons()
        {
            if (buttons.Count == 0) return;
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, buttons.Count) : buttons.Count;
            int rows = (buttons.Count + columns - 1) / columns;
            int width = panel.ClientSize.Width / columns, height = panel.ClientSize.Height / rows;
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].SetBounds(4 + i % columns * width, i / columns * height, width - 4, height);
        }

    }

    /// <summary>A slider; values outside Properties.Minimum..Maximum are clamped.</summary>
    public class TrackBarControl : BaseEdit
    {
        private readonly TrackBar box = new TrackBar { AutoSize = false };

        public TrackBarControl() : this(new RepositoryItemTrackBar()) { }

        internal TrackBarControl(RepositoryItemTrackBar properties)
        {
            properties.OwnerEdit = this;
            PropertiesCore = properties;
            SetInner(box);
            box.ValueChanged += (s, e) => { if (!Syncing) EditValue = box.Value; };
            SetEditValue(0);
            ApplyProperties();
        }

        internal RepositoryItemTrackBar PropertiesCore { get; }
        public RepositoryItemTrackBar Properties => PropertiesCore;
        public int Value { get => (int)(ToNumber(base.EditValue) ?? 0m); set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => SetEditValue(Clamp(value)); }
        protected override Size DefaultSize => new Size(100, 45);

        private object Clamp(object value)
        {
            decimal number = Math.Round(ToNumber(value) ?? 0m);
            if (PropertiesCore.Initializing) return (int)number;
            int max = Math.Max(PropertiesCore.Minimum, PropertiesCore.Maximum);
            return (int)Math.Max(PropertiesCore.Minimum, Math.Min(max, number));
        }

        protected override void UpdateInner() => box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, Value));

        /// <summary>A new range clamps the value without raising EditValueChanged.</summary>
        internal override void ApplyProperties()
        {
            var p = PropertiesCore;
            int max = Math.Max(p.Minimum, p.Maximum);
            Sync(() =>
            {
                box.SetRange(p.Minimum, max);
                box.SmallChange = Math.Max(1, p.SmallChange);
                box.LargeChange = Math.Max(1, p.LargeChange);
                box.TickFrequency = Math.Max(1, (max - p.Minimum) / 10);
                box.Enabled = !p.ReadOnly;
                PerformLayout();
                Invalidate();
                object clamped = Clamp(base.EditValue);
                if (!ValuesEqual(clamped, base.EditValue))
                {
                    muted = true;
                    try { SetEditValue(clamped); }
                    finally { muted = false; }
                }
                UpdateInner();
            });
        }

        private bool muted;

        protected override void OnEditValueChanged()
        {
            if (!muted) base.OnEditValueChanged();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (PropertiesCore.ShowLabels) box.SetBounds(0, 0, Width, Math.Max(0, Height - Font.Height));
        }

        /// <summary>With ShowLabels, each label's text is drawn below the track at its value.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var p = PropertiesCore;
            if (!p.ShowLabels) return;
            int range = Math.Max(1, Math.Max(p.Minimum, p.Maximum) - p.Minimum);
            foreach (var label in p.Labels.Where(l => l.Visible && !string.IsNullOrEmpty(l.Label)))
            {
                var size = TextRenderer.MeasureText(label.Label, Font);
                int x = 12 + (int)((long)(Width - 24) * (label.Value - p.Minimum) / range) - size.Width / 2;
                TextRenderer.DrawText(e.Graphics, label.Label, Font, new Point(Math.Max(0, Math.Min(Width - size.Width, x)), Height - size.Height), ForeColor);
            }
        }
    }

    public class ZoomTrackBarControl : TrackBarControl
    {
        public ZoomTrackBarControl() : base(new RepositoryItemZoomTrackBar()) { }
        public new RepositoryItemZoomTrackBar Properties => (RepositoryItemZoomTrackBar)PropertiesCore;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, HotFlat, Default }
    public enum ButtonPredefines { Glyph, Up, Down, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }

    /// <summary>An editor's side button; the inner WinForms control draws its own buttons.</summary>
    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
    }

    /// <summary>A plain list with AddRange, used for the simple collections of the editors.</summary>
    public class ItemList<T> : List<T>
    {
        public event EventHandler Changed;
        public new void Add(T item) { base.Add(item); OnChanged(); }
        public new void AddRange(IEnumerable<T> items) { base.AddRange(items); OnChanged(); }
        public new void Clear() { base.Clear(); OnChanged(); }
        public new bool Remove(T item) { bool removed = base.Remove(item); OnChanged(); return removed; }
        public new void RemoveAt(int index) { base.RemoveAt(index); OnChanged(); }
        public new void Insert(int index, T item) { base.Insert(index, item); OnChanged(); }
        public new T this[int index] { get => base[index]; set { base[index] = value; OnChanged(); } }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class EditorButtonCollection : ItemList<EditorButton> { }
    public class LookUpColumnInfoCollection : ItemList<LookUpColumnInfo> { }
    public class RadioGroupItemCollection : ItemList<RadioGroupItem> { }

    /// <summary>The items of a ComboBoxEdit.</summary>
    public class ComboBoxItemCollection : ItemList<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
        public void AddRange(ICollection items) => base.AddRange(items.Cast<object>());
    }

    /// <summary>A LookUpEdit drop-down column; only kept, the drop-down shows the display member.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        /// <summary>
        /// formatType, formatString, alignment, sortOrder and allowSort are ignored here; in
        /// DevExpress they format, align and sort this column in the drop-down list.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort) : this(fieldName, caption)
        {
            Width = width;
            Visible = visible;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only None and RegEx exist here; DevExpress also has numeric, date-time and simple masks,
    /// among others.
    /// </summary>
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool BeepOnError { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings object of an editor (its Properties); a change is applied to the owning editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int initCount;
        internal BaseEdit OwnerEdit;
        public RepositoryItem() { Buttons.Changed += (s, e) => OnChanged(); }
        public string Name { get; set; }
        /// <summary>
        /// Stored only: the editor's height is never fitted to its font, which DevExpress does
        /// while this is true.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        /// <summary>
        /// Stored only: an editor whose EditValue is null shows nothing here, while DevExpress
        /// shows this text in it.
        /// </summary>
        public string NullText { get; set; } = "";
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnChanged(); }
        /// <summary>Between BeginInit and EndInit values are not clamped, as the range may not be set yet.</summary>
        internal bool Initializing => initCount > 0;
        protected void OnChanged() { if (initCount == 0) OwnerEdit?.ApplyProperties(); }
        /// <summary>Sets a field and applies the change; shortens the property setters.</summary>
        protected void Set<T>(ref T field, T value) { field = value; OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private bool useSystemPasswordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => maxLength; set => Set(ref maxLength, value); }
        public char PasswordChar { get => passwordChar; set => Set(ref passwordChar, value); }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set => Set(ref useSystemPasswordChar, value); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set => Set(ref textEditStyle, value); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set => Set(ref dataSource, value); }
        public string DisplayMember { get => displayMember; set => Set(ref displayMember, value); }
        public string ValueMember { get => valueMember; set => Set(ref valueMember, value); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        private decimal minValue, maxValue;
        private bool isFloatValue = true;
        public decimal MinValue { get => minValue; set => Set(ref minValue, value); }
        public decimal MaxValue { get => maxValue; set => Set(ref maxValue, value); }
        public bool IsFloatValue { get => isFloatValue; set => Set(ref isFloatValue, value); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        public string Caption { get => caption; set => Set(ref caption, value); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set => Set(ref columns, value); }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int minimum, maximum = 10, smallChange = 1, largeChange = 5;
        public int Minimum { get => minimum; set => Set(ref minimum, value); }
        public int Maximum { get => maximum; set => Set(ref maximum, value); }
        public int SmallChange { get => smallChange; set => Set(ref smallChange, value); }
        public int LargeChange { get => largeChange; set => Set(ref largeChange, value); }
        public RepositoryItemTrackBar() { Labels.Changed += (s, e) => OnChanged(); }
        private bool showLabels;
        public bool ShowLabels { get => showLabels; set => Set(ref showLabels, value); }
        public TrackBarLabelCollection Labels { get; } = new TrackBarLabelCollection();
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        /// <summary>
        /// Middle and AllowUseMiddleValue are only stored, so the track stays linear; in DevExpress
        /// they tie the centre of the track to the Middle value.
        /// </summary>
        public int Middle { get; set; }
        public bool AllowUseMiddleValue { get; set; }
        public VertAlignment Alignment { get; set; }
        public bool AutoSize { get; set; }
    }

    public class TrackBarLabel
    {
        public TrackBarLabel() { }
        public TrackBarLabel(string label, int value) { Label = label; Value = value; }
        public string Label { get; set; }
        public int Value { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class TrackBarLabelCollection : ItemList<TrackBarLabel> { }
}

namespace DevExpress.XtraEditors.ColorWheel
{
    /// <summary>Placeholder: the program only imports this namespace.</summary>
    public static class ColorWheelPlaceholder { }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>Placeholder: the program only imports this namespace.</summary>
    public static class PopupPlaceholder { }
}
