// Stand-in for the Infragistics.Win.UltraWinEditors assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Drawing;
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
        // Mono's Control constructor reads Text (its CreateParams caption) before Editor is made.
        public override string Text { get { return Editor != null ? Editor.Text : base.Text; } set { if (Editor != null) Editor.Text = value; else base.Text = value; } }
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
        /// <summary>The hint the empty editor shows, in grey, while it has no focus.</summary>
        public string NullText { get { return nullText; } set { nullText = value; Editor.Invalidate(); } }
        private string nullText;
        public Appearance NullTextAppearance { get; set; } = new Appearance();
        public ScrollBars Scrollbars { get { return Editor.ScrollBars; } set { Editor.ScrollBars = value; } }
        public ImageList ImageList { get; set; }
        /// <summary>The editor is a text box that always edits; nothing to switch.</summary>
        public bool AlwaysInEditMode { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(nullText) && Editor.TextLength == 0 && !Editor.Focused)
                TextRenderer.DrawText(e.Graphics, nullText, Font, Editor.Bounds, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A combo on a ComboBox: lists the items of its value list; Value is the chosen item's data value.</summary>
    public class UltraComboEditor : UltraEditorBase<ComboBox>
    {
        /// <summary>Raised when the user picked an item.</summary>
        public event EventHandler SelectionChangeCommitted
        {
            add { Editor.SelectionChangeCommitted += value; }
            remove { Editor.SelectionChangeCommitted -= value; }
        }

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
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        /// <summary>How many items the open list shows at once.</summary>
        public int MaxDropDownItems { get { return Editor.MaxDropDownItems; } set { Editor.MaxDropDownItems = value; } }
        /// <summary>The longest text the combo's text box takes (0: no limit).</summary>
        public int MaxLength { get { return Editor.MaxLength; } set { Editor.MaxLength = value; } }
        /// <summary>Whether the combo may be left without a value.</summary>
        public bool Nullable { get; set; } = true;
        /// <summary>The fields of the DataSource's items shown and taken as value; set after DataSource, the items follow them.</summary>
        public string DisplayMember { get { return displayMember; } set { displayMember = value; if (dataSource != null) DataSource = dataSource; } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; if (dataSource != null) DataSource = dataSource; } }
        private string displayMember, valueMember;
        /// <summary>Typing suggests and/or completes from the listed items.</summary>
        public Infragistics.Win.AutoCompleteMode AutoCompleteMode
        {
            get { return autoComplete; }
            set
            {
                autoComplete = value;
                Editor.AutoCompleteMode = value == Infragistics.Win.AutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest
                    : value == Infragistics.Win.AutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                    : value == Infragistics.Win.AutoCompleteMode.SuggestAppend ? System.Windows.Forms.AutoCompleteMode.SuggestAppend : System.Windows.Forms.AutoCompleteMode.None;
                Editor.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }
        private Infragistics.Win.AutoCompleteMode autoComplete;
        private object dataSource;
        /// <summary>The items of a list as the combo's items: the ValueMember field as value, the DisplayMember field as text (the value's text where the items have no such field).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                ValueList.ValueListItems.Clear();
                if (value == null) return;
                CurrencyManager cm = (CurrencyManager)new BindingContext()[value, string.Empty];
                System.ComponentModel.PropertyDescriptorCollection fields = cm.GetItemProperties();
                System.ComponentModel.PropertyDescriptor v = string.IsNullOrEmpty(ValueMember) ? null : fields.Find(ValueMember, true);
                System.ComponentModel.PropertyDescriptor d = string.IsNullOrEmpty(DisplayMember) ? null : fields.Find(DisplayMember, true);
                foreach (object item in cm.List)
                {
                    object data = v != null ? v.GetValue(item) : item;
                    ValueList.ValueListItems.Add(new ValueListItem(data, Convert.ToString(d != null ? d.GetValue(item) : data)) { ListObject = item });
                }
            }
        }
        public event EventHandler SelectionChanged;
        protected virtual void OnSelectionChanged(EventArgs e) { SelectionChanged?.Invoke(this, e); }

        /// <summary>The item at that position is selected; a position past the items selects none (089's profile dialogs select the first entry type of a practice that may have none).</summary>
        public int SelectedIndex { get { return Editor.SelectedIndex; } set { Editor.SelectedIndex = value < Editor.Items.Count ? value : -1; } }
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

    /// <summary>
    /// Radio buttons, one a value list item, side by side and on to the next row where the width
    /// ends (a one-row set shows all its items, a narrow one one a row); Value is the checked
    /// item's data value.
    /// </summary>
    public class UltraOptionSet : UltraControlBase
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.LeftToRight, WrapContents = true };
        private int checkedIndex = -1;

        public UltraOptionSet()
        {
            Controls.Add(panel);
            Items.Changed += (s, e) => ShowItems();
        }

        /// <summary>The set's items; their list's selected index is the checked item's.</summary>
        public ValueListItemsCollection Items { get { return list.ValueListItems; } }
        private readonly ValueList list = new ValueList();
        public int ItemSpacingVertical { get { return panel.Padding.Top; } set { panel.Padding = new Padding(panel.Padding.Left, value, 0, 0); } }
        public int ItemSpacingHorizontal { get { return panel.Padding.Left; } set { panel.Padding = new Padding(value, panel.Padding.Top, 0, 0); } }
        private Appearance itemAppearance = new Appearance();
        public Appearance ItemAppearance { get { return itemAppearance; } set { itemAppearance = value ?? new Appearance(); ShowItems(); } }
        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count || value == checkedIndex) return;
                checkedIndex = value;
                list.SelectedIndex = value;
                for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public ValueListItem CheckedItem { get { return checkedIndex < 0 ? null : Items[checkedIndex]; } set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); } }
        public object Value { get { return CheckedItem?.DataValue; } set { CheckedIndex = Items.FindIndex(i => Equals(i.DataValue, value)); } }
        public override string Text { get { return CheckedItem?.DisplayText ?? string.Empty; } set { CheckedIndex = Items.FindIndex(i => i.DisplayText == value); } }
        public event EventHandler ValueChanged;

        private void ShowItems()
        {
            panel.Controls.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                int index = i;
                RadioButton b = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Checked = i == checkedIndex };
                b.CheckedChanged += (s, e) => { if (b.Checked) CheckedIndex = index; };
                ItemAppearance.ApplyTo(b);
                panel.Controls.Add(b);
            }
            if (checkedIndex >= Items.Count) checkedIndex = -1;
        }
    }

    /// <summary>What a date editor does with text that is no date when it loses the focus.</summary>
    public enum InvalidTextBehavior { Default, RevertValue, DisplayErrorMessage, RetainValue }

    /// <summary>A date editor on a DateTimePicker; Value is null while no date is set.</summary>
    public class UltraDateTimeEditor : UltraEditorBase<DateTimePicker>
    {
        /// <summary>The colour drawn transparent in the editor's button images (the picker draws its own).</summary>
        public Color ImageTransparentColor { get; set; }
        /// <summary>Whether spinning past one end of a date part goes on from the other (kept; the picker wraps on its own).</summary>
        public bool SpinWrap { get; set; }
        private bool hasValue = true;
        private string nullText = string.Empty;
        public UltraDateTimeEditor()
        {
            Editor.Format = DateTimePickerFormat.Short;
            // Mono's drop-down calendar draws a day only where its line fits the cell (Font.Height
            // high); at the default 8.25 pt the line is a pixel higher, so the calendar showed no day.
            Editor.CalendarFont = new Font(Editor.CalendarFont.FontFamily, 8f);
            Editor.ValueChanged += (s, e) => { if (keepEmpty) return; hasValue = true; Editor.Format = DateTimePickerFormat.Custom; ApplyFormat(); OnValueChanged(e); };
            Editor.Enter += (s, e) => { DateTimeEditor.IsInEditMode = true; OnAfterEnterEditMode(e); };
            Editor.Leave += (s, e) => { BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(false); OnBeforeExitEditMode(args); BeforeExitEditMode?.Invoke(this, args); DateTimeEditor.IsInEditMode = false; };
            Editor.DropDown += (s, e) =>
            {
                Editor.CalendarForeColor = DropDownAppearance.ForeColor.IsEmpty ? SystemColors.ControlText : DropDownAppearance.ForeColor;
                OnBeforeDropDown(new System.ComponentModel.CancelEventArgs());
            };
            Editor.DropDown += (s, e) => DateTimeEditor.IsDroppedDown = true;
            Editor.CloseUp += (s, e) => { DateTimeEditor.IsDroppedDown = false; OnAfterCloseUp(e); AfterCloseUp?.Invoke(this, e); };
            DateTimeEditor = new DateTimeEditor(Editor);
            // An empty editor shows no date parts, so the picker beneath takes no typed digit:
            // they fill day, month and year in turn, as the real editor's mask does (2-digit
            // years as the framework reads them), the date set once the mask is full or left;
            // under a "{time}" mask they fill hours and minutes (today's date).
            Editor.KeyPress += (s, e) =>
            {
                if (hasValue || !(char.IsDigit(e.KeyChar) || e.KeyChar == '\b' && typed.Length > 0)) return;
                e.Handled = true;
                int full = MaskInput == "{time}" ? 4 : 8;
                typed = e.KeyChar == '\b' ? typed.Substring(0, typed.Length - 1) : typed.Length < full ? typed + e.KeyChar : typed;
                if (typed.Length == full) TakeTyped(); else ShowTyped();
            };
            Editor.Leave += (s, e) => { if (!hasValue && typed.Length > 0) TakeTyped(); if (!string.IsNullOrEmpty(MaskInput)) { hasEdit = true; edited = hasValue ? Editor.Value : (DateTime?)null; } };
        }
        // A masked editor's edit ends with the date its mask holds (none where it was left empty);
        // its validation takes that as the value, as the real editor commits its edit text then.
        private DateTime? edited;
        private bool hasEdit, committing;
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (hasEdit)
            {
                hasEdit = false;
                committing = true;
                try { Value = edited; } finally { committing = false; }
            }
            base.OnValidating(e);
        }
        private string typed = string.Empty;
        private void ShowTyped()
        {
            string shown = typed.Length > 4 ? typed.Insert(4, ".").Insert(2, ".") : typed.Length > 2 ? typed.Insert(2, MaskInput == "{time}" ? ":" : ".") : typed;
            Editor.Format = DateTimePickerFormat.Custom;
            Editor.CustomFormat = typed.Length == 0 ? " " : "'" + shown + "'";
        }
        private void TakeTyped()
        {
            DateTime date;
            string text = typed;
            typed = string.Empty;
            if (DateTime.TryParseExact(text, MaskInput == "{time}" ? "HHmm" : text.Length == 6 ? "ddMMyy" : "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date)
                && date >= MinDate && date <= MaxDate)
                Value = date;
            else
                ShowNull();
        }
        /// <summary>The editor inside the control: edit state and the typed text.</summary>
        public DateTimeEditor DateTimeEditor { get; private set; }
        /// <summary>When spin buttons show; the drop-down calendar is kept either way.</summary>
        public Infragistics.Win.ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public DateTime MinDate { get { return Editor.MinDate; } set { KeepEmptyWhile(() => Editor.MinDate = InPickerRange(value)); } }
        public DateTime MaxDate { get { return Editor.MaxDate; } set { KeepEmptyWhile(() => Editor.MaxDate = InPickerRange(value)); } }
        // An empty editor stays empty where the picker beneath moves its hidden date (clamped into new limits).
        private bool keepEmpty;
        private void KeepEmptyWhile(Action change) { keepEmpty = !hasValue; try { change(); } finally { keepEmpty = false; } }
        /// <summary>The shown text; empty text empties the editor (the picker beneath would take today), except while an edit is committed.</summary>
        public override string Text { get { return base.Text; } set { if (!string.IsNullOrWhiteSpace(value)) base.Text = value; else if (hasValue && !committing) Value = null; } }
        /// <summary>The text shown while no date is set.</summary>
        public string NullText { get { return nullText; } set { nullText = value ?? string.Empty; if (!hasValue) ShowNull(); } }
        /// <summary>Whether the value may be empty; otherwise clearing it keeps the date shown.</summary>
        public bool Nullable { get; set; } = true;
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        /// <summary>Kept for the designers; the picker is always editable.</summary>
        public bool AlwaysInEditMode { get; set; }
        /// <summary>What happens to text that is no date; the picker never holds such text.</summary>
        public InvalidTextBehavior InvalidTextBehavior { get; set; }
        public char PromptChar { get; set; } = '_';
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public Appearance DropDownAppearance { get; } = new Appearance();
        public IFormatProvider FormatProvider { get; set; }
        protected virtual void OnBeforeDropDown(System.ComponentModel.CancelEventArgs args) { }
        protected virtual void OnAfterCloseUp(EventArgs args) { }
        /// <summary>Closes the drop-down calendar where it is open (taking the picker's input away closes it).</summary>
        public void CloseUp() { if (DateTimeEditor.IsDroppedDown) { Editor.Enabled = false; Editor.Enabled = true; } }
        /// <summary>Raised after the drop-down calendar closed.</summary>
        public event EventHandler AfterCloseUp;
        protected virtual void OnAfterEnterEditMode(EventArgs args) { }
        protected virtual void OnBeforeExitEditMode(BeforeExitEditModeEventArgs args) { }
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        private void ShowNull() { typed = string.Empty; Editor.Format = DateTimePickerFormat.Custom; Editor.CustomFormat = nullText.Length == 0 ? " " : "'" + nullText.Replace("'", "''") + "'"; }
        public string FormatString { get; set; }
        /// <summary>The input mask; "{time}" shows hours and minutes (HH:mm) where no FormatString is set.</summary>
        public string MaskInput { get; set; }
        public DateTime DateTime { get { return Editor.Value; } set { Value = value; } }
        /// <summary>Sets the date back to today, kept within MinDate and MaxDate.</summary>
        public void ResetDateTime() { DateTime today = System.DateTime.Today; Value = today < MinDate ? MinDate : today > MaxDate ? MaxDate : today; }
        public object Value
        {
            get { return hasValue ? (object)Editor.Value : null; }
            set
            {
                // ValueChanged only where the value changes; the picker raises its own unless it held the date while empty.
                // A date beyond the picker's range (a designer's DateTime(0L)) is kept at its limit, as MinDate/MaxDate are.
                if (value == null || value is DBNull) { if (!Nullable || !hasValue) return; hasValue = false; ShowNull(); OnValueChanged(EventArgs.Empty); }
                else { DateTime v = Convert.ToDateTime(value); v = InPickerRange(v); bool unraised = !hasValue && Editor.Value == v; Editor.Value = v; hasValue = true; ApplyFormat(); if (unraised) OnValueChanged(EventArgs.Empty); }
            }
        }
        private void ApplyFormat() { Editor.Format = DateTimePickerFormat.Custom; Editor.CustomFormat = !string.IsNullOrEmpty(FormatString) ? FormatString : MaskInput == "{time}" ? "HH:mm" : "dd.MM.yyyy"; }
        /// <summary>The date, kept within the range the Windows Forms picker takes.</summary>
        private static DateTime InPickerRange(DateTime date)
        {
            return date < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : date > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : date;
        }

        /// <summary>Removes the lower limit (the earliest date the picker takes).</summary>
        public void ResetMinDate() { MinDate = DateTimePicker.MinimumDateTime; }
        /// <summary>Removes the upper limit (the latest date the picker takes).</summary>
        public void ResetMaxDate() { MaxDate = DateTimePicker.MaximumDateTime; }
        /// <summary>Whether the editor holds a date, or is empty where empty is allowed (the picker takes no other input).</summary>
        public bool IsDateValid { get { return hasValue || Nullable; } }
        /// <summary>Selects the editor for new input (the picker's date parts are chosen as a whole).</summary>
        public void SelectAll() { Editor.Select(); }
    }

    /// <summary>A check editor on a CheckBox.</summary>
    public class UltraCheckEditor : UltraEditorBase<CheckBox>
    {
        public UltraCheckEditor()
        {
            Editor.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, e); OnValueChanged(e); };
            Editor.CheckStateChanged += (s, e) => AfterCheckStateChanged?.Invoke(this, e);
            // A click first asks BeforeCheckStateChanged; a cancelled change leaves the state as it is.
            Editor.AutoCheck = false;
            Editor.Click += (s, e) =>
            {
                System.ComponentModel.CancelEventArgs a = new System.ComponentModel.CancelEventArgs();
                BeforeCheckStateChanged?.Invoke(this, a);
                if (!a.Cancel) Editor.Checked = !Editor.Checked;
            };
        }
        /// <summary>Raised before a click changes the check state; setting Cancel keeps the state.</summary>
        public event Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler BeforeCheckStateChanged;
        public bool Checked { get { return Editor.Checked; } set { Editor.Checked = value; } }
        public CheckState CheckState { get { return Editor.CheckState; } set { Editor.CheckState = value; } }
        /// <summary>Where the check box stands in the control.</summary>
        public ContentAlignment CheckAlign { get { return Editor.CheckAlign; } set { Editor.CheckAlign = value; } }
        public event EventHandler CheckedChanged;
        /// <summary>Raised after the check state changed.</summary>
        public event Infragistics.Win.CheckEditor.AfterCheckStateChangedHandler AfterCheckStateChanged;
    }

    /// <summary>A number editor on a NumericUpDown.</summary>
    public class UltraNumericEditor : UltraEditorBase<NumericUpDown>
    {
        public UltraNumericEditor() { Editor.ValueChanged += (s, e) => OnValueChanged(e); }
        public object Value { get { return Editor.Value; } set { Editor.Value = Convert.ToDecimal(value); } }
        public object MinValue { get { return Editor.Minimum; } set { Editor.Minimum = Convert.ToDecimal(value); } }
        public object MaxValue { get { return Editor.Maximum; } set { Editor.Maximum = Convert.ToDecimal(value); } }
        public string FormatString { get; set; }
        /// <summary>The input mask; {double:i.f} shows f decimal places.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set { maskInput = value; System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(value ?? string.Empty, @"\{double:\d+\.(\d+)\}"); if (m.Success) Editor.DecimalPlaces = int.Parse(m.Groups[1].Value); }
        }
        private string maskInput;
        /// <summary>Integer keeps whole numbers; Double and Decimal keep the mask's decimal places.</summary>
        public NumericType NumericType { get { return numericType; } set { numericType = value; if (value == NumericType.Integer) Editor.DecimalPlaces = 0; } }
        private NumericType numericType;
        public Infragistics.Win.ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        /// <summary>Whether spinning past one end goes on from the other (the plain spinner stops).</summary>
        public bool SpinWrap { get; set; }
    }

    public enum NumericType { Integer, Double, Decimal }
}

namespace Infragistics.Win
{
    /// <summary>The date editor inside a date control: whether it is being edited and what is typed.</summary>
    public class DateTimeEditor
    {
        private readonly System.Windows.Forms.DateTimePicker picker;
        internal DateTimeEditor(System.Windows.Forms.DateTimePicker picker) { this.picker = picker; }
        public bool IsInEditMode { get; internal set; }
        /// <summary>Whether the calendar drops down now.</summary>
        public bool IsDroppedDown { get; internal set; }
        /// <summary>The shown text; Raw keeps only its digits.</summary>
        public string GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode mode)
        {
            string text = picker.Text;
            if (mode != Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw) return text;
            System.Text.StringBuilder raw = new System.Text.StringBuilder();
            foreach (char c in text) if (char.IsDigit(c)) raw.Append(c);
            return raw.ToString();
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A picture box: shows its Image scaled into its bounds; clicks go to Click.</summary>
    public class UltraPictureBox : UltraEditorBase<PictureBox>
    {
        public UltraPictureBox() { Editor.SizeMode = PictureBoxSizeMode.Zoom; Editor.Click += (s, e) => OnClick(e); }
        /// <summary>The image shown; anything that is no Image shows nothing.</summary>
        public object Image { get { return Editor.Image; } set { Editor.Image = value as Image; } }
        public Color BorderShadowColor { get; set; }
        public byte BorderShadowDepth { get; set; }
        public Color ImageTransparentColor { get; set; }
    }
}
