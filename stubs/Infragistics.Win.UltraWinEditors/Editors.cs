// Stand-in for the Infragistics.Win.UltraWinEditors assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Base of the editors: holds a value and shows it in a plain control.</summary>
    public abstract class UltraEditorBase<TControl> : UltraControlBase where TControl : Control, new()
    {
        protected UltraEditorBase()
        {
            Editor = new TControl { Dock = DockStyle.Fill };
            Controls.Add(Editor);
            Height = Editor.PreferredSize.Height;
        }

        protected TControl Editor { get; private set; }
        private bool readOnly;
        /// <summary>A read-only editor shows its value and takes no input.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; TextBoxBase box = Editor as TextBoxBase; if (box != null) box.ReadOnly = value; else Editor.Enabled = !value; }
        }
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        public override string Text { get { return Editor.Text; } set { Editor.Text = value; } }
    }

    /// <summary>Base of the editors that edit text in a TextBox.</summary>
    public abstract class TextEditorControlBase : UltraEditorBase<TextBox> { }

    /// <summary>
    /// Base of the masked editors: a TextBox that takes, at each place of its input mask, only the
    /// characters the mask allows there (9 n # digits, a alphanumerics, &amp; C anything;
    /// {double:i.f} i digits, a decimal separator and f digits).
    /// </summary>
    public abstract class UltraWinEditorMaskedControlBase : UltraEditorBase<TextBox>
    {
        private string inputMask = string.Empty, pattern = string.Empty;

        protected UltraWinEditorMaskedControlBase()
        {
            Editor.TextChanged += (s, e) => { OnTextChanged(e); OnValueChanged(e); };
            Editor.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !Allows(Editor.SelectionStart, e.KeyChar)) e.Handled = true; };
        }

        public string InputMask
        {
            get { return inputMask; }
            set
            {
                inputMask = value ?? string.Empty;
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(inputMask, @"^\{double:(\d+)\.(\d+)\}$");
                pattern = m.Success ? new string('9', int.Parse(m.Groups[1].Value)) + "." + new string('9', int.Parse(m.Groups[2].Value)) : inputMask;
                Editor.MaxLength = pattern.Length > 0 ? pattern.Length : 32767;
            }
        }
        public char PromptChar { get; set; } = '_';
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public void SelectAll() { Editor.SelectAll(); }

        private bool Allows(int position, char c)
        {
            if (pattern.Length == 0) return true;
            if (position >= pattern.Length) return false;
            switch (pattern[position])
            {
                case '9': case 'n': case '#': return char.IsDigit(c);
                case 'a': case 'A': return char.IsLetterOrDigit(c);
                case '.': case ',': return c == '.' || c == ',';
                case '&': case 'C': return true;
                default: return c == pattern[position];
            }
        }
    }

    /// <summary>A text editor on a TextBox.</summary>
    public class UltraTextEditor : TextEditorControlBase
    {
        public UltraTextEditor() { Editor.TextChanged += (s, e) => { OnTextChanged(e); OnValueChanged(e); }; }
        public object Value { get { return Editor.Text; } set { Editor.Text = Convert.ToString(value); } }
        public bool Multiline { get { return Editor.Multiline; } set { Editor.Multiline = value; } }
        public int MaxLength { get { return Editor.MaxLength; } set { Editor.MaxLength = value; } }
        public char PasswordChar { get { return Editor.PasswordChar; } set { Editor.PasswordChar = value; } }
        public void SelectAll() { Editor.SelectAll(); }
    }

    /// <summary>A combo on a ComboBox: lists the items of its value list; Value is the chosen item's data value.</summary>
    public class UltraComboEditor : UltraEditorBase<ComboBox>
    {
        public UltraComboEditor()
        {
            ValueList.ValueListItems.Changed += (s, e) => ShowItems();
            Editor.SelectedIndexChanged += (s, e) => { OnSelectionChanged(e); OnValueChanged(e); };
            Editor.TextChanged += (s, e) => OnTextChanged(e);
        }

        public ValueList ValueList { get; } = new ValueList();
        public ValueListItemsCollection Items { get { return ValueList.ValueListItems; } }
        public DropDownStyle DropDownStyle
        {
            get { return Editor.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown; }
            set { Editor.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public ValueListSortStyle SortStyle { get { return ValueList.SortStyle; } set { ValueList.SortStyle = value; ShowItems(); } }
        public event EventHandler SelectionChanged;
        protected virtual void OnSelectionChanged(EventArgs e) { SelectionChanged?.Invoke(this, e); }

        public int SelectedIndex { get { return Editor.SelectedIndex; } set { Editor.SelectedIndex = value; } }
        public ValueListItem SelectedItem { get { return Editor.SelectedItem as ValueListItem; } set { Editor.SelectedItem = value; } }
        public object Value
        {
            get { ValueListItem item = SelectedItem; return item != null ? item.DataValue : (Editor.Text.Length > 0 ? Editor.Text : null); }
            set { ValueListItem item = ValueList.FindByDataValue(value); if (item != null) SelectedItem = item; else { Editor.SelectedIndex = -1; Editor.Text = Convert.ToString(value); } }
        }

        private void ShowItems()
        {
            object selected = Editor.SelectedItem;
            Editor.Items.Clear();
            var items = new System.Collections.Generic.List<ValueListItem>(ValueList.ValueListItems);
            if (ValueList.SortStyle != ValueListSortStyle.None)
            {
                items.Sort((a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCulture));
                if (ValueList.SortStyle == ValueListSortStyle.Descending) items.Reverse();
            }
            Editor.Items.AddRange(items.ToArray());
            if (selected != null && Editor.Items.Contains(selected)) Editor.SelectedItem = selected;
        }
    }

    public enum DropDownStyle { Default, DropDown, DropDownList }

    /// <summary>A date editor on a DateTimePicker; Value is null while no date is set.</summary>
    public class UltraDateTimeEditor : UltraEditorBase<DateTimePicker>
    {
        private bool hasValue = true;
        public UltraDateTimeEditor()
        {
            Editor.Format = DateTimePickerFormat.Short;
            Editor.ValueChanged += (s, e) => { hasValue = true; Editor.Format = DateTimePickerFormat.Custom; ApplyFormat(); OnValueChanged(e); };
        }
        public string FormatString { get; set; }
        public string MaskInput { get; set; }
        public DateTime DateTime { get { return Editor.Value; } set { Value = value; } }
        public object Value
        {
            get { return hasValue ? (object)Editor.Value : null; }
            set
            {
                if (value == null || value is DBNull) { hasValue = false; Editor.CustomFormat = " "; Editor.Format = DateTimePickerFormat.Custom; OnValueChanged(EventArgs.Empty); }
                else { DateTime v = Convert.ToDateTime(value); bool same = hasValue && Editor.Value == v; Editor.Value = v; hasValue = true; ApplyFormat(); if (same) OnValueChanged(EventArgs.Empty); }
            }
        }
        private void ApplyFormat() { Editor.Format = DateTimePickerFormat.Custom; Editor.CustomFormat = string.IsNullOrEmpty(FormatString) ? "dd.MM.yyyy" : FormatString; }
    }

    /// <summary>A check editor on a CheckBox.</summary>
    public class UltraCheckEditor : UltraEditorBase<CheckBox>
    {
        public UltraCheckEditor() { Editor.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, e); OnValueChanged(e); }; }
        public bool Checked { get { return Editor.Checked; } set { Editor.Checked = value; } }
        public CheckState CheckState { get { return Editor.CheckState; } set { Editor.CheckState = value; } }
        public event EventHandler CheckedChanged;
    }

    /// <summary>A number editor on a NumericUpDown.</summary>
    public class UltraNumericEditor : UltraEditorBase<NumericUpDown>
    {
        public UltraNumericEditor() { Editor.ValueChanged += (s, e) => OnValueChanged(e); }
        public object Value { get { return Editor.Value; } set { Editor.Value = Convert.ToDecimal(value); } }
        public object MinValue { get { return Editor.Minimum; } set { Editor.Minimum = Convert.ToDecimal(value); } }
        public object MaxValue { get { return Editor.Maximum; } set { Editor.Maximum = Convert.ToDecimal(value); } }
    }
}
