/*
 * Coordinates the statistics document with the statistics service. Each Load method reads the
 * document's CurrentSettings, asks the service for one kind of result, stops quietly on a null or
 * unsuccessful answer, and binds the result to the matching view's control. OnCostCenterChanged
 * clears every view, reloads the settings controls and restarts the active view; OnContractChanged
 * only reloads the settings controls. SyncSettingsControls copies the active view's settings into
 * all the other views. All methods share the document, service and layout manager references,
 * which Dispose drops.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    #region Statistics

    /// <summary>
	/// Presenter implementation for visualizing medication statistics.
	/// </summary>
    internal partial class StatisticsPresenter : IDisposable
    {
        #region Members

        /// <summary>
        /// The class members
        /// </summary>
        private StatisticsDocument _StatisticsDocument;

        private IStatisticsService _MedStatisticsService;

        private IHausarztPlusService _HapService;

        /// <summary>
        /// Used by CheckIsCurrentDocument to compare the active child window's document with this
        /// presenter's document.
        /// </summary>
        internal Dorrezo.Evlerio.Client.Layouts.LayoutManagerBase LayoutManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsPresenter" /> class.
        /// </summary>
        /// <param name="statisticsDocument">The DORREZO layout document that owns this presenter.</param>
        /// <param name="statisticsService">Services that are needed by this class.</param>
        internal StatisticsPresenter(StatisticsDocument statisticsDocument, IStatisticsService statisticsService, IHausarztPlusService hapService, Dorrezo.Evlerio.Client.Layouts.LayoutManagerBase layoutManager)
        {
            // All four dependencies are required, and a null one throws ArgumentNullException
            // naming the argument.
            if (statisticsDocument == null)
                throw new ArgumentNullException("statisticsDocument");

            if (statisticsService == null)
                throw new ArgumentNullException("statisticsService");

            if (hapService == null)
                throw new ArgumentNullException("hapService");

            if (layoutManager == null)
                throw new ArgumentNullException("layoutManager");

            _StatisticsDocument = statisticsDocument;
            _MedStatisticsService = statisticsService;
            _HapService = hapService;
            LayoutManager = layoutManager;
        }

        #endregion

        #region Public

        /// <summary>
        /// Forces the current view to sync the views settings control with all other views (so that all views use the same settings anymore).
        /// </summary>
        internal void SyncSettingsControls()
        {
            // Works in two passes. The first finds the settings control of the view that reports
            // itself current; the second synchronizes every other view's settings control from it.
            // Views without a settings control, and the source control itself, are skipped, and
            // nothing happens if no view is current.
            if (_StatisticsDocument == null || _StatisticsDocument.StatisticsViews == null)
                return;

            SettingsControl settings = null;
            int statisticsViewsCount = _StatisticsDocument.StatisticsViews == null ? 0 : _StatisticsDocument.StatisticsViews.Length;

            for (int i = 0; i < statisticsViewsCount; i++)
            {
                AbstractStatisticsView v = _StatisticsDocument.StatisticsViews[i];

                if (v == null || (!v.CheckIsCurrentView()))
                    continue;

                settings = ((AbstractStatisticsView)v).SettingsControl;
                break;
            }

            if (settings == null)
                return;

            for (int i = 0; i < statisticsViewsCount; i++)
            {
                AbstractStatisticsView v = _StatisticsDocument.StatisticsViews[i];

                if (v == null || v.SettingsControl == null || v.SettingsControl == settings)
                    continue;

                ((AbstractStatisticsView)v).SettingsControl.Syncronize(settings);
            }
        }

        /// <summary>
        /// The service is queried before the contract names are checked, and only the first
        /// contract name is used.
        /// </summary>
        internal void LoadSummaryView()
        {
            Settings s = _StatisticsDocument.CurrentSettings;
            if (s == null)
                return;

            Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.Summary summary = _MedStatisticsService.GetSummary(s);
            if (summary == null || (s.ContractNames == null || s.ContractNames.Length < 1))
                return;

            string contractName = s.ContractNames[0];
            // The control is replaced first and bound afterwards, because
            // ApplySummaryControlToContractName creates a new control and disposes the old one;
            // binding earlier would fill the disposed control.
            _StatisticsDocument.SummaryView.ApplySummaryControlToContractName(contractName);
            summary.BindTo(_StatisticsDocument.SummaryView.SummaryControl);
        }

        /// <summary>
        /// Follows the same order as LoadSummaryView: the ATC view is prepared for the first
        /// contract name, then the result is bound to its current AtcPartsControl.
        /// </summary>
        internal void LoadAtcView()
        {
            Settings s = _StatisticsDocument.CurrentSettings;

            if (s == null)
                return;

            AtcPartCollection atcParts = _MedStatisticsService.GetAtcParts(s);

            if (atcParts == null || (s.ContractNames == null || s.ContractNames.Length < 1))
                return;

            string contractName = s.ContractNames[0];

            _StatisticsDocument.AtcView.ApplyAtcPartsControlToContractName(contractName);
            atcParts.BintTo((IAtcPartsControl)_StatisticsDocument.AtcView.AtcPartsControl);
        }

        /// <summary>
        /// Yields the single indicator "Gruen" whatever the contract name; both package requests
        /// send it as RebatesIndicators.
        /// </summary>
        protected IEnumerable<string> GetRebatesIndicators(string contractName)
        {
            yield return "Gruen";
        }
        /// <summary>
        /// Requests the 50 most expensive patients. Unlike the summary and ATC loads, it does not
        /// check for a selected contract.
        /// </summary>
        internal void LoadExpensivePatientsView()
        {
            if (_StatisticsDocument.CurrentSettings == null)
                return;

            PatientCollection patients = _MedStatisticsService.GetPatientsByCost(_StatisticsDocument.CurrentSettings, 50);

            if (patients == null)
                return;

            patients.BindTo((IPatientsControl)_StatisticsDocument.ExpensivePatientsView.expensivePatientsControl);
        }

        /// <summary>
        /// Binds the packages only when the response is non-null, its State is Succeeded and
        /// Packages is present. Packages.Settings is set to the request settings before binding.
        /// </summary>
        internal void LoadExpensivePackagesView()
        {
            Settings s = _StatisticsDocument.CurrentSettings;

            if (s == null)
                return;

            GetPackagesByCostResponse response = _MedStatisticsService.GetPackagesByCost(new GetPackagesByCostRequest
            {
                RebatesIndicators = Dorrezo.Common.Util.Net35.CollectionExtensions.ToArray(GetRebatesIndicators(s.ContractName)),
                Settings = s,
                TopExpensivePackagesCount = 50
            });
            
            if (response == null || response.State != Dorrezo.Evlerio.Services.Medication.Common.ResponseState.Succeeded || response.Packages == null)
                return;

            response.Packages.Settings = s;
            response.Packages.BindTo((IPackagesControl)_StatisticsDocument.ExpensivePackagesView.expensivePackagesControl);
        }

        /// <summary>
        /// Needs a current user, because the number of frequent packages to request comes from that
        /// user's StatisticsOptions, looked up by the user's ID.
        /// </summary>
        internal void LoadFrequentPackagesView()
        {
            if (Dorrezo.Evlerio.Security.World.Instance == null || Dorrezo.Evlerio.Security.World.Instance.CurrentUser == null)
                return;

            Settings s = _StatisticsDocument.CurrentSettings;

            if (s == null)
                return;

            StatisticsOptions options = _MedStatisticsService.GetOptions(((Dorrezo.Evlerio.Security.Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID);

            if (options == null)
                return;

            GetPackagesByFrequencyResponse response = _MedStatisticsService.GetPackagesByFrequency(new GetPackagesByFrequencyRequest
            {
                RebatesIndicators = Dorrezo.Common.Util.Net35.CollectionExtensions.ToArray(GetRebatesIndicators(s.ContractName)),
                Settings = s,
                TopFrequentPackagesCount = options.FrequentPackagesCount
            });
            
            if (response == null || response.State != Dorrezo.Evlerio.Services.Medication.Common.ResponseState.Succeeded || response.Packages == null)
                return;

            response.Packages.Settings = s;
            response.Packages.BindTo((IPackagesControl)_StatisticsDocument.FrequentPackagesView.frequentPackagesControl);
        }

        /// <summary>
        /// Clears all statistics views.
        /// </summary>
        private void ClearAllStatisticsViews()
        {
            foreach (AbstractStatisticsView v in _StatisticsDocument.StatisticsViews)
            {
                v.Clear();
            }
        }

        /// <summary>
        /// Loads the settings passable by the user in the settings view.
        /// </summary>
        internal void LoadSettingsControls()
        {
            // Passes null as the contract to the one-argument overload.
            LoadSettingsControls(null);
        }

        /// <summary>
        /// Makes the summary view visible when settings exist; it never hides it.
        /// </summary>
        internal void ValidateViewsVisibility()
        {
            if (_StatisticsDocument.CurrentSettings == null)
                return;
            
            _StatisticsDocument.SummaryView.SetVisible(true);
        }

        /// <summary>
        /// Restarts the active sub-view through OnStart, and does nothing when that sub-view is not
        /// an AbstractStatisticsView. GetCurrentView throws when the document or its child window
        /// is missing.
        /// </summary>
        internal void OnSettingsAccepted()
        {
            AbstractStatisticsView currentView = GetCurrentView();

            if (currentView == null)
                return;

            currentView.OnStart();
        }

        private AbstractStatisticsView GetCurrentView()
        {
            if (_StatisticsDocument == null || _StatisticsDocument.ChildWindow == null)
                throw new InvalidOperationException();

            return _StatisticsDocument.ChildWindow.ActiveSubView as AbstractStatisticsView;
        }

        /// <summary>
        /// Order matters: the views are cleared, the settings controls are reloaded, and then the
        /// active view restarts with the new settings. Throws InvalidOperationException when there
        /// is no document or view list.
        /// </summary>
        internal void OnCostCenterChanged()
        {
            if (_StatisticsDocument == null || _StatisticsDocument.StatisticsViews == null)
                throw new InvalidOperationException();

            for (int i = 0; i < _StatisticsDocument.StatisticsViews.Length; i++)
            {
                if (_StatisticsDocument.StatisticsViews[i] != null)
                    _StatisticsDocument.StatisticsViews[i].Clear();
            }

            LoadSettingsControls();
            OnSettingsAccepted();
        }

        /// <summary>
        /// Unlike OnCostCenterChanged, this neither clears the views nor restarts the current view.
        /// </summary>
        internal void OnContractChanged(Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.Contract contract)
        {
            LoadSettingsControls(contract);
        }

        /// <summary>
        /// Compares the active child window's document with this presenter's document by reference.
        /// </summary>
        protected bool CheckIsCurrentDocument()
        {
            return LayoutManager.ActiveChildWindow != null
                && LayoutManager.ActiveChildWindow.Document != null
                && LayoutManager.ActiveChildWindow.Document == _StatisticsDocument;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with 
        /// freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose only drops references. The Load methods dereference _StatisticsDocument
            // without a null check, so they must not be called afterwards.
            _MedStatisticsService = null;
            _StatisticsDocument = null;
            LayoutManager = null;
        }

        #endregion
    }

    #endregion
}
