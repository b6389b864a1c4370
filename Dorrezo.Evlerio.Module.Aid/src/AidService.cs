#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;

#endregion

namespace Dorrezo.Evlerio.Module.Aid
{
    /// <summary>
    /// Provides AID services
    /// </summary>
    public class AidService : IAidService
    {
        #region Private Fields

        private IMedicationService _MedService;
        /// <summary>
        /// Keyed by the sub-view's hash code, so each view holds at most one tracked window; a
        /// second add for the same view replaces the entry.
        /// </summary>
        private readonly Dictionary<int, AidSearchWindow> _Windows = new Dictionary<int, AidSearchWindow>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz der AidService-Klasse.
        /// </summary>
        public AidService()
        {
            // This reads MedService, which resolves the service from ServiceManager. With the
            // parameterised constructor the handler is moved to the given instance after
            // _MedService is overwritten, so Shutdown unsubscribes from the same instance.
            MedService.PrescriptionSaved += OnPrescriptionSaved;
            AppRuntime.BeforeShowMainform += OnBeforeShowMainform;
        }

        private void OnBeforeShowMainform(object sender, EventArgs e)
        {
            // Runs once: the layout manager is taken only at this point, and the handler
            // unsubscribes itself on the first call.
            AppRuntime.BeforeShowMainform -= OnBeforeShowMainform;
            AppRuntime.LayoutManager.SubViewClosing += OnSubViewClosing;
        }

        private void OnSubViewClosing(object sender, SubViewClosingEventArgs e)
        {
            AidSearchWindow window;
            // Views without a tracked search window are ignored.
            if (e == null || e.View == null || !_Windows.TryGetValue(e.View.GetHashCode(), out window) || window == null)
                return;
            try
            {
                // The flyout is removed before disposal so the view does not hold a disposed
                // control; any failure is swallowed so closing the view goes on.
                e.View.RemoveFlyoutWindow(window.ControlKey);
                _Windows.Remove(e.View.GetHashCode());
                window.Dispose();
            }
            catch
            {
                // remove error will not be logged
            }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der AidService-Klasse.
        /// </summary>
        /// <param name="medService">Der medService.</param>
        public AidService(IMedicationService medService)
            : this()
        {
            MedService.PrescriptionSaved -= OnPrescriptionSaved;
            _MedService = medService;
            MedService.PrescriptionSaved += OnPrescriptionSaved;
        }

        #endregion

        #region IService Members

        /// <summary>
        /// Description of IService derrived class
        /// </summary>
        public string Description => "Provides aid services";

        /// <summary>
        /// Initializes the service
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Name of IService derrived class
        /// </summary>
        public string Name => "AidService";

        /// <summary>
        /// Unique GUID of service
        /// </summary>
        public Guid ServiceID => new Guid("9194053D-4294-49aa-AB9A-5CFCE77DEC99");

        /// <summary>
        /// Shuts the service down
        /// </summary>
        public void Shutdown()
        {
            _MedService.PrescriptionSaved -= OnPrescriptionSaved;
        }

        #endregion
        #region Public Events

        /// <summary>
        /// Occurs when prescription saved.
        /// </summary>
        public event EventHandler<AidPrescriptionSavedEventArgs> PrescriptionSaved;

        #endregion

        #region IAidService Members

        /// <summary>
        /// Fügt eine neues AID-SearchWindow zu einer Ansicht hinzu.
        /// </summary>
        /// <param name="subView">Die Ansicht.</param>
        /// <param name="windowKey">Der Schlüssel des SearhWindows.</param>
        /// <param name="windowCaption">Die Beschriftung des SearchWindows.</param>
        /// <param name="windowCaptionToolTip">Der Tooltiptext der Beschriftung des SearchWindows.</param>
        /// <param name="windowTab">Die Beschriftung des Tabs.</param>
        /// <param name="windowTabToolTip">Der Tooltiptext des Tabs.</param>
        /// <param name="flySearchWindowOut">if set to <c>true</c> [fly search window out].</param>
        /// <param name="requestDate">Das Anforderungsdatum.</param>
        /// <returns>System.String.</returns>
        public string AddNewSearchWindowToSubView(SubView subView, string windowKey, string windowCaption, string windowCaptionToolTip, string windowTab, string windowTabToolTip, bool flySearchWindowOut, DateTime requestDate)
        {
            Guard.ArgumentNotNull(subView, "subView");

            //Add search window to sub view
            windowKey = "aidsearch";

            // ActiveChildWindow is taken as non-null here; the search window is not added to the
            // form named below, and null is returned.
            if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView is SubViewForm)
            {
                var activeSubView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView as SubViewForm;

                if (activeSubView != null && activeSubView.UniqueName == "DORREZO_DE_RezeptBTM")
                    return null;
            }

            // The search window is added and then looked up at once; the cast below throws if no
            // window is registered under the key.
            SearchWindow.AddNewSearchWindowToSubViewAsync(typeof(AidSearchWindow), subView, windowKey, windowCaption, windowCaptionToolTip, windowTab, windowTabToolTip, flySearchWindowOut);

            //Set active search window
            var aidSearchWindow = (AidSearchWindow)SearchWindow.GetSearchWindowByKey(windowKey, subView);
            aidSearchWindow.RequestDate = requestDate;

            // Tracked so OnSubViewClosing can remove and dispose it when the view closes.
            _Windows[subView.GetHashCode()] = aidSearchWindow;

            return windowKey;
        }

        /// <summary>
        /// Fügt eine neues AID-SearchWindow zu einer Ansicht hinzu.
        /// </summary>
        /// <param name="view">Die Ansicht.</param>
        /// <param name="windowKey">Der Schlüssel des SearhWindows.</param>
        /// <param name="flySearchWindowOut">if set to <c>true</c> [fly search window out].</param>
        /// <param name="requestDate">Das Anforderungsdatum.</param>
        public string AddNewSearchWindowToSubView(SubView view, string windowKey, bool flySearchWindowOut, DateTime requestDate)
        {
            return AddNewSearchWindowToSubView(view, windowKey, SR.AidSearch_Name, SR.AidSearch_Name, SR.AidSearch_Name, SR.AidSearch_Name, flySearchWindowOut, requestDate);
        }

        /// <summary>
        /// Sends a fly out request to AidArticle search to specified subview.
        /// </summary>
        /// <param name="subViewKey">The sub view key.</param>
        /// <param name="forceFlyout">if set to <c>true</c> [force flyout].</param>
        /// <returns>System.Boolean.</returns>
        public bool FlyoutAidSearch(string subViewKey, bool forceFlyout)
        {
            Guard.ArgumentNotNull(subViewKey, "subViewKey");

            // The indexer lookup runs outside the try, so an unknown key throws to the caller
            // instead of returning false.
            SubView subview = AppRuntime.LayoutManager.ActiveChildWindow.Views[subViewKey];

            try
            {
                var searchwindow = subview.FlyoutControlFromKey("aidsearch") as AidSearchWindow;

                if (searchwindow == null)
                {
                    return false;
                }

                //Visibility of flyout window
                if (!forceFlyout && searchwindow.Visible)
                {
                    subview.HideAllFlyoutWindows();
                    subview.Focus();
                }
                else
                {
                    subview.ActivateFlyoutWindow("aidsearch");
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Warn("error activating flyout aidsearch", ex);
                return false;
            }
        }

        /// <summary>
        /// Occurrs when a prescription is requested 
        /// </summary>
        public event EventHandler<AidPrescriptionRequestedEventArgs> AidPrescriptionRequested;

        /// <summary>
        /// Requests a new prescription using the ServiceArgs
        /// </summary>
        /// <param name="request">The arguments to the prescription</param>
        public CreatePrescriptionResponse CreatePrescription(CreatePrescriptionRequest request)
        {
            // With no subscriber nothing happens; in every case the method returns null.
            if (AidPrescriptionRequested == null)
                return null;

            AidPrescriptionRequested(this, new AidPrescriptionRequestedEventArgs
            {
                AidItems = new[]
                {
                    new AidItem
                    {
                        // A single fixed item is sent, not built from the request.
                        Amount = 3,
                        ID = Guid.NewGuid(),
                        RequestedFormularInstanceID = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Key,
                        RequestedFormularType = PrescriptionFormularType.Kv,
                        Name = "hilfsmitteltest"
                    }
                },
                PatientID = ServiceManager.GetService<IPatientRecordService>().GetCurrentPatientID()
            });

            return null;
        }

        /// <summary>
        /// Method to raise event when a prescription has been saved.
        /// </summary>
        /// <param name="keyOfSavedPrescription">key of saved prescription</param>
        public void RaisePrescriptionSaved(string keyOfSavedPrescription)
        {
            PrescriptionSaved?.Invoke(this, new AidPrescriptionSavedEventArgs { PrescriptionKey = keyOfSavedPrescription });
        }

        /// <summary>
        /// Processes the AidSearch process
        /// </summary>
        /// <param name="searchString">The string to do search in articles for.</param>
        /// <param name="subView">The subView in which the search is to be used.</param>
        /// <param name="disableResultsContextMenu">if set to <c>true</c> [disable results context menu].</param>
        /// <param name="requestDate">The request date.</param>
        public void ProcessAidSearch(string searchString, SubView subView, bool disableResultsContextMenu, DateTime requestDate)
        {
            Guard.ArgumentNotNull(searchString, "searchString");
            Guard.ArgumentNotNull(subView, "subView");

            const string key = "aidsearch";
            var aidSearch = SearchWindow.GetSearchWindowByKey(key, subView) as AidSearchWindow;

            if (aidSearch == null)
            {
                // Creates the window on demand; if it still cannot be found, for example on the
                // form that is excluded above, the search is dropped silently.
                AddNewSearchWindowToSubView(subView, key, true, requestDate);
                aidSearch = SearchWindow.GetSearchWindowByKey(key, subView) as AidSearchWindow;
            }
            if (aidSearch == null)
            {
                return;
            }
            aidSearch.DisableResultsContextMenu = disableResultsContextMenu;

            // The flyout is shown before the search starts, so results appear in a visible window.
            subView.ActivateFlyoutWindow(key);
            aidSearch.ProcessSearch("aidBasedSearch", "simplesearch", searchString);
        }

        #endregion

        private void OnPrescriptionSaved(object sender, PrescriptionSavedEventArgs e)
        {
            // Only saves that carry event data are passed on to this service's subscribers.
            if (e == null)
                return;

            RaisePrescriptionSaved(e.PrescriptionKey);
        }

        /// <summary>
        /// Gets the Medication service
        /// </summary>
        public IMedicationService MedService
        {
            get
            {
                if (_MedService == null)
                {
                    _MedService = ServiceManager.GetService<IMedicationService>();
                }
                return _MedService;
            }
        }
    }
}
