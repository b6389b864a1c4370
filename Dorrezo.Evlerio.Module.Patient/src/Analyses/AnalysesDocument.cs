/*
 * Hosts the analyses window for one cost center. InitSubViews builds its report sub views,
 * choosing which to add from the current user's rights, licensed client functions, the accounting
 * modes of the selected cost center and its integrated care contracts. Each view is created,
 * registered on the child window under its key and title, and then given InitializeControls. While
 * its window is active, the document binds the shared Patient.RootData.Cancel command to closing
 * the active child window. OnClosed disables that command and detaches the handlers the
 * constructor attached, and LongTitle adds the sub view title set through ForceUpdateTitle.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
  internal class AnalysesDocument : Document
  {
    /// <summary>
    /// Each sub view field stays null unless InitSubViews adds that view, and several depend on
    /// rights, licence or accounting data.
    /// </summary>
    private DailyListView _DailyListView;

    private ScheinListCountView _ScheinListCountView;

    private PatientListByLeistungView _PatientListByLeistungView;

    private CypherStatisticView _CypherStatisticView;

    private TimeProfileStatisticView _TimeProfileStatisticView;

    private PatientPrescriptionView _PatientPrescriptionView;

    private ScheinSearchStatisticView _PostPoneScheineStatisticView;

    private DiagnosesStatisticView _DiagnosesStatisticView;

    private GKVSearchStatisticView _GKVSearchStatisticView;

    private HVGSearchStatisticView _HVGSearchStatisticView;

    private NewFilesView _NewFilesView;

    private PatientCombinedSearchStatisticView _PatientCombinedSearchStatisticView;

    private RGVStatisticView _RGVStatisticView;

    private XRayBookView _XRayBookView;

    /// <summary>
    /// Holds the last title passed to ForceUpdateTitle; LongTitle shows it in parentheses and
    /// OnClosed clears it.
    /// </summary>
    private string _SubViewTitle;

    private IUserManagementService _UmService;

    private IUIService _UIService;

    private CostCenterBase _CostCenter;

    private event EventHandler _StatisticChanged;

    public event EventHandler StatisticChanged
    {
      add
      {
        _StatisticChanged += value;
      }
      remove
      {
        _StatisticChanged -= value;
      }
    }

    /// <summary>
    /// Raises StatisticChanged with this document as sender; when there are no subscribers the
    /// delegate is null and nothing happens.
    /// </summary>
    protected virtual void OnStatisticChanged(EventArgs e)
    {
      if (_StatisticChanged != null) _StatisticChanged(this, e);
    }

    public static string DocumentKey
    {
      get
      {
        return @"AnalysesDocument";
      }
    }

    public CostCenterBase CostCenter
    {
      get
      {
        return _CostCenter;
      }
    }

    /// <summary>
    /// Resolves the user management service on first use and caches it in _UmService; it throws if
    /// none is registered, so callers never get null.
    /// </summary>
    private IUserManagementService UmService
    {
      get
      {
        if (_UmService == null)
        {
          _UmService = ServiceManager.GetService<IUserManagementService>();
          if (_UmService == null)
          {
            throw new Exception(@"um service not found.");
          }
        }
        return _UmService;
      }
    }

    private IUIService UiService
    {
      get
      {
        if (_UIService == null)
        {
          _UIService = ServiceManager.GetService<IUIService>();
          if (_UIService == null)
          {
            throw new Exception(@"ui service not found.");
          }
        }
        return _UIService;
      }
    }

    /// <summary>
    /// Reading UmService here resolves the service at once, so construction throws when the service
    /// is missing. OnClosed removes the handlers attached here; without that, the closed document
    /// would stay reachable and keep receiving notifications.
    /// </summary>
    public AnalysesDocument(CostCenterBase selectedCostcenter)
    {
      _CostCenter = selectedCostcenter;
      this.UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;
      AppRuntime.LayoutManager.ChildWindowActivated += OnChildWindowActivated;
      AppRuntime.LayoutManager.ChildWindowDeactivated -= OnChildWindowDeactivated;
    }

    /// <summary>
    /// The title is the localized analyses label, a space and the cost center name, so _CostCenter
    /// must not be null.
    /// </summary>
    public override string Title
    {
      get
      {
        return string.Format(@"{0} {1}", SR.Analyses, _CostCenter.Name);
      }
    }

    /// <summary>
    /// For example, a Title of "A B" and a sub view title of "C" give "A B (C)". An empty sub view
    /// title, or one equal to Title, gives plain Title.
    /// </summary>
    public override string LongTitle
    {
      get
      {
        if (!string.IsNullOrEmpty(_SubViewTitle) && !_SubViewTitle.Equals(Title))
        {
          return string.Format(@"{0} ({1})", Title, _SubViewTitle);
        }
        else
          return Title;
      }
    }

    public override string DocumentId
    {
      get
      {
        return SR.Analyses_AnalysesDocumentId;
      }
    }

    /// <summary>
    /// Disables the shared Cancel command so it does not stay active for a closed document, then
    /// drops the cached services and detaches the handlers before the base close runs. Reading
    /// UiService resolves the service again if it is not cached.
    /// </summary>
    protected override void OnClosed(FormClosedEventArgs e)
    {
      if (UiService != null)
      {
        UiService[@"Patient.RootData.Cancel"].Enabled = false;
        _UIService = null;
      }
      _SubViewTitle = null;
      if (_UmService != null)
      {
        this.UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
        _UmService = null;
      }
      AppRuntime.LayoutManager.ChildWindowActivated -= OnChildWindowActivated;
      AppRuntime.LayoutManager.ChildWindowDeactivated -= OnChildWindowDeactivated;
      base.OnClosed(e);
    }

    /// <summary>
    /// The layout manager reports activation of every child window, so only this document's
    /// activations continue. The handler is assigned, not added, so the last document to bind
    /// Patient.RootData.Cancel owns it. The ribbon cancel button is then linked to that command,
    /// which is enabled.
    /// </summary>
    private void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
    {
      if (e.Document != this) return;
      UiService[@"Patient.RootData.Cancel"].CommandHandler = this.OnCommandClose;
      ((UIBase)UiService.GetButton(@"ribbon.cancel")).LinkedCommand = UiService[@"Patient.RootData.Cancel"];
      UiService[@"Patient.RootData.Cancel"].Enabled = true;
    }

    private void OnChildWindowDeactivated(object sender, ChildWindowNotifyEventArgs e)
    {
    }

    /// <summary>
    /// Base initialization runs first. The daily list is always the first view added and the new
    /// files view always the last.
    /// </summary>
    protected override void InitSubViews(IChildWindow childWindow)
    {
      base.InitSubViews(childWindow);
      _DailyListView = new DailyListView();
      childWindow.AddSubView(DailyListView.DefaultSubViewKey, _DailyListView, SR.DailyList);
      _DailyListView.InitializeControls();
      // The cypher statistic and Schein count views need the user's Statistic right.
      if (World.Instance.CurrentUser.Rights.Statistic)
      {
        _CypherStatisticView = new CypherStatisticView();
        childWindow.AddSubView(CypherStatisticView.DefaultSubViewKey, _CypherStatisticView, SR.CypherStatisticView);
        _CypherStatisticView.InitializeControls();
        _ScheinListCountView = new ScheinListCountView();
        childWindow.AddSubView(ScheinListCountView.DefaultSubViewKey, _ScheinListCountView, SR.ScheinListCountView);
        _ScheinListCountView.InitializeControls();
      }
      _PatientListByLeistungView = new PatientListByLeistungView();
      childWindow.AddSubView(PatientListByLeistungView.DefaultSubViewKey, _PatientListByLeistungView, SR.PatientListByLeistungView);
      _PatientListByLeistungView.InitializeControls();
      _PostPoneScheineStatisticView = new ScheinSearchStatisticView();
      childWindow.AddSubView(ScheinSearchStatisticView.DefaultSubViewKey, _PostPoneScheineStatisticView, SR.ScheinSearchStatisticView);
      _PostPoneScheineStatisticView.InitializeControls();
      // The ViewerTgo licence gates the prescription, diagnoses and combined search views; the
      // X-ray book view needs both ViewerTgo and its own XRayBookView function.
      if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.ViewerTgo))
      {
        _PatientPrescriptionView = new PatientPrescriptionView();
        childWindow.AddSubView(PatientPrescriptionView.DefaultSubViewKey, _PatientPrescriptionView, SR.PatientPrescriptionView);
        _PatientPrescriptionView.InitializeControls();
        _DiagnosesStatisticView = new DiagnosesStatisticView();
        childWindow.AddSubView(DiagnosesStatisticView.DefaultSubViewKey, _DiagnosesStatisticView, SR.DiagnosesStatisticView);
        _DiagnosesStatisticView.InitializeControls();
        _PatientCombinedSearchStatisticView = new PatientCombinedSearchStatisticView();
        childWindow.AddSubView(PatientCombinedSearchStatisticView.DefaultSubViewKey, _PatientCombinedSearchStatisticView, SR.PatientCombinedSearchStatisticView);
        _PatientCombinedSearchStatisticView.InitializeControls();
        if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.XRayBookView))
        {
          _XRayBookView = new XRayBookView();
          childWindow.AddSubView(XRayBookView.DefaultSubViewKey, _XRayBookView, SR.XRayBookView);
          _XRayBookView.InitializeControls();
        }
      }
      // Collects each distinct accounting mode of the cost center that UmService reports as
      // selected, not the _CostCenter given to the constructor. For example, modes Gesetzlich, IV,
      // Gesetzlich give the list Gesetzlich, IV.
      List<AccountingMode> lAbrechnungsarten = new List<AccountingMode>();
      List<AbrechnungsInfo> lAbrechnungsInfo = new List<AbrechnungsInfo>(UmService.GetSelectedCostCenter().AbrechnungsInfos);
      foreach (AbrechnungsInfo curEntry in lAbrechnungsInfo)
      {
        if (lAbrechnungsarten.Contains(curEntry.AbrechnungsArt))
        { continue; }
        else
          lAbrechnungsarten.Add(curEntry.AbrechnungsArt);
      }
      // The GKV search, RGV and time profile views need both the ViewerTgo licence and a
      // Gesetzlich accounting entry.
      if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.ViewerTgo)) if (lAbrechnungsarten.Contains(AccountingMode.Gesetzlich))
        {
          _GKVSearchStatisticView = new GKVSearchStatisticView();
          childWindow.AddSubView(GKVSearchStatisticView.DefaultSubViewKey, _GKVSearchStatisticView, SR.GKVSearchStatisticView);
          _GKVSearchStatisticView.InitializeControls();
          _RGVStatisticView = new RGVStatisticView();
          childWindow.AddSubView(RGVStatisticView.DefaultSubViewKey, _RGVStatisticView, SR.RGVStatisticView);
          _RGVStatisticView.InitializeControls();
          _TimeProfileStatisticView = new TimeProfileStatisticView();
          childWindow.AddSubView(TimeProfileStatisticView.DefaultSubViewKey, _TimeProfileStatisticView, SR.TimeProfileStatisticView);
          _TimeProfileStatisticView.InitializeControls();
        }
      // For IV accounting, four contract function codes are tried in order against contracts of
      // the selected cost center that are valid today, and the first non-empty result ends the
      // search. A null or empty list counts as no contract, and the HVG view is added only when
      // some code matched.
      if (lAbrechnungsarten.Contains(AccountingMode.IV))
      {
        bool bHasIvContract = false;
        List<IntegratedCareContract> lHvIvContract = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(UmService.GetSelectedCostCenter(), @"ABRG961", DateTime.Today, true);
        bHasIvContract = lHvIvContract != null && lHvIvContract.Count > 0;
        if (!bHasIvContract)
        {
          lHvIvContract = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(UmService.GetSelectedCostCenter(), @"VSST1574", DateTime.Today, true);
          bHasIvContract = lHvIvContract != null && lHvIvContract.Count > 0;
        }
        if (!bHasIvContract)
        {
          lHvIvContract = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(UmService.GetSelectedCostCenter(), @"OBVINOR1604", DateTime.Today, true);
          bHasIvContract = lHvIvContract != null && lHvIvContract.Count > 0;
        }
        if (!bHasIvContract)
        {
          lHvIvContract = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(UmService.GetSelectedCostCenter(), @"OBVINOR1627", DateTime.Today, true);
          bHasIvContract = lHvIvContract != null && lHvIvContract.Count > 0;
        }
        if (bHasIvContract)
        {
          _HVGSearchStatisticView = new HVGSearchStatisticView();
          childWindow.AddSubView(HVGSearchStatisticView.DefaultSubViewKey, _HVGSearchStatisticView, SR.HVGSearchStatisticView);
          _HVGSearchStatisticView.InitializeControls();
        }
      }
      _NewFilesView = new NewFilesView();
      childWindow.AddSubView(NewFilesView.DefaultSubViewKey, _NewFilesView, SR.NewFilesView);
      _NewFilesView.InitializeControls();
    }

    /// <summary>
    /// Stores the sub view title and raises the title change so listeners re-read LongTitle; a null
    /// or empty value falls back to Title alone.
    /// </summary>
    internal void ForceUpdateTitle(string subViewTitle)
    {
      _SubViewTitle = subViewTitle;
      OnTitleChanged(EventArgs.Empty);
    }

    private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Also bound directly in OnChildWindowActivated. Closes whichever child window the layout
    /// manager reports as active at the time the command runs.
    /// </summary>
    [ExecuteHandler(@"Patient.RootData.Cancel")]
    private void OnCommandClose(object sender, CommandEventArgs e)
    {
      AppRuntime.LayoutManager.ActiveChildWindow.Close();
    }
  }
}
