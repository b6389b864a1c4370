// Stand-in for the Infragistics.Win.UltraWinGrid assembly (the grid combo): written from this
// project's callers, runs on plain Windows Forms under Mono.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboStyle { DropDown, DropDownList }

    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

    /// <summary>
    /// A combo whose list is a grid: a text box with a drop-down button that opens the grid of the
    /// data source's rows; choosing a row shows its DisplayMember field, Value is its ValueMember field.
    /// </summary>
    public class UltraCombo : UltraGridBase
    {
        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.None };
        private readonly Button button = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BE", FlatStyle = FlatStyle.Flat, TabStop = false };
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty };
        private UltraGridRow selectedRow;
        private UltraComboStyle style;

        public UltraCombo()
        {
            Controls.Add(box);
            Controls.Add(button);
            Height = box.PreferredHeight + 4;
            dropDown.Items.Add(new ToolStripControlHost(View) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
            button.Click += (s, e) => ToggleDropdown();
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) { ToggleDropdown(); e.Handled = true; } };
            box.TextChanged += (s, e) => OnTextChanged(e);
            View.CellClick += (s, e) => { if (e.RowIndex >= 0) { SelectedRow = RowFor(View.Rows[e.RowIndex]); dropDown.Close(); } };
            View.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && View.CurrentRow != null) { SelectedRow = RowFor(View.CurrentRow); dropDown.Close(); e.Handled = true; } };
            dropDown.Closed += (s, e) => AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }

        public string DisplayMember { get; set; }
        /// <summary>The check-box column settings of a combo whose rows can be checked.</summary>
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();
        public string ValueMember { get; set; }
        public int MaxDropDownItems { get; set; } = 8;
        /// <summary>The width of the opened list; 0 takes the combo's width.</summary>
        public int DropDownWidth { get; set; }
        /// <summary>Typing completes from the rows' display texts.</summary>
        public bool AutoEdit { get { return box.AutoCompleteMode != System.Windows.Forms.AutoCompleteMode.None; } set { AutoCompleteMode = value ? Infragistics.Win.AutoCompleteMode.Append : Infragistics.Win.AutoCompleteMode.None; } }
        public Infragistics.Win.AutoCompleteMode AutoCompleteMode
        {
            get { return autoComplete; }
            set
            {
                autoComplete = value;
                box.AutoCompleteMode = value == Infragistics.Win.AutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest
                    : value == Infragistics.Win.AutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                    : value == Infragistics.Win.AutoCompleteMode.SuggestAppend ? System.Windows.Forms.AutoCompleteMode.SuggestAppend : System.Windows.Forms.AutoCompleteMode.None;
                box.AutoCompleteSource = AutoCompleteSource.CustomSource;
                FillCompletion();
            }
        }
        private Infragistics.Win.AutoCompleteMode autoComplete;
        public bool ColumnHeaderVisible { get { return View.ColumnHeadersVisible; } set { View.ColumnHeadersVisible = value; } }
        public bool IsDroppedDown { get { return dropDown.Visible; } }
        public UltraComboStyle DropDownStyle { get { return style; } set { style = value; box.ReadOnly = value == UltraComboStyle.DropDownList; } }
        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public Infragistics.Win.ButtonDisplayStyle DropDownButtonDisplayStyle
        {
            get { return button.Visible ? Infragistics.Win.ButtonDisplayStyle.Always : Infragistics.Win.ButtonDisplayStyle.Never; }
            set { button.Visible = value != Infragistics.Win.ButtonDisplayStyle.Never; }
        }

        /// <summary>The chosen row; choosing shows its display text and raises RowSelected and ValueChanged.</summary>
        public UltraGridRow SelectedRow
        {
            get { return selectedRow; }
            set
            {
                if (value == selectedRow) return;
                selectedRow = value;
                if (value != null) base.ActiveRow = value;
                box.Text = value == null ? string.Empty : Convert.ToString(Field(value, DisplayMember));
                RowSelected?.Invoke(this, new RowSelectedEventArgs(value));
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>The combo's active row is its chosen row: activating a row chooses it, as choosing one activates it.</summary>
        public new UltraGridRow ActiveRow { get { return base.ActiveRow; } set { base.ActiveRow = value; SelectedRow = value; } }

        public object Value
        {
            get { return selectedRow == null ? (box.Text.Length > 0 ? box.Text : null) : Field(selectedRow, ValueMember); }
            set
            {
                UltraGridRow found = null;
                foreach (UltraGridRow row in Rows) if (Equals(Field(row, ValueMember), value)) { found = row; break; }
                SelectedRow = found;
                if (found == null && value != null && style == UltraComboStyle.DropDown) box.Text = Convert.ToString(value);
            }
        }

        protected override void OnInitializeLayout(InitializeLayoutEventArgs e) { base.OnInitializeLayout(e); FillCompletion(); }
        private void FillCompletion()
        {
            AutoCompleteStringCollection texts = new AutoCompleteStringCollection();
            foreach (UltraGridRow row in Rows) texts.Add(Convert.ToString(Field(row, DisplayMember)));
            box.AutoCompleteCustomSource = texts;
        }
        protected virtual void OnBeforeDropDown(CancelEventArgs e) { BeforeDropDown?.Invoke(this, e); }

        public event RowSelectedEventHandler RowSelected;
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterCloseUp, ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        public void ToggleDropdown()
        {
            if (dropDown.Visible) { dropDown.Close(); return; }
            CancelEventArgs args = new CancelEventArgs();
            OnBeforeDropDown(args);
            if (args.Cancel) return;
            int rows = Math.Min(Math.Max(Rows.Count, 1), MaxDropDownItems);
            Size size = new Size(DropDownWidth > 0 ? DropDownWidth : Math.Max(Width, 200), (ColumnHeaderVisible ? View.ColumnHeadersHeight : 0) + rows * View.RowTemplate.Height + 4);
            dropDown.Items[0].Size = View.Size = size;
            dropDown.Size = size;
            dropDown.Show(this, new Point(0, Height));
            View.Focus();
        }

        /// <summary>The field of the row's list object, or the object itself without a member.</summary>
        private static object Field(UltraGridRow row, string member)
        {
            object item = row.ListObject;
            if (item == null || string.IsNullOrEmpty(member)) return item;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(member, true);
            return p != null ? p.GetValue(item) : null;
        }
    }

    /// <summary>Names the data member that holds each row's check state ("" for none).</summary>
    public class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
        /// <summary>Whether the editor's value is the checked items (else the selected one).</summary>
        public EditorWithComboValueSource EditorValueSource { get; set; }
        /// <summary>Text between the checked items shown in the edit portion.</summary>
        public string ListSeparator { get; set; }
    }
}
