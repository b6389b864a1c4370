/*
 * A medication search window that sets up its tabs, focus and splitter layout from a shared
 * medication context and stored user properties. The constructor gets or creates the context, and
 * OnLoad reads the current patient from it to decide which tabs to add and which one opens first.
 * OnLoad also subscribes to the selected child window's lower splitter moves, which are saved per
 * user and workstation and later read back by ApplyCustomisedLowerSplitterdistance.
 * ValidateSplitterDistances sets the splitters by input control type and uses the static resizing
 * flag to keep its own moves from being saved. Dispose destroys the context store named by the
 * subview key captured in OnParentChanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
  /// <summary>
  /// This is the special Search Window we use for all searches for Medication
  /// given that we need to pass a lot more contextual information to the 
  /// SearchWindow than we normally do.
  /// </summary>
  [ToolboxItem(false)]
  public class MedicamentSearchWindow : SearchWindow
  {
    #region Fields
    /// <summary>
    /// Child window captured on load whose LowerContainerMoved is hooked; it is unhooked and
    /// cleared in Dispose.
    /// </summary>
    private SearchChildWindow selectedChildWindow;
    /// <summary>
    /// Static, so it is shared by every instance; it is true only while ValidateSplitterDistances
    /// moves the lower splitter in code.
    /// </summary>
    private static bool resizing;
    /// <summary>
    /// Key of the active subview when the parent changed; null makes Dispose destroy the default
    /// context store instead of this key's store.
    /// </summary>
    private string _OwningSubViewKey = null;
    private IContainer components;
    #endregion

    #region accessors
    /// <summary>
    /// Provides an interface in to the common context.
    /// </summary>
    internal CommonMedicationContext Context;
    #endregion

    #region construction
    public MedicamentSearchWindow()
    {
      // Context is set before InitializeComponent and is read later by OnLoad.
      Context = CommonMedicationContext.GetOrCreate();

      InitializeComponent();
    }
    #endregion

    #region event handlers
    /// <summary>
    /// Stores the splitter's Y position as "SplitterDistance" in the current user's
    /// "MedicationSearch" workstation container. Moves made while resizing is set are not stored,
    /// so computed layouts do not overwrite the user's value.
    /// </summary>
    private void SelectedChildWindow_LowerContainerMoved(object sender, SplitterEventArgs e)
    {
      if (!resizing)
      {
        var propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath("MedicationSearch"), false);
        propertyContainer.SetInt32("SplitterDistance", e.SplitY);
        AppRuntime.PropertyService.SaveProperties(propertyContainer);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The context store is destroyed whatever the disposing flag is.
      if (_OwningSubViewKey == null)
      {
        // Destroy default context store
        CommonMedicationContext.Destroy();
      }
      else
      {
        // Destroy the owning contexts store
        CommonMedicationContext.Destroy(_OwningSubViewKey);
      }
      Context = null;

      if (this.selectedChildWindow != null)
      {
        this.selectedChildWindow.LowerContainerMoved -= SelectedChildWindow_LowerContainerMoved;
        this.selectedChildWindow = null;
      }

      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected override void OnAfterSearchWindowFlyout()
    {
      this.SetInputOrResultsControlFocus();
    }

    /// <summary>
    /// Focus goes to the results control when it is a MedicamentSearchResultsControl and TryFocus
    /// returns true; otherwise it goes to the input control. With no selected child window, nothing
    /// happens.
    /// </summary>
    private void SetInputOrResultsControlFocus()
    {
      SearchChildWindow currentSearchChildWindow = GetSelectedChildWindow();
      if (currentSearchChildWindow == null)
      {
        return;
      }

      MedicamentSearchResultsControl control = currentSearchChildWindow.SearchResultsControl as MedicamentSearchResultsControl;
      if (control != null && control.TryFocus() == true)
      {
        return;
      }

      if (currentSearchChildWindow.SearchInputControl != null)
      {
        currentSearchChildWindow.SearchInputControl.TryFocus();
      }
    }

    protected override void OnSelectedChildWindowChanged()
    {
      base.OnSelectedChildWindowChanged();
      this.SetInputOrResultsControlFocus();
    }
    #endregion

    #region commands

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Get whether this patient has prescriptions
      bool patientHasPrescriptions = false;
      Patient currentPatient;

      // If reading the patient throws, the warning is traced and the window acts as if there is no
      // patient, so only the catalog tab is added.
      try
      {
        currentPatient = Context.CurrentPatient;

        // A patient counts only with an ID above zero; a patient with ID 0 gets the catalog tab
        // alone.
        if (currentPatient != null && currentPatient.PatientID > 0)
        {
          patientHasPrescriptions = true;
        }
      }
      catch (Exception ex)
      {
        Trace.TraceWarning(ex.Message);

        currentPatient = null;
        patientHasPrescriptions = false;
      }

      // The catalog tab is always added; the surgery, patient and formula tabs only when
      // patientHasPrescriptions is true.
      this.AddSearchChildWindow("catalogBasedSearch", SR.SearchChild_CatalogBased, new MedicamentSearchChildWindowCatalog());
      if (patientHasPrescriptions)
      {
        this.AddSearchChildWindow("surgeryBasedSearch", SR.SearchChild_SurgeryBased, new MedicamentSearchChildWindowSurgery());
        this.AddSearchChildWindow("patientBasedSearch", SR.SearchChild_PatientBased, new MedicamentSearchChildWindowPatient());
        this.AddSearchChildWindow("formulaBasedSearch", SR.SearchChild_FormulaBased, new MedicamentSearchChildWindowFormula());
      }

      // Without stored search options in the context, the default options decide the first tab.
      var defaultSearchOptions = this.Context.SearchOptions ?? SearchOptions.CreateDefault();

      this.Context.TypeOfPresciption = TypeOfPrescription.Drug;
      // Picks the known-patient default view only when the patient has prescriptions and the
      // patient tabs were added above, so the requested key always belongs to an existing tab.
      bool useAliasSearchFromOtherDoctors = patientHasPrescriptions && this.Context.CheckPatientHasPrescriptions;
      this.DefaultChildWindow = GetSearchChildWindowKeyFromViewType(
        useAliasSearchFromOtherDoctors
          ? defaultSearchOptions.KnownPatientDefaultView
          : defaultSearchOptions.UnknownPatientDefaultView) ?? "catalogBasedSearch";

      // On the first load the selected child window is captured. On a later load the same window
      // is kept and its handler is removed first, so the += below leaves exactly one subscription.
      if (this.selectedChildWindow == null)
      {
        this.selectedChildWindow = this.GetSelectedChildWindow();
      }
      else
      {
        this.selectedChildWindow.LowerContainerMoved -= this.SelectedChildWindow_LowerContainerMoved;
      }

      if (this.selectedChildWindow == null)
      {
        return;
      }

      this.selectedChildWindow.LowerContainerMoved += this.SelectedChildWindow_LowerContainerMoved;
    }

    protected override void OnParentChanged(EventArgs e)
    {
      LayoutManagerBase lm;
      IChildWindow cw;
      SubView sview;
      // If the layout manager, its active child window or that window's active subview is null,
      // the key becomes null.
      if ((lm = AppRuntime.LayoutManager) != null && (cw = lm.ActiveChildWindow) != null && (sview = cw.ActiveSubView) != null)
      {
        _OwningSubViewKey = sview.Key;
      }
      else
      {
        _OwningSubViewKey = null;
      }
      base.OnParentChanged(e);
    }

    /// <summary>
    /// Unmapped view values fall to the default branch and give the catalog tab key.
    /// </summary>
    private static string GetSearchChildWindowKeyFromViewType(SearchView searchView)
    {
      string key;
      switch (searchView)
      {
        case SearchView.Catalog:
          key = "catalogBasedSearch";
          break;

        case SearchView.Patient:
          key = "patientBasedSearch";
          break;

        case SearchView.Surgery:
          key = "surgeryBasedSearch";
          break;

        case SearchView.Formula:
          key = "formulaBasedSearch";
          break;

        default:
          key = "catalogBasedSearch";
          break;
      }

      return key;
    }
    #endregion

    #region Internal methods

    /// <summary>
    /// Upper splitter: 110 for the simple input control, 165 for the extended one, otherwise a
    /// quarter of the height. Lower splitter: a third of the height. For a height of 600 with
    /// another control, upper is 150 and lower is 200.
    /// </summary>
    internal static void ValidateSplitterDistances(SearchCustomControl activatedControl, SearchChildWindow searchChildWindow)
    {
      if (activatedControl == null || searchChildWindow == null)
      {
        return;
      }

      try
      {
        if (activatedControl is MedicamentSearchSimpleInputControl)
        {
          searchChildWindow.DistanceUpperSplitContainer = 110;
        }

        else if (activatedControl is MedicamentSearchExtendedInputControl)
        {
          searchChildWindow.DistanceUpperSplitContainer = 165;
        }

        else
        {
          searchChildWindow.DistanceUpperSplitContainer = searchChildWindow.Height / 4;
        }

        // Setting the flag around the assignment keeps the LowerContainerMoved handler from saving
        // this computed value.
        resizing = true;
        searchChildWindow.DistanceLowerSplitContainer = searchChildWindow.Height / 3;
        resizing = false;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
      finally
      {
        // Clears the flag even when an assignment throws, so later user moves are saved again.
        resizing = false;
      }
    }

    /// <summary>
    /// Does nothing before OnLoad has captured a child window. A stored value of 0, or no stored
    /// value, leaves the current layout unchanged.
    /// </summary>
    internal void ApplyCustomisedLowerSplitterdistance()
    {
      if (this.selectedChildWindow != null)
      {
        IPropertyContainer container =
          AppRuntime.PropertyService.GetPropertyContainer(
            World.Instance.CurrentUser.ID,
            UncPathHelper.BuildDbsWorkstationUncPath("MedicationSearch"),
            false);

        int savedSplitter = container.GetInt32("SplitterDistance", 0);
        if (savedSplitter > 0)
        {
          this.selectedChildWindow.DistanceLowerSplitContainer = savedSplitter;
        }
      }
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// BeginInit and EndInit bracket the resource settings, so the tab control and toolbars manager
    /// take them as one batch.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchWindow));
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraTabControlMain
      // 
      resources.ApplyResources(this.ultraTabControlMain, "ultraTabControlMain");
      // 
      // ultraToolbarsManager
      // 
      this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
      this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
      // 
      // MedicamentSearchWindow
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "MedicamentSearchWindow";
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
