using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Controller
{
    /// <summary>
    /// LeistungsvergabeHelper
    /// </summary>
    public static class LeistungsvergabeHelper
    {
        /// <summary>
        /// Gets the keytab information goae.
        /// </summary>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <param name="callingWnd">The window in which to show the progress dialog.</param>
        /// <returns>the keytab</returns>
        public static Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]> GetKeytabInformationGoae(long stammdateiId,
                                                                                                     IWin32Window callingWnd)
        {
            // Fill the cache on first request for this stammdatei id. Later calls return the same
            // dictionary instance, so callers share and must not mutate it.
            if (!_KeytabInformationsGoae.ContainsKey(stammdateiId))
            {
                GoaeCatalogueAccess cataloge = new GoaeCatalogueAccess();
                _KeytabInformationsGoae.Add(stammdateiId, cataloge.GetKeytab(stammdateiId));
            }
            return _KeytabInformationsGoae[stammdateiId];
        }

        /// <summary>
        /// Gets the keytab information.
        /// </summary>        
        /// <param name="callingWnd">The window in which to show the progress dialog.</param>
        /// <returns>the keytab</returns>
        public static Dictionary<string, KeytabEntry[]> GetKeytabInformation(long stammdateiId, IWin32Window callingWnd)
        {
            // Same caching rule as the GOÄ variant: one load per stammdatei id, then the cached
            // instance is returned. The progress window is only used on the first load.
            if (!_KeytabInformations.ContainsKey(stammdateiId))
            {
                ICatalogueAccessExt cataloge = new EbmCatalogueAccess();
                _KeytabInformations.Add(stammdateiId, cataloge.GetKeytabInformation(callingWnd,stammdateiId));
            }
            return _KeytabInformations[stammdateiId];
        }


        /// <summary>
        /// Gets the leistung search dialog.
        /// </summary>
        /// <param name="searchSubControl">The search control.</param>
        /// <returns>Found search dialog, else null.</returns>
        public static LeistungSearchDialog GetLeistungSearchDialog(Control searchSubControl)
        {
            // Walks up the parent chain recursively. The first LeistungSearchDialog found is
            // returned, and null is returned at the top.
            if (searchSubControl.Parent == null)
            {
                return null;
            }

            if (searchSubControl.Parent is LeistungSearchDialog)
            {
                return (LeistungSearchDialog)searchSubControl.Parent;
            }

            return LeistungsvergabeHelper.GetLeistungSearchDialog(searchSubControl.Parent);
        }


        /// <summary>
        /// Gets the leistung search window.
        /// </summary>
        /// <param name="searchSubControl">The search control.</param>
        /// <returns>found search window, else null</returns>
        public static LeistungSearchWindow GetLeistungSearchWindow(Control searchSubControl)
        {
            // Same upward walk as GetLeistungSearchDialog, but looking for a LeistungSearchWindow.
            if (searchSubControl.Parent == null)
            {
                return null;
            }

            if (searchSubControl.Parent is LeistungSearchWindow)
            {
                return (LeistungSearchWindow)searchSubControl.Parent;
            }

            return LeistungsvergabeHelper.GetLeistungSearchWindow(searchSubControl.Parent);
        }


        /// <summary>
        /// Issue 87474 - Suchanfrage checken
        /// </summary>
        /// <param name="searchterm">Suchstring</param>
        /// <returns>Wahr bei alphanummerischer Suche</returns>
        public static bool IsSearchtermValid(string searchterm)
        {
            // Only ASCII letters, digits and German umlauts/ß count. An empty term, spaces or
            // punctuation fail. A null term throws.
            if (Regex.IsMatch(searchterm, @"^[0-9a-zA-ZöäüÖÄÜß]+$"))
                return true;

            return false;
        }


        /// <summary>
        /// Returns all AbrechnungsInfos of the selected cost center and user for the given schein
        /// </summary>
        /// <param name="schein">The schein</param>
        /// <returns>abrechnungInfos</returns>
        public static List<AbrechnungsInfo> GetAbrechnungsInfos(Schein schein)
        {
            if (schein == null)
            {
                // The argument is passed as the message text, so ParamName reads "schein missing".
                throw new ArgumentNullException("schein missing");
            }

            List<AbrechnungsInfo> result = new List<AbrechnungsInfo>();
			            
            CostCenterBase costCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            if (costCenter == null)
            {
                return result;
            }
            GebuehrenOrdnung goSchein = schein.FK4121;
            foreach (AbrechnungsInfo abrechnungsInfo in costCenter.AbrechnungsInfos)
            {
                // A settings entry is kept only when its accounting mode matches the schein's fee
                // schedule (FK4121). Modes not listed here are never returned.
                switch (abrechnungsInfo.AbrechnungsArt)
                {
                    // Amb, DiaPsy and Dialyse entries belong to GOAE, Mischform and EBM_RP
                    // schedules.
                    case AccountingMode.Amb:
                    case AccountingMode.DiaPsy:
                    case AccountingMode.Dialyse:
                        if (goSchein == GebuehrenOrdnung.GOAE ||
                            goSchein == GebuehrenOrdnung.UvGoae || 
                            goSchein == GebuehrenOrdnung.GoaeDkgnt)
                        {
                            result.Add(abrechnungsInfo);
                        }
                        break;
                    
                    case AccountingMode.Gesetzlich:
                        if (goSchein == GebuehrenOrdnung.EBM
                            || goSchein == GebuehrenOrdnung.BMAE
                            || goSchein == GebuehrenOrdnung.EGO
                            || goSchein == GebuehrenOrdnung.EBMOst)
                        {
                            result.Add(abrechnungsInfo);
                        }
                        break;
                    
                    // The GOAE_GOÄ accounting mode is matched against the Privat schedule only,
                    // not against GOAE.
                    case AccountingMode.Privat:
                        if (goSchein == GebuehrenOrdnung.GOAE)
                        {
                            result.Add(abrechnungsInfo);
                        }
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true of the selected cost center has more than one AbrechnungsInfo for the selected schein
        /// </summary>
        /// <returns></returns>
        public static bool IsGemeinschaftspraxis()
        {
            Schein schein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;
            List<AbrechnungsInfo> abrechnungsInfos = GetAbrechnungsInfos(schein);
            // More than one matching settings entry is treated as a joint practice.
            // GetAbrechnungsInfos throws when there is no current schein.
            return abrechnungsInfos.Count > 1;
        }


        /// <summary>
        /// Creates and opens (if need be) the search window
        /// </summary>
        /// <param name="initialChildWindow">Initial selected child window</param>
        /// <returns>LeistungSearchWindow Object oder null Verweis</returns>
        public static LeistungSearchWindow CreateOrActivateSearchWindow(string initialChildWindow)
        {
            #region Validation

            // Without an active child window and sub view there is nowhere to dock the search
            // flyout and no owner for dialogs.
            if (null == LayoutManager.ActiveChildWindow || null == LayoutManager.ActiveChildWindow.ActiveSubView)
            {
                return null;
            }

            if (initialChildWindow == null)
            {
                // A null target defaults to the catalogue child window.
                initialChildWindow = SR.KeySearchChildWindowCatalog;
            }

            #endregion Validation

            //Ok, the active childwindow has SubViews:

            IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();

            // With no current schein the form-type and catalogue checks are skipped and the panel
            // opens anyway.
            if (scheinService.CurrentSchein != null)
            {
                #region validation schein
                // These form types cannot take services; the user is told and nothing is opened.
                if ((scheinService.CurrentSchein is CommunicationSchein) ||
                   (scheinService.CurrentSchein is DmpKostenerstattung))
                {
                    MessageDialog.Show(LayoutManager.ActiveChildWindow.ActiveSubView, SR.InvalidScheinError);                    
                    return null;
                }
                else if ((scheinService.CurrentSchein is PrivatSchein) ||
                        (scheinService.CurrentSchein is IGELSchein)  ||
                        (scheinService.CurrentSchein is BGSchein) )
                {
                    // The GOÄ catalogue is only required for these schedules; -1 means no
                    // stammdatei is valid for today.
                    if (scheinService.CurrentSchein.FK4121 == GebuehrenOrdnung.GOAE ||
                        scheinService.CurrentSchein.FK4121 == GebuehrenOrdnung.UvGoae ||
                        scheinService.CurrentSchein.FK4121 == GebuehrenOrdnung.GoaeDkgnt)
                    {
                        GoaeCatalogueAccess gca = new GoaeCatalogueAccess();
                        if (gca.GetStammdateiID(DateTime.Now) == -1)
                        {
                            MessageDialog.ShowError(LayoutManager.ActiveChildWindow.ActiveSubView, SR.CatalogueMissing);
                            return null;
                        }
                    }
                }

                // These form types need an EBM catalogue valid for today.
                if (scheinService.CurrentSchein is AmbulanteBehandlung ||
                        scheinService.CurrentSchein is BelegaerztlicheBehandlung ||
                        scheinService.CurrentSchein is NotfallSchein ||
                        scheinService.CurrentSchein is Ueberweisung)
                {
                    EbmCatalogueAccess ebmca = new EbmCatalogueAccess();
                    if (ebmca.GetStammdateiID(DateTime.Now) == -1)
                    {
                        MessageDialog.ShowError(LayoutManager.ActiveChildWindow.ActiveSubView, SR.CatalogueMissing);
                        return null;
                    }
                }

                // A form of this type without PatientParticipation is rejected with the
                // catalogue-missing message.
                if (scheinService.CurrentSchein is IvSchein)
                {
                    if ((null == ((IvSchein)scheinService.CurrentSchein).PatientParticipation))
                    {
                        MessageDialog.ShowError(LayoutManager.ActiveChildWindow.ActiveSubView, SR.CatalogueMissing);
                        return null;
                    }
                }

                #endregion
            }

            SubView subView = LayoutManager.ActiveChildWindow.ActiveSubView;
            // Set before the lookup or creation so a newly added flyout docks on the left.
            subView.FlyoutLocation = DockLocation.Left;

            // The type name is the flyout key. It must match the key used by
            // DoesLeistungSearchWindowExist.
            string flyoutWindowKey = typeof(LeistungSearchWindow).FullName;

            // One search window per sub view: reuse it when one is already registered under the
            // key.
            LeistungSearchWindow searchWindow = (LeistungSearchWindow)SearchWindow.GetSearchWindowByKey(flyoutWindowKey, subView);
            if (null == searchWindow)
            {
                // Must be set before the window is added to the sub view.
                bool isHostedInPatient = ServiceManager.GetService<IPatientManagementService>().IsPatientDocument(LayoutManager.ActiveChildWindow.Document);

                searchWindow = new LeistungSearchWindow(initialChildWindow);
                searchWindow.IsHostedInPatient = isHostedInPatient;

                SearchWindow.AddNewSearchWindowToSubView(searchWindow, subView, flyoutWindowKey, SR.SearchFlyoutLabel,
                                                         SR.SearchFlyoutLabel, SR.SearchFlyoutLabel, SR.SearchFlyoutLabel,
                                                         true);
            }
            else
            {
                // An existing window only gets activated and switched to the requested child
                // window; its hosting flag is not refreshed.
                subView.ActivateFlyoutWindow(flyoutWindowKey);
                searchWindow.ActivateChildWindow(initialChildWindow);
            }

            return searchWindow;
        }

        /// <summary>
        /// issue 119222
        /// </summary>
        /// <param name="activeSubView"></param>
        /// <returns></returns>
        public static bool DoesLeistungSearchWindowExist(SubView activeSubView)
        {
            string flyoutWindowKey = typeof(LeistungSearchWindow).FullName;

            // Checks only for a window registered under the key on the given sub view, not whether
            // it is visible.
            LeistungSearchWindow searchWindow = (LeistungSearchWindow)SearchWindow.GetSearchWindowByKey(flyoutWindowKey, activeSubView);
            if (null != searchWindow)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Returns a formated CareProvider string for the Leistung Erfassung header view
        /// </summary>
        /// <param name="cp">The care provider object</param>
        /// <param name="number">The care provider number</param>
        /// <returns>(TOKEN) LANR</returns>
        public static string GetCareProviderSelectionText(CareProvider cp, string number)
        {            
            // Example: token "AB" and number "123" gives "(AB) 123". An empty or null number shows
            // the no-number placeholder instead.
            return string.Format("({0}) {1}", cp.Token, !String.IsNullOrEmpty(number) ? number : CareProviderNumberData.PhysicianHasNoNumber);
        }

        /// <summary>
        /// Per-catalogue cache keyed by stammdatei id. Entries are added once and never removed or
        /// refreshed, so a changed catalogue is only seen after restart. Plain Dictionary with no
        /// locking: access assumes the UI thread.
        /// </summary>
        private static Dictionary<long, Dictionary<string, KeytabEntry[]>> _KeytabInformations = new Dictionary<long, Dictionary<string, KeytabEntry[]>>();
        private static Dictionary<long, Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]>> _KeytabInformationsGoae = new Dictionary<long, Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]>>();

        /// <summary>
        /// Whether given Schein is an Ueberweisung with Untergruppe 28
        /// </summary>
        /// <param name="schein"></param>
        /// <returns></returns>
        public static bool IsUeberweisungWithUntergruppe28(Schein schein)
        {
            // Null-safe: a null schein is simply not a match.
            return (schein != null) && (schein.ScheinType == ScheinType.Ueberweisung) && (schein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft);
		}

        /// <summary>
        /// Holds the BSNR of the latest lookup; it is looked up again on every call, so switching
        /// the selected cost center is picked up.
        /// </summary>
        private static string _currentMainBSNR;
        /// <summary>
        /// Returns the BSNR of the selected cost center, if it is the selected cost center.
        /// </summary>
        /// <returns>The BSNR if the selected cost center is a cost center, otherwise <c>null</c>.</returns>
        public static string GetCurrentMainCostCenterBSNR()
        {
            // Looked up on every call; stays null when no cost center is selected or it is not
            // found by ID.
            _currentMainBSNR = null;
            if (String.IsNullOrEmpty(_currentMainBSNR))
            {
                CostCenterBase costCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();

                if (null != costCenter)
                {
                    CostCenter cc = CostCenter.FindByID(costCenter.ID);
                    if (null != cc)
                    {
                        _currentMainBSNR = cc.BSNR;
                    }
                }
            }

            return _currentMainBSNR;
        }

        /// <summary>
        /// Get the cast center string (unbsnr bsnr brs name) from the BSNR in the given leistung
        /// </summary>
        /// <param name="leistung">The leistung</param>
        /// <returns>The cost center string or empty string</returns>
        public static string GetCostCenterStringForPatientSearchView(Leistung leistung)
        {
            // A leistung without its own NBSNR falls back to the main cost center BSNR; if that is
            // also null the lookup below decides the result.
            string bsnr = leistung.NBSNR;
            if (String.IsNullOrEmpty(bsnr))
            {
                bsnr = GetCurrentMainCostCenterBSNR();
            }

            CostCenterBase cc = Organisation.FindCostCenterOrAnnexByBSNR(bsnr);
            if (null != cc)
            {
                // Example: bsnr "123" and a cost center whose ToString is "Praxis" gives "123
                // (Praxis)".
                return String.Format("{0} ({1})", bsnr, cc.ToString());                
            }
            else
            {
                // No matching cost center or annex yields an empty string rather than null.
                return String.Empty;
            }
        }
    }
}
