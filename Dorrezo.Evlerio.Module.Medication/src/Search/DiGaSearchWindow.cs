/*
 * Provides a medication search window with a catalog-based search tab and, when the current
 * patient has a positive ID, a patient-based tab, both sharing one CommonMedicationContext
 * obtained in the constructor. On load it builds the tabs, fills default search options, sets the
 * prescription type and picks the default tab from whether the patient has prescriptions. It then
 * hooks the selected tab's splitter so each move is saved to the property service under the
 * current user's ID. OnParentChanged records the active sub-view key, which Dispose later uses to
 * destroy the matching context.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

using System;
using System.ComponentModel;
using System.Windows.Forms;
    
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [ToolboxItem(false)]
    public class DiGaSearchWindow : SearchWindow
    {
        private SearchChildWindow selectedChildWindow;

        /// <summary>
        /// While true, splitter moves are not saved; being static, the flag is shared by every
        /// instance.
        /// </summary>
        private static bool resizing;

        /// <summary>
        /// Stays null when no active sub-view was found; Dispose then calls the keyless Destroy
        /// instead of the keyed one.
        /// </summary>
        private string _OwningSubViewKey;

        internal CommonMedicationContext Context;

        private IContainer components;

        public DiGaSearchWindow()
        {
            // Fetched before the designer code runs so that OnLoad can read the patient and search
            // state from it.
            Context = CommonMedicationContext.GetOrCreate();

            InitializeComponent();
        }

        private void SelectedChildWindow_LowerContainerMoved(object sender, SplitterEventArgs e)
        {
            if (!resizing)
            {
                // The container is looked up by the current user's ID and a workstation path built
                // from "DiGaSearch", so each user keeps their own stored splitter position.
                IPropertyContainer propertyContainer = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsWorkstationUncPath("DiGaSearch"), false);

                // Stores the lower splitter's Y position as given by the event, so a drag to y=300
                // stores 300.
                propertyContainer.SetInt32("SplitterDistance", e.SplitY);

                AppRuntime.PropertyService.SaveProperties(propertyContainer);
            }
        }
      
        #region Dispose
        
        protected override void Dispose(bool disposing)
        {
            // Destroys the context that was obtained for this window, choosing the keyed overload
            // when a sub-view key was captured.
            if (_OwningSubViewKey == null)
            {
                CommonMedicationContext.Destroy();
            }
            else
            {
                CommonMedicationContext.Destroy(_OwningSubViewKey);
            }
            Context = null;

            // Unhooks the handler so the child window no longer calls into this disposed window on
            // later splitter moves.
            if (selectedChildWindow != null)
            {
                selectedChildWindow.LowerContainerMoved -= SelectedChildWindow_LowerContainerMoved;
                selectedChildWindow = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion Dispose

        #region SearchWindow Overrides

        #region AutoSelect

        protected override void OnAfterSearchWindowFlyout()
        {
            SetInputOrResultsControlFocus();
        }

        private void SetInputOrResultsControlFocus()
        {
            var activeChildWindow = GetSelectedChildWindow();
            if (activeChildWindow == null) return;

            // if the child window search results aren't displayed then set focus to search input control
            var childWindow = activeChildWindow.SearchResultsControl as MedicamentSearchResultsControl;
            // Results get focus first; if TryFocus returns false or there is no results control,
            // focus falls back to the input control.
            if (childWindow != null && ((SearchCustomControl) childWindow).TryFocus())
                return;

            if (activeChildWindow.SearchInputControl != null)
            {
                ((SearchCustomControl) activeChildWindow.SearchInputControl).TryFocus();
            }
        }

        protected override void OnSelectedChildWindowChanged()
        {
            // Base runs first so that GetSelectedChildWindow already returns the newly selected
            // tab.
            base.OnSelectedChildWindowChanged();

            SetInputOrResultsControlFocus();
        }

        #endregion AutoSelect

        #endregion SearchWindow Overrides

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad( e );

            Boolean bPatientFoundInPJS = false;
            Patient patient = null;
            try
            {
                patient = Context.CurrentPatient;
                // A missing patient or an ID of 0 or below counts as no patient, so only the
                // catalog tab is added.
                bPatientFoundInPJS = patient != null && patient.PatientID > 0;
            }
            catch (Exception ex)
            {
                // Any failure reading the patient is traced and treated as no patient, so the
                // catalog search still opens.
                System.Diagnostics.Trace.TraceWarning(ex.Message); // patient not found but could work still for catalog based search.

                patient = null;
                bPatientFoundInPJS = false;
            }

            AddSearchChildWindow("catalogBasedSearch", SR.SearchChild_CatalogBased, new DiGaSearchChildWindowCatalog());

            // if there is a valid patient add the patient based search child window
            if (bPatientFoundInPJS)
                AddSearchChildWindow("patientBasedSearch", SR.SearchChild_PatientBased, new DiGASearchChildWindowPatient());
            
            // set up dafault search options
            if (Context.SearchOptions == null ) Context.SearchOptions = SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.SearchOptions.CreateDefault();

            Context.TypeOfPresciption = TypeOfPrescription.ATC;
            Boolean doesPatientHaveDrug = Context.CheckPatientHasPrescriptions;
            
            // When the patient has prescriptions, the patient tab is opened first; otherwise the
            // catalog tab is.
            DefaultChildWindow = doesPatientHaveDrug ? "patientBasedSearch" : "catalogBasedSearch";
            // add splitter container splitter moved event handling
            if (selectedChildWindow == null)
            {
                // On the first load the selected tab is looked up; if none exists, the splitter
                // hookup and distance are skipped.
                selectedChildWindow = GetSelectedChildWindow();
                if (selectedChildWindow == null)
                    return;
            }
            else
                selectedChildWindow.LowerContainerMoved -= SelectedChildWindow_LowerContainerMoved;

            // Removing the handler before adding it on a repeated load keeps it from being
            // subscribed twice.
            selectedChildWindow.LowerContainerMoved += SelectedChildWindow_LowerContainerMoved;

            selectedChildWindow.DistanceUpperSplitContainer = 195;
        }
        
        #region OnParentChanged
        
        /// <summary>
        /// Raises the <see cref="E:ParentChanged"/> event.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            // Lookup where we are docked, if we are docked onto a sub-view (which means a patient document)
            // then lets remember what our patient key is so we can destroy our context later when we are
            // disposed.
            IChildWindow parentChildWindow;
            SubView parentSubView;
            // The null checks run left to right and stop at the first null, so a missing layout
            // manager, child window or sub-view all clear the key.
            if ((AppRuntime.LayoutManager == null || (parentChildWindow = AppRuntime.LayoutManager.ActiveChildWindow) == null || (parentSubView = parentChildWindow.ActiveSubView) == null))
            {
                _OwningSubViewKey = null;
            }
            else
            {
                _OwningSubViewKey = parentSubView.Key;
            }

            base.OnParentChanged(e);
        }

        #endregion OnParentChanged

        #endregion Event Handlers

        /// <summary>
        /// Maps the Surgery view to "surgeryBasedSearch"; every other view gets
        /// "catalogBasedSearch".
        /// </summary>
        private static string GetSearchChildWindowKeyFromViewType(SearchView searchView)
        {
            if (searchView == SearchView.Surgery)
            {
                return "surgeryBasedSearch";
            }
            return "catalogBasedSearch";
        }

        internal static void ValidateSplitterDistances(SearchCustomControl activatedControl, SearchChildWindow searchChildWindow)
        {
            // Does nothing unless both the control and the child window are given.
            if (activatedControl == null || searchChildWindow == null) return;

            try
            {
                // Errors from setting the upper distance to 230 are only traced, so the caller
                // continues.
                searchChildWindow.DistanceUpperSplitContainer = 230;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Applies layout resources with layout suspended, between BeginInit and EndInit on the tab
        /// control and toolbar manager.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MedicamentSearchWindow));
            ((ISupportInitialize)(this.ultraTabControlMain)).BeginInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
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
            // DiGaSearchWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DiGaSearchWindow";
            ((ISupportInitialize)(this.ultraTabControlMain)).EndInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
