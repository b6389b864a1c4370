/*
 * Creates billable Leistungen, each with its patient-record (PHR) entry, from several sources:
 * quick-entry text, fee-code lists, lab codes, text chains and contract-specific WELDELOR codes.
 * It also wraps catalogue lookups, rule checks, the search window and OMIM/HGNC chain storage.
 * Most public methods either build a LeistungContext and pass the work to LeistungsvergabeManager,
 * or open a short-lived ILeistungService from ServiceManager in a using block and return its
 * answer. The HausarztPlus, PHR, patient, Schein and user-management client services are fetched
 * on first use and cached until Dispose clears them. Two static strings hold an NBSNR and a LANR
 * override; they are shared by every instance and handed to some of the managers built here.
 * Saving a WELDELOR Leistung runs in a fixed order: fill the Leistung, resolve its code, check the
 * HzV diagnosis rule, audit, evaluate and prompt, store, then clear ICM account entries.
 */
namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Service {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Beo.Text;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Services.LeistungService;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
    using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
    using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
    using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Common.Services;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
    using Dorrezo.Evlerio.Security.Wrapper;
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;
    using SR = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;

    /// <summary>
    /// Class for Leistungsvergabe Service.
    /// </summary>
    internal class LeistungsvergabeService : ILeistungsvergabeService {
        /// <summary>
        /// Cached client-service references. Each stays null until its property is first read and
        /// is reset to null by Dispose, so the next read after Dispose fetches the service again
        /// from the client ServiceManager.
        /// </summary>
        private IHausarztPlusService _HaService;
        private IPatientManagementService _PmService;
        private IPatientRecordService _PhrService;
        private IScheinManagementService _SmService;
        private IUserManagementService _UmService;
        /// <summary>
        /// Static, so a value set through one instance is seen by all of them until
        /// ResetSpecificNBSNR or Initialize sets it back to null. DoCreatePhrLeistungen and both
        /// Gebuehrennummer methods pass it into the LeistungsvergabeManager constructor. Other
        /// managers built in this class do not get it.
        /// </summary>
        private static string _specificNbsnr = null;
        /// <summary>
        /// LANR counterpart of _specificNbsnr. It has the same static sharing and lifetime, is set
        /// by SetSpecificLANR, and goes to the same three LeistungsvergabeManager constructions.
        /// </summary>
        private static string _specificLanr = null;
        /// <summary>
        /// Lazy lookup that stores the first non-null result. If the service manager returns null,
        /// the field stays null and a plain Exception is thrown, so the next read tries the lookup
        /// again instead of caching the failure.
        /// </summary>
        private IHausarztPlusService HaService {
            get {
                if (_HaService == null) {
                    _HaService =
                        Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IHausarztPlusService>();
                    if (_HaService == null)
                        throw new Exception("ha service not found.");
                }

                return _HaService;
            }
        }

        /// <summary>
        /// Same lazy, retry-on-null lookup as HaService, here for the patient record service. Many
        /// paths read CurrentPatient, visits and entry types through it.
        /// </summary>
        private IPatientRecordService PhrService {
            get {
                if (_PhrService == null) {
                    _PhrService =
                        Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                        throw new Exception("phr service not found.");
                }

                return _PhrService;
            }
        }

        /// <summary>
        /// Same lazy pattern, for the patient management service. SaveLeistung uses it for the
        /// participation-context check.
        /// </summary>
        private IPatientManagementService PmService {
            get {
                if (_PmService == null) {
                    _PmService =
                        Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                        throw new Exception("phr service not found.");
                }

                return _PmService;
            }
        }

        /// <summary>
        /// Same lazy pattern, for the Schein management service. It supplies IV Scheine, the HzV
        /// contract test, the current Schein and the per-user EBM rule-check option.
        /// </summary>
        private IScheinManagementService SmService {
            get {
                if (_SmService == null) {
                    _SmService =
                        Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                        throw new Exception("sm service not found.");
                }

                return _SmService;
            }
        }

        /// <summary>
        /// Same lazy pattern, for user management. It is read for the selected cost center's ID and
        /// KV area.
        /// </summary>
        private IUserManagementService UmService {
            get {
                if (_UmService == null) {
                    _UmService =
                        Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                        throw new Exception("um service not found.");
                }

                return _UmService;
            }
        }

        /// <summary>
        /// Opens a fresh ILeistungService for this one question and disposes it when the using
        /// block exits, even if the call throws. The background contact creation relies on the
        /// answer to decide whether a placeholder Leistung is still needed.
        /// </summary>
        private bool GetScheinHasAccountableLeistungen(long scheinId) {
            using (ILeistungService service =
                                ServiceManager.GetService<ILeistungService>())
                return service.GetScheinHasAccountableLeistungen(scheinId);
        }

        /// <summary>
        /// /Find the searchResults in the search window.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private LeistungSearchResultsControlPatient GetSearchResultsControlPatient(Control parent) {
            // Depth-first search over the control tree. Each direct child is tested first and only
            // then searched recursively, so the first match in Controls order wins. A control
            // without children, or a tree with no match, yields null.
            if (!parent.HasChildren)
                return null;

            foreach (Control ctl in parent.Controls) {
                if (ctl is LeistungSearchResultsControlPatient)
                    return (LeistungSearchResultsControlPatient)ctl;

                // The recursion returns either null or a control that already passed the type
                // test, so the cast in the next statement cannot fail.
                Control child = GetSearchResultsControlPatient(ctl);
                if (child != null)
                    return (LeistungSearchResultsControlPatient)child;
            }

            return null;
        }

        /// <summary>
        /// /Find the searchCatalogInput in the search window.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private LeistungSearchCatalogInputControlPatient GetSearchCatalogInputControlPatient(Control parent) {
            // Same depth-first search as GetSearchResultsControlPatient, for the catalogue input
            // control. It returns null when none is found anywhere below the parent.
            if (!parent.HasChildren)
                return null;

            foreach (Control ctl in parent.Controls) {
                if (ctl is LeistungSearchCatalogInputControlPatient)
                    return (LeistungSearchCatalogInputControlPatient)ctl;

                Control child = GetSearchCatalogInputControlPatient(ctl);
                if (child != null)
                    return (LeistungSearchCatalogInputControlPatient)child;
            }

            return null;
        }

        /// <summary>Create new Leistungen for current Schein in phr</summary>
        /// <param name="callingWnd">medibuddy window</param>
        /// <param name="quickEntryText">quick entry text</param>
        /// <param name="schein">the schein for which to create leistungen</param>
        /// <param name="careProvider">the performing careprovider</param>
        /// <param name="lanr">lanr of performing careProvider</param>
        /// <param name="date">the date</param>
        /// <returns>if false something went wrong -> check log</returns>
        private static bool DoCreatePhrLeistungen(IWin32Window callingWnd, string quickEntryText,
            Schein schein, DateTime date, CareProvider careProvider, string lanr, bool doRuleCheck) {
            // Shared body of every CreatePhrLeistungenFromQuickEntry overload. It resolves the
            // Schein and context, makes sure a catalogue exists for the date, parses the
            // quick-entry text for the Schein's fee order, and lets the manager create the
            // Leistungen. The boolean result is whatever CreatePhrFromParsedGnrs reports; every
            // failure leaves as a LeistungsvergabeException.
            bool success = true;
            try {
                LeistungContext context = null;
                // With no Schein given, the context is built with fee order NONE and the Schein is
                // taken from the context's current selection, and no care provider is set. If that
                // selection is null, the FK4121 read below throws, and the general catch turns
                // this into a LeistungsvergabeException.
                if (schein == null) {
                    context = new LeistungContext(callingWnd, date,
                        GebuehrenOrdnung.NONE);
                    schein = context.GetCurrentSelectedSchein();
                } else {
                    context = new LeistungContext(callingWnd, date, schein, careProvider);
                }

                // Before parsing, the catalogue of the Schein's fee order must cover the date.
                // GOÄ, hybrid GOÄ and BG use the GOÄ catalogue. All other orders except WELDELOR use
                // the EBM catalogue. If the lookup returns -1, the call fails with
                // CatalogueMissing.
                if (schein.FK4121 == GebuehrenOrdnung.GOAE
                    || schein.FK4121 == GebuehrenOrdnung.GoaeDkgnt
                    || schein.FK4121 == GebuehrenOrdnung.UvGoae) {
                    GoaeCatalogueAccess goae = new GoaeCatalogueAccess();
                    if (goae.GetStammdateiID(date) == -1)
                        throw new LeistungsvergabeException(SR.CatalogueMissing);
                } else if (schein.FK4121 == GebuehrenOrdnung.WELDELOR) {
                    //just parse but do not check catalogue
                    //because Weldelor does not have one.
                    new WeldelorCatalogueAccess();

                } else {
                    EbmCatalogueAccess goae = new EbmCatalogueAccess();
                    if (goae.GetStammdateiID(date) == -1)
                        throw new LeistungsvergabeException(SR.CatalogueMissing);
                }

                // The parser is fed the Schein's fee order, so the same text may be valid under
                // one order and rejected under another. On rejection, the parser's error
                // description and position travel in the exception's Data under
                // "ParsingErrorDescr" and "ParsingErrorPos".
                LeistungParser parser = new LeistungParser();
                if (!parser.ParseText(quickEntryText, schein.FK4121)) {
                    throw new LeistungsvergabeException(SR.GnrParsingEx) {
                        Data = {
                            { "ParsingErrorDescr",parser.LastParsedErrorDescription},
                            { "ParsingErrorPos",parser.LastParsedErrorPositon}
                        }
                    };
                }

                IList<ParsedGnr> results = parser.GetLastParsedItems();
                // The manager gets the context plus the static NBSNR/LANR overrides. The lanr
                // argument is null for every overload except the two that take a care provider and
                // LANR.
                LeistungsvergabeManager man = new LeistungsvergabeManager(context, _specificNbsnr, _specificLanr);
                success = man.CreatePhrFromParsedGnrs(results, lanr, doRuleCheck);

            } catch (LeistungsvergabeException) {
                // Exceptions that are already LeistungsvergabeException are rethrown unchanged,
                // keeping their Data entries. Any other exception is wrapped, with its message
                // formatted into SR.CreateLeistungenForQentryEx and the original kept as the inner
                // exception.
                success = false;
                throw;
            } catch (Exception ex) {
                success = false;
                throw new LeistungsvergabeException(
                    string.Format(SR.CreateLeistungenForQentryEx, ex.Message),
                    ex);
            }

            return success;
        }

        /// <summary>
        /// Returns the EBM catalogue id for the date, with -1 meaning no catalogue. Callers in this
        /// class test for -1 before using the id.
        /// </summary>
        private long GetStammdateiID(DateTime date) {
            EbmCatalogueAccess access = new EbmCatalogueAccess();
            return access.GetStammdateiID(date);
        }

        /// <summary>
        /// KV-specific variant of the EBM catalogue lookup. Several callers pass null for kv, and
        /// GetFachgruppenInfoByLanrFachgruppe(string, ...) passes its result on without testing for
        /// -1.
        /// </summary>
        private long GetStammdateiID(DateTime date, string kv) {
            EbmCatalogueAccess access = new EbmCatalogueAccess();
            return access.GetStammdateiID(date, kv);
        }

        #region ILeistungsvergabeService Members

        /// <summary>
        /// Shortest overload: no Schein, so the current selection is used, no care provider, no
        /// LANR, and the rule check enabled.
        /// </summary>
        public bool CreatePhrLeistungenFromQuickEntry(IWin32Window callingWnd, string quickEntryText, DateTime date) {
            return DoCreatePhrLeistungen(callingWnd, quickEntryText, null, date, null, null, true);
        }

        /// <summary>
        /// Resolves the patient through the PHR service's current patient ID and otherwise behaves
        /// like CreateNewBehandlungsKontaktOnCurrentScheine.
        /// </summary>
        public void CreateNewBehandlungsKontaktOnCurrentScheineOfCurrentPatient(DateTime validFrom, DateTime validUntil) {
            CreateNewBehandlungsKontaktOnCurrentScheine(PhrService.GetCurrentPatientID(), validFrom, validUntil);
        }

        public void CreateNewBehandlungsKontaktOnCurrentScheine(long patientId, DateTime validFrom, DateTime validUntil) {
            // Loads the patient's IV Scheine for validFrom with participation data, then keeps
            // only those whose SurgeryId equals the selected cost center's ID. The predicate reads
            // the selected cost center once per Schein.
            var ivScheine = SmService.GetIvScheineOfPatientAndQuarter(patientId, validFrom, false, AppRuntime.MainWindow, ScheinDataToLoad.PatientParticipation);
            ivScheine.RemoveAll(s => s.SurgeryId != UmService.GetSelectedCostCenter().ID);
            foreach (var ivSchein in ivScheine) {
                if (ivSchein != null) {
                    var scheinTimespan = ivSchein;
                    // A Schein qualifies only when it fully contains the requested span. Example:
                    // a Schein valid 1 Jan–31 Mar qualifies for 5 Feb–5 Feb but not for 20 Mar–2
                    // Apr, because validUntil then exceeds the Schein's ValidUntil.
                    if (validFrom >= scheinTimespan.ValidFrom && validUntil <= scheinTimespan.ValidUntil) {
                        CreateNewBehandlungsKontaktOnSchein(ivSchein);
                    }
                }
            }
        }

        public void CreateNewBehandlungsKontaktOnSchein(Schein schein) {
            // Returns at once. Each call starts its own BackgroundWorker, so contacts for several
            // Scheine may be processed in parallel. A failure shows up only through the completion
            // handler.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += CreateNewBehandlungsKontaktOnSchein_DoWork;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            worker.RunWorkerAsync(schein); 
        }

        /// <summary>
        /// RunWorkerCompleted is raised on the synchronization context that started the worker,
        /// which in WinForms is normally the UI thread. Rethrowing there carries the worker's
        /// exception onto that thread.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null)
                throw e.Error;
        }

        private void CreateNewBehandlungsKontaktOnSchein_DoWork(object sender, DoWorkEventArgs e) {
            // The parameter type is Schein, but only IvSchein arguments are handled. Any other
            // Schein type, or null, ends the work silently.
            var schein = e.Argument as IvSchein;
            if (schein == null) return;
            // Only Scheine whose participation names an HzV contract go on. A missing
            // participation or an empty contract name ends the work here as well.
            if (schein.PatientParticipation == null || string.IsNullOrEmpty(schein.PatientParticipation.IdentifyingContractName) ||
                !SmService.IsHzVContract(schein.PatientParticipation.IdentifyingContractName)) return;
            // The reference date is today when the Schein's ValidUntil date is today or later,
            // otherwise ValidUntil. Example: today 10 Feb and ValidUntil 31 Mar gives 10 Feb;
            // today 15 Apr and ValidUntil 31 Mar gives 31 Mar. The same rule sets the Leistung
            // date below.
            var integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.SurgeryId, schein.PatientParticipation.IdentifyingContractName, schein.ValidUntil.Date >= DateTime.Today ? DateTime.Today : schein.ValidUntil);
            // The contract must exist for the surgery and carry the software function "ABRG493"
            // there. Otherwise nothing is created.
            if (integratedCareContract != null && integratedCareContract.hasSoftwareFunction(schein.SurgeryId, "ABRG493")) {
                // A placeholder Leistung is built only while the backend reports no accountable
                // Leistung on this Schein.
                if (!GetScheinHasAccountableLeistungen(schein.ScheinId)) {
                    // Placeholder with value 0 in Euro for code "999999". The LANR comes from the
                    // participation's care provider participation and the care provider from the
                    // participation.
                    var leistung = new Leistung();
                    leistung.Bewertung = 0d;
                    leistung.Lanr = CareProvider.getCareProviderParticipation(schein.PatientParticipation.CareProviderParticipationID).LANR;
                    leistung.BewertungEinheit = Bewertungseinheit.Euro;
                    leistung.CareProviderId = schein.PatientParticipation.CareProviderId;
                    leistung.Date = schein.ValidUntil.Date >= DateTime.Today ? DateTime.Today : schein.ValidUntil;
                    leistung.FK5001 = "999999";
                    // Exact, nonstandard-type lookup of the same code in the Schein's contract,
                    // dated with the Schein's creation date. If it finds nothing, no Leistung is
                    // created; otherwise the first match supplies the text.
                    var cypherRequest = new CypherRequest();
                    cypherRequest.CareProviderId = schein.PatientParticipation.CareProviderId;
                    cypherRequest.CostCenterId = schein.SurgeryId;
                    cypherRequest.Date = schein.CreationDate;
                    cypherRequest.ExactSearch = true;
                    cypherRequest.IdentifyingName = schein.PatientParticipation.IdentifyingContractName;
                    cypherRequest.SearchFor = leistung.FK5001;
                    cypherRequest.CypherType = CypherType.Nonstandard;
                    List<Leistungsziffer> ziffern = HaService.GetCyphers(cypherRequest);
                    if (ziffern == null || ziffern.Count == 0) return;
                    leistung.Leistungstext = ziffern[0].Name;
                    leistung.FK4121 = GebuehrenOrdnung.WELDELOR;
                    leistung.Quantity = 1;
                    leistung.ScheinId = schein.ScheinId;
                    leistung.IsWeldelor = true;
                    var patientVisits = PhrService.GetPatientVisitByDate(schein.ScheinId, leistung.Date, AppRuntime.MainWindow);
                    // The Leistung is attached to the last patient visit returned for that Schein
                    // and date, when there is one.
                    if (patientVisits != null && patientVisits.Count > 0)
                        leistung.PatientVisitId = patientVisits[patientVisits.Count - 1].IdPatientVisit;
                    // Stored through CreatePhrLeistungForHaev, which builds its own manager with
                    // fee order NONE.
                    CreatePhrLeistungForHaev(leistung, schein);
                }
            }
        }

        /// <summary>
        /// Quick-entry overload with the current Schein and a caller-chosen rule-check flag.
        /// </summary>
        public bool CreatePhrLeistungenFromQuickEntry(IWin32Window callingWnd, string quickEntryText,
                                                      DateTime date, bool doRuleCheck) {
            return DoCreatePhrLeistungen(callingWnd, quickEntryText, null, date, null, null, doRuleCheck);
        }

        /// <summary>
        /// Quick-entry overload for an explicit Schein, with the rule check on and no care provider
        /// or LANR.
        /// </summary>
        public bool CreatePhrLeistungenFromQuickEntry(IWin32Window callingWnd, string quickEntryText,
                                                      Schein schein, DateTime date) {
            return DoCreatePhrLeistungen(callingWnd, quickEntryText, schein, date, null, null, true);
        }

        public bool CreatePhrLeistungenFromQuickEntry(IWin32Window callingWnd, string quickEntryText,
                                                      Schein schein, DateTime date, bool doRuleCheck) {
            return DoCreatePhrLeistungen(callingWnd, quickEntryText, schein, date, null, null, doRuleCheck);
        }

        /// <summary>
        /// Overloads that also fix the performing care provider and LANR. These are the only paths
        /// where DoCreatePhrLeistungen receives a non-null lanr.
        /// </summary>
        public bool CreatePhrLeistungenFromQuickEntry(IWin32Window callingWnd, string quickEntryText,
                                                             Schein schein, DateTime date,
                                                             CareProvider careProvider, string lanr) {
            return DoCreatePhrLeistungen(callingWnd, quickEntryText, schein, date, careProvider, lanr, true);
        }

        public bool CreatePhrLeistungenFromQuickEntry(IWin32Window callingWnd, string quickEntryText,
                                                             Schein schein, DateTime date,
                                                             CareProvider careProvider, string lanr, bool doRuleCheck) {
            return DoCreatePhrLeistungen(callingWnd, quickEntryText, schein, date, careProvider, lanr, doRuleCheck);
        }

        public List<Leistung> CreateLeistungenFromGebuehrennummern(List<Gebuehrennummer> gnrs, Schein schein, CareProvider careProvider, string lanr, bool doRuleCheck) {
            // All four arguments are required and are checked in order, so only the first missing
            // one is reported. The manager's context date is the Schein's ValidFrom, not the date
            // of the call.
            if (gnrs == null)
                throw new ArgumentNullException("Gebuehrennummern missing");

            if (schein == null)
                throw new ArgumentNullException("Schein missing");

            if (careProvider == null)
                throw new ArgumentNullException("CareProvider missing");

            if (lanr == null)
                throw new ArgumentNullException("Lanr missing");

            LeistungsvergabeManager manager = new LeistungsvergabeManager(new LeistungContext(AppRuntime.LayoutManager.MainWindow, schein.ValidFrom, schein, careProvider), _specificNbsnr, _specificLanr);
            return manager.CreateLeistungenFromGebuehrennummern(gnrs, schein, careProvider, lanr, doRuleCheck);
        }

        public void CreateLeistungenFromLabGebuehrennummern(List<Dorrezo.Evlerio.Beo.Lab.Gebuehrennummer> labGnrs, Schein schein, CareProvider careProvider, string lanr, DateTime date) {
            // Same four null checks as CreateLeistungenFromGebuehrennummern, applied to the lab
            // code list.
            if (labGnrs == null)
                throw new ArgumentNullException("Gebuehrennummern missing");

            if (schein == null)
                throw new ArgumentNullException("Schein missing");

            if (careProvider == null)
                throw new ArgumentNullException("CareProvider missing");

            if (lanr == null)
                throw new ArgumentNullException("Lanr missing");

            // The context date depends on the Schein type. A PrivatSchein uses the passed date,
            // any other Schein its ValidFrom. Example: date 12 May on a Schein valid from 1 Apr
            // gives 12 May for a PrivatSchein and 1 Apr otherwise.
            LeistungsvergabeManager manager = new LeistungsvergabeManager(new LeistungContext(AppRuntime.LayoutManager.MainWindow, (schein is PrivatSchein ? date : schein.ValidFrom), schein, careProvider), _specificNbsnr, _specificLanr);
            manager.CreateLeistungenFromLabGebuehrennummern(labGnrs, schein, careProvider, lanr, date);
        }

        public void OpenLeistungSearchWindow() {
            // Opens or activates the search window on the catalogue subview. The overload below
            // takes any subview key.
            LeistungsvergabeHelper.CreateOrActivateSearchWindow(SR.KeySearchChildWindowCatalog);
        }

        public void OpenLeistungSearchWindow(string subview) {
            LeistungsvergabeHelper.CreateOrActivateSearchWindow(subview);
        }

        public void OpenLeistungSearchWindow(Leistung leistung) {
            // Opens the patient subview and locates its two controls by recursive search. The
            // catalogue input is switched to the "CurrentSchein" node before the given Leistung is
            // selected in the results control.
            LeistungSearchWindow searchWindow = LeistungsvergabeHelper.CreateOrActivateSearchWindow(SR.KeySearchChildWindowPatient);
            if (searchWindow != null) {
                LeistungSearchChildWindowPatient patientChildWindow = (searchWindow.GetChildWindowByKey(SR.KeySearchChildWindowPatient) as LeistungSearchChildWindowPatient);
                if (patientChildWindow != null) {
                    LeistungSearchCatalogInputControlPatient inputControl = GetSearchCatalogInputControlPatient(patientChildWindow);
                    inputControl.SelectNodeByName("CurrentSchein");

                    LeistungSearchResultsControlPatient resultControl = GetSearchResultsControlPatient(patientChildWindow);
                    resultControl.SelectLeistung(leistung);
                }
            }
        }

        public void OpenLeistungSearchWindow(string text, DateTime searchDate) {
            LeistungSearchWindow searchWindow = LeistungsvergabeHelper.CreateOrActivateSearchWindow(SR.KeySearchChildWindowCatalog);
            if (searchWindow != null) {
                // The search date is set on the window before the "simpleSearch" request is
                // processed on the catalogue subview.
                searchWindow.SearchDate = searchDate;
                searchWindow.ProcessSearch(SR.KeySearchChildWindowCatalog, "simpleSearch", text);
            }
        }

        public IList<Leistung> GetLeistungByScheinId(long scheinId, IWin32Window owner) {
            // Ids below 1 are rejected, and the owner window must be non-null before the backend
            // is asked.
            if (scheinId < 1) throw new ArgumentOutOfRangeException("scheinId");
            if (owner == null) throw new ArgumentNullException("owner");
            using (ILeistungService service =
                                ServiceManager.GetService<ILeistungService>())
                return service.GetLeistungByScheinId(scheinId);
        }

        public IList<ErrorMessage> DoRuleCheckForSchein(
                                    long[] scheinIds, RuleChecks rules,
                                    IWin32Window callingWnd) {
            EbmCatalogueAccess ebm = new EbmCatalogueAccess();
            // Both the context and the catalogue check use the current time with fee order NONE,
            // so a missing EBM catalogue for today stops the check regardless of the Schein dates.
            LeistungContext context = new LeistungContext(callingWnd, DateTime.Now, GebuehrenOrdnung.NONE);
            if (ebm.GetStammdateiID(DateTime.Now) == -1)
                throw new LeistungsvergabeException(SR.CatalogueMissingNoRuleCheck);

            return ebm.DoRuleCheckForSchein(context, scheinIds, rules);
        }

        public IList<ErrorMessage> DoRuleCheckForSchein(
            long[] scheinIds, RuleChecks rules,
            IWin32Window callingWnd, GebuehrenOrdnung go) {
            // GOÄ-catalogue variant. The caller's fee order goes into the context, and a missing
            // GOÄ catalogue for today stops the check.
            GoaeCatalogueAccess goae = new GoaeCatalogueAccess();
            LeistungContext context = new LeistungContext(callingWnd, DateTime.Now, go);
            if (goae.GetStammdateiID(DateTime.Now) == -1)
                throw new LeistungsvergabeException(SR.CatalogueMissingNoRuleCheck);

            return goae.DoRuleCheckForSchein(context, scheinIds, rules);
        }

        public List<PatientReceiptInfo> GetPatientReceiptInfo(IWin32Window callingWnd, DateTime date, GebuehrenOrdnung gebuehrenOrdnung, string[] gnrList, string kv) {
            // The catalogue id is looked up for the given date and KV area.
            long id = GetStammdateiID(date, kv);
            // If no EBM catalogue exists for the given date and KV, the result is null rather than
            // an empty list.
            if (id == -1) {
                return null;
            }

            using (ILeistungService service =
               ServiceManager.GetService<ILeistungService>()) {
                // The service result is copied into a new List before the service is disposed.
                return new List<PatientReceiptInfo>(
                        service.GetPatientReceiptInfo(id, gebuehrenOrdnung,
                        gnrList));
            }
        }

        public Dictionary<string, string> GetFachgruppenInfo(IWin32Window callingWindow) {
            // Forwards to the overload ordered by the Definition column.
            return GetFachgruppenInfo(FachgruppenOrderColumn.Definition);
        }

        public Dictionary<string, string> GetFachgruppenInfo(FachgruppenOrderColumn fachgruppenOrderColumn) {
            // Uses today's EBM catalogue with no KV area. When none exists, the result is an empty
            // dictionary, unlike GetPatientReceiptInfo, which returns null.
            long id = GetStammdateiID(DateTime.Now, null);
            if (id == -1) {
                return new Dictionary<string, string>();
            }

            using (ILeistungService service =
               ServiceManager.GetService<ILeistungService>())
                return service.GetFachbereichsInfo(id, fachgruppenOrderColumn).Dictionary;
        }

        public Dictionary<string, string> GetFachgruppenSelected(IWin32Window callingWindow, long stammdateiID, string[] fachgruppenCode) {
            // The catalogue id is supplied by the caller, and -1 is treated as no catalogue and
            // gives an empty dictionary.
            long id = stammdateiID;
            if (id == -1) {
                return new Dictionary<string, string>();
            }

            using (ILeistungService service =
               ServiceManager.GetService<ILeistungService>())
                return service.GetFachbereichsInfoSelected(id, fachgruppenCode).Dictionary;
        }

        public Dictionary<string, string> GetVersorgungsbereichInfo(IWin32Window callingWindow) {
            // Today's catalogue with no KV area, and an empty dictionary when none exists.
            long id = GetStammdateiID(DateTime.Now, null);
            if (id == -1) {
                return new Dictionary<string, string>();
            }

            using (ILeistungService service =
               ServiceManager.GetService<ILeistungService>())
                return service.GetVersorgungsbereichInfo(id).Dictionary;
        }

        public void ShowLeistungsException(Control callingWnd, Exception ex) {
            // Display of the exception is delegated to the manager's static helper.
            LeistungsvergabeManager.ShowLeistungsexception(callingWnd, ex);
        }

        public bool IsFirstLeistungOfTTDay(IWin32Window callingWnd, long leistungId) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.IsFirstLeistungOfTTDay(leistungId);
        }

        public void DeleteLeistungAndPhrEntry(long leistungId, Schein schein, IWin32Window callingWnd) {
            // For an IV Schein with a participation whose contract, looked up by surgery, contract
            // name and creation date, is of type ICM, all account entries of the Schein are
            // deleted first. The Leistung and its PHR entry are deleted afterwards in every case.
            if (schein != null && schein is IvSchein && ((IvSchein)schein).PatientParticipation != null) {
                var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.SurgeryId, ((IvSchein)schein).PatientParticipation.IdentifyingContractName, schein.CreationDate);
                if (contract != null && contract.ContractType == ContractType.ICM) {
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                        service.DeleteAccountEntries(schein.ScheinId);
                }
            }

            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                service.DeleteLeistungAndPhrEntry(leistungId);
        }

        public long CreatePhrLeistungForHaev(Leistungsziffer ziffer, IvSchein schein, DateTime leistungsDate) {
            Leistung leistung = new Leistung();
            // The amount is converted to double and stored in the Euro unit. Every
            // Leistung built here gets quantity 1 and the WELDELOR fee order.
            leistung.Bewertung = Convert.ToDouble(ziffer.Amount);
            leistung.BewertungEinheit = Bewertungseinheit.Euro;
            // The care provider comes from the Schein's participation. No LANR is set on this
            // path.
            leistung.CareProviderId = schein.PatientParticipation.CareProviderId;
            leistung.Date = leistungsDate;
            leistung.FK5001 = ziffer.Ziffer;
            leistung.Leistungstext = ziffer.Name;
            leistung.FK4121 = GebuehrenOrdnung.WELDELOR;
            leistung.Quantity = 1;
            leistung.ScheinId = schein.ScheinId;
            leistung.IsWeldelor = true;
            // Visits are looked up without an owner window. When several visits exist for the
            // date, the last one is used.
            var patientVisits = PhrService.GetPatientVisitByDate(schein.ScheinId, leistung.Date, null);
            if (patientVisits != null && patientVisits.Count > 0)
                leistung.PatientVisitId = patientVisits[patientVisits.Count - 1].IdPatientVisit;
            return CreatePhrLeistungForHaev(leistung, schein);
        }

        public long CreatePhrLeistungForHaev(Leistung leistung, Schein schein) {
            // Passes null audit logs to the full overload.
            return CreatePhrLeistungForHaev(leistung, schein, null);
        }

        public long CreatePhrLeistungForHaev(Leistung leistung, Schein schein, IList<AuditResultLog> auditResultLogs) {
            // This manager gets a context with the Leistung's date and fee order NONE, and none of
            // the static NBSNR/LANR overrides.
            LeistungsvergabeManager man = new LeistungsvergabeManager(new LeistungContext(AppRuntime.LayoutManager.MainWindow, leistung.Date, GebuehrenOrdnung.NONE));
            return man.CreateLeistungForHaev(leistung, schein, auditResultLogs);
        }

        public bool SaveWeldelorLeistung(IvSchein schein, Leistungsziffer ziffer, Leistung lei, List<Leistung> leistungen, Dictionary<long, List<AuditResult>> auditResults, IList<AuditResultLog> auditResultLogs, long careProviderId, long costCenterId, bool automatically, Control owner) {
            // Adds lei to the working list unless an entry with the same LeistungId is already
            // present. Unsaved Leistungen from SaveLeistung all carry -10, so only the first of
            // them is added.
            var isDuplicate = false;
            foreach (var leistung in leistungen) {
                if (leistung.LeistungId == lei.LeistungId) {
                    isDuplicate = true;
                    break;
                }
            }

            if (!isDuplicate) {
                leistungen.Add(lei);
            }

            var feeAnnexIdentifyingName = string.Empty;
            // Without a code, the Leistung's FK5001 is looked up in the participation's contract.
            // The fee annex name comes from the care provider's participation for that contract,
            // cost center and date, and the module-contract flag from the current PHR patient. The
            // first match becomes the code.
            if (ziffer == null) {
                var integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.PatientParticipation.IdentifyingContractName);
                if (integratedCareContract != null) {
                    var cypherRequest = new CypherRequest();
                    cypherRequest.CostCenterId = costCenterId;
                    cypherRequest.CareProviderId = careProviderId;
                    cypherRequest.Date = lei.Date;
                    cypherRequest.ExactSearch = true;
                    cypherRequest.IdentifyingName = schein.PatientParticipation.IdentifyingContractName;
                    var careProvider = Dorrezo.Evlerio.Security.CareProvider.FindByID(schein.PatientParticipation.CareProviderId);
                    if (careProvider != null) {
                        var careProviderParticipation = careProvider.getCareProviderParticipation(cypherRequest.IdentifyingName, cypherRequest.CostCenterId, cypherRequest.Date);
                        if (careProviderParticipation != null) {
                            cypherRequest.FeeAnnexIdentifyingName = careProviderParticipation.FeeAnnexIdentifyingName;
                            feeAnnexIdentifyingName = careProviderParticipation.FeeAnnexIdentifyingName;
                        }
                    }
                    cypherRequest.SearchFor = lei.FK5001;
                    // The compound assignment adds the Additional flag to whatever type the new
                    // request already has, rather than replacing it.
                    cypherRequest.CypherType |= CypherType.Additional;
                    cypherRequest.WithModulContracts = HaService.GetPatientHasModulContract(integratedCareContract.IdentifyingName, PhrService.CurrentPatient.PatientID, schein.SurgeryId, schein.CreationDate);
                    var cyphers = HaService.GetCyphers(cypherRequest);
                    if (cyphers != null && cyphers.Count > 0) {
                        ziffer = cyphers[0];
                    }
                }
            }

            // Stops without saving when no code could be resolved or the HzV diagnosis check
            // fails. The patient passed is the current PHR patient, not one taken from the Schein.
            if (ziffer == null || !this.CheckLeistungForHzv(PhrService.CurrentPatient, schein, schein.PatientParticipation.IdentifyingContractName, feeAnnexIdentifyingName, ziffer, owner)) {
                return false;
            }

            // A copy of the dictionary is taken before the audit. LoadAuditResultsForLeistungen
            // then clears and refills the caller's dictionary object, and a second copy holds the
            // post-audit state. Only results stored under lei's current LeistungId are evaluated;
            // an unsaved Leistung from SaveLeistung is looked up under -10.
            Dictionary<long, List<AuditResult>> returnAuditResults = new Dictionary<long, List<AuditResult>>(auditResults);
            auditResultLogs = this.LoadAuditResultsForLeistungen(leistungen, auditResults, schein, costCenterId, careProviderId, owner);
            Dictionary<long, List<AuditResult>> tempAudits = new Dictionary<long, List<AuditResult>>(auditResults);

            List<AuditResult> filteredResults = new List<AuditResult>();
            if (auditResults.ContainsKey(lei.LeistungId)) {
                filteredResults = auditResults[lei.LeistungId];
            }
            auditResults = returnAuditResults;
            List<AuditResultLog> filteredResultLogs = new List<AuditResultLog>();
            // The audit logs are copied into filteredResultLogs before the returned list is
            // cleared.
            filteredResultLogs.AddRange(auditResultLogs);
            auditResultLogs.Clear();

            // check results
            StringBuilder errorBuilder = new StringBuilder();
            StringBuilder infoBuilder = new StringBuilder();
            StringBuilder failureBuilder = new StringBuilder();
            string leistungTextToAssign = string.Empty;

            // Results are sorted by field prefix. A "Leistung" field with Fatal goes to errors and
            // one with None to information. A "CanBeAssignedToShein" field with Fatal goes to the
            // assignment question and records its Leistung text, so the last such result supplies
            // that text. Other types and fields are ignored here.
            foreach (var auditResult in filteredResults) {
                if (!string.IsNullOrEmpty(auditResult.FieldName)) {
                    if (auditResult.FieldName.StartsWith("Leistung")) {
                        if (auditResult.ErrorType == AuditErrorType.Fatal) {
                            errorBuilder.AppendLine(auditResult.ErrorText);
                        } else if (auditResult.ErrorType == AuditErrorType.None) {
                            infoBuilder.AppendLine(auditResult.ErrorText);
                        }
                    } else if (auditResult.FieldName.StartsWith("CanBeAssignedToShein")) {
                        if (auditResult.ErrorType == AuditErrorType.Fatal) {
                            failureBuilder.AppendLine(auditResult.ErrorText);
                            leistungTextToAssign = auditResult.LeistungText;
                        }
                    }
                }
            }

            // check replacements
            if (filteredResults.Count > 0) {
                // For each alternative-cypher failure that names a substitute, FK5001 is replaced
                // by that substitute. The amount and text come from the first catalogue match for
                // the substitute code, or from the code already in hand when there is no match.
                if (filteredResults.Exists(p => p.ErrorType == AuditErrorType.CypherSubstituted)) {
                    // The substitutes are processed in turn, so with several of them the last one
                    // ends up in FK5001. When a lookup finds nothing, the code in hand, possibly
                    // from an earlier substitute, keeps supplying the amount and text.
                    foreach (AuditResult auditResult in filteredResults.FindAll(p => p.ErrorType == AuditErrorType.CypherSubstituted)) {
                        if (!string.IsNullOrEmpty(auditResult.SubstituteByCypher)) {
                            if (World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.PatientParticipation.IdentifyingContractName) != null) {
                                var cypherRequest = new CypherRequest();
                                cypherRequest.CostCenterId = costCenterId;
                                cypherRequest.CareProviderId = careProviderId;
                                cypherRequest.Date = lei.Date;
                                cypherRequest.ExactSearch = true;
                                cypherRequest.FeeAnnexIdentifyingName = string.Empty;
                                cypherRequest.IdentifyingName = schein.PatientParticipation.IdentifyingContractName;
                                cypherRequest.SearchFor = auditResult.SubstituteByCypher;
                                // This lookup always includes module contracts and uses no fee
                                // annex name, unlike the lookup that resolves a missing code.
                                cypherRequest.WithModulContracts = true;
                                var cyphers = HaService.GetCyphers(cypherRequest);
                                if (cyphers != null && cyphers.Count > 0) {
                                    ziffer = cyphers[0];
                                }
                            }
                            if (ziffer != null) {
                                lei.FK5001 = auditResult.SubstituteByCypher;
                                Double doubleVal = 0;
                                // The amount goes through its string form. An unparsable value
                                // leaves the value at 0.
                                Double.TryParse(ziffer.Amount.ToString(), out doubleVal);
                                lei.Bewertung = doubleVal;
                                lei.Leistungstext = ziffer.Name;
                            }
                        }
                    }
                }
            }

            // Any fatal Leistung error shows one dialog listing all of them and ends without
            // saving. Substitutions made above have already changed lei by then.
            if (errorBuilder.Length > 0) {
                MessageDialog.ShowError(owner,
                    string.Format("{0}{1}{1}{2}", SR.Leistung_LeistungFailure, Environment.NewLine, errorBuilder.ToString()));
                return false;
            }

            // The assignment question is skipped when the call runs automatically, so automatic
            // saving proceeds despite such failures. A No answer ends without saving.
            if (failureBuilder.Length > 0 && !automatically) {
                if (MessageDialog.YesNo(owner, string.Format("{0}{1}{2}",
                    failureBuilder.ToString(),
                    Environment.NewLine,
                    string.Format(SR.Leistung_AssignLeistungQuestion, leistungTextToAssign)))
                    == DialogResult.No) {
                    return false;
                }
            }

            // Information results are shown but never stop the save.
            if (infoBuilder.Length > 0) {
                MessageDialog.Show(owner, infoBuilder.ToString());
            }

            // Only Cancel from the EBM advice dialog ends the save. DoEbmRuleCheckDialog returns
            // OK whenever it shows nothing.
            if (DoEbmRuleCheckDialog(ziffer, owner) == DialogResult.Cancel) {
                return false;
            }

            if (ziffer != null && !string.IsNullOrEmpty(ziffer.InformationDialogText)) {
                MessageDialog.Show(owner, ziffer.InformationDialogText);
            }

            // The stored id replaces the temporary one on lei. It is the key the results are
            // registered under below.
            lei.LeistungId = CreatePhrLeistungForHaev(lei, schein, auditResultLogs);

            // Once the Leistung is stored, an ICM contract, found by surgery, contract name and
            // creation date, has its account entries for the Schein deleted, in the same way as in
            // DeleteLeistungAndPhrEntry.
            if (schein != null && schein.PatientParticipation != null) {
                var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.SurgeryId, schein.PatientParticipation.IdentifyingContractName, schein.CreationDate);
                if (contract != null && contract.ContractType == ContractType.ICM) {
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                        service.DeleteAccountEntries(lei.ScheinId);
                }
            }

            // The evaluated results are copied and added under the new id to the post-audit copy.
            // Dictionary.Add throws if that id is already a key there.
            var auditResultsForCurrentLeistung = new List<AuditResult>(filteredResults.Count);
            auditResultsForCurrentLeistung.AddRange(filteredResults);
            tempAudits.Add(lei.LeistungId, auditResultsForCurrentLeistung);

            auditResultLogs = filteredResultLogs;
            auditResults = tempAudits;

            return true;
        }

        public bool SaveLeistung(Patient patient, IvSchein schein, Leistung lei, List<Leistung> leistungen, List<PatientVisit> patientVisits, Dictionary<long, List<AuditResult>> auditResults, IList<AuditResultLog> auditResultLogs, Leistungsziffer ziffer, DateTime date, long careProviderId, CareProviderParticipation careProviderParticipation, long costCenterId, bool automatically, Control owner) {
            // The participation-context check comes first, and a refusal ends before lei is
            // changed at all.
            if (!PmService.CheckParticipationContext(schein.PatientParticipation, (ParticipationContextType)ziffer.ParticipationContext, ziffer.Name, owner)) {
                return false;
            }

            lei.Bewertung = Convert.ToDouble(ziffer.Amount);
            lei.BewertungEinheit = Bewertungseinheit.Euro;
            lei.CareProviderId = careProviderId;
            lei.Date = date;
            lei.FK5001 = ziffer.Ziffer;
            lei.Leistungstext = ziffer.Name;
            lei.FK4121 = GebuehrenOrdnung.WELDELOR;
            lei.Quantity = 1;
            lei.ScheinId = schein.ScheinId;
            lei.IsWeldelor = true;
            // Until CreatePhrLeistungForHaev assigns the stored id, the Leistung carries -10. The
            // duplicate check in SaveWeldelorLeistung compares LeistungId, so a second unsaved
            // Leistung that also has -10 counts as a duplicate and is not added to the list again.
            lei.LeistungId = -10;
            // The LANR comes from the given participation when it belongs to the same care
            // provider. Otherwise the first number of the care provider found by id is used, and
            // without any numbers the LANR stays unchanged.
            if (careProviderParticipation != null && careProviderParticipation.CareProviderId == lei.CareProviderId) {
                lei.Lanr = careProviderParticipation.LANR;
            } else {
                Dorrezo.Evlerio.Security.CareProvider careProvider = Dorrezo.Evlerio.Security.CareProvider.FindByID(lei.CareProviderId);
                if (careProvider.CareProviderNumbers != null && careProvider.CareProviderNumbers.Items != null && careProvider.CareProviderNumbers.Items.Count > 0) {
                    lei.Lanr = careProvider.CareProviderNumbers.Items[0];
                }
            }
            // Visits are loaded only when the caller passed none, and the last visit of the date
            // is linked.
            if (patientVisits == null) {
                patientVisits = PhrService.GetPatientVisitByDate(schein.ScheinId, lei.Date, owner);
            }
            if (patientVisits.Count > 0) {
                lei.PatientVisitId = patientVisits[patientVisits.Count - 1].IdPatientVisit;
            }

            // The code is already resolved here, so SaveWeldelorLeistung skips its contract
            // lookup.
            return SaveWeldelorLeistung(schein, ziffer, lei, leistungen, auditResults, auditResultLogs, careProviderId, costCenterId, automatically, owner);
        }

        public IList<AuditResultLog> LoadAuditResultsForLeistungen(List<Leistung> leistungen, Dictionary<long, List<AuditResult>> auditResults, IvSchein schein, long costCenterId, long careProviderId, Control owner) {
            // The caller's list is sorted in place by ascending LeistungId, so unsaved entries
            // with negative ids come first. Example: ids 57, -10, 12 become -10, 12, 57.
            if (leistungen.Count > 0) {
                leistungen.Sort(
                    delegate (Leistung l1, Leistung l2) {
                        return l1.LeistungId.CompareTo(l2.LeistungId);
                    });
            } else {
                // With no Leistungen, a placeholder with code "empty", dated at the Schein's
                // creation, is added to the caller's list so the audit still runs for the Schein.
                // It stays in that list afterwards.
                Leistung leistung = new Leistung();
                leistung.ScheinId = schein.ScheinId;
                leistung.Date = schein.CreationDate;
                leistung.IsWeldelor = true;
                leistung.FK5001 = "empty";
                leistungen.Add(leistung);
            }

            // The audit covers just this one Schein, for accounting, with every Leistung of the
            // list.
            IList<AuditResultLog> auditResultLogs = HaService.ProcessAudit(
                costCenterId,
                careProviderId,
                new[] { schein.ScheinId },
                leistungen.ToArray(),
                AccountingType.Accounting,
                owner);
            // The caller's dictionary is cleared and rebuilt from every returned log, so results
            // from earlier audits do not survive.
            auditResults.Clear();
            foreach (AuditResultLog auditResultLog in auditResultLogs) {
                this.SortAuditResults(auditResultLog, auditResults);
            }

            return auditResultLogs;
        }

        public void SortAuditResults(AuditResultLog auditResultLog,
            Dictionary<long, List<AuditResult>> auditResults) {
            // Every LeistungID seen gets a key, even when all its results are dropped. Field names
            // starting with "diagnose" or "praxisgebuehr" in any letter case are dropped. Example:
            // a lone "DiagnoseText" result for Leistung 5 leaves key 5 with an empty list.
            foreach (AuditResult auditResult in auditResultLog.AuditResults) {
                if (!auditResults.ContainsKey(auditResult.LeistungID)) {
                    auditResults.Add(auditResult.LeistungID,
                        new List<AuditResult>(1));
                }

                if (auditResult.FieldName != null &&
                    (auditResult.FieldName.ToLower().StartsWith("diagnose") ||
                    auditResult.FieldName.ToLower().StartsWith("praxisgebuehr"))) {
                    continue;
                }

                auditResults[auditResult.LeistungID].Add(auditResult);
            }
        }

        private DialogResult DoEbmRuleCheckDialog(Leistungsziffer ziffer, Control owner) {
            // The dialog appears only when the code has a rule description and the current user's
            // IV EBM rule-check option is on. All other cases return OK.
            if (ziffer != null && !string.IsNullOrEmpty(ziffer.RuleDescription)) {
                if (SmService.GetIvEbmRuleCheckOptionOfUser(
                    World.Instance.CurrentUser)) {
                    using (IvEbmAdviceMessageDialog box = new IvEbmAdviceMessageDialog(ziffer)) {
                        DialogResult dr = box.ShowDialog(
                            owner);
                        // The option is switched off for the user only when the suppress box is
                        // ticked and the dialog ends with OK. Cancel keeps it on and is returned
                        // to the caller.
                        if (box.SuspendThisMessageNextTime
                            && dr == DialogResult.OK) {
                            SmService.
                            SetIvEbmRuleCheckOptionForUser(
                                World.Instance.CurrentUser, false);
                        }

                        return dr;
                    }

                } else {
                    return DialogResult.OK;
                }
            }

            return DialogResult.OK;
        }

        public bool CheckLeistungForHzv(Patient patient, IvSchein schein, string identifiyingName, string feeAnnexIdentifyingName, Leistungsziffer ziffer, Control owner) {
            // Starts as passed. Inside the checked case it becomes false, and true again at the
            // first permanent diagnosis that is accountable and assured. Example: two accountable
            // diagnoses, one suspected and one assured, pass; a null or empty list fails and shows
            // the error dialog naming the code.
            bool completed = true;
            if (this.SmService.IsHzVContract(identifiyingName)) {
                // The diagnosis check runs only for codes "0003" and "0006" under an HzV contract
                // that has software function "ABRG678" and whose fee annex name is not
                // "VALRODEX_BW_BVKJ". All other cases pass.
                if (ziffer.Ziffer.Equals("0003") || ziffer.Ziffer.Equals("0006")) {
                    if (this.HaService.CheckContractSoftwareFunction(identifiyingName, "ABRG678") && !feeAnnexIdentifyingName.Equals("VALRODEX_BW_BVKJ")) {
                        List<PermanentScheinDiagnosis> permanentDiagnoses = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDiagnosisService>().GetPermanentDiagnosesOfSchein(schein.ScheinId, owner);
                        completed = false;
                        if (permanentDiagnoses != null) {
                            foreach (PermanentScheinDiagnosis permScheinDiag in permanentDiagnoses) {
                                if (permScheinDiag.PermanentDiagnosis.CustomDiagnosis.AccountableDiagnosis) {
                                    if (permScheinDiag.FK3674.Equals(DiagnosticSureness.Assured)) {
                                        completed = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (!completed) {
                            MessageDialog.ShowError(owner, String.Format(SR.Leistung_00030006Error, ziffer.Name));
                        }
                    }
                }
            }

            return completed;
        }

        public Leistung GetLeistungByID(long leistungID, IWin32Window owner) {
            // Requires a non-null owner window, then reads the Leistung through a short-lived
            // service.
            if (owner == null) throw new ArgumentNullException("owner");
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.GetLeistungById(leistungID);
        }

        public List<string> GetExistingKVBereiche(IWin32Window callingWnd) {
            // Requires a non-null calling window and copies the KV areas into a new list.
            if (callingWnd == null) throw new ArgumentNullException("callingWnd");
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return new List<string>(service.GetExistingKVBereiche());
        }

        public List<SimpleZiffer> GetSimpleZiffern(IWin32Window callingWnd, string[] gebuehrenziffern) {
            if (callingWnd == null)
                throw new ArgumentNullException("callingWnd");

            // The KV area comes from the selected cost center, or stays null when none is
            // selected. The catalogue is then looked up for today and that area, and null is
            // returned when none exists.
            string selectedKvBereich = null;
            if (UmService.GetSelectedCostCenter() != null)
                selectedKvBereich = UmService.GetSelectedCostCenter().KVBereich;
            using (ILeistungService conService = ServiceManager.GetService<ILeistungService>()) {
                EbmCatalogueAccess catalogueAccess = new EbmCatalogueAccess();
                long id = catalogueAccess.
                    GetStammdateiID(DateTime.Now, selectedKvBereich);
                if (id != -1)
                    return new List<SimpleZiffer>(
                        conService.GetSimpleZifferByNumber(id, null, gebuehrenziffern));
                else
                    return null;
            }
        }

        /// <summary>
        /// Forwards the given catalogue id unchanged and returns the inner dictionary of the
        /// service result.
        /// </summary>
        public Dictionary<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(long stammdateiID,
                string[] lanrFachgruppenCodes) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.
                GetFachgruppenInfoByLanrFachgruppe(
                    stammdateiID,
                    lanrFachgruppenCodes).Dictionary;
        }

        /// <summary>
        /// Resolves today's catalogue for the KV area. The id, -1 included, is passed to the
        /// service without a test.
        /// </summary>
        public Dictionary<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(string kv,
            string[] lanrFachgruppenCodes) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.
                GetFachgruppenInfoByLanrFachgruppe(
                    this.GetStammdateiID(DateTime.Now, kv),
                    lanrFachgruppenCodes).Dictionary;
        }

        /// <summary>
        /// Copies the practice-fee codes for the KV area and specialist groups into a new list.
        /// </summary>
        public List<Gebuehrennummer> GetPraxisgebuehrZiffernByKv(string kvBereich, string[] fachgruppenCodes) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return new List<Gebuehrennummer>(service.
                    GetPraxisgebuehrZiffernByKv(kvBereich, fachgruppenCodes));
        }

        public void DeleteFk5044ForScheinLeistungen(IWin32Window callingWnd, Schein schein) {
            // Removes the Chargennummer additional entries from every Leistung of the Schein. All
            // of them are then written back in one call without a rule check, using a context
            // dated now.
            List<Leistung> leistungsList =
                new Model.CatalogueAccess().GetLeistungenToSchein(schein.ScheinId);
            foreach (Leistung lei in leistungsList) {
                LeistungsZusatzManager man =
                    new LeistungsZusatzManager(lei);
                man.DeleteItemsWith(GnrZusatzangabe.Chargennummer);
            }

            LeistungsvergabeManager manager =
                    new LeistungsvergabeManager(
                        new LeistungContext(callingWnd, DateTime.Now, schein));
            manager.UpdateLeistungenWithoutRuleCheck(leistungsList);
        }

        public bool ShowZiffernzusatzDialog(
                        IWin32Window callingWindow,
                        IList<Leistung> leistungen,
                        Schein schein) {
            if (callingWindow == null)
                throw new ArgumentNullException("callingWindow");
            if (leistungen == null)
                throw new ArgumentNullException("leistungen");
            if (schein == null)
                throw new ArgumentNullException("schein");

            // The context date is today when the Schein's ValidFrom lies in the current quarter,
            // otherwise ValidFrom. Example: a Schein from 1 Jan opened in May gives 1 Jan.
            Quarter scheinQuart = new Quarter(schein.ValidFrom);
            DateTime dateVal = DateTime.Now;
            if (scheinQuart.CompareTo(new Quarter(dateVal)) != 0)
                dateVal = schein.ValidFrom;
            LeistungContext con =
                new LeistungContext(callingWindow, dateVal, schein);
            LeistungsvergabeManager manager =
                    new LeistungsvergabeManager(con);

            ZusatzInfo info = new ZusatzInfo(leistungen, con);
            DialogResult dres = DialogResult.Cancel;
            List<Leistung> saved = new List<Leistung>();
            // The dialog is chosen by fee order. GOÄ, hybrid GOÄ and BG get the GOÄ dialog, and
            // WELDELOR gets its own dialog. Every other order uses the default dialog.
            if (schein.FK4121.Equals(GebuehrenOrdnung.GOAE)
                || schein.FK4121.Equals(GebuehrenOrdnung.GoaeDkgnt)
                || schein.FK4121.Equals(GebuehrenOrdnung.UvGoae)) {
                using (ZusatzangabenDialogGOAE zusa =
                    new ZusatzangabenDialogGOAE()) {
                    dres = zusa.ShowDialog(callingWindow, info, con, new List<Leistung>());
                    saved = zusa.SavedLeistungen;
                }

            } else if (schein.FK4121.Equals(GebuehrenOrdnung.WELDELOR)) {
                using (ZusatzangabenDialogWELDELOR zusa =
                   new ZusatzangabenDialogWELDELOR()) {
                    dres = zusa.ShowDialog(callingWindow, info, con, new List<Leistung>());
                    saved = zusa.SavedLeistungen;
                }

            } else {
                using (ZusatzangabenDialog zusa =
                    new ZusatzangabenDialog()) {
                    dres = zusa.ShowDialog(callingWindow, info, con, new List<Leistung>());
                    saved = zusa.SavedLeistungen;
                }
            }

            // OK writes back all Leistungen passed in. Any other result writes back only those the
            // dialog reports as saved. The return value is true whenever something was written.
            if (dres == DialogResult.OK) {
                manager.UpdateLeistungenWithoutRuleCheck(leistungen);
                return true;
            } else {
                if (saved != null && saved.Count > 0) {
                    manager.UpdateLeistungenWithoutRuleCheck(saved);
                    return true;
                }
                return false;
            }
        }

        public string SelectLeistungenFromTextChain(IWin32Window callingWindow, string chainShort, DateTime date) {
            // Returns the text written to the PHR, or an empty string when no chain, Schein,
            // entry, parse result or confirmation led that far.
            string txt = string.Empty;
            try {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>()) {
                TextChain chain = null;
                TextChainRequest request =
                    new TextChainRequest
                    (UmService.GetSelectedCostCenter().ID);
                request.TextType = TextType.TextChain;
                request.SearchFor = chainShort;
                request.WithEntries = true;

                List<TextChain> chains = new List<TextChain>(
                    service.GetTextChainList(request));
                // A single hit is taken as is. With several hits, the first whose Short equals
                // chainShort ignoring case is taken, and with none of them matching nothing
                // happens.
                if (chains.Count > 0) {
                    if (chains.Count == 1)
                        chain = chains[0];
                    else {
                        foreach (TextChain ch in chains) {
                            if (ch.Short.Equals(chainShort,
                                StringComparison.InvariantCultureIgnoreCase)) {
                                chain = ch;
                                break;
                               }
                        }
                    }

                    if (chain != null) {
                        Schein schein = SmService.CurrentSchein;
                        if (schein != null) {
                            TextChainEntry currentEntry = null;
                            // The chain entry is picked by the current Schein's fee order: EBM
                            // type for the four EBM-like orders, GOAE, BG for UvGoae, and
                            // WELDELOR. GoaeDkgnt and any other order leave no entry, so the chain
                            // has no effect.
                            switch (schein.FK4121) {
                                case GebuehrenOrdnung.EBM:
                                case GebuehrenOrdnung.BMAE:
                                case GebuehrenOrdnung.EGO:
                                case GebuehrenOrdnung.EBMOst:
                                    currentEntry = chain.TextChainEntries.Find(
                                        delegate (TextChainEntry p) {
                                            return p.TextChainEntryType.Equals(
                                                TextChainEntryType.EBM);
                                        });
                                    break;
                                case GebuehrenOrdnung.GOAE:
                                    currentEntry = chain.TextChainEntries.Find(
                                        delegate (TextChainEntry p) {
                                            return p.TextChainEntryType.Equals(
                                                TextChainEntryType.GOAE);
                                        });
                                    break;
                                case GebuehrenOrdnung.UvGoae:
                                    currentEntry = chain.TextChainEntries.Find(
                                        delegate (TextChainEntry p) {
                                            return p.TextChainEntryType.Equals(
                                                TextChainEntryType.BG);
                                        });
                                    break;
                                case GebuehrenOrdnung.WELDELOR:
                                    currentEntry = chain.TextChainEntries.Find(
                                        delegate (TextChainEntry p) {
                                            return p.TextChainEntryType.Equals(
                                                TextChainEntryType.WELDELOR);
                                        });
                                    break;
                                case GebuehrenOrdnung.GoaeDkgnt:
                                    break;
                            }

                            if (currentEntry != null) {
                                LeistungParser parser = new LeistungParser();
                                if (!parser.ParseText(currentEntry.AdditionalText, schein.FK4121)) {
                                    // A parse error is only shown, and the method then returns an
                                    // empty string.
                                    MessageDialog.ShowError(SR.TextChain_ErrorParsingChain + Environment.NewLine + parser.LastParsedErrorDescription);
                                } else {
                                    IList<ParsedGnr> results = parser.GetLastParsedItems();
                                    if (results != null
                                        && results.Count > 0) {
                                        LeistungContext con =
                                            new LeistungContext(callingWindow, date, schein);

                                        // Codes are collected once each for the catalogue lookup,
                                        // while every parsed item keeps its own entry in results.
                                        List<string> gnrList = new List<string>();
                                        foreach (ParsedGnr gnr in results) {
                                            if (!gnrList.Contains(gnr.Gnr)) {
                                                gnrList.Add(gnr.Gnr);
                                            }
                                        }

                                        switch (schein.FK4121) {
                                            case GebuehrenOrdnung.EBM:
                                            case GebuehrenOrdnung.BMAE:
                                            case GebuehrenOrdnung.EGO:
                                            case GebuehrenOrdnung.EBMOst:
                                                EbmCatalogueAccess cataEbm = new EbmCatalogueAccess();
                                                List<Gebuehrennummer> gnrsEbm = cataEbm.GetGnrsByNumber(con, gnrList.ToArray());
                                                if (gnrsEbm != null) {
                                                    // EBM items found in the catalogue take its receipt
                                                    // text. Unmatched items keep their parsed text.
                                                    foreach (ParsedGnr pg in results) {
                                                        if (gnrsEbm.Exists(delegate (Gebuehrennummer p) { return p.Gebuehrenziffer.Equals(pg.Gnr); })) {
                                                            pg.GnrText = gnrsEbm.Find(delegate (Gebuehrennummer p) { return p.Gebuehrenziffer.Equals(pg.Gnr); }).Quittungstext;
                                                        }
                                                    }
                                                }
                                                break;
                                            case GebuehrenOrdnung.GOAE:
                                            case GebuehrenOrdnung.UvGoae:
                                                GoaeCatalogueAccess cataGoae = new GoaeCatalogueAccess();
                                                List<GoaeCypher> gnrsGoae = cataGoae.GetCyphersByNumber(con, gnrList.ToArray());
                                                if (gnrsGoae != null) {
                                                    foreach (ParsedGnr pg in results) {
                                                        // Items are enriched only when an active catalogue
                                                        // entry matches the code ignoring case.
                                                        if (gnrsGoae.Exists(delegate (GoaeCypher p) { return (p.Cypher.Equals(pg.Gnr, StringComparison.InvariantCultureIgnoreCase) && !p.Deactivated); })) {
                                                            GoaeCypher gc = gnrsGoae.Find(delegate (GoaeCypher p) { return p.Cypher.Equals(pg.Gnr, StringComparison.InvariantCultureIgnoreCase); });
                                                            pg.GnrText = gc.LongText;

                                                            // A factor left open by the parse is filled from the
                                                            // Schein. Private and IGeL Scheine use the medical,
                                                            // lab or technical factor by code category, in that
                                                            // order, and 1 for additional or reimbursement
                                                            // codes. A BG Schein always gets 1.
                                                            if (!pg.Steigerungsfaktor.HasValue) {
                                                                if (schein is PrivatSchein) {
                                                                    PrivatSchein ps = schein as PrivatSchein;
                                                                    if (gc.IsMedizinischeLeistung) {
                                                                        pg.Steigerungsfaktor = ps.SteigerungsfaktorAerztlich;
                                                                    } else if (gc.IsLaborLeistung) {
                                                                        pg.Steigerungsfaktor = ps.SteigerungsfaktorLabor;
                                                                    } else if (gc.IsTechnischeLeistung) {
                                                                        pg.Steigerungsfaktor = ps.SteigerungsfaktorTechnisch;
                                                                    } else if (gc.IsZusatzLeistung) {
                                                                        pg.Steigerungsfaktor = 1d;
                                                                    } else if (gc.IsKostenerstattungLeistung) {
                                                                        pg.Steigerungsfaktor = 1d;
                                                                    }
                                                                } else if (schein is IGELSchein) {
                                                                    IGELSchein ps = schein as IGELSchein;
                                                                    if (gc.IsMedizinischeLeistung) {
                                                                        pg.Steigerungsfaktor = ps.SteigerungsfaktorAerztlich;
                                                                    } else if (gc.IsLaborLeistung) {
                                                                        pg.Steigerungsfaktor = ps.SteigerungsfaktorLabor;
                                                                    } else if (gc.IsTechnischeLeistung) {
                                                                        pg.Steigerungsfaktor = ps.SteigerungsfaktorTechnisch;
                                                                    } else if (gc.IsZusatzLeistung) {
                                                                        pg.Steigerungsfaktor = 1d;
                                                                    } else if (gc.IsKostenerstattungLeistung) {
                                                                        pg.Steigerungsfaktor = 1d;
                                                                    }
                                                                } else if (schein is BGSchein) {
                                                                    pg.Steigerungsfaktor = 1d;
                                                                }
                                                            }
                                                            // A quantity of 0 is raised to 1 for matched and
                                                            // unmatched items alike.
                                                            if (pg.Quantity == 0) {
                                                                pg.Quantity = 1;
                                                            }
                                                            if (gc.Valuations != null) {
                                                                // The value is taken only from a valuation in the
                                                                // Euro unit. Other valuation types leave
                                                                // the parsed value unchanged.
                                                                if (gc.Valuations.Exists(delegate (GoaeCypherValuation p) { return p.ValuationTyp == Bewertungseinheit.Euro; })) {
                                                                    GoaeCypherValuation val = gc.Valuations.Find(delegate (GoaeCypherValuation p) { return p.ValuationTyp == Bewertungseinheit.Euro; });
                                                                    if (val != null) {
                                                                        pg.Value = val.Value;
                                                                    }
                                                                }
                                                            }
                                                        } else {
                                                            // Items without an active match get quantity 1 and
                                                            // factor 1 when these are open, and keep their text.
                                                            if (pg.Quantity == 0) {
                                                                pg.Quantity = 1;
                                                            }
                                                            if (!pg.Steigerungsfaktor.HasValue) {
                                                                pg.Steigerungsfaktor = 1d;
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case GebuehrenOrdnung.GoaeDkgnt:
                                                break;
                                            case GebuehrenOrdnung.WELDELOR:
                                                WeldelorCatalogueAccess cataWeldelor = new WeldelorCatalogueAccess();
                                                // This lookup takes the list itself rather than an
                                                // array. Matches give the short text.
                                                List<WeldelorCypher> gnrsWeldelor = cataWeldelor.GetCyphersByNumber(con, gnrList);
                                                if (gnrsWeldelor != null) {
                                                    foreach (ParsedGnr pg in results) {
                                                        if (gnrsWeldelor.Exists(delegate (WeldelorCypher p) { return p.Cypher.Equals(pg.Gnr, StringComparison.InvariantCultureIgnoreCase); })) {
                                                            pg.GnrText = gnrsWeldelor.Find(delegate (WeldelorCypher p) { return p.Cypher.Equals(pg.Gnr, StringComparison.InvariantCultureIgnoreCase); }).ShortText;
                                                        }
                                                    }
                                                }
                                                break;
                                        }

                                        TextChainSelectLeistungDialog dia =
                                            new TextChainSelectLeistungDialog(results);
                                        // On OK, a non-empty selection is prefixed with the short
                                        // name of the treatment-contact entry type and a space. It
                                        // is set as the PHR text entry and returned; if that entry
                                        // type is missing, nothing is written.
                                        if (dia.ShowDialog(callingWindow) == DialogResult.OK) {
                                            string toinsert = dia.TextChain;
                                            if (toinsert.Length > 0) {
                                                Dorrezo.Evlerio.Beo.Phr.EntryType entryType = PhrService.GetEntryTypeBySystemEntryType(Dorrezo.Evlerio.Beo.Phr.SystemEntryType.BEHANDLUNGS_KONTAKT, callingWindow);
                                                if (entryType != null) {
                                                    txt = entryType.TypeShort + " " + toinsert;
                                                    PhrService.SetPHRTextEntry(txt);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            } catch (Exception ex) {
                throw ex;
            }

            return txt;
        }

        /// <summary>
        /// These setters and resets change the static overrides, so they affect every instance and
        /// stay until reset or Initialize.
        /// </summary>
        public void SetSpecificLANR(string LANR) {
            _specificLanr = LANR;
        }
        public void SetSpecificNBSNR(string NBSNR) {
            _specificNbsnr = NBSNR;
        }
        public void ResetSpecificNBSNR() {
            _specificNbsnr = null;
        }
        public void ResetSpecificLANR() {
            _specificLanr = null;
        }

        /// <summary>Inserts  a Leistung in database for schein and the corresponding phr entry</summary>
        /// <param name="Gnr">The Gnr</param>
        /// <param name="currentCareProvider">the careprovider used for ctx</param>
        /// <param name="LANR">the LANR:always override the currentCareProvider</param>
        /// <param name="CostCenterId">the place were it is done</param>
        /// <param name="UserId">current User Id</param>
        /// <param name="schein">schein</param>
        /// <param name="VergabeDatum">vergabe datum</param>
        /// <param name="Steigerungsfaktor">override factor (GOÄ)</param>
        /// <returns>true if inserted</returns>
        public bool InsertPhrAndLeistungWithoutPatientContact(string Gnr,
                                            CareProvider currentCareProvider,
                                            string LANR,
                                            Int64 CostCenterId,
                                            Int64 UserId,
                Schein schein, DateTime VergabeDatum, Double? Steigerungsfaktor) {
            // The code is parsed only to validate it and check that it yields at least one item. A
            // parse failure carries the parser's description and position in Data, as in
            // DoCreatePhrLeistungen.
            LeistungParser parser = new LeistungParser();
            if (!parser.ParseText(Gnr, schein.FK4121)) {
                throw new LeistungsvergabeException(
                    string.Format(SR.GnrParserInvalidGnr, Gnr,
                        schein.FK4121.ToString())) {
                    Data = {
                            { "ParsingErrorDescr",parser.LastParsedErrorDescription},
                            { "ParsingErrorPos",parser.LastParsedErrorPositon}
                        }
                };
            }
            IList<ParsedGnr> results = parser.GetLastParsedItems();

            if (results == null || results.Count == 0)
                return false;

            LeistungContext ctx = new LeistungContext(
                null, VergabeDatum,
                schein, currentCareProvider);
            string[] gnrArray = new string[] { Gnr };
            bool bem = false;
            // Catalogue information is requested for the code exactly as given, and later reads
            // use that same string as the key. An empty or null result ends with false before
            // anything is stored.
            Dictionary<string, ICatalogGnrInfo> infos =
                ObjectFactory.CreateCatalogInfoDictionary(
                    ctx, gnrArray, ref bem);
            if (infos == null || infos.Count == 0)
                return false;

            // The new Leistung takes quantity 1, the override factor, the catalogue's
            // justification and text, the Schein's fee order and the given date.
            Leistung fromCatalogue = new Leistung();
            fromCatalogue.Date = VergabeDatum;
            fromCatalogue.Quantity = 1;
            fromCatalogue.Steigerungsfaktor = Steigerungsfaktor;
            fromCatalogue.Begruendung = infos[Gnr].Begruendung;
            fromCatalogue.CareProviderId = currentCareProvider.ID;

            //try get PatientVisit to phr needed
            long visitId = 0;
            // Here the first visit of that date is used, whereas the WELDELOR paths take the last
            // one. If there is no visit, the visit id is 0.
            List<PatientVisit> visits = PhrService.GetPatientVisitByDate(schein.ScheinId, VergabeDatum, null);
            if (visits != null && visits.Count > 0)
                visitId = visits[0].IdPatientVisit;

            fromCatalogue.PatientVisitId = visitId;
            fromCatalogue.FK4121 = schein.FK4121;
            fromCatalogue.FK5001 = Gnr;
            fromCatalogue.IsWeldelor = schein.FK4121.Equals(GebuehrenOrdnung.WELDELOR);
            fromCatalogue.Leistungstext = infos[Gnr].GnrText;
            fromCatalogue.ScheinId = schein.ScheinId;

            // Without an explicit LANR, the first number of the current care provider is used. Any
            // exception while reading it leaves the LANR null.
            if (string.IsNullOrEmpty(LANR)) {
                string lanr = null;
                try {
                    lanr = currentCareProvider != null ? currentCareProvider.CareProviderNumbers.Items[0] : string.Empty;
                } catch {
                    lanr = null;
                }
                fromCatalogue.Lanr = lanr;
            } else
                fromCatalogue.Lanr = LANR;

            // Value and unit are copied only when the catalogue supplies a value. Otherwise they
            // keep their defaults.
            if (infos[Gnr].Bewertung.HasValue) {
                fromCatalogue.Bewertung = infos[Gnr].Bewertung.Value;
                fromCatalogue.BewertungEinheit = infos[Gnr].BewertungEinheit;
            }

            fromCatalogue.IsAbrechenbar = infos[Gnr].IsAccountable;

            LeistungRecordEntryDetail leistungDetail = new LeistungRecordEntryDetail();
            leistungDetail.AssignedLeistung = fromCatalogue;
            // A treatment-contact record entry is created for the Schein's patient on the
            // Leistung's date, carrying the Leistung as its detail, the user, the cost center, the
            // care provider and accounting mode All.
            Dorrezo.Evlerio.Beo.Phr.EntryType et = PhrService.GetEntryTypeBySystemEntryType(Dorrezo.Evlerio.Beo.Phr.SystemEntryType.BEHANDLUNGS_KONTAKT, null);
            Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry = Dorrezo.Evlerio.Beo.Phr.EntryDetailFactory.CreateEmptyEntry(schein.PatientId, fromCatalogue.Date, et);
            entry.UserId = UserId;
            entry.EntryDetail = leistungDetail;
            entry.CostCenterId = CostCenterId;
            entry.CareProviderId = currentCareProvider.ID;
            entry.AccountingMode = Dorrezo.Evlerio.Security.AccountingMode.All;

            using (ILeistungService service = ServiceManager.GetService<ILeistungService>()) {
                // The service stores the Leistung and the entry together and returns the entry.
                // Its id is copied onto the Leistung before the PHR is updated with it.
                entry = service.InsertLeistungAndPhrEntry(entry);
            }

            fromCatalogue.PatientRecordEntryId = entry.IdEntry;
            PhrService.UpdateElectronicHealthRecord(entry);
            return true;
        }

        #endregion

        #region IService members

        public string Description {
            // The description comes from the resource string.
            get { return SR.LeistungsvergabeServiceDescription; }
        }

        public void Initialize() {
            // Clears both static overrides, so a value set before initialization does not carry
            // over.
            this.ResetSpecificLANR();
            this.ResetSpecificNBSNR();
        }
        public string Name {
            // The class does not override ToString, so this is the full type name from
            // object.ToString.
            get { return this.ToString(); }
        }

        public Guid ServiceID {
            // Creates a new Guid on each read, always from the same literal, so every read
            // compares equal.
            get { return new Guid("8CF1C33F-74C7-4a86-AE71-A28B8CA40EF3"); }
        }

        public void Shutdown() { }

        #endregion

        #region ICommonService members
        /// <summary>
        /// Clears the cached client services, which are fetched again on the next property read.
        /// The static overrides are left as they are.
        /// </summary>
        public void Dispose() {
            _HaService = null;
            _PhrService = null;
            _PmService = null;
            _SmService = null;
            _UmService = null;

            GC.SuppressFinalize(this);
        }
        #endregion

        #region OMIM/HGNC-Related Methods
        /// <summary>
        /// Each OMIM/HGNC method opens its own ILeistungService, forwards one call and disposes the
        /// service when the using block exits.
        /// </summary>
        public HGNCAngabe[] GetAllHGNCCodes() {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.GetAllHGNCCodes();
        }

        public HGNCChain GetHGNCChainByID(long chainID) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.GetHGNCChainByID(chainID);
        }

        public HGNCChain[] GetAllHGNCChains() {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.GetAllHGNCChains();
        }

        public long SaveHGNCChain(HGNCChain chain) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.SaveHGNCChain(chain);
        }

        public void DeleteHGNCChain(long chainID) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                service.DeleteHGNCChain(chainID);
        }

        /// <summary>
        /// The codes are copied into a new list before the service is disposed.
        /// </summary>
        public List<OmimAngabe> GetOmimGAndPCodes() {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return new List<OmimAngabe>(service.GetOmimGAndPCodes());
        }

        public string GetOmimVersion() {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.GetOmimVersion();
        }

        public OMIMChain GetOMIMChainByID(long chainID) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.GetOMIMChainByID(chainID);
        }

        public OMIMChain[] GetAllOMIMChains() {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.GetAllOMIMChains();
        }

        /// <summary>
        /// Forwards the chain and returns the id the backend reports for it.
        /// </summary>
        public long SaveOMIMChain(OMIMChain chain) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                return service.SaveOMIMChain(chain);
        }

        public void DeleteOMIMChain(long chainID) {
            using (ILeistungService service =
                ServiceManager.GetService<ILeistungService>())
                service.DeleteOMIMChain(chainID);
        }
        #endregion
    }
}
