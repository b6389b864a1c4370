/*
 * A WinForms user control that lists form profiles in a grid bound to FormProfileTableObject rows
 * and serves that grid through IFormProfilesTable. Filling, adding, removing and selecting rows
 * are handed to the presenter. Selection queries read the adapter that wraps the grid. A click on
 * the checkbox column writes the new tick state into the bound row's Selected flag, and
 * GetSelectedItems later filters on that flag. The adapter's SelectionChanged is raised again as
 * TableSelectedItemChanged, so listeners never subscribe to the grid directly.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Module.General.Print.CentralPrint;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

#endregion

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    /// <summary>
    /// Hidden from the designer toolbox, so it is only placed in code.
    /// </summary>
    [ToolboxItem(false)]
    public class FormProfilesTable : UserControl, IFormProfilesTable
    {
        /// <summary>
        /// Wraps the grid built by InitializeComponent; it supplies SelectedItems, HasSelectedItems
        /// and the SelectionChanged notification.
        /// </summary>
        private readonly PrintingSettings.Gui.DataGridViewAdapter<FormProfileTableObject> _FormProfilesTable;
        /// <summary>
        /// Stays unassigned when the constructor sees DesignMode as true; every
        /// presenter-forwarding member below dereferences it.
        /// </summary>
        private readonly FormProfilesTablePresenter _Presenter;

        #region Designer fields

        private IContainer components;
        private DataGridView _FormProfilesDataGrid;
        private BindingSource formProfileDataBinding;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private DataGridViewTextBoxColumn formularNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn printerProfileNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn printerNameDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn IsBlanko;
        private DataGridViewCheckBoxColumn IsFullPrint;
        private DataGridViewTextBoxColumn FormularGroup;
        private DataGridViewCheckBoxColumn Selected;

        #endregion

        /// <summary>
        /// Grid, adapter and presenter are created in this order because the adapter wraps the grid
        /// built by InitializeComponent and the presenter reads the adapter through this view.
        /// </summary>
        public FormProfilesTable()
        {
            InitializeComponent();
            // Makes the panel scroll instead of squeezing the grid below its preferred size.
            AutoScrollMinSize = GetPreferredSize(new System.Drawing.Size(1, 1));

            // Must follow InitializeComponent, because _FormProfilesDataGrid is null until then.
            _FormProfilesTable = new PrintingSettings.Gui.DataGridViewAdapter<FormProfileTableObject>(_FormProfilesDataGrid);

            if (!DesignMode)
                _Presenter = new FormProfilesTablePresenter(this);

            // The event starts with an empty handler, so Invoke here never meets a null delegate.
            _FormProfilesTable.SelectionChanged += (sender, e) => TableSelectedItemChanged.Invoke(sender, EventArgs.Empty);
        }

        #region IFormProfilesTable Members

        public PrintingSettings.Gui.IDataGridElement<FormProfileTableObject> FormProfilesTableAdapter
        {
            get { return _FormProfilesTable; }
        }

        public event EventHandler TableSelectedItemChanged = delegate { };

        public void FillTable()
        {
            _Presenter.FillTable();
        }

        public void SelectControl(bool select)
        {
            _Presenter.SelectTable(select);
        }

        public FormProfile GetSelectedItem()
        {
            return _Presenter.GetSelectedItem();
        }

        /// <summary>
        /// Reads the adapter directly and never touches _Presenter.
        /// </summary>
        public bool HasSelectedItems()
        {
            return _FormProfilesTable.HasSelectedItems();
        }

        /// <summary>
        /// Returns only the rows whose checkbox column is ticked, taken from the adapter's selected
        /// items.
        /// </summary>
        public List<FormProfile> GetSelectedItems()
        {
            List<FormProfile> retVal = new List<FormProfile>();
            // Copies the adapter's SelectedItems into a new list before it is filtered.
            List<FormProfileTableObject> source = new List<FormProfileTableObject>(_FormProfilesTable.SelectedItems);
            if (source == null)
                return null;

            foreach (FormProfileTableObject selectedProfile in source)
            {
                // A row the adapter reports as selected but whose checkbox is clear is dropped.
                // For example, if two rows are reported and only one is ticked, the result holds
                // one FormProfile. It is empty when none are ticked.
                if (selectedProfile.Selected)
                    retVal.Add(selectedProfile.GetFormProfile());
            }
            return retVal;
        }

        public void AddNewItem(FormIdentity identity)
        {
            _Presenter.AddNewFormProfile(identity);
        }

        public void SelectItem(FormProfile selectedProfile)
        {
            _Presenter.SelectItem(selectedProfile);
        }

        public void RemoveItem(FormProfile valideFormProfile)
        {
            _Presenter.RemoveItem(valideFormProfile);
        }

        /// <summary>
        /// These explicit members pass the interface calls and events on to the inherited Control
        /// members.
        /// </summary>
        bool IFormProfilesTable.Focus()
        {
            // Calls the inherited Control.Focus, whose result says whether focus was taken.
            return Focus();
        }

        void IFormProfilesTable.Select()
        {
            base.Select();
        }

        event EventHandler IFormProfilesTable.Enter
        {
            add { Enter += value; }
            remove { Enter -= value; }
        }

        event EventHandler IFormProfilesTable.Leave
        {
            add { Leave += value; }
            remove { Leave -= value; }
        }

        #endregion

        #region DataGridEvents

        private void _FormProfilesDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 6 is the "Selected" checkbox column, the seventh added. ColumnIndex follows
            // the column's Index, not its display position, so user column reordering does not
            // move it. RowIndex -1 is the header.
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                // EditedFormattedValue holds the state the click just produced, before the cell
                // value is committed.
                DataGridViewCheckBoxCell cell = _FormProfilesDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                // A row with no bound item, or one of another type, gives null here and is left
                // unchanged.
                FormProfileTableObject dataRow = cell.OwningRow.DataBoundItem as FormProfileTableObject;
                if (dataRow != null)
                    dataRow.Selected = (bool)cell.EditedFormattedValue;
            }
        }

        private void _FormProfilesDataGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Only the first column shows a tooltip, taken from the bound row's ToolTipText.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Sets the text on the cell just before the grid shows it, so it follows the row's
                // current ToolTipText.
                FormProfileTableObject dataRow = _FormProfilesDataGrid.Rows[e.RowIndex].DataBoundItem as FormProfileTableObject;
                if (dataRow != null)
                    _FormProfilesDataGrid.Rows[e.RowIndex].Cells[0].ToolTipText = dataRow.ToolTipText;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent but does nothing, so header clicks get only the grid's own
        /// handling.
        /// </summary>
        private void _FormProfilesDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            return;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposing components also releases the binding source and tooltip manager, since both
        /// were created with it as their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in AddRange fixes the column indices the handlers test. Index 0 is the form
        /// name, which shows tooltips, and index 6 is Selected. Selected is the only column not
        /// marked ReadOnly, so it is the only cell a user can change.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            _FormProfilesDataGrid = new DataGridView();
            formProfileDataBinding = new BindingSource(components);
            ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            formularNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            printerProfileNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            printerNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            IsBlanko = new DataGridViewCheckBoxColumn();
            IsFullPrint = new DataGridViewCheckBoxColumn();
            FormularGroup = new DataGridViewTextBoxColumn();
            Selected = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)_FormProfilesDataGrid).BeginInit();
            ((ISupportInitialize)formProfileDataBinding).BeginInit();
            SuspendLayout();
            // 
            // _FormProfilesDataGrid
            // 
            _FormProfilesDataGrid.AllowUserToAddRows = false;
            _FormProfilesDataGrid.AllowUserToDeleteRows = false;
            _FormProfilesDataGrid.AllowUserToOrderColumns = true;
            _FormProfilesDataGrid.AutoGenerateColumns = false;
            _FormProfilesDataGrid.CellBorderStyle = DataGridViewCellBorderStyle.RaisedHorizontal;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.False;
            _FormProfilesDataGrid.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            _FormProfilesDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _FormProfilesDataGrid.Columns.AddRange(new DataGridViewColumn[] {
                formularNameDataGridViewTextBoxColumn,
                printerProfileNameDataGridViewTextBoxColumn,
                printerNameDataGridViewTextBoxColumn,
                IsBlanko,
                IsFullPrint,
                FormularGroup,
                Selected});
            _FormProfilesDataGrid.DataSource = formProfileDataBinding;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            _FormProfilesDataGrid.DefaultCellStyle = defaultCellStyle;
            _FormProfilesDataGrid.Dock = DockStyle.Fill;
            _FormProfilesDataGrid.Location = new System.Drawing.Point(0, 0);
            _FormProfilesDataGrid.MultiSelect = false;
            _FormProfilesDataGrid.Name = "_FormProfilesDataGrid";
            _FormProfilesDataGrid.RowHeadersVisible = false;
            _FormProfilesDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _FormProfilesDataGrid.Size = new System.Drawing.Size(600, 443);
            _FormProfilesDataGrid.StandardTab = true;
            _FormProfilesDataGrid.TabIndex = 1;
            _FormProfilesDataGrid.CellContentClick += new DataGridViewCellEventHandler(_FormProfilesDataGrid_CellContentClick);
            _FormProfilesDataGrid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(_FormProfilesDataGrid_CellToolTipTextNeeded);
            _FormProfilesDataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(_FormProfilesDataGrid_ColumnHeaderMouseClick);
            // 
            // formProfileDataBinding
            // 
            formProfileDataBinding.DataSource = typeof(FormProfileTableObject);
            // 
            // ultraToolTipManager1
            // 
            ultraToolTipManager1.ContainingControl = this;
            // 
            // formularNameDataGridViewTextBoxColumn
            // 
            formularNameDataGridViewTextBoxColumn.DataPropertyName = "FormularName";
            formularNameDataGridViewTextBoxColumn.FillWeight = 82.90465F;
            formularNameDataGridViewTextBoxColumn.Frozen = true;
            formularNameDataGridViewTextBoxColumn.HeaderText = "Formularname";
            formularNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            formularNameDataGridViewTextBoxColumn.Name = "formularNameDataGridViewTextBoxColumn";
            formularNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // printerProfileNameDataGridViewTextBoxColumn
            // 
            printerProfileNameDataGridViewTextBoxColumn.DataPropertyName = "PrinterProfileName";
            printerProfileNameDataGridViewTextBoxColumn.FillWeight = 82.90465F;
            printerProfileNameDataGridViewTextBoxColumn.Frozen = true;
            printerProfileNameDataGridViewTextBoxColumn.HeaderText = "Profilname";
            printerProfileNameDataGridViewTextBoxColumn.MinimumWidth = 90;
            printerProfileNameDataGridViewTextBoxColumn.Name = "printerProfileNameDataGridViewTextBoxColumn";
            printerProfileNameDataGridViewTextBoxColumn.ReadOnly = true;
            printerProfileNameDataGridViewTextBoxColumn.Width = 90;
            // 
            // printerNameDataGridViewTextBoxColumn
            // 
            printerNameDataGridViewTextBoxColumn.DataPropertyName = "PrinterName";
            printerNameDataGridViewTextBoxColumn.FillWeight = 82.90465F;
            printerNameDataGridViewTextBoxColumn.Frozen = true;
            printerNameDataGridViewTextBoxColumn.HeaderText = "Druckername";
            printerNameDataGridViewTextBoxColumn.MinimumWidth = 90;
            printerNameDataGridViewTextBoxColumn.Name = "printerNameDataGridViewTextBoxColumn";
            printerNameDataGridViewTextBoxColumn.ReadOnly = true;
            printerNameDataGridViewTextBoxColumn.Width = 90;
            // 
            // IsBlanko
            // 
            IsBlanko.DataPropertyName = "IsBlanko";
            IsBlanko.Frozen = true;
            IsBlanko.HeaderText = "Blankoformular";
            IsBlanko.Name = "IsBlanko";
            IsBlanko.ReadOnly = true;
            IsBlanko.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // IsFullPrint
            // 
            IsFullPrint.DataPropertyName = "IsFullPrint";
            IsFullPrint.Frozen = true;
            IsFullPrint.HeaderText = "Volldruck";
            IsFullPrint.Name = "IsFullPrint";
            IsFullPrint.ReadOnly = true;
            IsFullPrint.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // FormularGroup
            // 
            FormularGroup.DataPropertyName = "FormularGroup";
            FormularGroup.FillWeight = 112.3096F;
            FormularGroup.Frozen = true;
            FormularGroup.HeaderText = "Gruppe";
            FormularGroup.MinimumWidth = 80;
            FormularGroup.Name = "FormularGroup";
            FormularGroup.ReadOnly = true;
            FormularGroup.Width = 80;
            // 
            // Selected
            // 
            Selected.DataPropertyName = "Selected";
            Selected.FalseValue = "false";
            Selected.FillWeight = 20F;
            Selected.Frozen = true;
            Selected.HeaderText = Dorrezo.Evlerio.Module.General.SR.About_Zulassung;
            Selected.MinimumWidth = 20;
            Selected.Name = "Selected";
            Selected.TrueValue = "true";
            Selected.Width = 20;
            // 
            // FormProfilesTable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(_FormProfilesDataGrid);
            Name = "FormProfilesTable";
            Size = new System.Drawing.Size(600, 443);
            ((ISupportInitialize)_FormProfilesDataGrid).EndInit();
            ((ISupportInitialize)formProfileDataBinding).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
