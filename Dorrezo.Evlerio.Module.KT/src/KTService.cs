/*
 * Client-side service for cost bearer (Kostenträger, KT) master data and for the UI that searches
 * it. Most query, validation and write methods first check the flag set by Initialize. They then
 * resolve the legacy KT contract from the aliased ServiceManager inside a using block and pass
 * through today's date or a date from the caller. Validation also needs the KV region of the
 * user's selected cost center, which KTGetCurrentKvBereich supplies. A KTSearchWindow is either
 * docked in the active sub view's flyout by ShowSearchFlyWindow or hosted in a modal form by
 * ShowKostentraegerSearchDialog. When the user accepts a row, KTSearchWindow_SearchResultAccepted
 * validates it and runs EvaluateValidationResult, which may ask the user questions. If the result
 * is accepted, it raises SearchFlyWindowResultValidated.
 */
using System;

using Infragistics.Win;

using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Tools;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.KT.Search;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;


using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Services.Legacy.Contract.KT;

using IKTService = Dorrezo.Evlerio.Services.Legacy.Contract.KT.IKTService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.KT
{
    /// <summary>
    /// Implements both the client-facing KT service interface and the module-internal one. Its only
    /// state is the dialog parent override, the initialised flag and two events.
    /// </summary>
    internal class KTService : Dorrezo.Evlerio.Client.Services.IKTService, IInternalKTService
    {
        /// <summary>
        /// Explicit dialog parent. While it is null, CurrentWindow falls back to the active sub
        /// view and then to the main window.
        /// </summary>
        private IWin32Window _CurrentWindow = null;

        /// <summary>
        /// Set only by Initialize and cleared by Shutdown. Nearly every public data method throws
        /// KTServiceException while it is false.
        /// </summary>
        private bool _IsInitialised = false;

        /// <summary>
        /// Event tritt ein wenn der Anwender das Ergebnis der Suche des Fensters bestätigt. Das Ergeignis enthält das KTValidationResult-Objekt. Hiermit
        /// kann der Konsument ein Feedback auf die Definition des ausgewählten Stammsatzes bekommen.
        /// </summary>
        public event EventHandler<KTSearchFlyWindowResultValidatedEventArgs> SearchFlyWindowResultValidated;

        /// <summary>
        /// Gets or sets the current parent window that should be used for displaying dialogs. 
        /// If not value was set the service returns the mainwindow.
        /// </summary>
        /// <value></value>
        public IWin32Window CurrentWindow
        {
            // The parent is resolved fresh on each read, so it follows whichever child window and
            // sub view are active at that moment.
            get
            {
                // An explicitly set window always wins over the layout-based fallbacks.
                if (this._CurrentWindow != null)
                    return this._CurrentWindow;

                // Both the active child window and its active sub view must exist. A child window
                // without an active sub view falls through to the main window.
                if (AppRuntime.LayoutManager.ActiveChildWindow != null
                    && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
                    return AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

                // Last fallback, used when no child window is active or it shows no sub view.
                return AppRuntime.MainWindow;
            }
            // Assigning null restores the automatic fallback chain of the getter.
            set { this._CurrentWindow = value; }
        }

        /// <summary>
        /// Event tritt ein wenn ein neues Fenster vom KTService angelegt wurde.
        /// </summary>
        public event KTServiceEventHandler.SearchWindowAddingHandler NewSearchWindowAdded;

        /// <summary>
        /// Gets the Service is initialised.
        /// </summary>
        /// <value></value>
        public bool IsInitialised
        {
            // Reflects Initialize/Shutdown only; no check against the legacy service is made here.
            get { return this._IsInitialised; }
        }

        /// <summary>
        /// Gets the KT with EKK objects by kassensuchname.
        /// </summary>
        /// <param name="searchName">Name of the search.</param>
        /// <param name="kvArztNr"></param>
        /// <param name="searchfilter"></param>
        /// <returns></returns>
        public KTStammsaetzeWithEKK KTGetStammsaetzeByKassensuchname(string searchName, string kvArztNr, SearchWindowFilter searchfilter)
        {
            // The guard comes before the service is resolved, so an uninitialised service never
            // touches the legacy backend.
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            // A new legacy service instance is resolved per call, and the using block disposes it
            // even when the call throws. Results must therefore be fully materialised before the
            // block ends.
            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // DateTime.Today carries only the local date with time 00:00, so the search is
                // made for master data valid on the current day.
                DateTime lCurrentDate = System.DateTime.Today;
                // The legacy result object is handed back unchanged. Validity filtering is left to
                // the backend through the date and the search filter.
                return lLegayKTService.KTGetStammsaetzeByKassensuchname(searchName, lCurrentDate, kvArztNr, searchfilter);
            }
        }

        /// <summary>
        /// Gets the KT objects by vknr.
        /// </summary>
        /// <param name="searchName">Name of the search.</param>
        /// <param name="searchfilter"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<KTStammsatz> KTGetStammsaetzeByVknr(string searchName, SearchWindowFilter searchfilter)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                DateTime lCurrentDate = System.DateTime.Today;
                // The legacy result is copied into a new List, so the caller gets a list it can
                // modify that does not depend on the service's returned sequence.
                return new System.Collections.Generic.List<KTStammsatz>(lLegayKTService.KTGetStammsaetzeByVknr(searchName, lCurrentDate, searchfilter));
            }
        }

        /// <summary>
        /// Gets the KT objects by ik.
        /// </summary>
        /// <param name="searchName">Name of the search.</param>
        /// <param name="searchfilter"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<KTStammsatzByIk> KTGetStammsaetzeByIk(string searchName, SearchWindowFilter searchfilter)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                DateTime lCurrentDate = System.DateTime.Today;
                // Same copy-into-List pattern as the VKNR search, here for IK-based search
                // results.
                return new System.Collections.Generic.List<KTStammsatzByIk>(lLegayKTService.KTGetStammsaetzeByIk(searchName, lCurrentDate, searchfilter));
            }
        }

        /// <summary>
        /// Gets the KT objects by ortssuchname.
        /// </summary>
        /// <param name="searchName">Name of the search.</param>
        /// <param name="searchfilter"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<KTStammsatzByOrtssuchname> KTGetStammsaetzeByOrtssuchname(string searchName, SearchWindowFilter searchfilter)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                DateTime lCurrentDate = System.DateTime.Today;
                // Same copy-into-List pattern for the place-name search; the date is again today.
                return new System.Collections.Generic.List<KTStammsatzByOrtssuchname>(lLegayKTService.KTGetStammsaetzeByOrtssuchname(searchName, lCurrentDate, searchfilter));
            }
        }

        /// <summary>
        /// Gets the KT object by its id.
        /// </summary>
        /// <param name="stammsatzId">The stammsatz id.</param>
        /// <returns></returns>
        public KTStammsatz KTGetStammsatz(System.Guid stammsatzId)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }
            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Lookup by id alone, with no date. Whatever validity the backend applies is not
                // controlled here.
                return lLegayKTService.KTGetStammsatz(stammsatzId);
            }
        }

        /// <summary>
        /// Gets the KT object by its id.
        /// </summary>
        /// <param name="stammsatz">The filled stammsatz object with its id.</param>
        /// <returns></returns>
        public KTStammsatz KTGetStammsatz(KTStammsatz stammsatz)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }
            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Passes the caller's object through. The summary states that its id must be
                // filled for the lookup.
                return lLegayKTService.KTGetStammsatz(stammsatz);
            }
        }

        /// <summary>
        /// Gets the KT object by its vknr.
        /// </summary>
        /// <param name="vknr">The vknr.</param>
        /// <returns></returns>
        public KTStammsatz KTGetStammsatzByVknr(String vknr)
        {
            // Convenience overload that fixes the reference date to today.
            return KTGetStammsatzByVknr(vknr, DateTime.Today);
        }

        /// <summary>
        /// Gets the KT object by its vknr.
        /// </summary>
        /// <param name="vknr">The VknR of the KTStammsatz.</param>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public KTStammsatz KTGetStammsatzByVknr(String vknr, DateTime date)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            // A VKNR must be exactly five characters. For example, "1234" or "123456" returns null
            // at once, with no backend call.
            if (string.IsNullOrEmpty(vknr) || vknr.Length != 5)
                return null;

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Returns the backend's stammsatz for the VKNR as of the given date.
                return lLegayKTService.KTGetStammsatzByVknr(vknr, date);
            }
        }

        /// <summary>
        /// Gets the KassennameBedruckungen.
        /// </summary>
        /// <param name="vknr">The vknr.</param>
        /// <param name="ktab">The Abrechnnungszeitraum.</param>
        /// <returns></returns>
        public String GetKassennameBedruckung(String vknr, Ktab ktab)
        {
            // Convenience overload that fixes the date to today.
            return GetKassennameBedruckung(vknr, ktab, DateTime.Today);
        }

        /// <summary>
        /// Gets the KassennameBedruckungen.
        /// </summary>
        /// <param name="vknr">The vknr.</param>
        /// <param name="ktab">The Abrechnnungszeitraum.</param>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public String GetKassennameBedruckung(String vknr, Ktab ktab, DateTime date)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            // Unlike KTGetStammsatzByVknr, an invalid VKNR yields String.Empty rather than null,
            // so callers can print the result directly.
            if (string.IsNullOrEmpty(vknr) || vknr.Length != 5)
                return String.Empty;

            // The enum's underlying integer is formatted with at least two digits. An underlying
            // value of 1 becomes "01", while 12 stays "12".
            string ktabAsCode = Convert.ToInt32(ktab).ToString("00");

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // The backend receives the two-digit KTAB code, not the enum.
                return lLegayKTService.GetKassennameBedruckung(vknr, ktabAsCode, date);
            }
        }

        /// <summary>
        /// Validates an Stammsatz by its id.
        /// </summary>
        /// <param name="stammsatzId">VknR With EKK.</param>
        /// <returns></returns>
        public KTValidationResult KTStammsatzValidation(Guid stammsatzId)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            // The KV region comes from the user's selected cost center and is empty when no cost
            // center is selected.
            string kvBereich = KTGetCurrentKvBereich();
            // Without a KV region the validation cannot be scoped, so the method returns null
            // instead of calling the backend.
            if (!string.IsNullOrEmpty(kvBereich))
            {
                using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
                {
                    // Validates the stammsatz id against the current KV region as of today.
                    return lLegayKTService.KTStammsatzValidation(stammsatzId, kvBereich, DateTime.Today);
                }
            }
            else
            {
                // Callers such as KTSearchWindow_SearchResultAccepted treat null as "no unique
                // cost bearer found".
                return null;
            }
        }

        /// <summary>
        /// Validates an Stammsatz by IK.
        /// </summary>
        /// <param name="ik_Fk2003">IK.</param>
        /// <returns></returns>
        public KTValidationResult KTIkValidation(string ik_Fk2003)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            // Both the KV region and the IK must be non-empty. Otherwise the method returns null
            // without any backend call.
            string kvBereich = KTGetCurrentKvBereich();
            if (!string.IsNullOrEmpty(kvBereich) && !string.IsNullOrEmpty(ik_Fk2003))
            {
                using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
                {
                    lLegayKTService.KTGetStammsatzByIk(ik_Fk2003, DateTime.Today);
                    // Validation is scoped to the current KV region and today's date.
                    return lLegayKTService.KTIkValidation(ik_Fk2003, kvBereich, DateTime.Today);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Validates an Stammsatz by IK.
        /// </summary>
        /// <param name="ik_Fk2003">IK.</param>
        /// <param name="kv">KV.</param>
        /// <param name="currentDate">currentDate.</param>
        /// <returns></returns>
        public KTValidationResult KTIkValidation(string ik_Fk2003, string kv, DateTime currentDate)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }
            // A null or empty kv falls back to the selected cost center's region, so the caller
            // can pass "" to mean "current".
            if (kv == null || kv == String.Empty)
                kv = KTGetCurrentKvBereich();
            // The IK is checked only after the fallback, so an empty IK still returns null even
            // when a KV could be resolved.
            if (!string.IsNullOrEmpty(kv) && !string.IsNullOrEmpty(ik_Fk2003))
            {
                using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
                {
                    // Uses the caller's date, unlike the single-argument overload, which always
                    // validates for today.
                    return lLegayKTService.KTIkValidation(ik_Fk2003, kv, currentDate);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Validates an Stammsatz by IK.
        /// </summary>
        /// <param name="ik_Fk2003">IK.</param>
        /// <param name="ktab">KTAB.</param>
        /// <returns></returns>
        public KTValidationResult KTIkValidation(string ik_Fk2003, Ktab ktab)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            string ktabAsString;
            string kvBereich = KTGetCurrentKvBereich();
            // Enum.Format with "D" gives the decimal value as text, which is then parsed into a
            // byte. An underlying value above 255 or below 0 throws OverflowException here, before
            // the null checks below.
            Byte value = Convert.ToByte(Enum.Format(typeof(Ktab), ktab, "D"));
            // Pads to two digits, so an underlying value of 3 becomes "03". This is the same code
            // GetKassennameBedruckung builds for values 0 to 99.
            ktabAsString = value.ToString("00");

            // The KTAB code is computed first, so a bad KTAB throws even when the method would
            // otherwise return null.
            if (!string.IsNullOrEmpty(kvBereich) && !string.IsNullOrEmpty(ik_Fk2003))
            {
                using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
                {
                    // This overload narrows the validation to one billing area (KTAB) as well as
                    // the KV region.
                    return lLegayKTService.KTIkValidation(ik_Fk2003, kvBereich, ktabAsString, DateTime.Today);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Validates an Stammsatz by IK.
        /// </summary>
        /// <param name="ik_Fk2003">IK.</param>
        /// <param name="ktab">KTAB.</param>
        /// <param name="kv">KV.</param>
        /// <param name="currentDate">currentDate.</param>
        /// <returns></returns>
        public KTValidationResult KTIkValidation(string ik_Fk2003, Ktab ktab, string kv, DateTime currentDate)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }
            // Same empty-to-current KV fallback as the three-argument overload.
            if (kv == null || kv == String.Empty)
                kv = KTGetCurrentKvBereich();
            string ktabAsString;
            // Converts the KTAB to its two-digit code in the same way, including the
            // OverflowException for values outside the byte range.
            Byte value = Convert.ToByte(Enum.Format(typeof(Ktab), ktab, "D"));
            ktabAsString = value.ToString("00");

            // The checks use the resolved kv, so a caller's empty kv counts as present whenever a
            // cost center is selected.
            if (!string.IsNullOrEmpty(kv) && !string.IsNullOrEmpty(ik_Fk2003))
            {
                using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
                {
                    // Passes the caller's date instead of today.
                    return lLegayKTService.KTIkValidation(ik_Fk2003, kv, ktabAsString, currentDate);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Anzeigen eines Suchfensters im rechten Flyoutwindow.
        /// </summary>
        public void ShowSearchFlyWindow()
        {
            // Falls der aktuell sichtbare View nicht der PatientMainView entspricht ==> nichts machen.

            IChildWindow lActiveChildWindow = AppRuntime.LayoutManager.ActiveChildWindow;

            // Nothing is shown when no child window is active.
            if (lActiveChildWindow != null)
            {
                // Only the patient main view may get the flyout through this overload.
                SubView lActiveSubView = lActiveChildWindow.ActiveSubView;
                // The key comparison is case-sensitive. A sub view keyed "patientmainview" would
                // not qualify.
                if (lActiveSubView != null && string.Compare(lActiveSubView.Key, "PatientMainView", false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    // Always starts with a fresh default filter and discards any filter the
                    // existing search window holds.
                    this.ShowSearchFlyWindow(new SearchWindowFilter());
                }
            }
        }

        /// <summary>
        /// Anzeigen eines Suchfensters im rechten Flyoutwindow.
        /// </summary>
        public void ShowSearchFlyWindow(object sender, CommandEventArgs e)
        {
            // Command handler variant. Unlike the parameterless overload, it keeps the existing
            // window's filter and also allows the daily statistic window.
            IChildWindow lActiveChildWindow = AppRuntime.LayoutManager.ActiveChildWindow;

            if (lActiveChildWindow != null)
            {
                SubView lActiveSubView = lActiveChildWindow.ActiveSubView;
                // Looks up the KT search window already docked in the active sub view under the
                // module's key. If one exists, it is cast to KTSearchWindow.
                KTSearchWindow lSearchWindow = (KTSearchWindow)SearchWindow.GetSearchWindowByKey(ModuleInitialization.SearchWindowKey, lActiveSubView);
                SearchWindowFilter filter;

                if (lSearchWindow != null)
                {
                    // Reusing the current filter keeps the search type the user last had, so
                    // re-invoking the command does not reset the window.
                    filter = lSearchWindow.SearchFilter;
                }
                else
                {
                    // No window exists yet, so the initial search type follows the patient form's
                    // private insurance switch.
                    filter = new SearchWindowFilter();

                    //falls der "Privat"-Schalter in der Patientenmaske aktiv ist: privat in den SearchWindowFilter setzen
                    //Optimierung90: Feature #203651 - Kostentraegerstammdaten - Privat-Suche ausfiltern
                    if (Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>().IsPrivateKVChecked())
                    {
                        // Private search type when the patient form has private insurance checked.
                        filter.SearchType = SearchWindowFilter.KTSearchType.Privat;
                    }
                    else
                    {
                        // Standard search type otherwise.
                        filter.SearchType = SearchWindowFilter.KTSearchType.Standard;
                    }
                }

                // Defaults to false so a missing daily statistic service only disables the daily
                // statistic case.
                bool doShow = false;
                // Resolved through the client-side ServiceManager, which can return null here.
                IDailyStatisticService dailyStatistic = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDailyStatisticService>();
                if (dailyStatistic != null)
                {
                    // True when the active child window is the daily statistic window, which also
                    // qualifies for the flyout.
                    doShow = dailyStatistic.IsDailyStatisticWindow(lActiveChildWindow);
                }

                // Because | binds tighter than &&, this evaluates as subView != null && (key
                // matches | doShow). The daily statistic window therefore also needs an active sub
                // view.
                if (lActiveSubView != null && string.Compare(lActiveSubView.Key, "PatientMainView", false, System.Globalization.CultureInfo.InvariantCulture) == 0 | doShow)
                {
                    // Delegates to the overload that activates the flyout.
                    this.ShowSearchFlyWindow(filter);
                }
            }
        }

        /// <summary>
        /// Anzeigen eines Suchfensters im rechten Flyoutwindow. Standardsuche.
        /// </summary>
        /// <param name="searchFilter">SuchFilter fuer die direkte Suche.</param>
        /// <param name="activateFlyoutWindow">Flyout anzeigen</param>
        public void ShowSearchFlyWindow(SearchWindowFilter searchFilter, bool activateFlyoutWindow)
        {
            // Unlike the command handler overloads, this one enforces the initialisation guard.
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }
            // Returns silently without an active sub view, because the window has to be docked
            // into one.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            SubView lSubView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            // Each sub view holds at most the one KT search window registered under this key.
            KTSearchWindow lSearchWindow = (KTSearchWindow)SearchWindow.GetSearchWindowByKey(ModuleInitialization.SearchWindowKey, lSubView);
            // Starts as true so that, unless disproved below, the window is refreshed for the
            // requested search type.
            bool kvChanged = true;

            if (lSearchWindow != null)
            {
                // For an existing window, a refresh is needed only when the search type differs.
                // For example, Standard to Privat gives true, and Standard to Standard gives
                // false. The new filter replaces the old one either way.
                kvChanged = lSearchWindow.SearchFilter.SearchType == searchFilter.SearchType ? false : true;
                lSearchWindow.SearchFilter = searchFilter;
            }

            if (lSearchWindow == null)
            {
                // A new window is created and wired to the service's accept handler, so accepted
                // rows go through the common validation.
                lSearchWindow = new KTSearchWindow();
                lSearchWindow.SearchResultAccepted += KTSearchWindow_SearchResultAccepted;
                // A fresh window whose filter is still null, or has a different type, is marked
                // for refresh.
                kvChanged = (lSearchWindow.SearchFilter == null || lSearchWindow.SearchFilter.SearchType != searchFilter.SearchType) ? true : false;
                lSearchWindow.SearchFilter = searchFilter;

                // Docks the window into the sub view's flyout under the module key, which lets
                // later calls find it through GetSearchWindowByKey. The title resource is used for
                // all four text arguments.
                SearchWindow.AddNewSearchWindowToSubView(
                    lSearchWindow,
                    lSubView,
                    ModuleInitialization.SearchWindowKey,
                    SR.KTSearchWindow_Title,
                    SR.KTSearchWindow_Title,
                    SR.KTSearchWindow_Title,
                    SR.KTSearchWindow_Title,
                    true);

                // Subscribers are notified only when a window was newly created, not when an
                // existing one is reused.
                if (NewSearchWindowAdded != null)
                {
                    // Passes the sub view that received the window.
                    NewSearchWindowAdded(lSubView);
                }
            }
            else
            {
                // For an existing window the caller decides whether the flyout is brought forward.
                // A newly added window is not activated here.
                if (activateFlyoutWindow)
                {
                    // Activates the flyout pane by the same key used at registration.
                    lSubView.ActivateFlyoutWindow(ModuleInitialization.SearchWindowKey);
                }
            }

            //falls die KV gewechselt wird, soll das Fenster refreshed werden
            if (searchFilter.SearchType != SearchWindowFilter.KTSearchType.DailyRegional && kvChanged)
            {
                // Refreshes the window for the new mode: true for Privat, false for the other
                // types. The DailyRegional type is never refreshed here, even when it changed.
                lSearchWindow.OnPrivateChanged(searchFilter.SearchType == SearchWindowFilter.KTSearchType.Privat ? true : false);
            }
        }

        /// <summary>
        /// Anzeigen eines Suchfensters im rechten Flyoutwindow.
        /// </summary>
        public void ShowSearchFlyWindow(SearchWindowFilter searchFilter)
        {
            // Default behaviour: the flyout is always activated.
            this.ShowSearchFlyWindow(searchFilter, true);
        }

        /// <summary>
        /// Exists the SearchFlyWindow.
        /// </summary>
        /// <returns></returns>
        public bool ExistsSearchFlyWindow()
        {
            // Without an active child window there is nothing to search, so the answer is false.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null)
            {
                return false;
            }

            SubView lSubView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            // Checks the active sub view only. A search window docked in another sub view is not
            // counted.
            KTSearchWindow lSearchWindow = (KTSearchWindow)SearchWindow.GetSearchWindowByKey(ModuleInitialization.SearchWindowKey, lSubView);

            // True when a KT search window is registered under the module key in the active sub
            // view.
            return (lSearchWindow != null);
        }

        /// <summary>
        /// Anzeigen eines SearchDialoges.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="searchFilter">The search filter.</param>
        /// <returns></returns>
        public KTValidationResult ShowKostentraegerSearchDialog(Control owner, SearchWindowFilter searchFilter)
        {
            // Modal host for a standalone search window, used where no flyout is available.
            Form lOpenSearchDialog = new Form();
            // The owner becomes the dialog's Owner only if it is a Form. For any other control,
            // Owner stays null.
            lOpenSearchDialog.Owner = owner as Form;
            lOpenSearchDialog.ShowInTaskbar = false;
            lOpenSearchDialog.Text = SR.KTSearchWindow_Title;
            // Setting the minimum and maximum to the same 506 by 656 size as the form makes the
            // dialog fixed-size.
            System.Drawing.Size lSearchDialogSize = new System.Drawing.Size(506, 656);
            lOpenSearchDialog.Size = lSearchDialogSize;
            lOpenSearchDialog.MaximumSize = lSearchDialogSize;
            lOpenSearchDialog.MinimumSize = lSearchDialogSize;
            lOpenSearchDialog.MinimizeBox = false;
            lOpenSearchDialog.MaximizeBox = false;
            // Centers the dialog over the owner form set just above.
            lOpenSearchDialog.StartPosition = FormStartPosition.CenterParent;

            // Captured by the anonymous handler below, which writes the accepted result into it.
            KTValidationResult lKTValidationResult = null;

            KTSearchWindow lSearchWindow = new KTSearchWindow();
            lSearchWindow.SearchFilter = searchFilter;

            // Uses the same accept handler as the flyout, so a row picked in the dialog is
            // validated and evaluated exactly the same way.
            lSearchWindow.SearchResultAccepted += KTSearchWindow_SearchResultAccepted;
            // SearchFlyWindowResultValidated is shared by every search window, so the handler
            // filters by sender. Only a result from this dialog's window is taken, and that result
            // closes the dialog.
            EventHandler<KTSearchFlyWindowResultValidatedEventArgs> lKTEventHandler = delegate(object sender, KTSearchFlyWindowResultValidatedEventArgs e)
            {
                // The accept handler raises the event with the search window as sender, which
                // makes this reference check work.
                if (lSearchWindow == sender)
                {
                    lKTValidationResult = e.KTValidationResult;
                    // Closing the form ends the blocking ShowDialog call below.
                    lOpenSearchDialog.Close();
                }
            };

            // Subscribes before the dialog is shown, because the result can arrive only while
            // ShowDialog runs.
            this.SearchFlyWindowResultValidated += lKTEventHandler;

            lOpenSearchDialog.Controls.Add(lSearchWindow);

            // Blocks until the user closes the dialog or a validated result closes it.
            lOpenSearchDialog.ShowDialog();

            // Both handlers are removed after the dialog, so later results from other windows no
            // longer reach this closed form.
            lSearchWindow.SearchResultAccepted -= KTSearchWindow_SearchResultAccepted;
            this.SearchFlyWindowResultValidated -= lKTEventHandler;
            // ShowDialog does not dispose the form itself, so it is disposed explicitly.
            lOpenSearchDialog.Dispose();

            // Null when the user closed the dialog without an accepted result, or when evaluation
            // rejected the picked row and no event was raised.
            return lKTValidationResult;
        }

        //Optimierung90: Umsetzungsvorschlag Feature #199380 - Automatische Abrechnungsart
        /// <summary>
        /// Gets the abrechnungsart nach gültigem "KostentraegergruppeDefinition".
        /// </summary>
        public KTAbrechnungsart GetAbrechnungsart(string ik_Fk2003)
        {
            // An empty IK cannot be classified, so it yields Keine.
            if (!string.IsNullOrEmpty(ik_Fk2003))
            {
                // Validates the IK for today and the current KV region. That call can return null,
                // for example without a selected cost center.
                KTValidationResult kt = KTIkValidation(ik_Fk2003);
                if (kt != null && kt.KTKostentraegerValidationResult != null
                    && !string.IsNullOrEmpty(kt.KTKostentraegerValidationResult.KostentraegergruppeDefinition))
                {
                    // Walks the enum in declaration order, so the first member whose display text
                    // matches wins.
                    foreach (KTAbrechnungsart ktAbrechnungsart in Enum.GetValues(typeof(KTAbrechnungsart)))
                    {
                        // The comparison ignores case, so "KASSE" matches a display text of
                        // "Kasse".
                        if (string.Compare(ktAbrechnungsart.GetDisplayText(), kt.KTKostentraegerValidationResult.KostentraegergruppeDefinition, true) == 0)
                        {
                            return ktAbrechnungsart;
                        }
                    }
                }
            }

            // Returned for an empty IK, a missing validation result or an unmatched group
            // definition.
            return KTAbrechnungsart.Keine;
        }

        /// <summary>
        /// Liefert den aktuellen KV-Bereich.
        /// </summary>
        /// <returns></returns>
        public string GetCurrentKvBereich()
        {
            // Instance wrapper around the static KTGetCurrentKvBereich for callers that use the
            // service interface.
            return KTGetCurrentKvBereich();
        }

        #region ICommonService Members

        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        /// <value>The name of the service.</value>
        public string Name
        {
            get
            {
                // The class does not override ToString, so the name is the type's full name.
                return this.ToString();
            }
        }

        /// <summary>
        /// Gets the id that represents the service.
        /// </summary>
        /// <value></value>
        public Guid ServiceID
        {
            get
            {
                // A new Guid is parsed on each read, but it always carries the same value, so
                // value comparisons of the service id stay stable.
                return new Guid("83FDC903-DBFD-46f9-8874-D580EADD8553");
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value></value>
        public string Description
        {
            // Fixed description text.
            get { return "Provides Kostentraeger (KT) functionality"; }
        }

        /// <summary>
        /// Starts the service synchronously.
        /// </summary>
        public void Initialize()
        {
            // Repeated calls are harmless: once initialised, the method returns immediately.
            if (this._IsInitialised)
                return;

            try
            {
                // Initialisation only raises the flag. No backend connection is made here, and the
                // legacy service is resolved later on each call.
                this._IsInitialised = true;
            }
            catch (Exception e)
            {
                // Resets the flag on failure so the guards keep rejecting calls.
                this._IsInitialised = false;
                throw e;
            }
        }

        /// <summary>
        /// Methode für Auswertung des ValidationResult, welches via Suchfenster zurückgegeben wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KTService_SearchFlyWindowResultValidated(object sender, KTSearchFlyWindowResultValidatedEventArgs e)
        {
            // Builds a multi-line summary of a validation result and shows it in a message dialog.
            StringBuilder messageBoxText = new StringBuilder();
            // Reads the nested IK, cost bearer, KV and billing area results without null checks,
            // so every sub-result must be present.
            messageBoxText.AppendLine("StammsatzId = " + e.KTValidationResult.KTIkValidationResult.ValidatedStammsatzId);
            messageBoxText.AppendLine("AbrechnungsIk = " + e.KTValidationResult.KTIkValidationResult.AbrechnungsIk);
            // A Dissolving validity state labels the billing VKNR as the merged one. All other
            // states print it plainly.
            if (e.KTValidationResult.KTKostentraegerValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Dissolving)
            {
                messageBoxText.AppendLine("Fusionierte AbrechnungsVKNR = " + e.KTValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr);
            }
            else
            {
                messageBoxText.AppendLine("AbrechnungsVKNR = " + e.KTValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr);
            }
            messageBoxText.AppendLine("Kassenname = " + e.KTValidationResult.KTKostentraegerValidationResult.Kassensuchname);
            // The disallowed KV region is listed only when the KV validity check is false.
            if (e.KTValidationResult.KTKvGeltungsbereichValidationResult.ValidationResult.Equals(false))
            {
                messageBoxText.AppendLine();
                messageBoxText.AppendLine("unzulässiger KV-Bereich = " + e.KTValidationResult.KTKvGeltungsbereichValidationResult.UnzulaessigerKvGeltungsbereichCode + " : " +
                    e.KTValidationResult.KTKvGeltungsbereichValidationResult.UnzulaessigerKvGeltungsbereichDefinition);
            }

            messageBoxText.AppendLine();
            messageBoxText.AppendLine("Gültige Abrechnungsbereiche:");
            // Lists the printed name of each valid billing area, one per line.
            foreach (KTAbrechnungsbereich abrechnungsbereich in e.KTValidationResult.KTAbrechnungsbereichValidationResult.KtAbrechnungsbereichValidList)
            {
                messageBoxText.AppendLine(abrechnungsbereich.KassennameBedruckung);
            }
            // Uses the sender as the dialog owner when it is a Control.
            MessageDialog.Show(sender as Control, messageBoxText.ToString());
        }

        /// <summary>
        /// Shuts the service down synchronously.
        /// </summary>
        public void Shutdown()
        {
            // Clearing the flag in finally ensures it ends up false even if shutdown work placed
            // in try fails.
            try
            {
            }
            finally
            {
                // After shutdown the guarded methods throw again until Initialize runs.
                this._IsInitialised = false;
            }
        }

        #endregion

        /// <summary>
        /// Validierung des Modals, falls ein Eintrag in der Tabelle selektiert wurde.
        /// </summary>
        protected void KTSearchWindow_SearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
        {
            // Stays Guid.Empty on the IK path, where no stammsatz id is known.
            Guid lStammsatzId = Guid.Empty;
            // Decides whether SearchFlyWindowResultValidated is raised at the end. Rejected
            // results are not distributed.
            bool renewForeignKV = false;
            KTSearchResultObjects lKTSearchResult;
            // A result tag of any other type is replaced by an empty KTSearchResultObjects.
            if (e.ResultTag is KTSearchResultObjects)
                lKTSearchResult = (KTSearchResultObjects)e.ResultTag;
            else
                lKTSearchResult = new KTSearchResultObjects();

            // Filled on every branch below, possibly with null from the validation calls.
            KTValidationResult lKTValidationResult;

            // Public insurance path: the result is validated against the master data and then
            // evaluated. The Privat path builds a minimal result instead.
            if (lKTSearchResult.KTSearchWindowFilter.SearchType != SearchWindowFilter.KTSearchType.Privat)
            {
                // A string ResultID containing '-' after the first character is taken as stammsatz
                // Guid text. Any other string, such as a plain digit IK, goes to IK validation.
                if ((lKTSearchResult.ResultID is String) && ((String)lKTSearchResult.ResultID).IndexOf('-') > 0)
                {
                    //Grid wurde mittels KV-spezifischer Kostenträgersuche gefüllt. Somit liegt bereits der gewünschte Stammsatz.
                    lStammsatzId = new Guid(Convert.ToString(lKTSearchResult.ResultID));
                    // The grid row already identifies the exact stammsatz, so validation is done
                    // by id for the current KV region.
                    lKTValidationResult = KTStammsatzValidation(lStammsatzId);

                    if (lKTValidationResult != null)
                    {
                        // Marks the result as coming from a stammsatz id rather than an IK.
                        lKTValidationResult.IsIKSearch = false;
                    }
                    else
                    {
                        // Null here means no KV region was available or no unique stammsatz was
                        // found, and the user is told so. Evaluation below then rejects the null
                        // result.
                        MessageDialog.ShowError("Es konnte kein eindeutiger Kostenträger ermittelt werden. " +
                            "Bitte überprüfen Sie, ob evtl. temporäre Kostenträger vorliegen bzw. informieren Sie den Support.");
                    }
                }
                else
                {
                    //gewünschter Stammsatz anhand der IK noch ermitteln.
                    string ik_Fk2003 = (string)lKTSearchResult.ResultID;
                    // Validates the IK for today and the current KV region. This returns null when
                    // either is empty.
                    lKTValidationResult = KTIkValidation(ik_Fk2003);

                    if (lKTValidationResult != null)
                    {
                        // Marks the result as IK-based for the event subscribers.
                        lKTValidationResult.IsIKSearch = true;
                    }
                }

                // Collects the error texts that EvaluateValidationResult adds.
                ValidationResultSet lValidationSet = new ValidationResultSet();
                // Avoids showing the same error text twice.
                lValidationSet.AvoidDuplicates = true;

                // Returns false for a null result. Otherwise it may show yes/no questions or a
                // temporary KT dialog before deciding.
                renewForeignKV = EvaluateValidationResult(lKTValidationResult, lValidationSet);

                // Collected errors are shown even when the result was accepted, for example a
                // dissolved KTAB next to other valid checks.
                if (lValidationSet.Count > 0)
                {
                    // Shows the collected messages together in one dialog.
                    MessageDialog.Show(sender as Control, lValidationSet.AllMessages());
                }
            }
            else
            {
                //PrivatKostenträger
                lStammsatzId = new Guid(Convert.ToString(lKTSearchResult.ResultID));
                // Private cost bearers skip validation. A result is built with empty IK and cost
                // bearer parts, of which only the cost bearer search name is filled.
                lKTValidationResult = new KTValidationResult();
                lKTValidationResult.KTKostentraegerValidationResult = new KTKostentraegerValidationResult();
                lKTValidationResult.KTIkValidationResult = new KTIkValidationResult();
                // Looks up the private record with search type 0 and the id text and takes the
                // first hit. An empty list makes the [0] access throw ArgumentOutOfRangeException.
                lKTValidationResult.KTKostentraegerValidationResult.Kassensuchname = KTGetPrivatStammsaetze(0, lStammsatzId.ToString())[0].Kassensuchname;
                // A selected private cost bearer is always distributed.
                renewForeignKV = true;
            }

            // The event is raised only for accepted results and only when it has subscribers.
            if (renewForeignKV && this.SearchFlyWindowResultValidated != null)
            {
                //  Ergebnis an Abonnenten verteilen.
                KTSearchFlyWindowResultValidatedEventArgs lKTSearchFlyWindowResultValidatedEventArgs = new KTSearchFlyWindowResultValidatedEventArgs();
                // The subscribers get the validation result, including any change
                // EvaluateValidationResult made to it.
                lKTSearchFlyWindowResultValidatedEventArgs.KTValidationResult = lKTValidationResult;

                // The original sender, the search window, is passed on.
                // ShowKostentraegerSearchDialog relies on it to match its own window.
                this.SearchFlyWindowResultValidated(sender, lKTSearchFlyWindowResultValidatedEventArgs);
            }
        }

        /// <summary>
        /// Decides whether a validation result is accepted. The IK checks can return early, in some
        /// cases after a user prompt. The cost bearer, KV and billing area checks only add errors,
        /// and the final combined condition decides the outcome.
        /// </summary>
        public bool EvaluateValidationResult(KTValidationResult ktValidationResult, ValidationResultSet validationSet)
        {
            // A null result, for example from a missing KV region, is never accepted.
            if (ktValidationResult == null)
                return false;

            #region IK-Validierung

            //Kt ist unbekannt
            if (ktValidationResult.KTIkValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.NoTransfer)
            {
                // The cost bearer is unknown, so the user is asked whether to create a temporary
                // one.
                if (System.Windows.Forms.DialogResult.Yes == MessageDialog.YesNo(AppRuntime.MainWindow as Control, SR.KTSearch_UnknownKT))
                {
                    // Created before the temporary KT dialog and disposed after it, so it stays in
                    // place while that dialog is open.
                    using (PinFlyoutWindow pfw = new PinFlyoutWindow())
                    {
                        using (TemporaryKTDialog temporaryDialog = new TemporaryKTDialog(ktValidationResult))
                        {
                            // The unknown cost bearer is accepted only when the temporary KT
                            // dialog is confirmed with OK.
                            if (temporaryDialog.ShowDialog() == DialogResult.OK)
                            {
                                // Returns straight away and skips the remaining checks.
                                return true;
                            }
                        }
                    }
                }
                /// "Nein"
                return validationSet.IsValid = false;
            }

            //Bekannt, aber mit Nicht-EKK-Daten - häufiger Fall z.B. Praxisgebühr
            if (ktValidationResult.KTIkValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.NotTransferableToEKK)
            {
                // Accepted at once without any of the further checks and without adding errors.
                return true;
            }

            //Kostenträger ist ein DummyKT
            if (ktValidationResult.KTIkValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.DummyKT)
            {
                // A dummy cost bearer is always rejected with an error message.
                validationSet.AddError(SR.KTValidation_DummyKT);
                // Marks the whole set invalid and returns false.
                return validationSet.IsValid = false;
            }

            //Iknr ist falsch, bleibt aber bekant
            if (ktValidationResult.KTIkValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Dissolved)
            {
                string strMessage = SR.KTValidation_InvalidIK;

                // A dissolved IK is rejected unless the user explicitly confirms with Yes.
                if (System.Windows.Forms.DialogResult.Yes != MessageDialog.YesNo(AppRuntime.MainWindow as Control, strMessage))
                {
                    // "No" or any other answer rejects the result and marks the set invalid.
                    validationSet.IsValid = false;
                    return false;
                }
                else
                {
                    // "Yes" overwrites the IK state with Valid on the passed object. The final
                    // condition can then pass, and subscribers later see Valid.
                    ktValidationResult.KTIkValidationResult.GueltigkeitszeitraumValidationResult = DateRangeValidationResult.Valid;
                }
            }

            #endregion IK-Validierung

            #region KTKostentraeger-Validierung

            //Kostenträger hat falsches Datum
            if (ktValidationResult.KTKostentraegerValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Dissolved)
            {
                // Only records the error. A Dissolved cost bearer state still fails the final
                // condition below.
                validationSet.AddError(SR.KTValidation_DissolvedKT);
            }

            #endregion KTKostentraeger-Validierung

            #region KV-Bereich-Validierung

            //KVBereich aufgrund des KV-Geltungsbereichs nicht zulässig
            if (ktValidationResult.KTKvGeltungsbereichValidationResult.ValidationResult == false)
            {
                // Records the error. The false KV result also fails the final condition.
                validationSet.AddError(SR.KTValidation_NotAllowedKV);
            }

            #endregion KV-Bereich-Validierung

            #region KTAbrechnungsbereich-Validierung

            //Falsches KtAB
            if (ktValidationResult.KTAbrechnungsbereichValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Dissolved)
            {
                // Records the dissolved KTAB error. The final condition then rejects it, because
                // only Valid and NoTransfer pass.
                validationSet.AddError(SR.KTValidation_DissolvedKtab);
            }

            if (ktValidationResult.KTAbrechnungsbereichValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Illegal)
            {
                // An illegal KTAB is likewise recorded and then rejected by the final condition.
                validationSet.AddError(SR.KTValidation_IllegalKtab);
            }
            #endregion KTAbrechnungsbereich-Validierung

            // Acceptance needs four things at once: the cost bearer Valid or Dissolving, the IK
            // Valid, the KV check true, and the billing area Valid or NoTransfer. For example,
            // Valid, Valid, true and Dissolved gives false.
            if ((ktValidationResult.KTKostentraegerValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Valid
                    || ktValidationResult.KTKostentraegerValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Dissolving)
                    && ktValidationResult.KTIkValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Valid
                    && ktValidationResult.KTKvGeltungsbereichValidationResult.ValidationResult == true && (ktValidationResult.KTAbrechnungsbereichValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Valid
                        || ktValidationResult.KTAbrechnungsbereichValidationResult.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.NoTransfer))
            {
                return true;
            }
            // Any other combination is rejected. Errors may already have been added above.
            return false;
        }

        /// <summary>
        /// Inserts a Temporary Kostentraeger by the temporary KT-Dialog.
        /// </summary>
        /// <param name="Kassensuchname"></param>
        /// <param name="Ortssuchname"></param>
        /// <param name="KassenNameBedruckung"></param>
        /// <param name="IKfk2003"></param>
        /// <param name="VkNr"></param>
        /// <param name="KTAbrechnung"></param>
        /// <param name="Gebuehrenordnung"></param>
        public void InsertTemporaryStammsatz(String Kassensuchname, String Ortssuchname, String KassenNameBedruckung, String IKfk2003, String VkNr, String KTAbrechnung, String Gebuehrenordnung)
        {
            // Guarded like the lookups, because writing the temporary stammsatz needs the legacy
            // service.
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Passes all fields through unchanged and adds a constant true as the last
                // argument.
                lLegayKTService.InsertTemporaryStammsatz(Kassensuchname, Ortssuchname, KassenNameBedruckung, IKfk2003, VkNr, KTAbrechnung, Gebuehrenordnung, true);
            }
        }

        /// <summary>
        /// Sets a Temporary Kostentraeger by the temporary KT-Dialog.
        /// </summary>
        /// <param name="Kassensuchname"></param>
        /// <param name="Ortssuchname"></param>
        /// <param name="KassenNameBedruckung"></param>
        /// <param name="IKfk2003"></param>
        /// <param name="VkNr"></param>
        /// <param name="KTAbrechnung"></param>
        /// <param name="Gebuehrenordnung"></param>
        public void UpdateTemporaryStammsatz(Guid StammsatzID, String Kassensuchname, String Ortssuchname, String KassenNameBedruckung, String IKfk2003, String VkNr, String KTAbrechnung, String Gebuehrenordnung)
        {
            // Guarded in the same way before updating a temporary stammsatz.
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Updates the temporary stammsatz with the given id. The same constant true is
                // passed last.
                lLegayKTService.UpdateTemporaryStammsatz(StammsatzID, Kassensuchname, Ortssuchname, KassenNameBedruckung, IKfk2003, VkNr, KTAbrechnung, Gebuehrenordnung, true);
            }
        }

        /// <summary>
        /// Gets the KT objects by ortssuchname.
        /// </summary>
        /// <param name="ik">ik.</param>
        /// <param name="QuarterDate">Quartalsdatum des Kostenträgers.</param>
        /// <returns>KT-Stammsatz.</returns>
        public KTStammsatz KTGetStammsatzByIk(string ik, DateTime QuarterDate)
        {
            // Despite the summary, this looks up one stammsatz by IK.
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // The quarter date from the caller is used as the reference date.
                return lLegayKTService.KTGetStammsatzByIk(ik, QuarterDate);
            }
        }

        /// <summary>
        /// Static, so it needs no initialised instance. The instance methods and
        /// GetCurrentKvBereich use it.
        /// </summary>
        public static string KTGetCurrentKvBereich()
        {
            // Resolved through the client-side ServiceManager, not the alias used for the legacy
            // contract.
            CostCenterBase lCurrentCostType = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            // No selected cost center gives an empty region, which the validation methods treat as
            // "cannot validate".
            if (lCurrentCostType == null)
            {
                return String.Empty;
            }
            // The region can itself be null or empty, and callers check with IsNullOrEmpty.
            return lCurrentCostType.KVBereich;
        }

        /// <summary>
        /// Returns the key tables valid for the given quarter date.
        /// </summary>
        public KTKeytab[] KTGetAllKeyTabsByQuarterDate(DateTime quarterDate)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Hands back the backend's array directly, without copying it into a list.
                return lLegayKTService.KTGetAllKeyTabsByQuarterDate(quarterDate);
            }
        }

        /// <summary>
        /// Passes the VKNR, date, patient postal data and practice postal code through to the
        /// backend for a regional lookup.
        /// </summary>
        public KTStammsatz KTGetEKRegionalStammsatzByVKNR(string vknr, DateTime currentDate, string patient_wlc, string patient_plz, string praxis_plz)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Returns the regional stammsatz found by the backend.
                return lLegayKTService.KTGetEKRegionalStammsatzByVKNR(vknr, currentDate, patient_wlc, patient_plz, praxis_plz);
            }
        }

        /// <summary>
        /// Privat Search to get DB stammsärze List
        /// </summary>
        /// <param name="searchType"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<KTStammsatzPrivat> KTGetPrivatStammsaetze(int searchType, string searchText)
        {
            // Guarded lookup of private cost bearer records.
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // searchType is passed through unchanged and the result is copied into a new List.
                // KTSearchWindow_SearchResultAccepted calls this with type 0 and an id text.
                return new System.Collections.Generic.List<KTStammsatzPrivat>(lLegayKTService.KTGetPrivatStammsaetze(searchType, searchText));
            }
        }

        /// <summary>
        /// Inserts a private cost bearer record.
        /// </summary>
        public Guid KTInsertPrivatStammsatz(KTStammsatzPrivat stammsatz)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Returns the id the backend reports for the new record.
                return lLegayKTService.KTInsertPrivatStammsatz(stammsatz);
            }
        }

        /// <summary>
        /// Updates an existing private cost bearer record.
        /// </summary>
        public void KTUpdatePrivatStammsatz(KTStammsatzPrivat stammsatz)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Passes the record through to the backend unchanged.
                lLegayKTService.KTUpdatePrivatStammsatz(stammsatz);
            }
        }

        /// <summary>
        /// Deletes a private cost bearer record by its id.
        /// </summary>
        public void KTDeletePrivatStammsatzByID(Guid id)
        {
            if (!IsInitialised)
            {
                throw new KTServiceException("Service not initialized");
            }

            using (IKTService lLegayKTService = ServiceManager.GetService<IKTService>())
            {
                // Passes the id through to the backend unchanged.
                lLegayKTService.KTDeletePrivatStammsatzByID(id);
            }
        }

        /// <summary>
        /// Stores a private cost bearer from card data unless a matching record exists. Unlike the
        /// other write methods, it has no initialisation guard.
        /// </summary>
        public void TransferPrivateKVK2DB(string kassenname, string unternehmensNr)
        {
            // A missing company number is taken from the end of the name when that ends in a
            // number.
            if (!string.IsNullOrEmpty(kassenname) && string.IsNullOrEmpty(unternehmensNr))
            {
                ValidateUnternehmensNr(kassenname, ref unternehmensNr);
            }

            // Nothing is stored unless both the name and the company number are available.
            if (!string.IsNullOrEmpty(kassenname) && !string.IsNullOrEmpty(unternehmensNr))
            {
                // Becomes true as soon as either lookup below finds a record.
                bool doExist = false;

                // One service instance serves both lookups and the insert.
                using (IKTService lKTService = ServiceManager.GetService<IKTService>())
                {
                    // Looks up existing private records with search type 5 and the name.
                    KTStammsatzPrivat[] stammsaetzeKassenname = lKTService.KTGetPrivatStammsaetze(5, kassenname);
                    // Any hit at all counts as existing, so a duplicate is never inserted.
                    if (stammsaetzeKassenname.Length > 0)
                    {
                        doExist = true;
                    }
                    // The second lookup runs only when the first found nothing.
                    if (!doExist)
                    {
                        // Looks up existing private records with search type 8 and the company
                        // number.
                        KTStammsatzPrivat[] stammsaetzeUnternehmenNr = lKTService.KTGetPrivatStammsaetze(8, unternehmensNr);
                        if (stammsaetzeUnternehmenNr.Length > 0)
                        {
                            doExist = true;
                        }
                    }
                    // Inserts only when neither lookup found a record.
                    if (!doExist)
                    {
                        // The new record carries only the name and the company number.
                        KTStammsatzPrivat ktStammsatz = new KTStammsatzPrivat();
                        ktStammsatz.Kassensuchname = kassenname;
                        ktStammsatz.UnternehmensNr = unternehmensNr;
                        // The id returned by the insert is not needed here.
                        lKTService.KTInsertPrivatStammsatz(ktStammsatz);
                    }
                }
            }
        }

        /// <summary>
        /// methode zur Überprüfung, ob die Unternehmensnr bereits im Kassensuchnamen enthalten ist. Wenn ja, wird diese extrahiert
        /// und zurückgegeben.
        /// </summary>
        /// <param name="kassenname"></param>
        /// <param name="unternehmNr"></param>
        private void ValidateUnternehmensNr(string kassenname, ref string unternehmNr)
        {
            //suche nach letztem Leerzeichen im Kassennamen 
            string temp = kassenname.Substring(kassenname.LastIndexOf(" ") + 1);
            // Requires a name longer than 8 characters whose last space-separated token parses as
            // a number. For example, "Kasse Nord 12345678" yields "12345678". A name without a
            // space makes the token the whole name.
            if (kassenname.Length > 8 && IsDecimal(temp))
            {
                // Written back through ref, so TransferPrivateKVK2DB sees the extracted number.
                unternehmNr = temp;
            }
        }

        /// <summary>
        /// True when the text converts to a double. Signs, separators of the current culture,
        /// exponents and surrounding whitespace are all accepted.
        /// </summary>
        private bool IsDecimal(string StringValue)
        {
            try
            {
                // An empty token, as from a name ending in a space, throws FormatException and so
                // yields false.
                Convert.ToDouble(StringValue);
                return true;
            }
            catch
            {
                // Any conversion failure counts as "not numeric"; nothing is thrown to the caller.
                return false;
            }
        }
    }
}
