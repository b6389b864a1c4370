/*
 * Shows a cost center's invoice and dunning levels in an editable grid and writes the user's
 * changes back to that cost center. FillDunningStateList builds a new DataTable: first a fixed
 * invoice row with State 0, then one row per dunning state, each carrying its document text object
 * in a hidden column. SortDataGrid binds the grid to the table's DefaultView, adds a button column
 * and restyles the grid. Cell and row handlers check the typed values, assign state numbers and
 * raise HasChanged, and the context menu edits one text part of a row. Call one
 * InitializeDunningStateControl overload first; Save needs a cost center, writes Added, Modified
 * and Deleted rows, then reloads.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	/// <summary>
	/// Kept out of the designer toolbox. FireHasChanged casts Parent to ViewPageBase, so the
	/// control is meant to sit directly on such a page.
	/// </summary>
	[ToolboxItem(false)]
	public class DunningStateListControl : UserControl
	{
		#region filed variables and consts
        
        /// <summary>
        /// These names are used both as DataTable column names and as grid column names, because
        /// the grid generates its columns from the bound view. colDocumentTextButton is the only
        /// one that exists just in the grid; SortDataGrid adds it as a button column.
        /// </summary>
        protected const string colDunningState = "DunningState";      
        protected const string colDocumentText = "DocumentText";        
        protected const string colDocumentTextButton = "documentTextButton";
        protected const string colDunningStateID = "DunningStateID";
		protected const string colCostCenterID = "CostCenterID";
        protected const string colState = "State";
        protected const string colDescription = "Description";
        protected const string colPeriodDays = "PeriodDays";              
        protected const string colCharge = "Charge";      
        /// <summary>
        /// Appended to a column name to build a DataView.Sort expression, so the leading space is
        /// needed: "State" + SortAsc gives "State ASC".
        /// </summary>
        protected const string SortAsc = " ASC";
        protected const string SortDesc = " DESC";

        /// <summary>
        /// Holds the DefaultView of the current _dunningState once SortDataGrid has run.
        /// FillDunningStateList and ClearDunningStates set it to null, so the next sort takes the
        /// view of the new table.
        /// </summary>
        private DataView _dataGridDunningStatesSorted = null;
        /// <summary>
        /// Working table bound to the grid. FillDunningStateList replaces it with a new instance
        /// each time it runs.
        /// </summary>
        private DataTable _dunningState = new DataTable();
        private DataTable _dunningStateOrgin = new DataTable();
        private string previousSortCriterias = string.Empty;

        private CostCenterData _costCenterData;
        private CareProviderData _careProviderData;
        /// <summary>
        /// -1 means no cost center or care provider. Each InitializeDunningStateControl overload
        /// sets the other kind's ID back to -1.
        /// </summary>
        private long _costCenterID = -1;
        private long _careProviderID = -1;
		private CostCenter _costCenter;
		private CareProvider _careProvider;

		private IHausarztPlusService _HpService = null;

        /// <summary>
        /// True while SortDataGrid clears and rebinds the grid. During that time the parsing,
        /// value-changed, validating, data-error and user add/delete handlers do nothing, so
        /// binding alone never raises HasChanged.
        /// </summary>
        private bool _initializing;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.DataGridView dataGridDunningStates;
        private System.Windows.Forms.ContextMenuStrip cmsTexts;
        private System.Windows.Forms.ToolStripMenuItem tsmiSalutation;
        private System.Windows.Forms.ToolStripMenuItem tsmiStartText;
        private System.Windows.Forms.ToolStripMenuItem tsmiDueText;
        private System.Windows.Forms.ToolStripMenuItem tsmEndText;
        private System.Windows.Forms.ToolStripMenuItem tsmiGreetings;

        #endregion
        
		#region constructors
		public DunningStateListControl()
		{
			InitializeComponent();
			// Turned on after the designer code runs; row headers give the user a way to select a
			// whole row, for example to delete it.
			dataGridDunningStates.RowHeadersVisible = true;
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised only through FireHasChanged, which also requires the parent page to report
		/// PageWasInitialized.
		/// </summary>
		internal event EventHandler HasChanged;
		#endregion
		
		#region Properties
		public CostCenterData OwnCostCenterData
		{
			get { 
				return _costCenterData;
            }
			set
			{
				_costCenterData = value;
			}
		}
		public CareProviderData OwnCareProviderData
		{
			get { 
				return _careProviderData;
            }
			set
			{
				_careProviderData = value;
			}
		}
		/// <summary>
		/// Read-only here; only the InitializeDunningStateControl overloads set it.
		/// </summary>
		public long CostCenterID
		{
			get { return _costCenterID; }
		}
		public long CareProviderID
		{
			get { return _careProviderID; }
		}
		public CostCenter OwnCostCenter
		{
			get { 
				return _costCenter;
            }
			set
			{
				_costCenter		= value;
			}
		}
		public CareProvider OwnCareProvider
		{
			get { 
				return _careProvider;
            }
			set
			{
				_careProvider = value;
			}
		}
		/// <summary>
		/// Looks up the service on first use and caches it. When no service is registered it throws
		/// instead of returning null, so every later call gets the same instance.
		/// </summary>
		private IHausarztPlusService HpService
		{
			get
			{
				if (_HpService == null)
				{
					_HpService = ServiceManager.GetService<IHausarztPlusService>();
					if (_HpService == null)
					{
						throw new Exception("P4M HZV service not found.");
					}
				}
				return _HpService;
			}
		}

		#endregion

        #region privat methods
        /// <summary>
        /// Unbinds the grid and empties the view's sort. Because the cached view is set to null and
        /// Sort is emptied, the next SortDataGrid call starts from an unsorted DefaultView and
        /// chooses ascending order.
        /// </summary>
        private void ClearDunningStates()
        {
            dataGridDunningStates.Rows.Clear();
            dataGridDunningStates.DataSource = null;
            dataGridDunningStates.Refresh();
            if (_dunningState != null)
            {
                _dunningState.DefaultView.Sort = string.Empty;
            }
            _dataGridDunningStatesSorted = null;
        }
        /// <summary>
        /// Handles all five text menu items. The item's Tag picks the text part: "1" Salutation,
        /// "2" StartText, "3" DueText, "4" EndText, "5" Greetings. It works on the row of the first
        /// selected cell, passes that part to the service editor with this form as owner, and
        /// writes the result back only if the returned text differs.
        /// </summary>
        private void cms_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                if (dataGridDunningStates.SelectedCells.Count > 0)
                {
                    DataGridViewRow dr = dataGridDunningStates.Rows[dataGridDunningStates.SelectedCells[0].RowIndex];
                    DataRowView drv = null;
                    // Default dunning text used when the row's hidden text cell holds no
                    // DocumentTextData.
                    DocumentTextData dtd = this.getNewDunningDocumentTextData(1);
                    string ds = string.Empty;
                    if (dr.DataBoundItem != null)
                    {
                        drv = (DataRowView)dr.DataBoundItem;
                    }
                
                    if (dr != null && drv != null)
                    {
                        if (drv[colDocumentText] is DocumentTextData)
                        {
                            dtd = (DocumentTextData)drv[colDocumentText];
                        }
                        switch (tsmi.Tag.ToString())
                        {
                            case "1":
                                ds = dtd.Salutation;
                                break;
                            case "2":
                                ds = dtd.StartText;
                                break;
                            case "3":
                                ds = dtd.DueText;
                                break;
                            case "4":
                                ds = dtd.EndText;
                                break;
                            case "5":
                                ds = dtd.Greetings;
                                break;
                        }
                    
                        // Fetched directly, not through HpService, so a missing service just skips
                        // the edit and throws nothing.
                        IHausarztPlusService hzp = ServiceManager.GetService<IHausarztPlusService>();
                        if (hzp != null)
                        {
                            string dse = hzp.EditDocumentText(ds, this.FindForm());
                            // If the editor returns the same string, nothing is written, the row
                            // state stays as it is and HasChanged is not raised.
                            if (dse != ds)
                            {
                                switch (tsmi.Tag.ToString())
                                {
                                    case "1":
                                        dtd.Salutation = dse;
                                        break;
                                    case "2":
                                        dtd.StartText = dse;
                                        break;
                                    case "3":
                                        dtd.DueText = dse;
                                        break;
                                    case "4":
                                        dtd.EndText = dse;
                                        break;
                                    case "5":
                                        dtd.Greetings = dse;
                                        break;
                                }
                                // The edited object goes back into the hidden column, and
                                // HasChanged is raised through LocalControlChanged.
                                drv[colDocumentText] = dtd;
                                this.LocalControlChanged(null, null);
                                // SetModified is only allowed on an Unchanged row, which is why
                                // the state is checked first. Together they make sure Save sees
                                // this row as Modified and writes its text.
                                if (drv.Row.RowState == DataRowState.Unchanged)
                                {
                                    drv.Row.SetModified();
                                }
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// The invoice row (State 0) cannot be edited, wherever the current sort places it.
        /// </summary>
        private void dataGridDunningStates_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Rows with an empty State are skipped by this check and go to the else branch.
            if (e.RowIndex > -1
                && dataGridDunningStates.Rows[e.RowIndex].Cells[colState].Value is int
                && (int)dataGridDunningStates.Rows[e.RowIndex].Cells[colState].Value == 0)
            {
                e.Cancel = true;
            }
            else
            {
                // Column index 0 is skipped. For every other column the row gets a state number if
                // it has none, and a new placeholder row with a positive state gets default
                // dunning texts for that number. Example: with rows of State 0, 1 and 2, a new row
                // gets 3, and its StartText comes from the Dunning3 default.
                if ((e.RowIndex > -1) && (e.ColumnIndex > 0))
                {
                    DataGridViewRow dr = dataGridDunningStates.Rows[e.RowIndex];
                    if (dr.Cells[colState].Value.Equals(DBNull.Value) || dr.Cells[colState].Value.ToString() == "")
                    {
                        dr.Cells[colState].Value = getNextDunningState();
                    }
                    if (
                        dr.IsNewRow
                        && dr.Cells[colState].Value != DBNull.Value
                        && dr.Cells[colState].Value != null
                        && (int)dr.Cells[colState].Value > 0
                        )
                    {
                        dr.Cells[colDocumentText].Value = getNewDunningDocumentTextData((int)dr.Cells[colState].Value);
                    }
                }
            }
        }
        /// <summary>
        /// Clicking the "..." button of a row that has a bound DataRowView opens the text menu at
        /// the mouse pointer. The menu items then act on the row of the selected cell in cms_Click.
        /// </summary>
        private void dataGridDunningStates_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                if (dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name.Equals(colDocumentTextButton))
                {
                    if ((DataRowView)dataGridDunningStates.Rows[e.RowIndex].DataBoundItem != null)
                    {
                        this.cmsTexts.Show(Control.MousePosition);
                    }
                }
            }
        }
        /// <summary>
        /// Checks the typed text against the column's target type. Int32 values must parse and be
        /// at least 0; in the State column the number must also differ from the State of every
        /// other row that has no error text. Double values must parse and be at least 0. Empty text
        /// is not checked here.
        /// </summary>
        private void dataGridDunningStates_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if ((!_initializing) && (e.RowIndex > -1) && (e.ColumnIndex > -1))
            {
                bool hasError = false;
                string error = string.Empty;
                // The switch compares the full type name, so only int and double columns are
                // checked; string columns always go to the success path.
                string sType = e.DesiredType.ToString();

                switch (sType)
                {
                    case "System.Int32":
                        if (e.Value.ToString().Length > 0)
                        {
                            int number = 0;
                    
                            // Example: typing "abc" fails TryParse and shows EnterNumeric, while
                            // "-3" parses but shows EnterNumeric0.
                            if (!int.TryParse(e.Value.ToString(), out number))
                            {
                                hasError = true;
                                error = SR.CostCenterPrivatePage_EnterNumeric;
                            }
                            else
                            {
                                //check whether user enter a negative integer(-)
                                if (number < 0)
                                {
                                    hasError = true;
                                    error = SR.CostCenterPrivatePage_EnterNumeric0;
                                }
                                else
                                {
                                    if (dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name.Equals(colState))
                                    {
                                        int iPara;

                                        iPara = int.Parse(e.Value.ToString());

                                        foreach (DataGridViewRow dgvr in dataGridDunningStates.Rows)
                                        {
                                            // Skips the row being edited, rows that already show
                                            // an error text, and rows whose State cell is null.
                                            if (!dataGridDunningStates.Rows[e.RowIndex].Equals(dgvr) 
                                            && dgvr.ErrorText.Length == 0
                                            && dgvr.Cells[colState].Value != null
                                            )
                                            {
                                                int iCheck = int.Parse(dgvr.Cells[colState].Value.ToString());

                                                if (iPara == iCheck)
                                                {
                                                    hasError = true;
                                                    error = SR.CostCenterPrivatePage_DunningStateUsed;
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                    
                                }
                            }
                        }
                        break;
                    
                    case "System.Double":
                        if (e.Value.ToString().Length > 0)
                        {
                            double number = 0;
                    
                            if (!double.TryParse(e.Value.ToString(), out number))
                            {
                                hasError = true;
                                error = SR.CostCenterPrivatePage_EnterNumericExample;
                            }
                            else
                            {
                                //check whether user enter a negative
                                if (number < 0)
                                {
                                    hasError = true;
                                    error = SR.CostCenterPrivatePage_EnterNumeric0;
                                }
                            }
                        }
                        break;                        
                }

                // On error the message is shown and the cell keeps its previous value.
                if (hasError)
                {
                    MessageDialog.ShowError(error);
                    e.Value = dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? DBNull.Value;
                    e.ParsingApplied = true;
                }
                else
                {
                    // On success the edited column's error on the DataRow is removed. RowError is
                    // then rebuilt from the errors still left, one line each, written as
                    // "message(header)".
                    DataRow dr = ((DataRowView)dataGridDunningStates.Rows[e.RowIndex].DataBoundItem).Row;
                    if (dr != null)
                    {
                        dr.SetColumnError(dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.DataPropertyName, string.Empty);
                        error = string.Empty;
                        foreach(DataColumn drc in dr.GetColumnsInError())
                        {
                            string columnError = dr.GetColumnError(drc) + "(" + dataGridDunningStates.Columns[drc.ColumnName].HeaderText + ")";
                            error += (error.Length > 0 ? Environment.NewLine : string.Empty);
                            error += columnError;
                        }
                        dr.RowError = error;
                        e.ParsingApplied = true;
                    }
                }
            }
        }

        /// <summary>
        /// The Description cell's tooltip shows its full value, and the button cell's tooltip shows
        /// the row's texts through asTooltip, with dunning defaults when no text object is stored.
        /// Any other cell gets an empty tooltip. Exceptions are shown as an information message and
        /// not passed on.
        /// </summary>
        private void dataGridDunningStates_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex == dataGridDunningStates.Columns[colDescription].Index)
                {
                    string tipText = dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null ?
                    dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() : string.Empty;

                    dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = tipText;

                    e.ToolTipText = tipText;
                }
                else if (e.RowIndex > -1 && e.ColumnIndex == dataGridDunningStates.Columns[colDocumentTextButton].Index)
                {
                    StringBuilder sb = new StringBuilder();
                    DataRowView drv = (DataRowView)dataGridDunningStates.Rows[e.RowIndex].DataBoundItem;
                    if (drv != null)
                    {
                        DocumentTextData dtd = this.getNewDunningDocumentTextData(1);
                        if (drv[colDocumentText] is DocumentTextData)
                        {
                            dtd = (DocumentTextData)drv[colDocumentText];
                        }
                        e.ToolTipText = dtd.asTooltip();
                    }
                }
                else if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    dataGridDunningStates.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Empty;
                }
            }
            catch (Exception x)
            {
                MessageDialog.ShowInformation(x.Message);
            }
        }

        /// <summary>
        /// Every value change in a data row outside initialization raises HasChanged.
        /// </summary>
        private void dataGridDunningStates_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if ((!_initializing) && (e.RowIndex > -1))
            {
                DataRowView drv = (DataRowView)dataGridDunningStates.Rows[e.RowIndex].DataBoundItem;
                FireHasChanged();
            }
        }

        /// <summary>
        /// After initialization, conversion errors while parsing are swallowed: no exception is
        /// thrown and the edit is cancelled, so the cell keeps its old value. During initialization
        /// the grid's default handling applies.
        /// </summary>
        private void dataGridDunningStates_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if ((!_initializing) && ((e.Context & DataGridViewDataErrorContexts.Parsing) == DataGridViewDataErrorContexts.Parsing))
            {
                e.ThrowException = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies only to rows whose State is not empty and is greater than 0, so the invoice row
        /// is never checked. It sets column errors for an empty Description or PeriodDays and
        /// rebuilds RowError as "message (Spalte 'header')". It never sets e.Cancel, so the user
        /// can leave the row. The errors make _dunningState.HasErrors true, and Save refuses until
        /// they are gone.
        /// </summary>
        private void dataGridDunningStates_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!_initializing)
            {
                string error = string.Empty;
                DataGridViewRow dr = dataGridDunningStates.Rows[e.RowIndex];
                DataRow drb = null;
                if (dr.DataBoundItem != null)
                {
                    drb = ((DataRowView)dr.DataBoundItem).Row;
                }
            
                if (dr != null && drb != null)
                {
                    if (dr.Cells[colState].Value.ToString() != ""
                        && (int)dr.Cells[colState].Value > 0
                    )
                    {
                        if (dr.Cells[colState].Value.ToString() == "")
                        {
                            drb.SetColumnError(dr.Cells[colState].OwningColumn.DataPropertyName, SR.CostCenterPrivatePage_EnterDunningState0);
                        }
                        if (dr.Cells[colDescription].Value.ToString() == "")
                        {
                            drb.SetColumnError(dr.Cells[colDescription].OwningColumn.DataPropertyName, SR.CostCenterPrivatePage_EnterDescription);
                        }
                        if (dr.Cells[colPeriodDays].Value.ToString() == "")
                        {
                            drb.SetColumnError(dr.Cells[colPeriodDays].OwningColumn.DataPropertyName, SR.CostCenterPrivatePage_EnterPeriod);
                        }

                        // Column errors set here are only removed when a later edit of that same
                        // cell gets through CellParsing, or when the table is rebuilt.
                        error = string.Empty;
                        foreach (DataColumn drc in drb.GetColumnsInError())
                        {
                            string columnError = drb.GetColumnError(drc) + " (Spalte '" + dataGridDunningStates.Columns[drc.ColumnName].HeaderText + "')";
                            error += (error.Length > 0 ? Environment.NewLine : string.Empty);
                            error += columnError;
                        }
                        drb.RowError = error;
                    }
                }
            }
        }

        private void dataGridDunningStates_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// User row additions and deletions both count as changes once initialization is over.
        /// </summary>
        private void dataGridDunningStates_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            if ((!_initializing) && (e.Row != null))
            {
                FireHasChanged();
            }
        }
        private void dataGridDunningStates_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            if ((!_initializing) && (e.Row != null))
            {
                FireHasChanged();
            }
        }

        /// <summary>
        /// The invoice row (State 0) cannot be deleted. Rows with no State or a positive State can
        /// be removed.
        /// </summary>
        private void dataGridDunningStates_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (e.Row.Cells[colState].Value != DBNull.Value
            && e.Row.Cells[colState].Value != null
            && (int)e.Row.Cells[colState].Value == 0
            )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the Description cell's text into its tooltip for the given grid row index.
        /// </summary>
        private void DataGrid_SetToolTip(int Row)
        {
            dataGridDunningStates[dataGridDunningStates.Columns[colDescription].Index, Row].ToolTipText = dataGridDunningStates[dataGridDunningStates.Columns[colDescription].Index, Row].Value.ToString();
        }

        private void DunningStateListControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Always builds a new table. Row 0 is the invoice row, whose text comes from the cost
        /// center or from invoice defaults. Then there is one row per dunning state of the cost
        /// center, with its stored text or dunning defaults for that state. Without a cost center
        /// only the invoice row is created.
        /// </summary>
        private void FillDunningStateList(long? selectedDunningStateId)
        {
            _dunningState = new DataTable("DunningStateTable");
            this._dataGridDunningStatesSorted = null;

            #region Create Schema for DunningState Data
            _dunningState.Columns.Add(new DataColumn(colDunningState, typeof(DunningState)));
            _dunningState.Columns.Add(new DataColumn(colDocumentText, typeof(object)));
            _dunningState.Columns.Add(new DataColumn(colDunningStateID, typeof(long)));
            _dunningState.Columns.Add(new DataColumn(colCostCenterID, typeof(long)));
            _dunningState.Columns.Add(new DataColumn(colState, typeof(int)));
            _dunningState.Columns.Add(new DataColumn(colDescription, typeof(string)));
            _dunningState.Columns.Add(new DataColumn(colPeriodDays, typeof(int)));
            _dunningState.Columns.Add(new DataColumn(colCharge, typeof(double)));
            #endregion

            DataRow dr = _dunningState.NewRow();
            #region Invoice Document
            dr[colDunningState] = null;
            // The invoice text is taken only when the cost center returns one; otherwise the check
            // below fills in defaults.
            if (this._costCenter != null && ((CostCenterBase)this._costCenter).GetDocumentTextForInvoice() != null)
            {
                dr[colDocumentText] = ((CostCenterBase)this._costCenter).GetDocumentTextForInvoice().Data;
            }
            if (dr[colDocumentText] == DBNull.Value || dr[colDocumentText] == null)
            {
                dr[colDocumentText] = getNewInvoiceDocumentTextData();
            }
            dr[colDunningStateID] = DBNull.Value;
            dr[colCostCenterID] = DBNull.Value;
            dr[colState] = 0;
            dr[colDescription] = SR.DocumentTextCtrl_Invoice;
            dr[colPeriodDays] = DBNull.Value;
            dr[colCharge] = DBNull.Value;
            _dunningState.Rows.Add(dr);
            #endregion

            if (this._costCenter != null)
            {
                foreach (DunningState ds in ((CostCenterBase)this._costCenter).GetAllDunningStates())
                {
                    dr = _dunningState.NewRow();
                    dr[colDunningState] = ds;
                    // Each dunning state's text is looked up by its ID; a state with no stored
                    // text gets defaults chosen by its State number.
                    DocumentText dt = this._costCenter.GetDocumentTextByDunningStateId(ds.DunningStateID);
                    if (dt == null)
                    {
                        dr[colDocumentText] = getNewDunningDocumentTextData(ds.State);
                    }
                    else
                    {
                        dr[colDocumentText] = dt.Data;
                    }
                    dr[colDunningStateID] = ds.DunningStateID;
                    dr[colCostCenterID] = ds.CostCenterID;
                    dr[colState] = ds.State;
                    dr[colDescription] = ds.Description;
                    dr[colPeriodDays] = ds.PeriodDays;
                    dr[colCharge] = ds.Charge;
                    _dunningState.Rows.Add(dr);
                }
            }
            // The copy is made before AcceptChanges, and then both tables are accepted so all
            // their rows start as Unchanged.
            _dunningStateOrgin = _dunningState.Copy();
            _dunningState.AcceptChanges();
            _dunningStateOrgin.AcceptChanges();
            // Every row whose text cell holds a DocumentTextData, including rows given defaults,
            // is then marked Modified. So a later Save writes these texts: it updates the ones
            // that have a DocumentTextID and creates the defaults even if the user changed
            // nothing.
            foreach (DataRow drM in _dunningState.Rows)
            {
                if (drM[colDocumentText] is DocumentTextData)
                {
                    drM.SetModified();
                }
            }
            // Binds the grid. The view is new and unsorted, so this sorts by State ascending and
            // the invoice row comes first.
            this.SortDataGrid(colState);
        }

        /// <summary>
        /// Raises HasChanged only when someone is subscribed and the parent ViewPageBase reports
        /// PageWasInitialized. Parent must be a ViewPageBase for this to work.
        /// </summary>
        private void FireHasChanged()
        {
            if (HasChanged != null)
            {
                if ((this.Parent as ViewPageBase).PageWasInitialized) HasChanged(this, null);
            }
        }
        /// <summary>
        /// Returns the current working table. FillDunningStateList replaces it on every refresh and
        /// after every Save, so a reference kept by a caller stops tracking the grid after that.
        /// </summary>
        public DataTable GetDataTable
        {
            get { return _dunningState; }
        }

        /// <summary>
        /// Default invoice texts from the resource strings. OwnerPartyID is set only when a cost
        /// center is present; Save sets it again anyway.
        /// </summary>
        public DocumentTextData getNewInvoiceDocumentTextData()
        {
            DocumentTextData dtd = new DocumentTextData();
            dtd.DocType = TypeOfDocument.Invoice;
            dtd.DocTextType = DocumentTextType.User;
            dtd.DueText = SR.DocumentTextCtrl_DueTextDefault;
            dtd.EndText = SR.DocumentTextCtrl_EndTextDefault;
            dtd.Footer = SR.DocumentTextCtrl_FooterDefault;
            dtd.Greetings = SR.DocumentTextCtrl_GreetingsDefault;
            dtd.Header = SR.DocumentTextCtrl_HeaderDefault;
            dtd.Salutation = SR.DocumentTextCtrl_SalutationDefault;
            dtd.StartText = SR.DocumentTextCtrl_StartTextDefault;
            if (this._costCenter != null)
            {
                dtd.OwnerPartyID = ((CostCenterBase)this._costCenter).ID;
            }
            return dtd;
        }

        /// <summary>
        /// StartText depends on the level: 2 and 3 have their own defaults, and every other value
        /// (0, 1, 4 and up) gets the general dunning StartText.
        /// </summary>
        public DocumentTextData getNewDunningDocumentTextData(int state)
        {
            DocumentTextData dtd = new DocumentTextData(); 
            dtd.DocType = TypeOfDocument.Dunning;
            dtd.DocTextType = DocumentTextType.User;
            dtd.DueText = SR.DocumentTextCtrl_DunningDueTextDefault;
            dtd.EndText = SR.DocumentTextCtrl_DunningEndTextDefault;
            dtd.Footer = SR.DocumentTextCtrl_DunningFooterDefault;
            dtd.Greetings = SR.DocumentTextCtrl_DunningGreetingsDefault;
            dtd.Header = SR.DocumentTextCtrl_DunningHeaderDefault;
            dtd.Salutation = SR.DocumentTextCtrl_DunningSalutationDefault;
            switch (state)
            {
                case 2:
                    dtd.StartText = SR.DocumentTextCtrl_Dunning2StartTextDefault;
                    break;
                case 3:
                    dtd.StartText = SR.DocumentTextCtrl_Dunning3StartTextDefault;
                    break;
                default:
                    dtd.StartText = SR.DocumentTextCtrl_DunningStartTextDefault;
                    break;
            }
            if (this._costCenter != null)
            {
                dtd.OwnerPartyID = ((CostCenterBase)this._costCenter).ID;
            }
            return dtd;
        }

        /// <summary>
        /// Returns one more than the largest State among bound rows, read from the DataRow and
        /// skipping empty values. Example: states 0, 1, 2 give 3; with only the invoice row the
        /// result is 1.
        /// </summary>
        int getNextDunningState()
        {

            int maxState = 0;

            foreach (DataGridViewRow dr in dataGridDunningStates.Rows)
            {
                if (dr.DataBoundItem != null)
                {
                    DataRow drb = (dr.DataBoundItem as DataRowView).Row;
                    if (drb[colState].ToString() != ""
                        && (int)drb[colState] > maxState
                    )
                    {
                        maxState = (int)drb[colState];
                    }
                }
            }
            
            return maxState + 1;
        }

        /// <summary>
        /// Counts grid rows, which include the empty new-row placeholder while adding rows is
        /// allowed.
        /// </summary>
        public bool HasRows
        {
            get
            {
                return dataGridDunningStates.Rows.Count > 0;
            }
        }
        public bool HasColumns
        {
            get
            {
                return dataGridDunningStates.ColumnCount > 0;
            }
        }

        /// <summary>
        /// Switches to cost center mode and clears the care provider. _costCenterData is only
        /// replaced when costCenter is not null. The table is rebuilt at once, so unsaved edits are
        /// lost.
        /// </summary>
        internal void InitializeDunningStateControl(CostCenter costCenter, long costCenterID)
        {
            _costCenter = costCenter;
            if (costCenter != null)
            {
                _costCenterData = costCenter.Data;
            }
            _costCenterID = costCenterID;
            _careProvider = null;
            _careProviderID = -1;

            RefreshDunningStates();
        }
        /// <summary>
        /// Switches to care provider mode and clears the cost center, so the rebuilt table holds
        /// only the invoice row with default texts, and Save's guard will throw until a cost center
        /// is set.
        /// </summary>
        internal void InitializeDunningStateControl(CareProvider careProvider, long careProviderID)
        {
            _costCenter = null;
            _costCenterID = -1;
            _careProvider = careProvider;
            if (careProvider != null)
            {
                _careProviderData = careProvider.Data;
            }
            _careProviderID = careProviderID;

            RefreshDunningStates();
        }

        private void LocalControlChanged(object sender, EventArgs e)
        {
            if (!_initializing)
            {
                FireHasChanged();
            }
        }

        /// <summary>
        /// Rebuilds the table and grid from the current cost center and drops unsaved edits.
        /// </summary>
        public void RefreshDunningStates()
        {
            FillDunningStateList(null);
        }

        /// <summary>
        /// Does nothing unless a sort is active. Because ClearDunningStates empties the sort first,
        /// the following SortDataGrid call sorts by State in ascending order.
        /// </summary>
        private void ResetGridDataSource()
        {
            if (_dunningState.DefaultView.Sort != string.Empty)
            {
                this.ClearDunningStates();
                this.SortDataGrid(this.dataGridDunningStates.Columns[colState].Index);
            }
        }

        /// <summary>
        /// Requires a cost center. It throws ArgumentException while the table has errors;
        /// otherwise it writes every Added, Detached or Modified bound row, deletes removed rows,
        /// reloads and returns true.
        /// </summary>
        internal bool Save()
        {
            Dorrezo.Common.Guard.ArgumentNotNull(this._costCenter, "CostCenter");

            bool hasChangeOccured = false;

            if (!_dunningState.HasErrors)
            {
                // Goes through grid rows in display order. Deleted rows are no longer in the view
                // and are handled after this loop.
                for (int i = 0; i < dataGridDunningStates.Rows.Count; i++)
                {
                    DataGridViewRow dr = dataGridDunningStates.Rows[i];
                    if (dr.DataBoundItem != null)
                    {
                        DataRow drb = (dr.DataBoundItem as DataRowView).Row;
                        // Stays 0 for the invoice row, so its text is saved with DunningStateId 0.
                        long dunningStateId = 0;
                        if (drb != null)
                        {
                            if (drb.RowState == DataRowState.Added || drb.RowState == DataRowState.Detached || drb.RowState == DataRowState.Modified)
                            {

                                DocumentTextData dtd;
                                // Only dunning rows write a DunningStateData. A Modified row
                                // reuses the stored entity's Data and so keeps its ID; a new row
                                // gets a new object owned by the cost center.
                                if (drb[colState].ToString() != "0")
                                {
                                    DunningStateData d;
                                    d = new DunningStateData();
                                    if (drb.RowState == DataRowState.Modified)
                                    {
                                        d = ((DunningState)drb[colDunningState]).Data;
                                    }
                                    else
                                    {
                                        d.OwnerPartyID = ((CostCenterBase)this._costCenter).ID;
                                    }
                                    // These casts need State, Description and PeriodDays to hold
                                    // values. RowValidating reports an empty Description or
                                    // PeriodDays as a column error, which stops Save at the
                                    // HasErrors check above.
                                    d.State = (int)drb[colState];
                                    d.Description = (string)drb[colDescription];
                                    d.PeriodDays = (int)drb[colPeriodDays];
                                    // An empty Charge is saved as 0.
                                    if (drb[colCharge].ToString() != "") 
                                    {
                                        d.Charge = (double)drb[colCharge];
                                    }
                                    else
                                    {
                                        d.Charge = (double)0;
                                    }
                                    dunningStateId = d.DunningStateID;
                                    if (drb.RowState == DataRowState.Modified)
                                    {
                                        this._costCenter.UpdateDunningState(d);
                                    }
                                    else
                                    {
                                        // A created state's new ID is taken from the return value
                                        // so that its text can point to it.
                                        dunningStateId = this._costCenter.CreateDunningState(d);
                                    }

                                }

                                // Uses the row's stored text object if it has one; otherwise
                                // defaults for the invoice or for dunning level 1.
                                dtd = drb[colState].ToString() == "0" ? this.getNewInvoiceDocumentTextData() : this.getNewDunningDocumentTextData(1);
                                if (drb[colDocumentText] is DocumentTextData)
                                {
                                    dtd = (DocumentTextData)drb[colDocumentText];
                                }
                                dtd.OwnerPartyID = ((CostCenterBase)this._costCenter).ID;
                                dtd.DunningStateId = dunningStateId;
                                // A text is updated only when the row is Modified and the text
                                // already has an ID. Otherwise a new text is created, which covers
                                // rows whose text was default.
                                if (drb.RowState == DataRowState.Modified && dtd.DocumentTextID > 0)
                                {
                                    this._costCenter.UpdateDocumentText(dtd);
                                }
                                else
                                {
                                    this._costCenter.CreateDocumentText(dtd);
                                }
                            }
                        }
                    }
                }

                // GetChanges returns null when no row is deleted, hence the check before the loop.
                if (this._dunningState.GetChanges(DataRowState.Deleted) != null)
                {
                    foreach (DataRow drb in this._dunningState.GetChanges(DataRowState.Deleted).Rows)
                    {
                        if (drb.RowState == DataRowState.Deleted)
                        {
                            // Reads the Original version because current values of a deleted row
                            // cannot be accessed. Rows without a stored state, or whose state ID
                            // is 0, are not sent to the cost center.
                            DunningState ds = (DunningState)drb[colDunningState, DataRowVersion.Original];
                            if (ds != null && ds.DunningStateID != 0)
                            {
                                this._costCenter.DeleteDunningState(ds.Data);
                            }
                        }
                    }
                }

                // Reloading makes every row Unchanged again, except that text rows are marked
                // Modified once more, and rebinds the grid.
                this.FillDunningStateList(null);
                hasChangeOccured = true;
            }
            else
            {
                throw new ArgumentException(SR.CostCenterPrivatPage_ErrorDunningState);
            }
            return hasChangeOccured;
        }
        #region DataGridView

        /// <summary>
        /// Has to run after every rebind, because binding regenerates the columns. It sets the
        /// headers and sizing, hides the object and ID columns, and makes State read-only. State
        /// numbers therefore come from CellBeginEdit, not from typing.
        /// </summary>
        private void SetDataGridViewStyle()
        {
            dataGridDunningStates.SuspendLayout();
            try
            {
                dataGridDunningStates.ColumnHeadersHeight = 32;

                if (dataGridDunningStates.ColumnCount > 0)
                {
                    dataGridDunningStates.Columns[colDunningState].HeaderText = "Object";
                    dataGridDunningStates.Columns[colDocumentText].HeaderText = "Object";
                    dataGridDunningStates.Columns[colDunningStateID].HeaderText = SR.DS_DunningStateID;
                    dataGridDunningStates.Columns[colCostCenterID].HeaderText = SR.DS_CostCenterID;
                    dataGridDunningStates.Columns[colState].HeaderText = SR.DS_State;
                    dataGridDunningStates.Columns[colDescription].HeaderText = SR.DS_Description;
                    dataGridDunningStates.Columns[colPeriodDays].HeaderText = SR.DS_PeriodDays;
                    dataGridDunningStates.Columns[colCharge].HeaderText = SR.DS_Charge;
                    
                    dataGridDunningStates.Columns[colState].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                    dataGridDunningStates.Columns[colDescription].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dataGridDunningStates.Columns[colPeriodDays].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                    dataGridDunningStates.Columns[colCharge].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                    dataGridDunningStates.Columns[colDunningState].Visible = false;
                    dataGridDunningStates.Columns[colDocumentText].Visible = false;
                    dataGridDunningStates.Columns[colDunningStateID].Visible = false;
                    dataGridDunningStates.Columns[colCostCenterID].Visible = false;

                    dataGridDunningStates.Columns[colDunningState].ReadOnly = true;
                    dataGridDunningStates.Columns[colDocumentText].ReadOnly = true;
                    dataGridDunningStates.Columns[colDunningStateID].ReadOnly = true;
                    dataGridDunningStates.Columns[colCostCenterID].ReadOnly = true;
                    dataGridDunningStates.Columns[colState].ReadOnly = true;
                    dataGridDunningStates.Columns[colDocumentTextButton].ReadOnly = true;

                    // The chained assignment first sets Enabled to true and then
                    // AllowUserToAddRows; the same happens below for deleting.
                    dataGridDunningStates.AllowUserToAddRows
                        = dataGridDunningStates.Enabled
                        = true;

                    dataGridDunningStates.AllowUserToDeleteRows
                        = dataGridDunningStates.Enabled
                        = true;
                
                    dataGridDunningStates.AllowUserToResizeRows = true;
                    dataGridDunningStates.AllowUserToOrderColumns = false;

                    dataGridDunningStates.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
                    this.dataGridDunningStates.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                }
                else
                {
                    // With no columns bound, the placeholder row is turned off.
                    dataGridDunningStates.AllowUserToAddRows = false;
                }
                // MultiSelect is off, so clearing the first selected cell leaves nothing selected
                // after a rebind.
                if (dataGridDunningStates.SelectedCells.Count > 0)
                {
                    dataGridDunningStates.SelectedCells[0].Selected = false;
                }
            }
            finally
            {
                dataGridDunningStates.ResumeLayout();
            }
        }

        /// <param name="sortMode"></param>
        private void SetSortMode(DataGridViewColumnSortMode sortMode)
        {
            if (!DesignMode)
            {
                if (dataGridDunningStates.ColumnCount > 0)
                {
                    dataGridDunningStates.Columns[colState].SortMode = sortMode;
                    dataGridDunningStates.Columns[colDescription].SortMode = sortMode;
                }
            }
        }

        /// <param name="columnIndex"></param>
        private void SortDataGrid(int columnIndex)
        {
            if (dataGridDunningStates.Columns.Count > 0)
            {
                SortDataGrid(dataGridDunningStates.Columns[columnIndex].Name);
            }
        }  

        /// <param name="column"></param>
        protected void SortDataGrid(string column)
        {
            this._initializing = true;

            string sortType = SortAsc;
            if (this._dataGridDunningStatesSorted == null)
            {
                this._dataGridDunningStatesSorted = _dunningState.DefaultView;
            }
            
            if (this.previousSortCriterias.Length == 0)
            {
                this.previousSortCriterias = this._dataGridDunningStatesSorted.Sort;
            }
            if (this._dataGridDunningStatesSorted.Sort.Length > 0
                && this._dataGridDunningStatesSorted.Sort.IndexOf(DunningStateListControl.SortDesc + ",") == -1
            ) 
            {
                sortType = DunningStateListControl.SortDesc;
            }
            
            string sortString = string.Empty;
            switch (column)
            {
                case colState:
                    sortString = colState + sortType;
                    break;
                case colDescription:
                    sortString  = colDescription + sortType;
                    break;
                case colPeriodDays:
                    sortString  = colPeriodDays + sortType + ",Description" + DunningStateListControl.SortAsc;
                    break;
            }

            // Clearing the columns also removes the previous button column, so re-adding it below
            // does not create a duplicate. Setting DataSource then regenerates the data columns.
            this.dataGridDunningStates.Columns.Clear();
            this._dataGridDunningStatesSorted.Sort = sortString;


            this.dataGridDunningStates.DataSource = this._dataGridDunningStatesSorted;
            
            DataGridViewButtonColumn textButtonColumn = new DataGridViewButtonColumn();

            textButtonColumn.HeaderText = "Texte";
            textButtonColumn.Name = colDocumentTextButton;
            textButtonColumn.Text = "...";
            textButtonColumn.UseColumnTextForButtonValue = true;
            this.dataGridDunningStates.Columns.Add(textButtonColumn);

            SetDataGridViewStyle();
            
            this._initializing = false;
        }
        #endregion
        #endregion
        #region object cleanup/dispose/finalization
        /// <summary>
        /// Disposes the system resources associated with this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's container, which owns the context menu, before the base
            // class disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
		#region component designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridDunningStates = new System.Windows.Forms.DataGridView();
            this.cmsTexts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSalutation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStartText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDueText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEndText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGreetings = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDunningStates)).BeginInit();
            this.cmsTexts.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridDunningStates);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(298, 164);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mahnstufen";
            // 
            // dataGridDunningStates
            // 
            this.dataGridDunningStates.AllowUserToResizeRows = false;
            this.dataGridDunningStates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridDunningStates.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridDunningStates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridDunningStates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridDunningStates.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridDunningStates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridDunningStates.Location = new System.Drawing.Point(3, 16);
            this.dataGridDunningStates.MultiSelect = false;
            this.dataGridDunningStates.Name = "dataGridDunningStates";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridDunningStates.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridDunningStates.RowHeadersWidth = 51;
            this.dataGridDunningStates.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridDunningStates.Size = new System.Drawing.Size(292, 145);
            this.dataGridDunningStates.TabIndex = 12;
            this.dataGridDunningStates.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridDunningStates_CellBeginEdit);
            this.dataGridDunningStates.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridDunningStates_CellClick);
            this.dataGridDunningStates.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dataGridDunningStates_CellParsing);
            this.dataGridDunningStates.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridDunningStates_CellToolTipTextNeeded);
            this.dataGridDunningStates.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridDunningStates_CellValueChanged);
            this.dataGridDunningStates.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridDunningStates_DataError);
            this.dataGridDunningStates.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridDunningStates_RowsAdded);
            this.dataGridDunningStates.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridDunningStates_RowValidating);
            this.dataGridDunningStates.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridDunningStates_UserAddedRow);
            this.dataGridDunningStates.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridDunningStates_UserDeletedRow);
            this.dataGridDunningStates.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridDunningStates_UserDeletingRow);
            // 
            // cmsTexts
            // 
            this.cmsTexts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSalutation,
            this.tsmiStartText,
            this.tsmiDueText,
            this.tsmEndText,
            this.tsmiGreetings});
            this.cmsTexts.Name = "cmsTexts";
            this.cmsTexts.Size = new System.Drawing.Size(153, 136);
            // 
            // tsmiSalutation
            // 
            this.tsmiSalutation.Name = "tsmiSalutation";
            this.tsmiSalutation.Size = new System.Drawing.Size(152, 22);
            this.tsmiSalutation.Tag = "1";
            this.tsmiSalutation.Text = "Anrede";
            this.tsmiSalutation.Click += new System.EventHandler(this.cms_Click);
            // 
            // tsmiStartText
            // 
            this.tsmiStartText.Name = "tsmiStartText";
            this.tsmiStartText.Size = new System.Drawing.Size(152, 22);
            this.tsmiStartText.Tag = "2";
            this.tsmiStartText.Text = "Einleitung";
            this.tsmiStartText.Click += new System.EventHandler(this.cms_Click);
            // 
            // tsmiDueText
            // 
            this.tsmiDueText.Name = "tsmiDueText";
            this.tsmiDueText.Size = new System.Drawing.Size(152, 22);
            this.tsmiDueText.Tag = "3";
            this.tsmiDueText.Text = "Fälligkeit";
            this.tsmiDueText.Click += new System.EventHandler(this.cms_Click);
            // 
            // tsmEndText
            // 
            this.tsmEndText.Name = "tsmEndText";
            this.tsmEndText.Size = new System.Drawing.Size(152, 22);
            this.tsmEndText.Tag = "4";
            this.tsmEndText.Text = "Abschluß";
            this.tsmEndText.Click += new System.EventHandler(this.cms_Click);
            // 
            // tsmiGreetings
            // 
            this.tsmiGreetings.Name = "tsmiGreetings";
            this.tsmiGreetings.Size = new System.Drawing.Size(152, 22);
            this.tsmiGreetings.Tag = "5";
            this.tsmiGreetings.Text = "Grußformel";
            this.tsmiGreetings.Click += new System.EventHandler(this.cms_Click);
            // 
            // DunningStateListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(298, 164);
            this.Name = "DunningStateListControl";
            this.Size = new System.Drawing.Size(298, 164);
            this.Load += new System.EventHandler(this.DunningStateListControl_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDunningStates)).EndInit();
            this.cmsTexts.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
