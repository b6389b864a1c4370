/*
 * Lists participant-import history records for the selected cost center, care provider, quarter,
 * contract and VPID, and shows them page by page in an UltraGrid. The Start button (or the ribbon
 * refresh command) builds a PatientParticipantRequest from the filter controls, and LoadData
 * fetches the whole list into _Data and passes its size to the paging control. FillGrid then turns
 * only the current page of _Data into a one-table DataSet for the grid. A context menu on a
 * selected row reloads the full record by its history id to show its PDF reports or to open the
 * special-cases dialog. Init resets the filters and runs on construction, on InitializeControls
 * and on every cost-center change.
 */
namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
	using System;
	using SR = Dorrezo.Evlerio.Module.HausarztPlus.SR;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.DocumentView;
	using Dorrezo.Evlerio.Client.Services;
	using Dorrezo.Evlerio.Client.Tools;
	using Dorrezo.Evlerio.Client.UI;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Services.PropertyService.Common;
	using Dorrezo.Evlerio.Services.Printing.UI.Contract;
	using Dorrezo.Evlerio.Win;
	using Dorrezo.Common.Services;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using Trace = System.Diagnostics.Trace;
	using Dorrezo.Evlerio.Beo.Common;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using System.Linq;
	using Infragistics.Win.UltraWinStatusBar;
	using Infragistics.Win.UltraWinTabControl;
	using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;

	/// <summary>
	/// Keeps the view out of the designer toolbox. The class is a subview that takes part in the
	/// host document's show and hide cycle through OnShowUI and OnHideUI.
	/// </summary>
	[ToolboxItem(false)]
    public class PTVHistoryView : PPPSubView, IDisposable
	{
		#region Fields

        /// <summary>
        /// Rows per page. It is loaded from the user's stored properties in Init, and it is saved
        /// again whenever the paging control reports a different page size.
        /// </summary>
        private int _PagingMaxRowCount = 0;
		private CostCenterBase _CostCenter;
		private Dorrezo.Evlerio.Client.Services.IHausarztPlusService _HaService;
		private IUserManagementService _UMService;
		/// <summary>
		/// The complete result of the last query, replaced by each LoadData call. FillGrid only
		/// reads a slice of it, and the footer and caption use its Count.
		/// </summary>
		private List<PatientParticipantResponse> _Data;
		/// <summary>
		/// The main window's accept button from before this view took over. OnHideUI and Dispose
		/// put it back.
		/// </summary>
		private IButtonControl _FormerAcceptButton;
        private bool _Disposed = false;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private UltraGrid ugData;
        private GroupBox groupBox1;
        private ComboBox comboBoxCareProviders;
        private Label label1;
        private Button btStart;
        /// <summary>
        /// Property path for the per-user settings of this view. _PagingKey is the entry under it
        /// that holds the page size.
        /// </summary>
        private string _AnalysesListKey = @"/System/PTVHistoryView/";
        private string _PagingKey = @"PagingRowCount";
        private ContextMenuStrip cmsContext;
        private PagingControl _CountControl;
        private Label _lblTime;
        private RadioButton _rbQuarter;
        private ComboBox _cbQuartal;
        private Label lblSwitch;
        private ComboBox cmbContracts;
        private Label label2;
        private ComboBox cmbVPID;
        private ToolStripMenuItem tsmiPTVTestRunReport;
        private ToolStripMenuItem tsmiPTVImportProtocol;
        private ToolStripMenuItem tsmiSpecialCases;
        #endregion Fields 

        #region Constructors (1) 

		public PTVHistoryView()
		{
			this.InitializeComponent();
			// Subscribing here means a cost-center change re-runs Init, which reloads the care
			// providers and clears the grid. Dispose removes the same handler.
			if (this.UmService != null)
			{
				this.UmService.CostCenterSelectionChanged += new System.EventHandler(this.userService_CostCenterSelectionChanged);
			}
			
			this.Init();
		}

		private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
		{
			this.Init();
		}

		#endregion Constructors 

		#region Properties 

		public CostCenterBase CostCenter
		{
			get
			{
				return this._CostCenter;
			}
		}

		public static string DefaultSubViewKey
		{
			get
			{
				return "PTVHistoryView";
			}
		}
		private Dorrezo.Evlerio.Client.Services.IHausarztPlusService HaService
		{
			get
			{
				// Looked up on first use. Outside design mode a missing service throws, so callers
				// never get null. In design mode the property returns null and makes no lookup.
				if (this._HaService == null && !this.DesignMode)
				{
					this._HaService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>();
					if (this._HaService == null)
					{
						throw new Exception("hp service not found.");
					}
				}
				return _HaService;
			}
		}

		private IUserManagementService UMService
		{
			get
			{
				// Looked up lazily and cached. Unlike HaService, a missing service is not turned
				// into an exception here.
				if (this._UMService == null)
				{
					this._UMService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
				}
				return _UMService;
			}
		}
		#endregion Properties 
		#region Methods

		/// <summary>
		/// The pair is a one-based, inclusive page range: Key is the first row number and Value the
		/// last. For example, Key 11 and Value 20 copy _Data[10] to _Data[19], ten rows. Indices at
		/// or past _Data.Count are skipped, so a last page that reaches beyond the data just comes
		/// out shorter. The table must be rebuilt with these exact column names because
		/// GridInitializeLayout, ugData_InitializeRow and getSelectedEntry look columns up by key.
		/// </summary>
		private void FillGrid(KeyValuePair<int, int> index)
		{
			SetWaitCursor(true);
			DataSet ds = new DataSet("PPP");
			System.Data.DataTable table = new DataTable("participantinfo");
			// Holds the response object itself. The layout hides this column, and getSelectedEntry
			// reads it back to find the record behind a grid row.
			table.Columns.Add("container", typeof(PatientParticipantResponse));
			table.Columns.Add("identifyingname", typeof(string));
			table.Columns.Add("vpid", typeof(string));
			table.Columns.Add("year", typeof(int));
			table.Columns.Add("quarter", typeof(int));
			table.Columns.Add("user", typeof(string));
			table.Columns.Add("importdate", typeof(DateTime));
			table.Columns.Add("date", typeof(DateTime));
			table.Columns.Add("kindof", typeof(string));
			table.Columns.Add("state", typeof(string));
			for (int i = index.Key - 1; i < index.Value; i++)
			{
				if (i < _Data.Count)
				{
					PatientParticipantResponse ppr = this._Data[i];
					DataRow row = table.NewRow();
					Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(ppr.Contract);
					row["container"] = ppr;
					if (ic != null)
					{
						// A known contract is shown as "Name (IdentifyingName)". An unknown one
						// falls back to the raw contract value so the row is still listed.
						row["identifyingname"] = ic.Name + " (" + ic.IdentifyingName + ")";
					}
					else
					{
						row["identifyingname"] = ppr.Contract;
					}
					row["vpid"] = ppr.VPID;
					row["year"] = ppr.Year;
					row["quarter"] = ppr.Quarter;
					// Only positive user ids are looked up. For any other id the cell stays DBNull
					// and shows empty.
					if (ppr.UserId > 0)
					{
						row["user"] = User.FindByID(ppr.UserId).ToString();
					}
					row["importdate"] = ppr.ImportDate;
					row["date"] = ppr.QuarterStartDate;
					row["kindof"] = ppr.FullImport ? "Voll" : "Standard";
					// The text depends only on whether SpecialCases is empty. The cell colour in
					// ugData_InitializeRow also requires FullImport.
					row["state"] = string.IsNullOrEmpty(ppr.SpecialCases) ? "abgeschlossen" : "Offene Ausnahmefälle";
					table.Rows.Add(row);
				}
			}
			ds.Tables.Add(table);
			if (Document != null)
			{
                // The caption shows the total size of _Data, not the page size. With 42 records it
                // reads caption plus " (42)", and with none it shows the plain caption.
                Document.ChildWindow.ChangeSubViewCaption(base.Key, SR.PTVHistoryView_Caption + (_Data.Count > 0 ? (" (" + _Data.Count.ToString() + ")") : "") );
			}
			this.ugData.DataSource = ds;
			// The first row is selected here whenever the grid has rows.
			if (this.ugData.Rows.Count > 0)
			{
                this.ugData.Rows[0].Selected = true;
                this.ugData.ActiveRow = this.ugData.Rows[0];
			}
			SetWaitCursor(false);
		}

		internal PatientParticipantResponse getSelectedEntry()
		{
			PatientParticipantResponse ppr = null;
			UltraGridRow row = this.ugData.ActiveRow;
			// Only band 0 rows carry the container cell, so rows in any other band return null.
			if (row != null && row.Band.Index == 0)
			{
				ppr = (PatientParticipantResponse)row.Cells["container"].Value;
			}
			return ppr;
		}

        internal CareProvider GetSelectedCareProvider()
		{
			// With nothing selected, or an item of another type, -1 is passed to
			// CareProvider.FindByID.
			long id = -1;
			
            if (comboBoxCareProviders.SelectedIndex > -1 &&
                comboBoxCareProviders.SelectedItem is KeyValuePair<long, string>)
			{
                id = ((KeyValuePair<long, string>)comboBoxCareProviders.SelectedItem).Key;
			}
            return CareProvider.FindByID(id);
		}

        internal string GetSelectedContract()
        {
            string key = string.Empty;

            // Index 0 is skipped on purpose, so the first list entry yields an empty string, which
            // is sent as the contract filter.
            if (cmbContracts.SelectedIndex > 0 &&
                cmbContracts.SelectedItem is KeyValuePair<string, string>)
            {
                key = ((KeyValuePair<string, string>)cmbContracts.SelectedItem).Key;
            }
           return key;
        }
        
        /// <summary>
        /// Resets the whole filter panel. It loads the page size, checks the quarter option and
        /// rebuilds the quarter list, refills the care providers for the current cost center, and
        /// detaches the grid's data. _Data is left as it was.
        /// </summary>
        internal void Init()
		{
			this._CostCenter = UmService.GetSelectedCostCenter();

			LoadPagingMaxRowCount();
			_CountControl.RowCountPerPage = _PagingMaxRowCount;
			_CountControl.ShowExpandCollapse = true;

            _rbQuarter.Checked = true;
            _cbQuartal.Items.Clear();
            // The first entry is built from DateTime.MinValue and selected by default.
            // btStart_Click adds no quarter or year filter when the start date comes back as
            // MinValue.
            _cbQuartal.Items.Add(new StatisticHelper.QuarterItem(DateTime.MinValue));
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(30));
            _cbQuartal.SelectedIndex = 0;

            // The data source is cleared and the combo disabled before StatisticHelper refills it,
            // so stale providers from the previous cost center do not remain.
            this.comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;
            StatisticHelper.FillCareProviders(this.CostCenter, comboBoxCareProviders, false);


            ugData.DataSource = null;
		}

		public override void InitializeControls()
		{
			base.InitializeControls();
			this.Init();
		}
		
        /// <summary>
        /// Replaces _Data with the full server result for the request. It does not fill the grid
        /// itself; it only hands the total count to the paging control. The service instance is
        /// disposed after the single call.
        /// </summary>
        internal void LoadData(PatientParticipantRequest r)
        {
            SetWaitCursor(true);
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                _Data = service.PTVHistoryGetList(r);
            }

            SetPagingTotalRowCount(_Data.Count);
            this.ugData.Focus();
            this.ugData.Select();
            SetWaitCursor(false);
        }

		
		private void LoadPagingMaxRowCount()
		{
            // Settings are stored per current user. If no container is returned, this throws. A
            // missing entry gives the default of 10 rows per page.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);
            if (pc == null)
                throw new ArgumentNullException("property container");
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
		}

		/// <summary>
		/// Redraws the current page of the existing _Data without querying the server again.
		/// </summary>
		internal void RefreshGrid()
		{
            FillGrid(new KeyValuePair<int, int>(_CountControl.PageStartIndex, _CountControl.PageEndIndex));
		}

        /// <summary>
        /// While enabled, Enter in the main window triggers btStart. The previous accept button is
        /// stored so it can be restored. Enable and disable are expected to alternate, because a
        /// second enable in a row would store btStart itself as the button to restore.
        /// </summary>
        public void SetStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                this._FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = this.btStart;
                this.btStart.Focus();
                this.btStart.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = this._FormerAcceptButton;
            }
        }

		private void SavePagingMaxRowCount()
		{
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);
            if (pc == null)
                throw new ArgumentNullException("property container");
            // Writes under the same per-user container that LoadPagingMaxRowCount reads, and
            // persists it at once, so the page size survives the session.
            pc.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(pc);
		}

		/// <summary>
		/// Keeps the base class and the paging control in step about the total number of rows.
		/// </summary>
		public override void SetPagingTotalRowCount(int totalRowCount)
		{
			base.SetPagingTotalRowCount(totalRowCount);
			_CountControl.TotalRowCount = totalRowCount;
		}

		internal void SetWaitCursor(bool set)
		{
			if (set)
			{
				this.Cursor = Cursors.WaitCursor;
				this.UseWaitCursor = true;
			}
			else
			{
				this.Cursor = Cursors.Default;
				this.UseWaitCursor = false;
			}
		}

		/// <summary>
		/// Column keys are mapped to width values and handed to GridHelper.StyleUltraGridLayout.
		/// Columns that are not listed are left to the helper.
		/// </summary>
		private void SizeGrid(UltraGridLayout layout)
		{
			// size of each column
			System.Collections.Generic.SortedList<string, int> cellWidths = new System.Collections.Generic.SortedList<string, int>();
            cellWidths.Add("identifyingname", 40);
            cellWidths.Add("vpid", 20);
            cellWidths.Add("year", 10);
            cellWidths.Add("quarter" , 10);
			GridHelper.StyleUltraGridLayout(layout, cellWidths);
		}

        /// <summary>
        /// Fetches one history record by id in a separate service call. The menu handlers use it
        /// instead of the grid's list entry before reading report bytes or special cases.
        /// </summary>
        private PatientParticipantResponse GetFullPPR(long id)
        {
            PatientParticipantResponse ppr = null;

            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                ppr = service.PTVHistoryFromDB(id);
            }

            return ppr;
        }

		private void _CountControl_ExpandAll(object sender, EventArgs e)
		{
			this.ugData.Rows.ExpandAll(true);
		}

		private void _CountControl_CollapseAll(object sender, EventArgs e)
		{
			this.ugData.Rows.CollapseAll(true);
		}

		private void btStart_Click(object sender, EventArgs e)
		{
            PatientParticipantRequest r = new PatientParticipantRequest();

            // No request is sent unless a care provider is found. A provider with ID 0 is sent as
            // -1.
            CareProvider cp = GetSelectedCareProvider();
            if (cp != null)
            {
                r.CareProviderId = (cp.ID != 0) ? cp.ID : -1;
                r.CostCenterId = CostCenter.ID;

                // Quarter and Year are set only when the helper returns a real date. If it returns
                // the MinValue fallback, both request fields keep their defaults.
                DateTime qs = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);
                if (!qs.Equals(DateTime.MinValue))
                {
                    r.Quarter = (Int32)(new Quarter(qs).QuarterIndex);
                    r.Year = qs.Year;
                }

                r.Contract = this.GetSelectedContract();
                // The VPID filter is the selected item's text.
                r.VPID = cmbVPID.SelectedItem.ToString();

                LoadData(r);
            }
		}

		private void CloseDocument(object sender, CommandEventArgs e)
		{
			Document.ChildWindow.Close();
		}

		private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
		{
			KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
			// A changed page size is persisted before the page is redrawn, so the next Init starts
			// with it.
			if (_PagingMaxRowCount != e.RowCountPerPage)
			{
				_PagingMaxRowCount = e.RowCountPerPage;
				SavePagingMaxRowCount();
			}
			// A normal range fills the page. The pair (1, 0) means there are no rows at all, so
			// the grid is detached and the caption loses its count. Any other inverted range
			// leaves the grid unchanged.
			if (index.Value >= index.Key)
			{
				FillGrid(index);
			}
			else if (index.Key == 1 && index.Value == 0)
			{
				ugData.DataSource = null;
				if (Document != null)
				{
                    Document.ChildWindow.ChangeSubViewCaption(base.Key, SR.PTVHistoryView_Caption);
				}
			}
		}

		private void comboBoxCareProviders_SelectedIndexChanged(object sender, EventArgs e)
		{
            // The contract and VPID lists depend on the chosen provider, and the contract list
            // also depends on the quarter start date. If no provider is selected, -1 is passed to
            // both fill helpers.
            DateTime qs = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);

            long cpid = -1;

            if (comboBoxCareProviders.SelectedIndex > -1 &&
                comboBoxCareProviders.SelectedItem is KeyValuePair<long, string>)
            {
                cpid = ((KeyValuePair<long, string>)comboBoxCareProviders.SelectedItem).Key;
            }

            StatisticHelper.FillContracts(cmbContracts, qs, cpid, true, "VERT1488");
            StatisticHelper.FillVPID(cmbVPID, cpid, false);
		}

        /// <summary>
        /// Runs whenever the grid binds a new data source. It makes the grid read-only with
        /// single-row selection and sets captions and widths. It sorts ascending by contract name
        /// and then by the hidden quarter-start date. Any exception, such as a missing column key,
        /// is only traced, so the layout may stop partway.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VirtualRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
            
                // ---------- Set Settings -----------
                e.Layout.AutoFitStyle = AutoFitStyle.None;
            
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                
                // _AnalysesListKey is set in its initializer and not changed in this class, so the
                // footer uses the count form: "1 " plus the singular text for one record,
                // otherwise the count plus the plural text.
                e.Layout.Bands[0].SummaryFooterCaption = ((_AnalysesListKey != null) ? ((_Data.Count == 1) ? ("1 " + SR.PTVHistoryView_Entry) : (_Data.Count.ToString() + " " + SR.PTVHistoryView_Entries)) : SR.ProvidedPatientParticipantView_NoEntry);

                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["date"].Hidden = true;

                e.Layout.Bands[0].Columns["identifyingname"].Header.Caption = SR.PTVHistoryView_Header_Contract;
                e.Layout.Bands[0].Columns["vpid"].Header.Caption = SR.PTVHistoryView_Header_VPID;
                e.Layout.Bands[0].Columns["year"].Header.Caption = SR.PTVHistoryView_Header_Year;
                e.Layout.Bands[0].Columns["quarter"].Header.Caption = SR.PTVHistoryView_Header_Quarter;
                e.Layout.Bands[0].Columns["user"].Header.Caption = SR.PTVHistoryView_Header_User;
                e.Layout.Bands[0].Columns["importdate"].Header.Caption = SR.PTVHistoryView_Header_ImportDate;
                e.Layout.Bands[0].Columns["kindof"].Header.Caption = "Art";
                e.Layout.Bands[0].Columns["state"].Header.Caption = "Status";
            
                e.Layout.Bands[0].Columns["identifyingname"].MinWidth = 150;
                e.Layout.Bands[0].Columns["identifyingname"].MaxWidth = 500;
                
                e.Layout.Bands[0].Columns["vpid"].MinWidth = 100;
                e.Layout.Bands[0].Columns["vpid"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["vpid"].CellAppearance.TextHAlign = HAlign.Center;

                e.Layout.Bands[0].Columns["year"].MinWidth = 100;
                e.Layout.Bands[0].Columns["year"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["year"].CellAppearance.TextHAlign = HAlign.Center;

                e.Layout.Bands[0].Columns["quarter"].MinWidth = 100;
                e.Layout.Bands[0].Columns["quarter"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["quarter"].CellAppearance.TextHAlign = HAlign.Center;

                e.Layout.Bands[0].Columns["user"].MinWidth = 100;
                e.Layout.Bands[0].Columns["user"].MaxWidth = 180;
                e.Layout.Bands[0].Columns["user"].CellAppearance.TextHAlign = HAlign.Left;

                e.Layout.Bands[0].Columns["importdate"].MinWidth = 100;
                e.Layout.Bands[0].Columns["importdate"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["importdate"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["importdate"].Format = "dd.MM.yyyy HH:mm";

                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("identifyingname", false);
                e.Layout.Bands[0].SortedColumns.Add("date", false);

                // Every column is sized to its visible rows and its cells are disabled, so clicks
                // select rows rather than edit cells.
                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                {
                    col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    col.CellActivation = Activation.Disabled;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

		private void GridResize(object sender, EventArgs e)
		{
			UltraGridLayout layout = this.ugData.DisplayLayout;
		}

		/// <summary>
		/// Binds the ribbon refresh command to OnRefresh and the cancel command to CloseDocument
		/// each time the view is shown. Binding failures are only traced, so the base call and the
		/// accept-button switch still run.
		/// </summary>
		protected override void OnShowUI(EventArgs e)
		{
			try
			{
				UiService.ShowTab("ribbon.main");
				ApplicationCommand cmd = UiService["General.Analyses.Refresh"];
				if (cmd != null)
				{
					UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = cmd;
					cmd.CommandHandler = new CommandEventHandler(OnRefresh);
					cmd.Enabled = true;
				}
				cmd = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.CloseDocument));
				cmd.Enabled = true;
                if (this.ugData.ActiveRow != null)
                {
                    this.ugData.Focus();
                }

			}
			catch (Exception ex)
			{

				Trace.WriteLine(string.Format("OnShowUI (PTVHistoryView): {0}", ex.Message));
			}
			base.OnShowUI(e);
            SetStartButtonAsAcceptButton(true);
		}

		/// <summary>
		/// Disables the shared refresh command so it cannot reach this view while it is hidden,
		/// then gives back the accept button.
		/// </summary>
		protected override void OnHideUI(EventArgs e)
		{
			UiService["General.Analyses.Refresh"].Enabled = false;
			base.OnHideUI(e);
            SetStartButtonAsAcceptButton(false);
		}

		/// <summary>
		/// Refresh re-runs the query with the filters currently shown, exactly as the Start button
		/// does.
		/// </summary>
		private void OnRefresh(object sender, CommandEventArgs e)
		{
			btStart_Click(null, null);
		}

		/// <summary>
		/// Only reacts to a cell in a column keyed "patient". It opens the patient from the row's
		/// "patientid" value, then clears the active cell so the same cell can trigger again, and
		/// keeps the row selected.
		/// </summary>
		private void GridAfterCellActivate(object sender, EventArgs e)
		{
			if (this.ugData.ActiveCell != null && this.ugData.ActiveCell.Column != null && String.Compare(this.ugData.ActiveCell.Column.Key, "patient") == 0)
			{
				long pid = (long)ugData.ActiveCell.Row.Cells["patientid"].Value;
				PhrService.OpenPatientDocument(pid, PatientSubviewChoice.Initial);
				ugData.ActiveCell.Refresh();
				ugData.ActiveCell = null;
                if (this.ugData.ActiveRow != null)
                {
                    this.ugData.ActiveRow.Selected = true;
                }
			}
		}

		private void ugData_AfterRowActivate(object sender, EventArgs e)
		{
			PatientParticipantResponse ppr = getSelectedEntry();
		}

        private void ugData_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Colours the state cell once per row, skipping re-initialisation. It is red when the
		/// record has special cases and is a full import, and green otherwise. An ArgumentException
		/// from the cell lookup is swallowed and leaves the row uncoloured.
		/// </summary>
		private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (e.ReInitialize)
			{
				return;
            }
            try
            {
                if (e.Row.Band == this.ugData.DisplayLayout.Bands[0])
                {
                    PatientParticipantResponse container = e.Row.Cells["container"].Value as PatientParticipantResponse;
                    if (container != null)
                    {
                        if (!string.IsNullOrEmpty(container.SpecialCases) && container.FullImport)
                        {
                            e.Row.Cells["state"].Appearance.BackColor = Color.Red;
                        }
                        else
                        {
                            e.Row.Cells["state"].Appearance.BackColor = Color.Green;
                        }
                    }
                }
                
            }
            catch (ArgumentException)
            {
            }
		}

		private void ugData_Leave(object sender, EventArgs e)
		{
		}

		private void ugData_MouseDoubleClick(System.Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				UltraGridRow row = GridHelper.GetRowAtPoint(this.ugData, e.Location);
				if (row != null)
				{
                    int bandIndex = row.Band.Index;
				}
			}
		}

		/// <summary>
		/// A right click activates the row under the pointer before the context menu opens.
		/// cmsContext_Opening and the menu handlers read the active row through getSelectedEntry.
		/// </summary>
		private void ugData_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				UltraGridRow row = GridHelper.GetRowAtPoint(this.ugData, e.Location);
				if (row != null)
				{
					row.Selected = true;
					this.ugData.ActiveRow = row;
				}
			}
		}

		/// <summary>
		/// The menu does not open without a selected record. The special-cases item is enabled only
		/// for full imports that have special cases, the same rule that colours the state cell red.
		/// </summary>
		private void cmsContext_Opening(object sender, CancelEventArgs e)
		{
            PatientParticipantResponse ppr = getSelectedEntry();
			if (ppr != null)
			{
                tsmiSpecialCases.Enabled = ppr.FullImport && !string.IsNullOrEmpty(ppr.SpecialCases);
				return;
			}
			else
			{
				e.Cancel = true;
			}
			return;
		}

        /// <summary>
        /// The quarter list is only usable while the quarter option is checked.
        /// </summary>
        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        /// <summary>
        /// The list entry is replaced by the fully loaded record before its report bytes are read.
        /// </summary>
        private void tsmiTestRunReport_Click(object sender, EventArgs e)
        {
            PatientParticipantResponse ppr = getSelectedEntry();
            if (ppr != null)
            {
                ppr = GetFullPPR(ppr.PTVHistoryId);
                this.ShowPdfViewer(ppr.TestRunReport, "Prüflaufbericht");
            }
        }

        private void tsmiPTVImportProtocol_Click(object sender, EventArgs e)
        {
            PatientParticipantResponse ppr = getSelectedEntry();
            if (ppr != null)
            {
                ppr = GetFullPPR(ppr.PTVHistoryId);
                 this.ShowPdfViewer(ppr.ImportProtocol, "Importprotokoll");
            }
        }

        /// <summary>
        /// The special-cases check is made on the list entry, and only then is the full record
        /// loaded for the dialog.
        /// </summary>
        private void tsmiSpecialCases_Click(object sender, EventArgs e)
        {
            PatientParticipantResponse ppr = getSelectedEntry();
            if (ppr != null && !string.IsNullOrEmpty(ppr.SpecialCases))
            {
                ppr = GetFullPPR(ppr.PTVHistoryId);
                this.HandleSpecialCases(ppr);
            }
        }

        /// <summary>
        /// Empty or missing report data is ignored, so no viewer opens and no message appears.
        /// </summary>
        internal void ShowPdfViewer(byte[] data, string title)
        {
            if (data != null && data.Length > 0)
            {
                PdfService.ShowPDFInAnyViewer(data, title, false);
            }
        }
		#endregion Methods 



        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by the <see cref="PTVHistoryView" />.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The _Disposed flag makes repeated Dispose calls no-ops. The base Dispose runs in
            // finally, so it still happens if unsubscribing or restoring the accept button throws.
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.UmService != null)
                        {
                            this.UmService.CostCenterSelectionChanged -= new System.EventHandler(this.userService_CostCenterSelectionChanged);
                        }

                       // Only restores the previous accept button if this view still owns it. This
                       // keeps the view from overwriting a button that another view has set since.
                       if (AppRuntime.MainWindow.AcceptButton == this.btStart) { this.SetStartButtonAsAcceptButton(false); }

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
                this._Disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Builds and wires the controls. It connects the paging control's events, the filter
        /// controls' events, the grid events and the context menu used for row actions. Layout
        /// values come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTVHistoryView));
            this.panel1 = new System.Windows.Forms.Panel();
            this._CountControl = new PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbVPID = new System.Windows.Forms.ComboBox();
            this.lblSwitch = new System.Windows.Forms.Label();
            this.cmbContracts = new System.Windows.Forms.ComboBox();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPTVTestRunReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPTVImportProtocol = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpecialCases = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.cmsContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._CountControl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // _CountControl
            // 
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
            this._CountControl.CollapseAll += new System.EventHandler(this._CountControl_CollapseAll);
            this._CountControl.ExpandAll += new System.EventHandler(this._CountControl_ExpandAll);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbVPID);
            this.groupBox1.Controls.Add(this.lblSwitch);
            this.groupBox1.Controls.Add(this.cmbContracts);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbVPID
            // 
            this.cmbVPID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVPID.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVPID, "cmbVPID");
            this.cmbVPID.Name = "cmbVPID";
            // 
            // lblSwitch
            // 
            resources.ApplyResources(this.lblSwitch, "lblSwitch");
            this.lblSwitch.Name = "lblSwitch";
            // 
            // cmbContracts
            // 
            resources.ApplyResources(this.cmbContracts, "cmbContracts");
            this.cmbContracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContracts.FormattingEnabled = true;
            this.cmbContracts.Name = "cmbContracts";
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _rbQuarter
            // 
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Checked = true;
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this._rbQuarter_CheckedChanged);
            // 
            // _cbQuartal
            // 
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            this._cbQuartal.Name = "_cbQuartal";
            // 
            // btStart
            // 
            resources.ApplyResources(this.btStart, "btStart");
            this.btStart.Name = "btStart";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            this.comboBoxCareProviders.SelectedIndexChanged += new System.EventHandler(this.comboBoxCareProviders_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ugData
            // 
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.ContextMenuStrip = this.cmsContext;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugData_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugData_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugData_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPTVTestRunReport,
            this.tsmiPTVImportProtocol,
            this.tsmiSpecialCases});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            // 
            // tsmiPTVTestRunReport
            // 
            this.tsmiPTVTestRunReport.Name = "tsmiPTVTestRunReport";
            resources.ApplyResources(this.tsmiPTVTestRunReport, "tsmiPTVTestRunReport");
            this.tsmiPTVTestRunReport.Click += new System.EventHandler(this.tsmiTestRunReport_Click);
            // 
            // tsmiPTVImportProtocol
            // 
            this.tsmiPTVImportProtocol.Name = "tsmiPTVImportProtocol";
            resources.ApplyResources(this.tsmiPTVImportProtocol, "tsmiPTVImportProtocol");
            this.tsmiPTVImportProtocol.Click += new System.EventHandler(this.tsmiPTVImportProtocol_Click);
            // 
            // tsmiSpecialCases
            // 
            this.tsmiSpecialCases.Name = "tsmiSpecialCases";
            resources.ApplyResources(this.tsmiSpecialCases, "tsmiSpecialCases");
            this.tsmiSpecialCases.Click += new System.EventHandler(this.tsmiSpecialCases_Click);
            // 
            // PTVHistoryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.panel1);
            this.Name = "PTVHistoryView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shows the special-cases dialog modally. When it closes with OK, the query is run again
        /// with the current filters so the list reflects the changes.
        /// </summary>
        public void HandleSpecialCases(PatientParticipantResponse ppr)
        {
            if (ppr != null)
            {
                PTVSpecialCases ptvSp = new PTVSpecialCases(ppr);
                DialogResult dr = ptvSp.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // vorgang neu starten
                    this.btStart_Click(null, null);
                }
            }

        }
	}
}
