/*
 * Shows a paged grid of statistics per cypher for the current cost center and prints them as a
 * PDF. The user picks care provider, user, accounting mode and a quarter or date span.
 * btStart_Click turns these filters into a CypherStatisticRequest, and LoadData fetches the result
 * into _Data. The paging control's PagingChanged handler then calls FillGrid to build a DataSet
 * for the current page. GridInitializeLayout hides columns by accounting mode and price rights,
 * and adds page sums plus totals over the whole result from CypherStatisticCountTotals. Printing
 * reads the same filters and _Data, and OnShowUI and OnHideUI bind and release the ribbon commands
 * and the main window's accept button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

// erzeugtes Projekt :
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.PatientManagement;

// Verwendung von Legacy :
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;

// Verwendung des UI :
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.DataExchange;

// Verwendung von Common:
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
  [ToolboxItem(false)]
	public class CypherStatisticView : AnalysesSubView, IDisposable
	{
    #region Properties Constants

    /// <summary>
    /// Tells a CypherStatisticCountTotals instance whether to total point values or euro values.
    /// </summary>
    internal enum SumColumn
    {
      Points = 0,
      Euro = 1
    }
		/// <summary>
		/// Key passed to StatisticHelper.CreateCentralPrintdocument by every print handler, so all
		/// print paths build descriptors under the same sub-view key.
		/// </summary>
		public static string DefaultSubViewKey
		{
			get { return "CypherStatisticView"; }
		}

    /// <summary>
    /// Rows per page. It is read from user properties in Init, pushed into _CountControl, and
    /// written back whenever the paging control reports a different page size.
    /// </summary>
    private int _PagingMaxRowCount = 0;

    /// <summary>
    /// Result of the last LoadData call. It stays null until the first query runs, and FillGrid,
    /// the summaries and printing all read from it.
    /// </summary>
    private Dorrezo.Evlerio.Beo.Analyses.SmartObjects.CypherStatistic _Data = null;
    #endregion Properties Constants

    #region Properties

    /// <summary>
    /// Casts Document to AnalysesDocument, so this throws InvalidCastException if the view is
    /// hosted in any other document type.
    /// </summary>
    public CostCenterBase CostCenter
      {
      get
        {
        return ( (AnalysesDocument)Document ).CostCenter;
        }
      }

    #endregion Properties

    #region Variables

    // refresh
    private string _AnalysesListKey = "/System/CypherStatisticView/";
    /// <summary>
    /// _AnalysesListKey gives the property container path, and _PagingKey gives the key under it
    /// that stores the page size.
    /// </summary>
    private string _PagingKey = "PagingRowCount";


    /// <summary>
    /// Holds the main window's accept button while btStart replaces it, so that it can be restored
    /// when the view hides or is disposed.
    /// </summary>
    private IButtonControl _FormerAcceptButton = null;
    /// <summary>
    /// Supplies the point value used to turn points into euro. It stays null if the receipt
    /// management service is missing, and then euro values fall back to EuroValue alone.
    /// </summary>
    private Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceiptOptions _PatientReceiptOptions = null;

    #endregion Variables

    //========================================//
    //========================================//
    public CypherStatisticView()
    {
      InitializeComponent();
			// Subscribes so that a cost center change re-runs Init. Dispose removes the same
			// handler, so this view does not outlive its control.
			if (UmService != null)
			{
				UmService.CostCenterSelectionChanged += userService_CostCenterSelectionChanged;
			}
    }

    private void userService_CostCenterSelectionChanged( object sender, EventArgs e )
    {
      // Resets every filter, clears the grid and reloads the receipt options for the newly
      // selected cost center.
      Init();
    }

    /// <summary>
    /// Builds the user filter from the cost center's user relations. It keeps one entry per user ID
    /// and skips System and Dummy users. With two or more users it prepends an "all" entry keyed
    /// -1. Later code treats any key of 0 or less as no user filter. With a single user the combo
    /// shows that user but stays disabled.
    /// </summary>
    internal void FillUsers()
    {
      if (World.Instance.CurrentUser == null)
        return;
      
      List<KeyValuePair<long, string>> li = new List<KeyValuePair<long, string>>();
      CostCenterUserRelation[] ccur = CostCenter.GetAllCostCenterUserRelations();
      for (int i = 0; i < ccur.Length; i++)
        {
        // A user related to the cost center more than once appears only once, because the first
        // relation found wins.
        if (!li.Exists( delegate ( KeyValuePair<long, string> p ) { return p.Key == ccur[i].RelatedUser.ID; } ))
          if (ccur[i].RelatedUser.Type != UserTypes.System && ccur[i].RelatedUser.Type != UserTypes.Dummy)
            li.Add( new KeyValuePair<long, string>( ccur[i].RelatedUser.ID, ccur[i].RelatedUser.ToString() ) );
        }

      if (li.Count > 1)
        {
        li.Insert( 0, new KeyValuePair<long, string>( -1, SR.Alle ) );

        }
      comboBoxUsers.DataSource = li;
      comboBoxUsers.DisplayMember = "Value";
      comboBoxUsers.ValueMember = "Key";
      comboBoxUsers.Enabled = li.Count > 1;

      if (li.Count > 0 )
        comboBoxUsers.SelectedIndex = 0;
      comboBoxUsers.Enabled = li.Count > 1;
      }

    /// <summary>
    /// Returns the distinct accounting modes configured on the selected cost center from UmService,
    /// keeping the order of first appearance. FillGrid and GridInitializeLayout use the list to
    /// decide which count columns are filled and shown.
    /// </summary>
    internal List<AccountingMode> getAccountingModes()
      {
      List<AccountingMode> li = new List<AccountingMode>();
      List<AbrechnungsInfo> liModes = new List<AbrechnungsInfo>( UmService.GetSelectedCostCenter().AbrechnungsInfos );
      foreach (AbrechnungsInfo m in liModes)
        {
        if (li.Contains( m.AbrechnungsArt ))
          continue;
        else
          li.Add( m.AbrechnungsArt );
        }

      return li;
      }

    /// <summary>
    /// Builds the grid rows for one page. index.Key is the 1-based first row and index.Value the
    /// 1-based last row, both inclusive. For example, start 21 and end 30 over 25 result rows
    /// visits list positions 20 to 29 and stops adding after position 24.
    /// </summary>
    private void FillGrid( KeyValuePair<int, int> index )
      {
      SetWaitCursor( true );
      DataSet ds = new DataSet( "List" );
      System.Data.DataTable dt = new System.Data.DataTable( "TableList" );

      List<AccountingMode> liModes = getAccountingModes();

      // The hidden "container" column carries the CypherStatisticRow itself, so getSelectedCypher
      // can recover it from the active grid row.
      dt.Columns.Add( "container", typeof( CypherStatisticRow ) );
      dt.Columns.Add( "cypher", typeof( string ) );
      dt.Columns.Add( "qBMAE", typeof( int ) );
      dt.Columns.Add( "qEGO", typeof( int ) );
      dt.Columns.Add( "qSKT", typeof( int ) );
      dt.Columns.Add( "qEBM", typeof( int ) );
      dt.Columns.Add( "qWELDELOR", typeof( int  ));
      dt.Columns.Add( "qPrivat", typeof( double ) );
      dt.Columns.Add( "pointvaluation", typeof( double ) );
      dt.Columns.Add( "euro", typeof( double ) );

      // Starting value for the previous-cypher comparison, so the first visited row opens a new
      // grid row unless its FK5001 equals this value.
      string cypher = "zzzzzzzzzzzzzzzzz";

      DataRow dr = null;
      // Load only valid indexes, otherwise the list index is out of bounds.
      for (int i = index.Key - 1 ; i < index.Value ; i++)
        {
        if (i < _Data.CSL.Count)
          {
          CypherStatisticRow psl = _Data.CSL[i];

          // Only the first row of a run of consecutive entries with the same FK5001 becomes a grid
          // row. Later entries in that run are skipped, so their counts are not added to it.
          if (cypher != psl.FK5001)
            {
            cypher = psl.FK5001;

            dr = dt.NewRow();
            dr["container"] = psl;

            dr["cypher"] = psl.FK5001;
            // The euro cell starts from EuroValue and, when the cost center has statutory mode and
            // receipt options exist, adds points times today's valid point value. For example,
            // EuroValue 10, PointValue 200 and a point value of 0.1 give 30.
            double value = psl.EuroValue;
            // Count cells for modes the cost center lacks are never set, so they stay DBNull
            // rather than zero.
            if (liModes.Contains( AccountingMode.Gesetzlich ))
              {
              dr["qBMAE"] = psl.BMAECount;
              dr["qEGO"] = psl.EGOCount;
              dr["qSKT"] = psl.SKTCount;
              dr["qEBM"] = psl.EBMCount;
              dr["pointvaluation"] = psl.PointValue;
              if (_PatientReceiptOptions != null)
                value += psl.PointValue * _PatientReceiptOptions.GetValidPointValue(DateTime.Now);
              }

            if (liModes.Contains( AccountingMode.IV ))
              { 
              dr["qWELDELOR"] = psl.WELDELORCount;
              }

            if (liModes.Contains( AccountingMode.Privat ))
              {
              dr["qPrivat"] = psl.PrivatCount;
              }

            dr["euro"] = value;
            dt.Rows.Add( dr );
            }
          }
        }

      ds.Tables.Add( dt );

      if (this.Document != null)
        {
        // The sub-view caption shows the total number of result rows, not the number on this page,
        // and drops the bracketed count when the result is empty.
        this.Document.ChildWindow.ChangeSubViewCaption( this.Key, SR.CypherStatisticView + ( _Data.CSL.Count > 0 ? " (" + _Data.CSL.Count.ToString() + ")" : "" ) );
        }
      // Assigning the DataSource raises the grid's InitializeLayout, which runs
      // GridInitializeLayout again for the new rows.
      ugData.DataSource = ds;

      if (ugData.Rows.Count > 0)
        {
        ugData.Rows[0].Selected = true;
        ugData.ActiveRow = ugData.Rows[0];
        }

      SetWaitCursor( false );
      }

    /// <summary>
    /// Returns the CypherStatisticRow behind the active grid row, or null when no row is active or
    /// the active row is not in the top band.
    /// </summary>
    internal CypherStatisticRow getSelectedCypher()
      {
      CypherStatisticRow csr = null;
      UltraGridRow urg = this.ugData.ActiveRow;
      if (urg != null && urg.Band.Index == 0)
        {
        csr = (CypherStatisticRow)urg.Cells["container"].Value;
        }

      return (csr);
      }

    /// <summary>
    /// Resets the view to defaults. The page size is loaded before it is handed to the paging
    /// control, and all filter combos are refilled for the current cost center. The quarter mode is
    /// selected with the first quarter item, and both date pickers are set to today and disabled.
    /// It also clears the grid and reloads the receipt options.
    /// </summary>
    internal void Init()
    {
			LoadPagingMaxRowCount();
			this._CountControl.RowCountPerPage = this._PagingMaxRowCount;

			this.comboBoxCareProviders.DataSource = null;
			this.comboBoxCareProviders.Enabled = false;

			StatisticHelper.FillCareProviders( this.CostCenter, this.comboBoxCareProviders, true, null );
      FillUsers();

      StatisticHelper.FillAbrechnungsArt( CostCenter, cbAccountingMode);

      // Setting Checked raises _rbQuarter_CheckedChanged, which enables the quarter combo. The
      // date pickers are disabled explicitly below.
      _rbQuarter.Checked = true;
			this._cbQuartal.Items.Clear();
			this._cbQuartal.Items.AddRange( StatisticHelper.GetQuarterItems( 8, 0 ) );
      _cbQuartal.SelectedIndex = 0;

      _dtpStartDate.Value = DateTime.Today;
      _dtpStartDate.Enabled = false;
      _dtpMaxDate.Value = DateTime.Today;
      _dtpMaxDate.Enabled = false;

      this.ugData.DataSource = null;

      IPatientReceiptManagementService prmService;
      prmService = ServiceManager.GetService<IPatientReceiptManagementService>();
      if(prmService == null)
        Trace.WriteLine( "PRM service not found" );
      else
        _PatientReceiptOptions = prmService.GetPatientReceiptOptions( CostCenter.ID );

    }

		/// <summary>
		/// Runs the base initialisation first, so the controls exist before Init fills them.
		/// </summary>
		public override void InitializeControls()
		{
			base.InitializeControls();

			Init();
		}

		/// <summary>
		/// Queries the analyses service and stores the result in _Data. It then passes the row
		/// count to the paging control and moves focus to the grid. The grid rows themselves are
		/// built by FillGrid, which runs from _CountControl_PagingChanged or RefreshGrid, not from
		/// here.
		/// </summary>
		internal void LoadData(CypherStatisticRequest r)
		{
			this.SetWaitCursor( true );
			using(IAnalysesService s = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
				{
				_Data = s.GetCypherStatistic( r );
				}

			this.SetPagingTotalRowCount( _Data.CSL.Count );

			this.ugData.Focus();
			this.ugData.Select();

			this.SetWaitCursor( false );
		}
    //========================================//
    //========================================//
    private void LoadPagingMaxRowCount()
      {
      // Reads the current user's property container at the path taken from _AnalysesListKey. A
      // missing container throws, and a missing value gives a page size of 10.
      IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer( World.Instance.CurrentUser.ID,
        UncPathHelper.BuildDbsUncPath( UncPathHelper.ExtractPath( _AnalysesListKey ) ), false );
      if (propertyContainer == null)
        {
        throw new ArgumentNullException( "property container" );
        }

      _PagingMaxRowCount = propertyContainer.GetInt32( UncPathHelper.ExtractKey( _PagingKey ), 10 );
      }

    /// <summary>
    /// Rebuilds the page that the paging control currently shows, for example after _Data has
    /// changed without a page change.
    /// </summary>
    internal void RefreshGrid()
      {
      FillGrid(new KeyValuePair<int, int>(_CountControl.CurrentPageStartIndex, _CountControl.CurrentPageEndIndex));

      if (ugData.Rows.Count > 0)
        {
        ugData.Rows[0].Selected = true;
        ugData.ActiveRow = ugData.Rows[0];
        }
      }

    //========================================//
    //========================================//
    public void SetAccountingStartButtonAsAcceptButton( bool enable )
      {
      // When enable is true, remembers the current accept button and makes btStart the accept
      // button, so Enter starts the query. When it is false, it puts the remembered button back,
      // even if that is null.
      if (enable)
        {
        _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
        AppRuntime.MainWindow.AcceptButton = btStart;
        btStart.Focus();
        btStart.Select();
        }
      else
        {
        AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
        }
      }

    /// <summary>
    /// Save the max row count per page to properties.
    /// </summary>
    private void SavePagingMaxRowCount()
      {
      // Writes the page size under _PagingKey into the same per-user container that
      // LoadPagingMaxRowCount reads, and persists it at once. A missing container throws.
      IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID,
        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);
      if(propertyContainer == null)
        {
        throw new ArgumentNullException("property container");
        }

      propertyContainer.SetInt32(_PagingKey, this._PagingMaxRowCount);

      // ---- SAVE PROPERTY VALUES ----
      AppRuntime.PropertyService.SaveProperties(propertyContainer);
      }

    /// <summary>
    /// The count of all entities are set.
    /// </summary>
    /// <param name="totalRowCount">Count all entities.</param>
    public override void SetPagingTotalRowCount(int totalRowCount)
      {
      // Forwards the total to the base view and to the paging control, which computes its page
      // ranges from it.
      base.SetPagingTotalRowCount(totalRowCount);
      this._CountControl.TotalRowCount = totalRowCount;
      }

    /// <summary>
    /// Sets both the control cursor and UseWaitCursor. Callers pair true and false around long
    /// work, as FillGrid and LoadData do.
    /// </summary>
    internal void SetWaitCursor(bool set)
    {
      if( set )
      {
        this.Cursor = Cursors.WaitCursor;
        UseWaitCursor = true;
      }
      else
      {
        this.Cursor = Cursors.Default;
        UseWaitCursor = false;
      }
    }
    //========================================//
    //========================================//
    private void SizeGrid( UltraGridLayout layout )
      {
      SortedList<string, int> li = new SortedList<string, int>();
      li.Add( "patient", 11 );
      li.Add( "birthdate", 8 );
      li.Add( "scheinquarter", 8 );
      li.Add( "leistungdate", 8 );
      li.Add( "leistung", 20 );
      li.Add( "careprovider", 10 );
      li.Add( "errormessage", 20 );
      GridHelper.StyleUltraGridLayout( layout, li );
      }

      #region Printing

    /// <summary>
    /// Opens the PDF only when there are bytes to show. Null or empty data does nothing.
    /// </summary>
    internal void ShowPdfViewer(byte[] data, string title)
      {
      if (data != null && data.Length > 0)
        PdfService.ShowPDFInAnyViewer(data, title, false);
      }

      /// <summary>
      /// Builds the PDF bytes from the current filters and _Data. The care provider -1 and user
      /// keys of 0 or less become null, meaning no filter. The date range is clamped the same way
      /// btStart_Click clamps it, but the start picker is left unchanged here. The point value is
      /// the one valid on the end date.
      /// </summary>
      private byte[] GetPrintingData()
        {
        long careProviderId = 0;
        long userId = 0;

        if ((long)comboBoxCareProviders.SelectedValue != -1)
          careProviderId = (long)comboBoxCareProviders.SelectedValue;

        DateTime dtStart = StatisticHelper.GetStartDate( _rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime );
        DateTime dtUntil = StatisticHelper.GetEndDate( _rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime );
        // If the span is longer than CypherStatisticRequest.NumberOfMonthStatic months, the start
        // is pulled forward to exactly that many months before the end.
        if (dtStart.AddMonths( CypherStatisticRequest.NumberOfMonthStatic ) < dtUntil)
          {
          dtStart = dtUntil.AddMonths( - CypherStatisticRequest.NumberOfMonthStatic );
          }

        if ((long)comboBoxUsers.SelectedValue > 0)
          userId = (long)comboBoxUsers.SelectedValue;

         AnalysesPrintCypherStatistic print = new AnalysesPrintCypherStatistic();
         print.CreatePrintingData( CostCenter,
                                   careProviderId > 0 ? CareProvider.FindByID(careProviderId) : null,
                                   userId > 0 ? User.FindByID(userId) : null,
                                   dtStart,
                                   dtUntil,
                                   _Data, 
                                  (AccountingMode)cbAccountingMode.SelectedValue, 
                                  _PatientReceiptOptions != null ? _PatientReceiptOptions.GetValidPointValue(dtUntil) : 0 );

         return print.Print();
        }

    /// <summary>
    /// Prints the cypher statistic page with printing settings.
    /// </summary>
    /// <param name="descriptor"></param>
    /// <param name="showPreview"></param>
    /// <param name="showSettings"></param>
    /// <returns></returns>
    internal IPrintDocumentDescriptor PrintCypherStatistic( IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings )
      {
      if (_Data == null)
        {
        MessageDialog.ShowError(SR.Print_NoData);
        return null;
        }

      long docId = descriptor.DocumentID;

      try
        {
        byte[] cypstadata = GetPrintingData();
        string fn = Path.Combine( Path.GetTempPath(), "Zifferstatistik.pdf" );
        File.WriteAllBytes( fn, cypstadata );

        IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();

        using(Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService ps = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
          {
          if(ps == null)
            {
            throw new Exception("print service not found.");
            }
          Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult psr = ps.CreatePrintSettings( descriptor );
          // A preview counts as a successful print as soon as the viewer is opened.
          if(showPreview) // show preview
            {
            pdfService.ShowPDFInAnyViewer(fn, true);
            descriptor.SuccessfulPrinted = true;
            }
          else //no preview
            {
            // Without the settings dialog, the profile settings created from the descriptor are
            // used as they are. With it, the dialog's result replaces them, and nothing prints
            // unless it allows printing.
            if(showSettings)
              psr = ps.ShowPrintSettings( descriptor );

            if(psr.IsPrintingAllowed)
              {
              pdfService.Print( fn, psr.PrintingSettings.ProfilePrinterSettings, psr.PrintingSettings.ProfilePageSettings );
              descriptor.SuccessfulPrinted = true;
              }
            }
          }
        }
      catch(Exception)
        {
        descriptor.SuccessfulPrinted = false;
        MessageDialog.ShowError( SR.PrintError );
        }

      return( descriptor );
      }

    /// <summary>
    /// Print cypher statistic page without UI.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal void PrintCypherStatistic(object sender, CommandEventArgs e)
      {
      IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument( this.PdfService, this.UmService, DefaultSubViewKey, SR.CypherStatisticView );

      PrintCypherStatistic( descriptor, false, false );
      }

    /// <summary>
    /// Print preview  cypher statistic page.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal void PrintPreviewCypherStatistic(object sender, CommandEventArgs e)
      {
      IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument( this.PdfService, this.UmService, DefaultSubViewKey, SR.CypherStatisticView );


      // Use the file version
      descriptor.DocumentVersion = "1.0";
      
      PrintCypherStatistic( descriptor, true, false );
      }
    
    /// <summary>
    /// Print cypher statistic page with UI.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal void PrintSettingsCypherStatistic(object sender, CommandEventArgs e)
      {
      IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument( this.PdfService, this.UmService, DefaultSubViewKey, SR.CypherStatisticView );

      PrintCypherStatistic( descriptor, false, true );
      }

    /// <summary>
    /// Sends the PDF bytes to the central print queue instead of a printer. It shows an error and
    /// returns when no data is loaded, and it throws when the descriptor or the print service is
    /// missing.
    /// </summary>
    internal void PrintCypherStatistic2CentralPrint( object sender, CommandEventArgs e )
      {
      IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument( this.PdfService, this.UmService, DefaultSubViewKey, SR.CypherStatisticView );

      if (_Data == null)
        {
        MessageDialog.ShowError(SR.Print_NoData);
        return;
        }

      // A missing descriptor raises an exception.
      if (descriptor == null)
        throw new ArgumentNullException( "NULL" );
      
      using(Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService ps = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
        {
        if(ps == null)
          {
          throw new Exception("print service not found.");
          }
        ps.Put2CentralPrintWithContent( descriptor, GetPrintingData() );
        }
      }
    #endregion Printing

    #region GridInitializeLayout, GridResize

    /// <summary>
    /// Configures the grid each time a DataSource is bound. The grid is made read-only and
    /// single-row-select, with multi-column header sorting and merged cells. Summaries appear only
    /// for a non-empty result and a user with price rights. Columns are hidden by accounting mode,
    /// headers and widths are set, and the grid is sorted by cypher. Exceptions are only traced, so
    /// a failure leaves the rest of the layout unapplied.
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
        e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
        e.Layout.Override.RowSizingAutoMaxLines = 3;
        e.Layout.Override.RowSizing = RowSizing.AutoFree;
        e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb( 222, 231, 245 );
        e.Layout.Override.SelectTypeCell = SelectType.Single;
        e.Layout.Override.SelectTypeRow = SelectType.Single;

        e.Layout.AutoFitStyle = AutoFitStyle.None;
        e.Layout.Bands[ 0 ].Override.RowSelectors = DefaultableBoolean.False;
        // Footer text uses the singular caption for exactly one result row and the plural caption
        // otherwise, counting all result rows rather than the page.
        e.Layout.Bands[ 0 ].SummaryFooterCaption =
          _Data != null
            ? ( _Data.CSL.Count == 1 ? 1 + " " + SR.CypherStatisticView_Cypher : _Data.CSL.Count + " " + SR.CypherStatisticView_Cyphers )
            : SR.CypherStatisticView_NoCypher;

        // Summaries
        e.Layout.Bands[ 0 ].Summaries.Clear();
        if(_Data.CSL.Count > 0 && World.Instance.CurrentUser.Rights.ShowPricesInStatistic)
        {
          // per row - point value
          e.Layout.Bands[ 0 ].Summaries.Add( "sumP", SummaryType.Sum, e.Layout.Bands[ 0 ].Columns[ "pointvaluation" ] );
          e.Layout.Bands[ 0 ].Summaries[ "sumP" ].DisplayFormat = "{0:##0}";
          e.Layout.Bands[ 0 ].Summaries[ "sumP" ].Appearance.TextHAlign = HAlign.Right;

          // totals - point value
          e.Layout.Bands[ 0 ].Summaries.Add( "allP", SummaryType.Custom, new CypherStatisticCountTotals( SumColumn.Points, _Data, _PatientReceiptOptions ),
                                             e.Layout.Bands[ 0 ].Columns[ "pointvaluation" ], SummaryPosition.Right, null );
          e.Layout.Bands[ 0 ].Summaries[ "allP" ].DisplayFormat = "{0:##0}";
          e.Layout.Bands[ 0 ].Summaries[ "allP" ].Appearance.TextHAlign = HAlign.Right;
          e.Layout.Bands[ 0 ].Summaries[ "allP" ].Appearance.FontData.Bold = DefaultableBoolean.True;
          e.Layout.Bands[ 0 ].Summaries[ "allP" ].Appearance.ForeColor = System.Drawing.Color.Blue;

          // per row - euro
          e.Layout.Bands[ 0 ].Summaries.Add( "sumE", SummaryType.Sum, e.Layout.Bands[ 0 ].Columns[ "euro" ] );
          e.Layout.Bands[ 0 ].Summaries[ "sumE" ].DisplayFormat = "{0:##0.00 €}";
          e.Layout.Bands[ 0 ].Summaries[ "sumE" ].Appearance.TextHAlign = HAlign.Right;

          // totals - euro
          e.Layout.Bands[ 0 ].Summaries.Add( "allE", SummaryType.Custom, new CypherStatisticCountTotals( SumColumn.Euro, _Data, _PatientReceiptOptions ),
                                             e.Layout.Bands[ 0 ].Columns[ "euro" ], SummaryPosition.Right, null );
          e.Layout.Bands[ 0 ].Summaries[ "allE" ].DisplayFormat = "{0:##0.00 €}";
          e.Layout.Bands[ 0 ].Summaries[ "allE" ].Appearance.TextHAlign = HAlign.Right;
          e.Layout.Bands[ 0 ].Summaries[ "allE" ].Appearance.FontData.Bold = DefaultableBoolean.True;
          e.Layout.Bands[ 0 ].Summaries[ "allE" ].Appearance.ForeColor = System.Drawing.Color.Blue;
        }

        // hide complete rows
        e.Layout.Bands[ 0 ].Columns[ "container" ].Hidden = true;

        List<AccountingMode> liModes = getAccountingModes();

        // A column group is hidden when the cost center lacks its mode, or when a specific other
        // mode is chosen in the filter. None shows every mode the cost center has. For example,
        // modes {Gesetzlich, Privat} with Privat selected hide the four statutory counts, keep
        // qPrivat and hide qWELDELOR because IV is absent.
        bool bhide = !liModes.Contains( AccountingMode.Gesetzlich ) || ( (AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.None && (AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.Gesetzlich );
        e.Layout.Bands[ 0 ].Columns[ "qBMAE" ].Hidden = bhide;
        e.Layout.Bands[ 0 ].Columns[ "qEGO" ].Hidden = bhide;
        e.Layout.Bands[ 0 ].Columns[ "qSKT" ].Hidden = bhide;
        e.Layout.Bands[ 0 ].Columns[ "qEBM" ].Hidden = bhide;
        // Point values additionally need the ShowPricesInStatistic right, and the euro column
        // below needs only that right.
        e.Layout.Bands[ 0 ].Columns[ "pointvaluation" ].Hidden = bhide || !World.Instance.CurrentUser.Rights.ShowPricesInStatistic;

        bhide = !liModes.Contains( AccountingMode.IV ) || ( (AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.None && (AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.IV );
        e.Layout.Bands[ 0 ].Columns[ "qWELDELOR" ].Hidden = bhide;

        bhide = !liModes.Contains( AccountingMode.Privat ) || ( (AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.None && (AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.Privat );
        e.Layout.Bands[ 0 ].Columns[ "qPrivat" ].Hidden = bhide;

        e.Layout.Bands[ 0 ].Columns[ "euro" ].Hidden = !World.Instance.CurrentUser.Rights.ShowPricesInStatistic;

        e.Layout.Bands[ 0 ].Columns[ "container" ].Header.Caption = SR.CypherStatisticView_Header_Container;
        e.Layout.Bands[ 0 ].Columns[ "cypher" ].Header.Caption = SR.CypherStatisticView_Header_Cypher;
        e.Layout.Bands[ 0 ].Columns[ "qBMAE" ].Header.Caption = SR.CypherStatisticView_Header_BMAE;
        e.Layout.Bands[ 0 ].Columns[ "qEGO" ].Header.Caption = SR.CypherStatisticView_Header_EGO;
        e.Layout.Bands[ 0 ].Columns[ "qSKT" ].Header.Caption = SR.CypherStatisticView_Header_SKT;
        e.Layout.Bands[ 0 ].Columns[ "qEBM" ].Header.Caption = SR.CypherStatisticView_Header_EBM;
        e.Layout.Bands[ 0 ].Columns[ "qWELDELOR" ].Header.Caption = SR.CypherStatisticView_Header_WELDELOR;
        e.Layout.Bands[ 0 ].Columns[ "qPrivat" ].Header.Caption = SR.CypherStatisticView_Header_Privat;

        e.Layout.Bands[ 0 ].Columns[ "pointvaluation" ].Header.Caption = SR.CypherStatisticView_Header_Points;

        e.Layout.Bands[0].Columns[ "euro" ].Header.Caption = SR.CypherStatisticView_Header_Euro;
        e.Layout.Bands[ 0 ].Columns[ "cypher" ].MinWidth = 200;
        e.Layout.Bands[ 0 ].Columns[ "cypher" ].MaxWidth = 200;

        e.Layout.Bands[ 0 ].Columns[ "qBMAE" ].MinWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qBMAE" ].MaxWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qBMAE" ].CellAppearance.TextHAlign = HAlign.Right;

        e.Layout.Bands[ 0 ].Columns[ "qEGO" ].MinWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qEGO" ].MaxWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qEGO" ].CellAppearance.TextHAlign = HAlign.Right;

        e.Layout.Bands[ 0 ].Columns[ "qSKT" ].MinWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qSKT" ].MaxWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qSKT" ].CellAppearance.TextHAlign = HAlign.Right;

        e.Layout.Bands[ 0 ].Columns[ "qEBM" ].MinWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qEBM" ].MaxWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qEBM" ].CellAppearance.TextHAlign = HAlign.Right;

        e.Layout.Bands[ 0 ].Columns[ "qWELDELOR" ].MinWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qWELDELOR" ].MaxWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qWELDELOR" ].CellAppearance.TextHAlign = HAlign.Right;

        e.Layout.Bands[ 0 ].Columns[ "qPrivat" ].MinWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qPrivat" ].MaxWidth = 100;
        e.Layout.Bands[ 0 ].Columns[ "qPrivat" ].CellAppearance.TextHAlign = HAlign.Right;

        e.Layout.Bands[ 0 ].Columns[ "pointvaluation" ].CellAppearance.TextHAlign = HAlign.Right;
        e.Layout.Bands[ 0 ].Columns[ "euro" ].Format = "##0.00 €";
        e.Layout.Bands[ 0 ].Columns[ "euro" ].CellAppearance.TextHAlign = HAlign.Right;

        e.Layout.Bands[ 0 ].SortedColumns.Clear();
        // Sorts ascending by cypher, because false means not descending.
        e.Layout.Bands[ 0 ].SortedColumns.Add( "cypher", false );

        foreach( UltraGridColumn ugc in e.Layout.Bands[ 0 ].Columns )
        {
          // Auto-sizes each column to the visible rows, and disabling cell activation keeps cells
          // from taking focus or editing.
          ugc.PerformAutoResize( PerformAutoSizeType.VisibleRows );
          ugc.CellActivation = Activation.Disabled;
        }
        e.Layout.AutoFitStyle = AutoFitStyle.None;
        }
      catch(Exception ex)

        {
        Trace.WriteLine( ex.Message );
        }
      }

    private void GridResize(object sender, EventArgs e)
    {
    }
    #endregion GridInitializeLayout, GridResize

    #region Events

    /// <summary>
    /// Builds a CypherStatisticRequest from the filters and loads it. The care provider -1 (all)
    /// and an id of 0 both become -1. The date span is clamped to NumberOfMonthStatic months ending
    /// at Until, and the clamped start is written back to the start picker. The accounting mode is
    /// set only when it is not None, and the user only when the key is positive.
    /// </summary>
    private void btStart_Click(object sender, EventArgs e)
      {
      CypherStatisticRequest cs;
      cs = new CypherStatisticRequest();
      long cId = 0;
      if ((long)comboBoxCareProviders.SelectedValue != -1)
        cId = (long)comboBoxCareProviders.SelectedValue;
      cs.CareProviderId = ( cId != 0 ) ? cId : -1;
      cs.CostCenterId = CostCenter.ID;
      cs.From = StatisticHelper.GetStartDate( _rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime );
      cs.Until = StatisticHelper.GetEndDate( _rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime );
      if (cs.From.Value.AddMonths( CypherStatisticRequest.NumberOfMonthStatic ) < cs.Until.Value)
        {
        cs.From = cs.Until.Value.AddMonths( - CypherStatisticRequest.NumberOfMonthStatic );
        _dtpStartDate.DateTime = cs.From.Value;
        }
      if ((AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.None)
        cs.AccountingMode = (AccountingMode)cbAccountingMode.SelectedValue;

      if ((long)comboBoxUsers.SelectedValue > 0)
        cs.UserId = (long)comboBoxUsers.SelectedValue;

      LoadData(cs);
      }

    /// <summary>
    /// Close this document event handler.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CloseDocument(object sender, CommandEventArgs e)
      {
      Document.ChildWindow.Close();
      }

    /// <summary>
    /// This sub view is focused.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnShowUI(EventArgs e)
    {
      // Binds this view's handlers to the shared ribbon commands each time the view is shown.
      // Refresh re-runs the query, and there are print, preview, settings, central print and
      // cancel commands. Errors while binding are traced, and the base call, title update and
      // accept button still run afterwards.
      try
        {
        UiService.ShowTab( "ribbon.main" );

        ApplicationCommand ac = UiService["General.Analyses.Refresh"];

        if (ac != null)
          {
          UiService.GetMenu("ribbon.print.refresh","ribbon.centralprint.edit").LinkedCommand = ac;

          // Refresh is routed to OnRefresh, which repeats btStart_Click with the current filter
          // values.
          ac.CommandHandler = new CommandEventHandler( OnRefresh );

          ac.Enabled = true;
          }

        ac = UiService.BindCommand("ribbon.cancel","Patient.RootData.Cancel",CloseDocument);
        ac.Enabled = true;

        // Menuepunkt für die CPV sichtbar machen
        UiService["CPV.Preview"].Visible = true;
        UiService["CPV.Settings"].Visible = true;

        UiService.BindCommand("ribbon.print","CPV.Print",PrintCypherStatistic).Enabled = true;

        UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", PrintPreviewCypherStatistic).Enabled = true;
        UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", PrintSettingsCypherStatistic).Enabled = true;

        UiService.BindCommand( "ribbon.print.centralprint", "ribbon.print.centralprint", PrintCypherStatistic2CentralPrint ).Enabled = true;

        if (ugData.ActiveRow != null)
          ugData.Focus();
        }
      catch(Exception e2)
        {
        Trace.WriteLine( string.Format("OnShowUI (CypherStatisticView): {0}",e2.Message) );
        }

      base.OnShowUI(e);

      ( (AnalysesDocument)Document ).ForceUpdateTitle( string.Format( "{0}", SR.CypherStatisticView ) );
      SetAccountingStartButtonAsAcceptButton( true );
      }

    protected override void OnHideUI(EventArgs e)
      {
      // Disables and hides the commands that OnShowUI enabled, restores the document title to the
      // analyses title, and gives back the main window's accept button.
      UiService["General.Analyses.Refresh"].Enabled = false;
      UiService["CPV.Print"].Enabled = false;

      UiService["CPV.Preview"].Enabled = false;
      UiService["CPV.Settings"].Enabled = false;
      UiService["CPV.Preview"].Visible = false;
      UiService["CPV.Settings"].Visible = false;

      UiService["ribbon.print.centralprint"].Enabled = false;

      base.OnHideUI(e);

      ( (AnalysesDocument)Document ).ForceUpdateTitle( string.Format( "{0}", SR.Analyses ) );
      SetAccountingStartButtonAsAcceptButton( false );
      }

    private void OnRefresh(object sender, CommandEventArgs e)
      {
      btStart_Click(null, null);
      }

    #endregion Events

    #region ugData events

    /// <summary>
    /// Acts only when the active cell belongs to a column keyed "patient". It opens that row's
    /// patient for a positive "patientid", then clears the active cell and reselects the row, so
    /// the click does not leave a cell active.
    /// </summary>
    private void GridAfterCellActivate(object sender, System.EventArgs e)
    {
      if( this.ugData.ActiveCell == null || this.ugData.ActiveCell.Column == null||
        String.Compare(this.ugData.ActiveCell.Column.Key, "patient") != 0 )
        return;

      long pID = (long)this.ugData.ActiveCell.Row.Cells["patientid"].Value;
      if(pID > 0)
        PhrService.OpenPatientDocument(pID, PatientSubviewChoice.Unknown);

      ugData.ActiveCell.Refresh();
      ugData.ActiveCell = null;
      if( ugData.ActiveRow != null )
        ugData.ActiveRow.Selected = true;
    }

    private void ugPatients_AfterRowActivate( object sender, EventArgs e )
      {
      CypherStatisticRow csr = getSelectedCypher();
      }

    private void ugPatients_BeforeRowDeactivate(object sender, CancelEventArgs e)
    {
    }

    /// <summary>
    /// Re-initialisations return at once. The ArgumentException catch covers the case described in
    /// the comment inside it.
    /// </summary>
    private void ugPatients_InitializeRow( object sender, InitializeRowEventArgs e )
      {
      if (e.ReInitialize)
        {
        return;
        }

      try
        {
        if(e.Row.Band == this.ugData.DisplayLayout.Bands[ 0 ] )
          {
          }
        else if(e.Row.Band == this.ugData.DisplayLayout.Bands[1])
          {
          }
        else if(e.Row.Band == this.ugData.DisplayLayout.Bands[2])
          {
          }
        }
      catch(ArgumentException)
      {
        // this happens if the row has a collapsed parent associated with it that is not handling initializerow
        // in the first place. UltraGrid 7.1 (at least) sends the event multiple times. In one shot with the
        // proper parent (->ok), in all others without (->error). We just catch it...
      }
    }

    private void ugPatients_Leave(object sender, EventArgs e)
      {
      }

    private void ugPatients_MouseDoubleClick( object sender, MouseEventArgs e )
      {
      if(e.Button != MouseButtons.Left)
        {
        return;
        }

      UltraGridRow row = GridHelper.GetRowAtPoint( ugData, e.Location );
      if(row == null)
        {
        return;
        }
      }

    /// <summary>
    /// On a right click, selects and activates the row under the pointer, so that the context
    /// menu's Opening handler sees it through getSelectedCypher.
    /// </summary>
    private void ugPatients_MouseDown(object sender, MouseEventArgs e)
      {
      if (e.Button != MouseButtons.Right)
        {
        return;
        }

      UltraGridRow row = GridHelper.GetRowAtPoint( ugData, e.Location );
      if (row != null)
        {
        row.Selected = true;
        ugData.ActiveRow = row;
        }
      }


    #endregion ugData events

    #region cmsInvoices event

    /// <summary>
    /// Cancels the context menu when no cypher row is active. Otherwise the menu opens with print
    /// and delete disabled.
    /// </summary>
    private void cmsContext_Opening(object sender, CancelEventArgs e)
    {
      CypherStatisticRow csr = getSelectedCypher();
      if (csr == null)
      {
        e.Cancel = true;
      }
      else
      {
        tsmiPrint.Enabled = false;
        tsmiDelete.Enabled = false;
      }
    }

    #endregion cmsInvoices event


    /// <summary>
    /// The quarter combo and the two date pickers are each enabled only while their radio button is
    /// checked.
    /// </summary>
    private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
      {
      _cbQuartal.Enabled = _rbQuarter.Checked;
      }

    private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
      {
      _dtpStartDate.Enabled = _rbTimeSpan.Checked;
      _dtpMaxDate.Enabled = _rbTimeSpan.Checked;
      }

    private void _CountControl_CollapseAll( object sender, EventArgs e )
      {
      this.ugData.Rows.CollapseAll( true );
      }

    private void _CountControl_ExpandAll( object sender, EventArgs e )
      {
      this.ugData.Rows.ExpandAll( true );
      }

    /// <summary>
    /// Is used for paging.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _CountControl_PagingChanged( object sender, PagingChangedEventArgs e )
      {
      KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
      if(this._PagingMaxRowCount != e.RowCountPerPage)
        {
        this._PagingMaxRowCount = e.RowCountPerPage;
        // save page size value
        SavePagingMaxRowCount();
        }

      if (index.Value >= index.Key)
        FillGrid(index);
      else if( index.Key == 1 && index.Value == 0 )
        {
        this.ugData.DataSource = null;
        if( this.Document != null )
          this.Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.CypherStatisticView);
        }
      }


    private void _dtpStartDate_Validating( object sender, System.ComponentModel.CancelEventArgs e )
      {
      // Both pickers delegate to StatisticHelper.DateTimeValidating with the pair of controls. The
      // flag is true when the start date is validated and false for the end date.
      StatisticHelper.DateTimeValidating( _dtpStartDate, _dtpMaxDate, e, true );      
      }

    private void _dtpMaxDate_Validating( object sender, System.ComponentModel.CancelEventArgs e )
      {
      StatisticHelper.DateTimeValidating( _dtpStartDate, _dtpMaxDate, e, false );      
      }

    #region IDisposable Member

    private bool _Disposed = false;

    /// <summary>
    /// Runs at most once, guarded by _Disposed. A managed dispose removes the cost center handler
    /// added in the constructor, restores the accept button and disposes the designer components.
    /// base.Dispose runs in finally, so it happens even if that cleanup throws.
    /// </summary>
    protected override void Dispose( bool disposing )
      {
      if(!this._Disposed)
        {
        try
          {
          if(disposing)
            {
			if(UmService != null)
			{
				UmService.CostCenterSelectionChanged -= userService_CostCenterSelectionChanged;
			}

            SetAccountingStartButtonAsAcceptButton( false );

            if(components != null)
              {
              components.Dispose();
              }
            }
          }
        finally
          {
          base.Dispose( disposing );
          }
        this._Disposed = true;
        }
      }
    #endregion

    #region Component Designer generated code

    private System.Windows.Forms.Panel panel1;
    private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ComboBox comboBoxCareProviders;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbAccountingMode;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button btStart;
    private System.Windows.Forms.ContextMenuStrip cmsContext;
    private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
    private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
    private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
    private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
    private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
    private PagingControl _CountControl;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
    private System.Windows.Forms.Label _lblTime;
    private System.Windows.Forms.RadioButton _rbTimeSpan;
    private System.Windows.Forms.RadioButton _rbQuarter;
    private System.Windows.Forms.ComboBox _cbQuartal;
    private System.Windows.Forms.ComboBox comboBoxUsers;
    private System.Windows.Forms.Label label2;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Creates the controls and wires the paging, radio button, date validation, start button, grid
    /// and context menu events used above. The context menu holds only tsmiPrint.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CypherStatisticView ) );
      this.panel1 = new System.Windows.Forms.Panel();
      this._CountControl = new PagingControl();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.comboBoxUsers = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this._lblTime = new System.Windows.Forms.Label();
      this._rbTimeSpan = new System.Windows.Forms.RadioButton();
      this._rbQuarter = new System.Windows.Forms.RadioButton();
      this._cbQuartal = new System.Windows.Forms.ComboBox();
      this.btStart = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.cbAccountingMode = new System.Windows.Forms.ComboBox();
      this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.cmsContext = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this._dtpStartDate ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._dtpMaxDate ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.ugData ) ).BeginInit();
      this.cmsContext.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      resources.ApplyResources( this.panel1, "panel1" );
      this.panel1.Controls.Add( this._CountControl );
      this.panel1.Controls.Add( this.groupBox1 );
      this.panel1.Name = "panel1";
      // 
      // _CountControl
      // 
      resources.ApplyResources( this._CountControl, "_CountControl" );
      this._CountControl.BackColor = System.Drawing.Color.Transparent;
      this._CountControl.Name = "_CountControl";
      this._CountControl.PagingChanged += new System.EventHandler<PagingChangedEventArgs>( this._CountControl_PagingChanged );
      this._CountControl.CollapseAll += new System.EventHandler( this._CountControl_CollapseAll );
      this._CountControl.ExpandAll += new System.EventHandler( this._CountControl_ExpandAll );
      // 
      // groupBox1
      // 
      resources.ApplyResources( this.groupBox1, "groupBox1" );
      this.groupBox1.Controls.Add( this.comboBoxUsers );
      this.groupBox1.Controls.Add( this.label2 );
      this.groupBox1.Controls.Add( this._dtpStartDate );
      this.groupBox1.Controls.Add( this._dtpMaxDate );
      this.groupBox1.Controls.Add( this._lblTime );
      this.groupBox1.Controls.Add( this._rbTimeSpan );
      this.groupBox1.Controls.Add( this._rbQuarter );
      this.groupBox1.Controls.Add( this._cbQuartal );
      this.groupBox1.Controls.Add( this.btStart );
      this.groupBox1.Controls.Add( this.label3 );
      this.groupBox1.Controls.Add( this.cbAccountingMode );
      this.groupBox1.Controls.Add( this.comboBoxCareProviders );
      this.groupBox1.Controls.Add( this.label1 );
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // comboBoxUsers
      // 
      resources.ApplyResources( this.comboBoxUsers, "comboBoxUsers" );
      this.comboBoxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxUsers.FormattingEnabled = true;
      this.comboBoxUsers.Name = "comboBoxUsers";
      // 
      // label2
      // 
      resources.ApplyResources( this.label2, "label2" );
      this.label2.Name = "label2";
      // 
      // _dtpStartDate
      // 
      resources.ApplyResources( this._dtpStartDate, "_dtpStartDate" );
      this._dtpStartDate.Name = "_dtpStartDate";
      this._dtpStartDate.Validating += new System.ComponentModel.CancelEventHandler( this._dtpStartDate_Validating );
      // 
      // _dtpMaxDate
      // 
      resources.ApplyResources( this._dtpMaxDate, "_dtpMaxDate" );
      this._dtpMaxDate.Name = "_dtpMaxDate";
      this._dtpMaxDate.Validating += new System.ComponentModel.CancelEventHandler( this._dtpMaxDate_Validating );
      // 
      // _lblTime
      // 
      resources.ApplyResources( this._lblTime, "_lblTime" );
      this._lblTime.Name = "_lblTime";
      // 
      // _rbTimeSpan
      // 
      resources.ApplyResources( this._rbTimeSpan, "_rbTimeSpan" );
      this._rbTimeSpan.Name = "_rbTimeSpan";
      this._rbTimeSpan.TabStop = true;
      this._rbTimeSpan.UseVisualStyleBackColor = true;
      this._rbTimeSpan.CheckedChanged += new System.EventHandler( this._rbTimeSpan_CheckedChanged );
      // 
      // _rbQuarter
      // 
      resources.ApplyResources( this._rbQuarter, "_rbQuarter" );
      this._rbQuarter.Name = "_rbQuarter";
      this._rbQuarter.TabStop = true;
      this._rbQuarter.UseVisualStyleBackColor = true;
      this._rbQuarter.CheckedChanged += new System.EventHandler( this._rbQuarter_CheckedChanged );
      // 
      // _cbQuartal
      // 
      resources.ApplyResources( this._cbQuartal, "_cbQuartal" );
      this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._cbQuartal.FormattingEnabled = true;
      this._cbQuartal.Name = "_cbQuartal";
      // 
      // btStart
      // 
      resources.ApplyResources( this.btStart, "btStart" );
      this.btStart.Name = "btStart";
      this.btStart.UseVisualStyleBackColor = true;
      this.btStart.Click += new System.EventHandler( this.btStart_Click );
      // 
      // label3
      // 
      resources.ApplyResources( this.label3, "label3" );
      this.label3.Name = "label3";
      // 
      // cbAccountingMode
      // 
      resources.ApplyResources( this.cbAccountingMode, "cbAccountingMode" );
      this.cbAccountingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbAccountingMode.FormattingEnabled = true;
      this.cbAccountingMode.Name = "cbAccountingMode";
      // 
      // comboBoxCareProviders
      // 
      resources.ApplyResources( this.comboBoxCareProviders, "comboBoxCareProviders" );
      this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCareProviders.FormattingEnabled = true;
      this.comboBoxCareProviders.Name = "comboBoxCareProviders";
      // 
      // label1
      // 
      resources.ApplyResources( this.label1, "label1" );
      this.label1.Name = "label1";
      // 
      // ugData
      // 
      resources.ApplyResources( this.ugData, "ugData" );
      this.ugData.ContextMenuStrip = this.cmsContext;
      this.ugData.DisplayLayout.MaxColScrollRegions = 1;
      this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
      this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
      this.ugData.Name = "ugData";
      this.ugData.AfterCellActivate += new System.EventHandler( this.GridAfterCellActivate );
      this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler( this.GridInitializeLayout );
      this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler( this.ugPatients_InitializeRow );
      this.ugData.AfterRowActivate += new System.EventHandler( this.ugPatients_AfterRowActivate );
      this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler( this.ugPatients_BeforeRowDeactivate );
      this.ugData.Leave += new System.EventHandler( this.ugPatients_Leave );
      this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.ugPatients_MouseDoubleClick );
      this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler( this.ugPatients_MouseDown );
      this.ugData.Resize += new System.EventHandler( this.GridResize );
      // 
      // cmsContext
      // 
      this.cmsContext.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrint} );
      this.cmsContext.Name = "cmsInvoices";
      resources.ApplyResources( this.cmsContext, "cmsContext" );
      this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler( this.cmsContext_Opening );
      // 
      // tsmiPrint
      // 
      this.tsmiPrint.Name = "tsmiPrint";
      resources.ApplyResources( this.tsmiPrint, "tsmiPrint" );
      // 
      // tsmiPrintAsCopy
      // 
      this.tsmiPrintAsCopy.Name = "tsmiPrintAsCopy";
      resources.ApplyResources( this.tsmiPrintAsCopy, "tsmiPrintAsCopy" );
      // 
      // tsmiCreateDunning
      // 
      this.tsmiCreateDunning.Name = "tsmiCreateDunning";
      resources.ApplyResources( this.tsmiCreateDunning, "tsmiCreateDunning" );
      // 
      // tsmiRemoveDunning
      // 
      this.tsmiRemoveDunning.Name = "tsmiRemoveDunning";
      resources.ApplyResources( this.tsmiRemoveDunning, "tsmiRemoveDunning" );
      // 
      // tsmiCreatePayment
      // 
      this.tsmiCreatePayment.Name = "tsmiCreatePayment";
      resources.ApplyResources( this.tsmiCreatePayment, "tsmiCreatePayment" );
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources( this.toolStripSeparator1, "toolStripSeparator1" );
      // 
      // tsmiDelete
      // 
      this.tsmiDelete.Name = "tsmiDelete";
      resources.ApplyResources( this.tsmiDelete, "tsmiDelete" );
      // 
      // CypherStatisticView
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.ugData );
      this.Controls.Add( this.panel1 );
      this.Name = "CypherStatisticView";
      this.panel1.ResumeLayout( false );
      this.groupBox1.ResumeLayout( false );
      this.groupBox1.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this._dtpStartDate ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._dtpMaxDate ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.ugData ) ).EndInit();
      this.cmsContext.ResumeLayout( false );
      this.ResumeLayout( false );
    }

    #endregion

    #region summary functions
    /// <summary>
    /// Collects all row data by iterating over all rows e.g. for total row.
    /// </summary>
    internal class CypherStatisticCountTotals : ICustomSummaryCalculator
      {
      /// <summary>
      /// Custom summary that ignores the grid rows it is given and totals every entry in the
      /// CypherStatistic passed in, so its result stays the same whatever page is shown. It also
      /// counts consecutive repeats of a cypher that FillGrid collapses into one row.
      /// </summary>
      private SumColumn _sumColumn;
      private double _totals = 0;
      private Dorrezo.Evlerio.Beo.Analyses.SmartObjects.CypherStatistic _cs;
      private Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceiptOptions _PatientReceiptOptions = null;

      public CypherStatisticCountTotals(SumColumn sumColumn, Dorrezo.Evlerio.Beo.Analyses.SmartObjects.CypherStatistic cs, Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceiptOptions pro)
        {
        _sumColumn = sumColumn;
         _cs = cs;
         _PatientReceiptOptions = pro;
        }

      #region ICustomSummaryCalculator Member

      /// <summary>
      /// The whole total is computed here. For Euro each entry adds EuroValue plus PointValue times
      /// today's valid point value, or EuroValue alone when no receipt options exist. For example,
      /// entries (10, 200) and (5, 0) with a point value of 0.1 total 35.
      /// </summary>
      public void BeginCustomSummary( SummarySettings summarySettings, RowsCollection rows )
        {
        _totals = 0;
        foreach (CypherStatisticRow csr in _cs.CSL )
          {
          switch (_sumColumn)
            {
            case SumColumn.Points:
              _totals += csr.PointValue;
              break;
            case SumColumn.Euro:
              double tmp = (double)csr.EuroValue;
              if (_PatientReceiptOptions != null)
                tmp += csr.PointValue * (double)_PatientReceiptOptions.GetValidPointValue( DateTime.Now );
              _totals += tmp;
              break;
            }
         }
        }

      /// <summary>
      /// Per-row aggregation does nothing, because BeginCustomSummary has already summed the full
      /// result.
      /// </summary>
      public void AggregateCustomSummary( SummarySettings summarySettings, UltraGridRow row )
        {
        }

      /// <summary>
      /// Returns the total computed in BeginCustomSummary, so the grid must call Begin before End,
      /// which is the order it uses for custom summaries.
      /// </summary>
      public object EndCustomSummary( SummarySettings summarySettings, RowsCollection rows )
        {
        return (_totals);
        }
      #endregion

      }

    #endregion
  }
}
