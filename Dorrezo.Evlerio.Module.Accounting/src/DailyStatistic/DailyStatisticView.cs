/*
 * Shows a list of daily statistic results inside a table layout and keeps that list in step with
 * an attached DailyStatisticDocument and with patient and Schein change events. The constructor
 * resolves the patient and Schein services and builds the layout. InitializeControls then creates
 * the result list and subscribes to the list, the document and both services; OnClosed removes
 * those same stored delegates, so it relies on InitializeControls having run first. Result arrays
 * travel from the document into the view's field and the list, and printing turns that field into
 * PDF control lists. Double clicks open the patient and, depending on the display type and the
 * result's errors, the Schein management sub view.
 */
namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
  #region Using-Directives

  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Globalization;
  using System.Windows.Forms;
  using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
  using Dorrezo.Evlerio.Beo.Common;
  using Dorrezo.Evlerio.Beo.Phr;
  using Dorrezo.Evlerio.Client;
  using Dorrezo.Evlerio.Client.DocumentView;
  using Dorrezo.Evlerio.Client.Services;
  using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
  using Dorrezo.Evlerio.Security;
  using Dorrezo.Evlerio.Services.Printing.Common;
  using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
  using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
  using Dorrezo.Evlerio.Services.Printing.UI.Contract;
  using Dorrezo.Evlerio.Win.Print;
  using Dorrezo.Common.Print;

  #endregion

  /// <summary>
  /// DailyStatistikView
  /// </summary>
  [ToolboxItem(false)]
  public class DailyStatisticView : SubView
  {
    #region Private Fields

    #region Display Members

    /// <summary>
    /// StatisticResult
    /// </summary>
    private DailyStatisticResult[] _StatisticResults = null;

    /// <summary>
    /// Statistic-List
    /// </summary>
    private StatisticResultListView _StatisticResultListView = null;

    /// <summary>
    /// The display type.
    /// </summary>
    private DisplayType _DisplayType;

    /// <summary>
    /// Der Kriterien-Selektor
    /// </summary>
    private SearchCriteriaControl _SearchCriteriaControl = null;

    /// <summary>
    /// The Service for UI-Communication
    /// </summary>
    private IUIService _UIService = null;

    /// <summary>
    /// The patient management service
    /// </summary>
    private IPatientManagementService _PmService = null;

    /// <summary>
    /// The schein management service
    /// </summary>
    private IScheinManagementService _SmService = null;

    /// <summary>
    /// PDFService
    /// </summary>
    private IPdfHandlingService _PdfService = null;

    /// <summary>
    /// The item count changed handler.
    /// </summary>
    private EventHandler<ItemCountChangedEventArgs> _ItemCountChangedHandler;

    /// <summary>
    /// The statistic result double click handler.
    /// </summary>
    private EventHandler<StatisticResultDoubleClickEventArgs> _StatisticResultDoubleClickHandler;

    /// <summary>
    /// The statistic result changed handler.
    /// </summary>
    private EventHandler _StatisticResultChangedHandler;

    /// <summary>
    /// The patient updated handler.
    /// </summary>
    private EventHandler<PatientUpdatedEventArgs> _PatientUpdatedHandler;

    /// <summary>
    /// The schein added handler.
    /// </summary>
    private EventHandler<ScheinAddedEventArgs> _ScheinAddeHandler;

    /// <summary>
    /// The schein updated handler.
    /// </summary>
    private EventHandler<ScheinUpdatedEventArgs> _ScheinUpdatedHandler;

    /// <summary>
    /// The schein deleted handler
    /// </summary>
    private EventHandler<ScheinDeletedEventArgs> _ScheinDeletedHandler;

    /// <summary>
    /// TableLayoutPanel
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel;

    /// <summary>
    /// SearchCriteriaControlVisible
    /// </summary>
    private bool _SearchCriteriaControlVisible = true;
    #endregion

    /// <summary>
    /// Its print, preview and settings commands are switched on or off in SyncronizePrintButtons,
    /// and OnShowUI registers this view's click handlers on it.
    /// </summary>
    private PrintHelper _PrintHelper = new PrintHelper();
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="DailyStatisticView"/> class.
    /// </summary>
    public DailyStatisticView()
        : base()
    {
      // Resolved before InitializeComponent and kept in fields so that InitializeControls can
      // subscribe to their events and OnClosed can unsubscribe before the fields are cleared.
      _PmService = ServiceManager.GetService<IPatientManagementService>();
      _SmService = ServiceManager.GetService<IScheinManagementService>();

      InitializeComponent();

      // Used by the activate and deactivate overrides to toggle shared commands looked up by
      // string key.
      this._UIService = ServiceManager.GetService<IUIService>();
    }

    #region Public Properties

    /// <summary>
    /// Gets or sets StatisticResults.
    /// </summary>
    public DailyStatisticResult[] StatisticResults
    {
      get
      {
        return _StatisticResults;
      }

      // Stores the array locally and then pushes it to the document when a DailyStatisticDocument
      // is attached; with no such document, only the field changes.
      set
      {
        _StatisticResults = value;

        DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
        if (doc != null)
        {
          doc.StatisticResults = _StatisticResults;
        }
      }
    }

    /// <summary>
    /// Gets _PDfService.
    /// </summary>
    protected IPdfHandlingService PdfService
    {
      // Lazy lookup: the first access resolves the service from ServiceManager and later accesses
      // return the cached instance.
      get
      {
        if (_PdfService == null)
        {
          _PdfService = ServiceManager.GetService<IPdfHandlingService>();
        }

        return _PdfService;
      }
    }

    /// <summary>
    /// Gets or sets StatisticResultListView.
    /// </summary>
    public StatisticResultListView StatisticResultListView
    {
      get
      {
        return _StatisticResultListView;
      }

      set
      {
        _StatisticResultListView = value;
      }
    }

    /// <summary>
    /// Gets or sets SearchCriteriaControl.
    /// </summary>
    public SearchCriteriaControl SearchCriteriaControl
    {
      // The result depends on the display type. Only DailyOverview returns the control held by
      // this view. Every other type returns the document's control, or null when no
      // DailyStatisticDocument is attached. For example, DiagnosisErrors with a document attached
      // returns doc.SearchCriteriaControl, even if the setter stored a different control here.
      get
      {
        if (this._DisplayType == DisplayType.DailyOverview)
        {
          return _SearchCriteriaControl;
        }

        DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
        if (doc != null)
        {
          return doc.SearchCriteriaControl;
        }

        return null;
      }

      set
      {
        _SearchCriteriaControl = value;
      }
    }

    /// <summary>
    /// Gets or sets DisplayType.
    /// </summary>
    public DisplayType DisplayType
    {
      get
      {
        return _DisplayType;
      }

      // Only stores the value. InitializeControls passes it to the list view once at creation, so
      // it has to be set before that call; later changes still affect captions, titles, double
      // clicks and the SearchCriteriaControl getter.
      set
      {
        _DisplayType = value;
      }
    }

    /// <summary>
    /// Gets ContentPanel.
    /// </summary>
    public TableLayoutPanel ContentPanel
    {
      // The list view goes into row 2 and the search criteria control into row 0 of this panel,
      // both in column 0.
      get
      {
        return _TableLayoutPanel;
      }
    }

    /// <summary>
    /// Gets a value indicating whether SearchCriteriaControlVisible.
    /// </summary>
    public bool SearchCriteriaControlVisible
    {
      get
      {
        return _SearchCriteriaControlVisible;
      }

      // Read only in OnShowUI, so a change takes effect the next time the UI is shown.
      set
      {
        _SearchCriteriaControlVisible = value;
      }
    }
    #endregion

    #region Methods

    #region Create Controls

    /// <summary>
    /// Initializes the controls.
    /// </summary>
    public virtual void InitializeControls()
    {
      // Get the Statistic List View and insert it into the view.
      this.StatisticResultListView = new StatisticResultListView();
      // The display type is handed over before the list is placed in the layout, so the list is
      // created with the current display type.
      this.StatisticResultListView.SetDisplayType(_DisplayType);
      this.StatisticResultListView.BringToFront();
      // Row 2, column 0 of the table layout; row 0 is taken by the search criteria control in
      // OnShowUI.
      this._TableLayoutPanel.Controls.Add(this.StatisticResultListView, 0, 2);

      // Add event handler to observe Statistic
      this._StatisticResultDoubleClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(
        this.StatisticResultListView_StatisticResultDoubleClick);

      // Each delegate is kept in a field so that OnClosed can remove exactly the same instance.
      this.StatisticResultListView.StatisticResultDoubleClick += this._StatisticResultDoubleClickHandler;

      this._ItemCountChangedHandler = new EventHandler<ItemCountChangedEventArgs>(
            this.StatisticResultListView_ItemCountChanged);

      this.StatisticResultListView.ItemCountChanged += this._ItemCountChangedHandler;

      // The document subscription happens only if a DailyStatisticDocument is already attached
      // when this runs; otherwise the view gets no StatisticChanged notifications.
      DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
      if (doc != null)
      {
        this._StatisticResultChangedHandler = new EventHandler(this.Document_StatisticResultChanged);
        doc.StatisticChanged += this._StatisticResultChangedHandler;
      }

      // PatientMangemntService
      this._PatientUpdatedHandler = new EventHandler<PatientUpdatedEventArgs>(this.PmService_PatientUpdated);
      // Service events are raised by services that exist outside this view, which is why OnClosed
      // has to detach every one of these handlers.
      this._PmService.PatientUpdated += this._PatientUpdatedHandler;

      // SchnessMangementService
      this._ScheinAddeHandler = new EventHandler<ScheinAddedEventArgs>(this.SmService_ScheinAdded);
      this._SmService.ScheinAdded += this._ScheinAddeHandler;
      this._ScheinUpdatedHandler = new EventHandler<ScheinUpdatedEventArgs>(this.SmService_ScheinUpdated);
      this._SmService.ScheinUpdated += this._ScheinUpdatedHandler;
      this._ScheinDeletedHandler = new EventHandler<ScheinDeletedEventArgs>(this.SmService_ScheinDeleted);
      this._SmService.ScheinDeleted += this._ScheinDeletedHandler;
    }

    /// <summary>
    /// Refresh Tab-Caption and Title after search
    /// </summary>
    /// <param name="sender">The Sender</param>
    /// <param name="e">The Eventarg contained the number of the founded Patient</param>
    private void StatisticResultListView_ItemCountChanged(object sender, ItemCountChangedEventArgs e)
    {
      // The caption is the display text, a space and the item count in the current culture; a
      // count of 12 gives "<display text> 12".
      this.Document.ChildWindow.ChangeSubViewCaption(this.Key, DisplayType.GetDisplayText() + " " + e.ItemCount.ToString(CultureInfo.CurrentCulture));
      // After the count changes, the print buttons are re-evaluated against the current result
      // array.
      this.SyncronizePrintButtons();
    }

    /// <summary>
    /// Syncronize the Print Buttons.
    /// </summary>
    private void SyncronizePrintButtons()
    {
      // Acts only when the active sub view of the active child window has the same runtime type as
      // this view. The three commands are enabled together, and only when the result array is
      // non-null and non-empty. For example, an empty array disables print, preview and settings.
      if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.GetType().Equals(this.GetType()))
      {
        bool enabled = _StatisticResults != null && _StatisticResults.Length > 0;
        this._PrintHelper.PrintCommand.Enabled = enabled;
        this._PrintHelper.PrintPreviewCommand.Enabled = enabled;
        this._PrintHelper.PrintSettingsCommand.Enabled = enabled;
      }
    }

    /// <summary>
    /// Statistic Result Double Click
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">The eventargs with the relevant statistikdata.</param>
    private void StatisticResultListView_StatisticResultDoubleClick(object sender, StatisticResultDoubleClickEventArgs e)
    {
      // Nothing happens unless a DailyStatisticDocument is attached. Every branch opens the
      // patient through doc.OpenPatient. Some branches then add the Schein management sub view
      // under the service's default key, if it is missing, and activate it, but only when
      // OpenPatient returned true.
      IScheinManagementService smService = ServiceManager.GetService<IScheinManagementService>();
      DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
      if (doc != null)
      {
        // Error display types always open the "KeyPhr" view. Only ScheinErrors then moves on to
        // Schein management.
        if (this.DisplayType == DisplayType.DiagnosisErrors || this.DisplayType == DisplayType.LeistungErrors || this.DisplayType == DisplayType.ScheinErrors)
        {
          if (doc.OpenPatient(doc.StatisticResults, e.DailyStatisticResult, "KeyPhr"))
          {
            if (this.DisplayType == DisplayType.ScheinErrors)
            {
              // The sub view is created and added only when no view with the default key exists,
              // so repeated double clicks reuse the existing one.
              if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(smService.ScheinManagementSubViewDefaultKey))
              {
                SubView scheinManagementSubView = smService.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                if (scheinManagementSubView == null)
                {
                  // When the service supplies no sub view, the patient stays open and nothing
                  // further is activated.
                  return;
                }

                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(smService.ScheinManagementSubViewDefaultKey, scheinManagementSubView, SR.ScheinManagementCaption);
              }

              AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(smService.ScheinManagementSubViewDefaultKey);
            }
          }
        }
        else
        {
          // This is true for an unapproved card with at least two errors, or for an approved card
          // with at least one error. For example, an unapproved card with one error fails here and
          // falls to the next branch, which opens "PatientMainView".
          if ((!e.DailyStatisticResult.KvkOfSchein.IsApproved && e.DailyStatisticResult.ErrorDescription.Count > 1) || (e.DailyStatisticResult.KvkOfSchein.IsApproved && e.DailyStatisticResult.ErrorDescription.Count > 0))
          {
            if (doc.OpenPatient(doc.StatisticResults, e.DailyStatisticResult, "KeyPhr"))
            {
              if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(smService.ScheinManagementSubViewDefaultKey))
              {
                SubView scheinManagementSubView = smService.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                if (scheinManagementSubView == null)
                {
                  return;
                }

                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(smService.ScheinManagementSubViewDefaultKey, scheinManagementSubView, SR.ScheinManagementCaption);
              }

              AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(smService.ScheinManagementSubViewDefaultKey);
            }
          }
          else if (!e.DailyStatisticResult.KvkOfSchein.IsApproved)
          {
            // Kein Fehler im Entwurfsscheinsind, aber Chipkartendaten noch nicht online übernommen
            doc.OpenPatient(doc.StatisticResults, e.DailyStatisticResult, "PatientMainView");
          }
          else if (!(!e.DailyStatisticResult.RuleErrors
            && e.DailyStatisticResult.GetErrorOfEntryType(SystemEntryType.Diagnosis) == null
            && e.DailyStatisticResult.GetErrorOfEntryType(SystemEntryType.SpecialMark) == null)
            || e.DailyStatisticResult.GetErrorOfEntryType(SystemEntryType.Note) != null)
          {
            // Bei Regelverstoß, Diagnose-, SpecialMark- oder Notiz-Fehler öffne die Phr
            doc.OpenPatient(doc.StatisticResults, e.DailyStatisticResult, "KeyPhr");
          }
          else
          {
            // Sonst öffne die Phr
            if (doc.OpenPatient(doc.StatisticResults, e.DailyStatisticResult, "KeyPhr"))
            {
              // im Patientenkontext, dann verzweige in die Scheinverwaltung
              if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(smService.ScheinManagementSubViewDefaultKey))
              {
                // Same lookup-or-add step as the other branches: it is created only if missing,
                // and a null sub view ends the handler before activation.
                SubView scheinManagementSubView = smService.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                if (scheinManagementSubView == null)
                {
                  return;
                }

                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(smService.ScheinManagementSubViewDefaultKey, scheinManagementSubView, SR.ScheinManagementCaption);
              }

              AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(smService.ScheinManagementSubViewDefaultKey);
            }
          }
        }
      }
    }

    /// <summary>
    /// Document-StatisticResult Changed
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Eventargs.</param>
    private void Document_StatisticResultChanged(object sender, EventArgs e)
    {
      // Copies the document's array into both the view's field and the list, so the print buttons
      // and printing see the same data as the list.
      DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
      if (doc != null)
      {
        this._StatisticResults = doc.StatisticResults;
        this.StatisticResultListView.StatisticResults = doc.StatisticResults;

        if (doc.StatisticResults != null)
        {
          // Passes the total count to the paging hook; a null array counts as 0.
          SetPagingTotalRowCount(doc.StatisticResults.Length);
        }
        else
        {
          SetPagingTotalRowCount(0);
        }
      }
    }

    /// <summary>
    /// Update Patient in Statistic
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Eventargs for patient update.</param>
    private void PmService_PatientUpdated(object sender, PatientUpdatedEventArgs e)
    {
      // Only positive patient IDs trigger a refresh; zero or negative IDs are ignored.
      if (e.PatientID > 0)
      {
        UpdatePatientStatistic(e.PatientID);
      }
    }

    /// <summary>
    /// Update Patient in Statistic after Schein Added
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Eventargs for Schein Added.</param>
    private void SmService_ScheinAdded(object sender, ScheinAddedEventArgs e)
    {
      // A null added Schein is ignored; otherwise the refresh is keyed by the Schein's patient.
      if (e.AddedSchein != null)
      {
        UpdatePatientStatistic(e.AddedSchein.PatientId);
      }
    }

    /// <summary>
    /// Update Patient in Statistic after Schein Updated
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Eventargs for Schein updated.</param>
    private void SmService_ScheinUpdated(object sender, ScheinUpdatedEventArgs e)
    {
      // Same as ScheinAdded: null is ignored and the patient of the updated Schein is refreshed.
      if (e.Schein != null)
      {
        UpdatePatientStatistic(e.Schein.PatientId);
      }
    }

    /// <summary>
    /// Delete item from Statistic on scheindelete
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Eventargs for Schein deleted.</param>
    private void SmService_ScheinDeleted(object sender, ScheinDeletedEventArgs e)
    {
      // Skipped when there is no document or its array is null or empty.
      DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
      if (doc != null && doc.StatisticResults != null && doc.StatisticResults.Length > 0)
      {
        List<DailyStatisticResult> dailyStatisticResultList = new List<DailyStatisticResult>(doc.StatisticResults);
        // Walks backwards and stops at the first match, so only the last entry with the deleted
        // Schein ID is removed. For example, Schein IDs [5, 7, 5] with ID 5 deleted leave [5, 7].
        for (int i = dailyStatisticResultList.Count - 1; i >= 0; i--)
        {
          if (dailyStatisticResultList[i].Schein.ScheinId == e.ScheinID)
          {
            dailyStatisticResultList.RemoveAt(i);
            break;
          }
        }

        // The document always receives a new array, even when nothing matched. This handler does
        // not touch the view's own field.
        doc.StatisticResults = dailyStatisticResultList.ToArray();
      }
    }
    #endregion

    #region Printing

    /// <summary>
    /// Get Print Settings from CPV
    /// </summary>
    /// <param name="documentType">documentType.</param>
    /// <param name="documentVersion">documentVersion.</param>
    /// <param name="documentName">documentName.</param>
    /// <param name="documentId">documentId</param>
    /// <returns>PrintSettings.ProfileSettingsResult.</returns>
    internal ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
    {
      // Describes the statistic as a central print item identified by the daily statistic service
      // ID as a string, the document ID and the name. It then sets type and version and asks the
      // print service for the matching profile settings.
      IPrintService printService = ServiceManager.GetService<IPrintService>();
      IDailyStatisticService dailyStatisticService = ServiceManager.GetService<IDailyStatisticService>();

      // Darstellung der StatistikView als IPrintDocumentDescriptor
      CentralPrintItem documentDescriptor = new CentralPrintItem(dailyStatisticService.ServiceID.ToString(),
                                                                 documentId,
                                                                 documentName);
      documentDescriptor.DocumentType = documentType;
      documentDescriptor.DocumentVersion = documentVersion;

      // Einstellungen für die Druckkonfiguration holen von der CPV.
      return printService.CreatePrintSettings((IPrintDocumentDescriptor)documentDescriptor);
    }

    /// <summary>
    /// Print Control-List
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Commandargs.</param>
    internal void OnPrintClick(object sender, CommandEventArgs e)
    {
      // Sends the control list straight to printing; unlike preview and settings, printing never
      // asks for confirmation.
      this.PrintControlList(PrintType.Print);
    }

    /// <summary>
    /// Prints control list.
    /// </summary>
    /// <param name="printType">The print type.</param>
    private void PrintControlList(PrintType printType)
    {
      // A null result (no statistic loaded) and an empty list (an empty statistic) both end
      // printing without any message.
      SortedList<string, DataTable> dataTableList = FetchStatisticList();
      if (dataTableList == null || dataTableList.Count == 0)
      {
        return;
      }

      DialogResult dialogResult = DialogResult.Yes;
      // Only preview and settings ask for confirmation, and only when more than one table would be
      // produced. The formatted question includes the table count, and the default button is No.
      if ((printType == PrintType.Preview || printType == PrintType.Settings) && dataTableList.Count > 1)
      {
        dialogResult = MessageBox.Show(
                                      this,
                                      string.Format(CultureInfo.CurrentCulture, SR.ControlListPreviewQuestion, dataTableList.Count),
                                      SR.PrintPreviewQuestionCaption,
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2);
      }

      if (dialogResult == DialogResult.Yes)
      {
        foreach (string key in dataTableList.Keys)
        {
          DataTable dataTable = dataTableList[key];
          // The selected cost center's string form is passed into each printed document; the
          // service is asked again for every table.
          CostCenterBase selectedCostCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
          ControlListPrintDocument clpd = new ControlListPrintDocument(dataTable, selectedCostCenter.ToString(), key, false, false);
          byte[] bytes = clpd.Print();
          // The file name is "<control list caption>_<key>", passed through CorrectFileName before
          // use.
          string documentName = PdfTextPrintDocument.CorrectFileName(string.Format(CultureInfo.CurrentCulture, "{0}_{1}", SR.ControlList_Caption, key));

          // Print and Settings make the same call and differ only in the third flag; Preview opens
          // the bytes in a viewer instead.
          switch (printType)
          {
            case PrintType.Preview:
              this.PdfService.ShowPDFInAnyViewer(bytes, documentName, false);
              break;
            case PrintType.Print:
              this.PdfService.Print(bytes, true, false, documentName);
              break;
            case PrintType.Settings:
              this.PdfService.Print(bytes, true, true, documentName);
              break;
            // Central is accepted but produces no output.
            case PrintType.Central:
              break;
          }
        }
      }
    }

    /// <summary>
    /// Called when [print settings click].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
    internal void OnPrintSettingsClick(object sender, CommandEventArgs e)
    {
      // Goes through the same pipeline as print, with the Settings branch.
      this.PrintControlList(PrintType.Settings);
    }

    /// <summary>
    /// Called when [print preview click].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
    internal void OnPrintPreviewClick(object sender, CommandEventArgs e)
    {
      // Goes through the same pipeline with the Preview branch, which may ask for confirmation
      // first.
      this.PrintControlList(PrintType.Preview);
    }

    /// <summary>
    /// Fetches the statistic list.
    /// </summary>
    /// <returns>List of <see cref="DataTable"/>.</returns>
    private SortedList<string, DataTable> FetchStatisticList()
    {
      // Returns null when no results are loaded and an empty list when the array is empty. Every
      // result goes under the single key "Alle". That table and its nine columns are created with
      // the first result, and later results reuse it.
      SortedList<string, DataTable> dataTableList = new SortedList<string, DataTable>();

      if (this._StatisticResults == null)
      {
        return null;
      }

      foreach (DailyStatisticResult dailyStatisticResult in this._StatisticResults)
      {
        string key = "Alle";
        DataTable dataTable;

        if (!dataTableList.ContainsKey(key))
        {
          dataTable = new DataTable("Statistics");

          DataColumn dataColumnAttention = new DataColumn("Attention");
          // Only this column gets an explicit type; the others keep the DataColumn default of
          // string, so assigned values are stored as strings.
          dataColumnAttention.DataType = typeof(StatusImage);
          dataColumnAttention.Caption = SR.CaptionAttention;
          dataTable.Columns.Add(dataColumnAttention);

          DataColumn dataColumnPatientNumber = new DataColumn("Number");
          dataColumnPatientNumber.Caption = SR.CaptionNumber;
          dataTable.Columns.Add(dataColumnPatientNumber);

          DataColumn dataColumnPatientName = new DataColumn("Name");
          dataColumnPatientName.Caption = SR.CaptionName;
          dataTable.Columns.Add(dataColumnPatientName);

          DataColumn dataColumnPatientFirstName = new DataColumn("FirstName");
          dataColumnPatientFirstName.Caption = SR.CaptionFirstName;
          dataTable.Columns.Add(dataColumnPatientFirstName);

          DataColumn dataColumnPatientBirthDate = new DataColumn("BirthDate");
          dataColumnPatientBirthDate.Caption = SR.CaptionBirthDate;
          dataTable.Columns.Add(dataColumnPatientBirthDate);

          DataColumn dataColumnScheinCreationDate = new DataColumn("ScheinCreationDate");
          dataColumnScheinCreationDate.Caption = SR.CaptionScheinCreationDate;
          dataTable.Columns.Add(dataColumnScheinCreationDate);

          DataColumn dataColumnScheinType = new DataColumn("Schein");
          dataColumnScheinType.Caption = SR.CaptionSchein;
          dataTable.Columns.Add(dataColumnScheinType);

          DataColumn dataColumnErrors = new DataColumn("Error");
          dataColumnErrors.Caption = SR.Errors;
          dataTable.Columns.Add(dataColumnErrors);

          DataColumn dataColumnState = new DataColumn("State");
          dataColumnState.Caption = SR.CaptionState;
          dataTable.Columns.Add(dataColumnState);

          dataTableList.Add(key, dataTable);
        }
        else
        {
          dataTable = dataTableList[key];
        }

        DataRow dataRow = dataTable.NewRow();

        string attentionString = dailyStatisticResult.GetAttentionString();

        // The first argument is true when the attention string is null or empty.
        StatusImage statusImage = new StatusImage(string.IsNullOrEmpty(attentionString), true);
        dataRow["Attention"] = statusImage;
        dataRow["Number"] = dailyStatisticResult.Patient.PatientNumber;
        dataRow["Name"] = dailyStatisticResult.Patient.Name;
        dataRow["FirstName"] = dailyStatisticResult.Patient.FirstName;
        dataRow["BirthDate"] = dailyStatisticResult.Patient.BirthDate;
        // The creation date is converted to DateTime and written as a short date in the current
        // culture, not as a raw value.
        dataRow["ScheinCreationDate"] = Convert.ToDateTime(dailyStatisticResult.Schein.CreationDate).ToShortDateString();
        dataRow["Schein"] = dailyStatisticResult.Schein.ScheinType;
        // The error column holds the short error list built by the result itself, and the state
        // column holds its status description.
        dataRow["Error"] = dailyStatisticResult.BuildErrorListShort();
        dataRow["State"] = dailyStatisticResult.GetStatusDescription();

        dataTable.Rows.Add(dataRow);
      }

      return dataTableList;
    }
    #endregion

    #region Service Handling

    /// <summary>
    /// UpdatePatient in Statistic
    /// </summary>
    /// <param name="patientId">Patient ID</param>
    public virtual void UpdatePatientStatistic(long patientId)
    {
      //// Update Statistik wenn Patient ausgewählt wird
      if (this.SearchCriteriaControl != null)
      {
        // The control that receives the update depends on the SearchCriteriaControl getter, which
        // means this view's own control in DailyOverview and the document's control otherwise.
        this.SearchCriteriaControl.UpdatePatientStatistic(patientId);
      }

      //// Update Patient Tagesübersicht
      DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
      if (doc != null)
      {
        // After the search criteria, the document's daily overview is refreshed for the same
        // patient.
        doc.UpdateDailyOverview(patientId);
      }
    }
    #endregion

    #region Base Class Overloads

    /// <summary>
    /// Called when [show UI].
    /// </summary>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    protected override void OnShowUI(EventArgs e)
    {
      base.OnShowUI(e);

      DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
      if (doc != null)
      {
        // The document title is forced to the display text each time the UI is shown.
        doc.ForceUpdateTitle(_DisplayType.GetDisplayText());
      }

      //// Add SearchCriteriaControl
      //// Show SCK right away 

      this.ParentForm.SuspendLayout();
      // Layout is suspended around adding the control, and the finally block resumes it even if
      // adding throws.
      try
      {
        // The control goes into row 0 only when visibility is requested and the getter resolves a
        // non-null control.
        if (_SearchCriteriaControlVisible)
        {
          if (this.SearchCriteriaControl != null)
          {
            this.SearchCriteriaControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SearchCriteriaControl.BringToFront();
            _TableLayoutPanel.Controls.Add(this.SearchCriteriaControl, 0, 0);
          }
        }
      }
      finally
      {
        this.ParentForm.ResumeLayout();
      }

      // Handlers are registered on every show, using the same PrintHelper instance whose commands
      // SyncronizePrintButtons toggles.
      this._PrintHelper.RegisterPrintEventHandler(this.OnPrintClick, false, true);
      this._PrintHelper.RegisterPrintPreviewEventHandler(this.OnPrintPreviewClick, false, true);
      this._PrintHelper.RegisterPrintSettingsEventHandler(this.OnPrintSettingsClick, false, true);
    }

    /// <summary>
    /// Called when [hide UI].
    /// </summary>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    protected override void OnHideUI(EventArgs e)
    {
      base.OnHideUI(e);
    }

    /// <summary>
    /// Called when [activate view].
    /// </summary>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    protected override void OnActivateView(EventArgs e)
    {
      base.OnActivateView(e);

      // Activation enables Cancel, Print and Preview and makes Preview and Settings visible.
      // Deactivation reverses only the Enabled state of Print and Preview.
      this._UIService["Patient.RootData.Cancel"].Enabled = true;

      this._UIService["CPV.Print"].Enabled = true;
      this._UIService["CPV.Preview"].Enabled = true;
      this._UIService["CPV.Preview"].Visible = true;
      this._UIService["CPV.Settings"].Visible = true;
    }

    /// <summary>
    /// Called when [deactivate view].
    /// </summary>
    /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
    protected override void OnDeactivateView(CancelEventArgs e)
    {
      base.OnDeactivateView(e);

      // Visibility and the Settings command are left as they are; only Print and Preview are
      // disabled.
      this._UIService["CPV.Print"].Enabled = false;
      this._UIService["CPV.Preview"].Enabled = false;
    }

    /// <summary>
    /// Raises the <see cref="E:System.Windows.Forms.Control.Closed"/> event.
    /// </summary>
    /// <param name="e">A <see cref="T:System.Windows.Forms.FormClosedEventArgs"/> that contains the event data.</param>
    protected override void OnClosed(FormClosedEventArgs e)
    {
      // This runs before _SearchCriteriaControl is cleared below, because the getter may still
      // need it. The control may be this view's own or the document's, depending on the display
      // type.
      if (this.SearchCriteriaControl != null)
      {
        ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= this.SearchCriteriaControl.Handler;
      }

      // The stored delegates are removed here; creating new delegates would not detach the ones
      // added in InitializeControls.
      this.StatisticResultListView.StatisticResultDoubleClick -= this._StatisticResultDoubleClickHandler;

      this.StatisticResultListView.ItemCountChanged -= this._ItemCountChangedHandler;

      DailyStatisticDocument doc = this.Document as DailyStatisticDocument;
      if (doc != null)
      {
        doc.StatisticChanged -= this._StatisticResultChangedHandler;
      }

      // Unsubscribing has to come before the service fields are set to null below, or these lines
      // would have no service to detach from.
      this._PmService.PatientUpdated -= this._PatientUpdatedHandler;

      this._SmService.ScheinAdded -= this._ScheinAddeHandler;
      this._SmService.ScheinUpdated -= this._ScheinUpdatedHandler;
      this._SmService.ScheinDeleted -= this._ScheinDeletedHandler;

      // After all handlers are detached, the references are dropped so the closed view no longer
      // holds results, controls or services.
      this._StatisticResults = null;
      this._StatisticResultListView = null;
      this._SearchCriteriaControl = null;
      this._PmService = null;
      this._SmService = null;

      // The base class is notified last, after this view has detached everything it subscribed to.
      base.OnClosed(e);
    }

    /// <summary>
    /// Sets the paging total row count.
    /// </summary>
    /// <param name="totalRowCount">The total row count.</param>
    public virtual void SetPagingTotalRowCount(Int32 totalRowCount)
    {
      // for overriding
    }
    #endregion
    #endregion

    #region FELDER

    /// <summary>
    /// Never assigned by InitializeComponent, so Dispose only disposes it if a container is added
    /// later.
    /// </summary>
    private IContainer components = null;

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are disposed only on an explicit dispose; the base class is called in
      // both cases.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyStatisticView));
			this._TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.SuspendLayout();
			// 
			// _TableLayoutPanel
			// 
			resources.ApplyResources(this._TableLayoutPanel, "_TableLayoutPanel");
			this._TableLayoutPanel.Name = "_TableLayoutPanel";
			// 
			// DailyStatisticView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._TableLayoutPanel);
			this.Name = "DailyStatisticView";
			this.ResumeLayout(false);

		}
    #endregion
  }
}
