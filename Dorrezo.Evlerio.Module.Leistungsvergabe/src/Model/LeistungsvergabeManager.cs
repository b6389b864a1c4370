/*
 * Turns fee numbers from the catalogue, from parsed input or from lab results into Leistung
 * objects, checks them and saves them together with their patient record entries. The create paths
 * share the same steps: check the patient's card, verify the Schein and care provider, build
 * Leistungen through CreateLeistungFromGnrInfo, run the validators and client rule checks, open a
 * supplementary-data dialog where one is needed, then save each item through CreateLeistungWithPhr
 * or the WeldeLor service and run DoAdditionalCypherChecks. A LeistungsvergabeException whose
 * message is "CANCEL" is the shared signal that the user or a check stopped the flow. The public
 * entry points catch it and return an empty list or false, and rethrow any other message for
 * ShowLeistungsexception to display. Each instance holds its context, lazily resolved services and
 * a reused LeistungsZusatzManager, while the cached practice-fee numbers are static and shared by
 * all instances.
 */
namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using System.Globalization;
    using Beo.Common;
    using Beo.ContractManagement;
    using Beo.Diagnoses;
    using Beo.HausarztPlus;
    using Beo.Lab;
    using Beo.Leistungsvergabe;
    using Beo.Leistungsvergabe.Ebm;
    using Beo.Leistungsvergabe.Goae;
    using Beo.Leistungsvergabe.Keytabs;
    using Beo.Phr;
    using Beo.ScheinManagement;
    using Client;
    using Client.Services;
    using Client.UI;
    using Common;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Security.Wrapper;
    using Dorrezo.Common.DataContainer;
    using JetBrains.Annotations;
    using Module.Leistungsvergabe.Controller;
    using Module.Leistungsvergabe.Model.ValidateLeistung;
    using Module.Leistungsvergabe.Service;
    using Module.Leistungsvergabe.View.Dialogs;
    using Security;
    using static Client.Services.IPatientRecordService;
    using Services.Legacy.Contract.Leistungsvergabe;
    using Services.Legacy.Contract;
    using static Services.Legacy.Contract.ScheinManagement.IScheinManagementService;
    using System.Windows.Forms.VisualStyles;
    using static Beo.ScheinManagement.Schein;
    using Gebuehrennummer = Beo.Leistungsvergabe.Ebm.Gebuehrennummer;
    using LabGebuehrennummer = Beo.Lab.Gebuehrennummer;
    using SR = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;


    /// <summary>
    /// One instance is bound to one LeistungContext for its whole life. The Schein, patient,
    /// placing date and calling window are read from that context each time they are needed, so a
    /// selection that changes in the context affects later calls on the same instance.
    /// </summary>
    internal sealed class LeistungsvergabeManager
    {
        /// <summary>
        /// Key under which DoValidateLeistungen stores the List&lt;ValidatingError&gt; in the
        /// exception's Data dictionary; ShowLeistungsexception checks for this key to decide
        /// between the validation dialog and a plain error message.
        /// </summary>
        internal const string ErrorListKey = "ErrorListKey";
        /// <summary>
        /// Static cache shared by every instance; null means not loaded yet, and the cost center
        /// change handler resets it to null so that the next read loads it again.
        /// </summary>
        private static List<Gebuehrennummer> _PraxisgebuehrZiffern;

        private LeistungContext _Context;

        private IPatientRecordService _PhrService;
        private EntryType _LeistungsEntryType;
        private IScheinManagementService _SmService;
        private ISdkvService _SdkvService;
        private IUserManagementService _UmService;
        private IDiagnosisService _DiagService;
        private string _specificNbsnr;
        private string _specificLanr;

        /// <summary>
        /// Loads the practice-fee numbers on first read from the EBM master file valid at the
        /// current moment and returns the same list until a cost center change clears the cache.
        /// </summary>
        public List<Gebuehrennummer> PraxisgebuehrZiffern
        {
            get
            {
                if (_PraxisgebuehrZiffern == null)
                {
                    EbmCatalogueAccess catalogueAccess = new EbmCatalogueAccess();
                    long stammdateiId = catalogueAccess.GetStammdateiID(DateTime.Now);
                    _PraxisgebuehrZiffern = catalogueAccess.GetPraxisgebuehrZiffern(stammdateiId, null);
                }
                return _PraxisgebuehrZiffern;
            }
        }

        /// <summary>
        /// A static constructor runs only once per process, so if the user management service is
        /// not registered at that moment the handler is never attached and later cost center
        /// changes do not clear the cache.
        /// </summary>
        static LeistungsvergabeManager()
        {
            IUserManagementService userManager = ServiceManager.GetService<IUserManagementService>();
            if (userManager != null)
                userManager.CostCenterSelectionChanged += UserManagementServiceCostCenterSelectionChanged;
        }

        private static void UserManagementServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Dropping the cache makes the next PraxisgebuehrZiffern read load the numbers for the
            // new cost center's master file.
            _PraxisgebuehrZiffern = null;
        }

        /// <summary>
        /// Without a specific NBSNR or LANR, CreateLeistungFromGnrInfo falls back to the lanr
        /// argument and then to the selected care provider number.
        /// </summary>
        public LeistungsvergabeManager(LeistungContext context) : this(context, null, null)
        {
        }

        /// <summary>
        /// Reused across calls: IsZusatzDialogRequired overwrites ManagedLeistung and CatalogInfo
        /// before each check, so its state always belongs to the Leistung checked last and must be
        /// set again before any further use.
        /// </summary>
        private LeistungsZusatzManager _ZusatzManager = new LeistungsZusatzManager();
        /// <summary>
        /// Runs the validators registered in the constructor; DoValidateLeistungen turns any errors
        /// it reports into an exception that carries the error list.
        /// </summary>
        private LeistungInspector _Inspector = new LeistungInspector();

        /// <summary>
        /// The context is required. The validator set is fixed here, so the WeldeLor validator is
        /// added only if the context reports a WeldeLor Schein at the moment the manager is built;
        /// a later change of Schein does not add or remove it.
        /// </summary>
        public LeistungsvergabeManager(LeistungContext context, string specificNBSNR, string specificLanr)
        {
            if (context == null)
                throw new ArgumentNullException("context");

            _specificLanr = specificLanr;
            _specificNbsnr = specificNBSNR;
            _Context = context;
            // The inspector shares this context, so its validators see the same Schein and date as
            // the manager itself.
            _Inspector.Context = context;

            // add validators here:
            _Inspector.AddValidator(new BasicValidator());
            _Inspector.AddValidator(new ScheinValidator());

            if (_Context.IsWeldelorSchein)
                _Inspector.AddValidator(new WeldelorValidator());
        }


        #region service properties

        /// <summary>
        /// Resolved on first use and cached. Unlike the Schein, user and diagnosis services, a
        /// missing service is not reported here: the property returns null and the lookup is
        /// repeated on the next access.
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();

                return _PhrService;
            }
        }
        /// <summary>
        /// Resolved lazily in the same way; a null result is returned as is and retried on the next
        /// access.
        /// </summary>
        private ISdkvService SdkvService
        {
            get
            {
                if (_SdkvService == null)
                    _SdkvService = ServiceManager.GetService<ISdkvService>();

                return _SdkvService;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException, with the text passed as the parameter name, when the
        /// Schein management service is not registered; once found, it is cached for the instance.
        /// </summary>
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                        throw new ArgumentNullException("sm service not found");
                }
                return _SmService;
            }
        }

        /// <summary>
        /// Same lazy lookup and same exception for the user management service, which supplies cost
        /// center, care provider and LANR values for new entries.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                        throw new ArgumentNullException("um service not found");
                }
                return _UmService;
            }
        }

        /// <summary>
        /// Same lazy lookup for the diagnosis service used by the OMIM diagnosis check and the
        /// coding-rule check.
        /// </summary>
        private IDiagnosisService DiagService
        {
            get
            {
                if (_DiagService == null)
                {
                    _DiagService = ServiceManager.GetService<IDiagnosisService>();
                    if (_DiagService == null)
                        throw new ArgumentNullException("diag service not found");
                }
                return _DiagService;
            }
        }

        /// <summary>
        /// Looked up once per instance through the record service for the Leistung system entry
        /// type and then cached; CreatePhrEntryFromLeistung uses it for every new record entry.
        /// </summary>
        private EntryType LeistungsEntryType
        {
            get
            {
                if (_LeistungsEntryType == null)
                    _LeistungsEntryType = PhrService.GetEntryTypeBySystemEntryType(SystemEntryType.Leistung, _Context.CallingWindow);

                return _LeistungsEntryType;
            }
        }

        #endregion


        #region private methods

        private Dictionary<string, ICatalogGnrInfo> GetCatalogInfo(string[] gnrList, ref bool success)
        {
            // Delegates to ObjectFactory. The lookups in this class query the result with
            // upper-cased, trimmed numbers, and the ref flag is what ValidateGnrInfo later reads
            // to decide whether to look for missing numbers.
            return ObjectFactory.CreateCatalogInfoDictionary(_Context, gnrList, ref success);
        }

        /// <summary>
        /// asks the user for missing optional/required Zusatzangaben
        /// </summary>
        /// <param name="leistungenToAssign"></param>
        /// <param name="leistungenWithZusatzRequired"></param>
        /// <param name="gnrInfo"></param>
        /// <returns></returns>
        private bool AskForExpectedZusatzItems(List<Leistung> leistungenToAssign, IList<Leistung> leistungenWithZusatzRequired, Dictionary<string, ICatalogGnrInfo> gnrInfo)
        {
            DialogResult result = DialogResult.Cancel;
            List<Leistung> savedLeistungen = new List<Leistung>();
            // The dialog type follows the FK4121 of the first Leistung that needs data: GOAE,
            // GoaeDkgnt and UvGoae open the GOAE dialog, WELDELOR its own dialog, and everything
            // else the general one. An empty list fails both tests and opens the general dialog.
            if (leistungenWithZusatzRequired.Count > 0 && (leistungenWithZusatzRequired[0].FK4121.Equals(GebuehrenOrdnung.GOAE) || leistungenWithZusatzRequired[0].FK4121.Equals(GebuehrenOrdnung.GoaeDkgnt) ||
                leistungenWithZusatzRequired[0].FK4121.Equals(GebuehrenOrdnung.UvGoae)))
            {
                using (ZusatzangabenDialogGOAE lannetor = new ZusatzangabenDialogGOAE())
                {
                    result = lannetor.ShowDialog(_Context.CallingWindow, new ZusatzInfo(leistungenWithZusatzRequired, gnrInfo), _Context, new List<Leistung>());
                    savedLeistungen = lannetor.SavedLeistungen;
                }
            }
            else
            {
                if (leistungenWithZusatzRequired.Count > 0 && leistungenWithZusatzRequired[0].FK4121.Equals(GebuehrenOrdnung.WELDELOR))
                {
                    using (ZusatzangabenDialogWELDELOR lannetor = new ZusatzangabenDialogWELDELOR())
                    {
                        result = lannetor.ShowDialog(_Context.CallingWindow, new ZusatzInfo(leistungenWithZusatzRequired, gnrInfo), _Context, new List<Leistung>());
                        savedLeistungen = lannetor.SavedLeistungen;
                    }
                }
                else
                {
                    using (ZusatzangabenDialog lannetor = new ZusatzangabenDialog())
                    {
                        result = lannetor.ShowDialog(_Context.CallingWindow, new ZusatzInfo(leistungenWithZusatzRequired, gnrInfo), _Context, new List<Leistung>());
                        savedLeistungen = lannetor.SavedLeistungen;
                    }
                }
            }
            // On OK every Leistung that needed data is added to leistungenToAssign unless it is
            // already there, so a list passed as both arguments stays unchanged.
            if (result == DialogResult.OK)
            {
                foreach (Leistung l in leistungenWithZusatzRequired)
                {
                    if (!leistungenToAssign.Contains(l))
                        leistungenToAssign.Add(l);
                }
                return true;
            }
            else if (savedLeistungen != null && savedLeistungen.Count > 0)
            {
                //letzt gueltig gespeicherte leistungen wieder neu laden.
                if (!ReferenceEquals(leistungenToAssign, leistungenWithZusatzRequired))
                {
                    // Cancelled after some Leistungen were saved in the dialog: the saved ones are
                    // dropped from the required list, and whatever is still unsaved is removed
                    // from the assigned list. Example: assign A, B, C with B and C required, only
                    // B saved; required becomes C and assign becomes A, B. The caller's required
                    // list is changed in place.
                    foreach (Leistung l in savedLeistungen)
                    {
                        leistungenWithZusatzRequired.Remove(l);
                    }
                    foreach (Leistung l in leistungenWithZusatzRequired)
                    {
                        leistungenToAssign.Remove(l);
                    }
                }
                else
                {
                    // Both arguments are the same list here, so its contents are replaced by
                    // exactly the Leistungen the dialog saved.
                    leistungenToAssign.Clear();
                    leistungenToAssign.AddRange(savedLeistungen);
                }

                return true;
            }

            // Cancelled with nothing saved; every caller turns false into a CANCEL exception.
            return false;
        }

        /// <summary>
        /// validates the gnr infos and gives feedback to the user.
        /// Also removes invalid/unassignable gnrs.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="gnrInfo"></param>
        /// <param name="success"></param>
        private void ValidateGnrInfo(IList<ParsedGnr> list, Dictionary<string, ICatalogGnrInfo> gnrInfo, ref bool success)
        {
            // A false flag means the catalogue lookup reported a gap; only then are the parsed
            // numbers compared against the dictionary to find the missing ones.
            if (!success)
            {
                List<ParsedGnr> notFoundGnrs = ExtractNotLocatedGnrs(list, gnrInfo);

                // When every parsed number is missing the flow stops, with a message chosen by
                // whether one or several numbers were entered. When only some are missing the user
                // may continue without them, and declining cancels.
                if (notFoundGnrs.Count == list.Count)
                {
                    // keine aufgefunden
                    if (notFoundGnrs.Count == 1)
                        throw new LeistungsvergabeException(SR.OneParsedGnrNotLocatedEx);
                    else
                        throw new LeistungsvergabeException(SR.AllParsedGnrNotLocatedEx);
                }
                else if (notFoundGnrs.Count > 0 &&
                    MessageDialog.YesNo(AppRuntime.MainWindow, string.Format(SR.SomeParsedGnrNotLocatedDialog,
                    string.Join(", ", GenerateGnrList(notFoundGnrs)))) != DialogResult.Yes)
                {
                    throw new LeistungsvergabeException("CANCEL");
                }
            }

            // Non-assignable entries are removed from the dictionary in place after the user
            // agrees, so the caller's later lookup by parsed number finds nothing for them and
            // creates no Leistung.
            ICatalogGnrInfo[] gnrInfos = new ICatalogGnrInfo[gnrInfo.Count];
            gnrInfo.Values.CopyTo(gnrInfos, 0);
            List<string> badGnrList = CheckGnrsAreAssignable(gnrInfos);
            if (badGnrList.Count > 0)
            {
                //remove bad from gnrInfo, they should not appear in result list.
                foreach (string s in badGnrList)
                {
                    if (gnrInfo.ContainsKey(s))
                        gnrInfo.Remove(s);
                }
            }
        }

        /// <summary>
        /// checks wether there is at least one selected leistung which is unassignable,
        /// then user is asked for cancelling or ignoring invalid gnrs
        /// </summary>
        /// <param name="gnrInfo"></param>
        /// <returns></returns>
        private List<string> CheckGnrsAreAssignable(IList<ICatalogGnrInfo> gnrInfo)
        {
            // Collects the FK5001 of each info whose IsAssignable is false. The string array
            // handed to string.Format binds as the whole params argument, so the first bad number
            // fills the first placeholder, the second the next one, and so on.
            List<string> result = new List<string>();
            foreach (ICatalogGnrInfo info in gnrInfo)
            {
                if (!info.IsAssignable)
                    result.Add(info.FK5001);
            }

            if (result.Count > 0)
            {
                // When all infos are unassignable, including the case of a single info, an error
                // is shown and the flow cancels. When only some are, Yes returns their numbers for
                // the caller to skip and No cancels. With no bad number, or an empty input, an
                // empty list is returned.
                if (result.Count == gnrInfo.Count)
                {
                    // all gnrs not assignable
                    MessageDialog.ShowError(AppRuntime.MainWindow, SR.AllGnrsAreNotAssignable);
                    throw new LeistungsvergabeException("CANCEL");
                }
                else if (MessageDialog.YesNo(AppRuntime.MainWindow, string.Format(SR.SomeGnrsAreNotAssignable, result.ToArray())) == DialogResult.Yes)
                {
                    return result;
                }
                else
                {
                    throw new LeistungsvergabeException("CANCEL");
                }
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Wenn Anwendungsdatum/Behandlungsdatum nach dem Gültigkeitsdatum der eGK liegt soll der Anwender entscheiden dürfen ob der Akt ergänzt wird.
        /// </summary>
        /// <param name="gnrInfoList"></param>
        private void CheckPatientKvkValidity(IList<ICatalogGnrInfo> gnrInfoList)
        {
            // Nothing to check for a null or empty list.
            if (gnrInfoList == null || gnrInfoList.Count == 0)
                return;

            // The apply date comes from the first info only: its own date if it carries assignment
            // data, otherwise the context's placing date; the other infos are not looked at.
            IGnrAssignmentInfo gnrInfo = gnrInfoList[0] as IGnrAssignmentInfo;
            DateTime applyDate;
            if (gnrInfo == null)
                applyDate = _Context.DateOfPlacing;
            else
                applyDate = gnrInfo.Date.Date;

            KVK kvk = PhrService.CurrentPatient.GetKvk();
            // The question is asked only when a card exists, has been read, has an expiry date and
            // the apply day lies after the expiry day. No cancels the flow, Yes continues. The "Y"
            // format prints month and year in the current culture.
            if (kvk != null && kvk.LastRead.HasValue && kvk.ValidUntil.HasValue && applyDate.Date > kvk.ValidUntil.Value.Date)
            {

                if (MessageDialog.YesNo(AppRuntime.MainWindow, string.Format(SR.QuestionAssignmentDateGreaterKvkDate,
                    kvk.ValidUntil.Value.ToString("Y", DateTimeFormatInfo.CurrentInfo))) == DialogResult.No)
                {
                    throw new LeistungsvergabeException("CANCEL");
                }
            }
        }
        private bool IsCurrentCareProviderValid(Schein schein)
        {
            // An IvSchein skips the check. Otherwise the current care provider must appear as
            // RelatedCareProvider in one of the Schein's billing infos; an empty list gives false,
            // and a missing current care provider throws with its own message, which callers do
            // not treat as a cancel.
            if (schein is IvSchein) return true;
            List<AbrechnungsInfo> listAbrechnungsInfo = LeistungsvergabeHelper.GetAbrechnungsInfos(schein);
            CareProvider carePrivider = _Context.GetCurrentCareProvider();
            if (carePrivider == null)
                throw new LeistungsvergabeException(SR.CareProviderMissingEx);

            foreach (AbrechnungsInfo info in listAbrechnungsInfo)
            {
                if (info.RelatedCareProvider.ID == carePrivider.ID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the Schein new Leistungen go on or throws; the Schein selected in the context is
        /// the only one this method ever returns.
        /// </summary>
        private Schein GetAndVerifySchein([CanBeNull] List<string> ziffernToAssign)
        {
            DateTime applyingDate = _Context.DateOfPlacing;
            Quarter applyingQuarter = new Quarter(applyingDate);
            Schein selectedSchein = _Context.GetCurrentSelectedSchein();
            // The selected Schein is accepted when the placing day lies within its validity days
            // and, unless it is a GOAE, GoaeDkgnt or UvGoae Schein, also falls in the same quarter
            // as its ValidFrom. A CommunicationSchein that passes these tests is still rejected
            // with a message and a cancel.
            if (selectedSchein != null &&
                (selectedSchein.FK4121.Equals(GebuehrenOrdnung.UvGoae) ||
                selectedSchein.FK4121.Equals(GebuehrenOrdnung.GoaeDkgnt) ||
                selectedSchein.FK4121.Equals(GebuehrenOrdnung.GOAE) ||
                applyingQuarter.CompareTo(new Quarter(selectedSchein.ValidFrom)) == 0) &&
                !(selectedSchein.ValidUntil < applyingDate.Date) &&
                !(selectedSchein.ValidFrom.Date > applyingDate.Date))
            {
                // ausgewaehlten Schein hinterlegen, da ggf. noch Ziffern erfasst werden sollen
                if (selectedSchein is CommunicationSchein)
                {
                    MessageDialog.Show(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, SR.InvalidScheinError);
                    throw new LeistungsvergabeException("CANCEL");
                }
                else
                {
                    return selectedSchein;
                }
            }

            // 1) noch gar kein Schein ausgewaehlt
            // or
            // 2) ein Schein ausgewaehlt, der das falsche Datum enthaelt ==> Test ob es zu dem Datum einen Schein gibt

            //check if there is a schein for the current date
            bool scheinExists = false;

            // Every path from here ends in an exception. Without a selection, or when no
            // unaccounted Schein of the quarter covers the placing day, the Schein creation flow
            // is started and the current action cancels; if such a Schein does exist, the user
            // gets the invalid-selection message instead.
            if (selectedSchein != null)
            {
                // The query uses the selected Schein's patient and the placing date's quarter; a
                // Schein counts only if its validity days include the placing day.
                List<Schein> possibleScheins = SmService.GetNonAccountedScheineForQuarter(selectedSchein.PatientId, applyingDate, _Context.CallingWindow);
                foreach (Schein s in possibleScheins)
                {
                    if (s.ValidUntil.Date >= applyingDate.Date && s.ValidFrom.Date <= applyingDate.Date)
                    {
                        scheinExists = true;
                        break;
                    }
                }
            }

            if (!scheinExists)
            {
                Patient currentPatient = PhrService.CurrentPatient;
                SmService.HandleScheinCreation(currentPatient, _Context.CallingWindow);
                throw new LeistungsvergabeException("CANCEL");
            }
            else
            {
                throw new LeistungsvergabeException(SR.ScheinSelectionInvalid);
            }
        }

        /// <summary>
        /// True for an empty list, since no element fails the check.
        /// </summary>
        private bool ContainsOnlyPraxisgebuehrZiffern(List<string> ziffern)
        {
            foreach (string s in ziffern)
            {
                if (!IsPraxisgebuehrZiffer(s))
                    return false;
            }

            return true;
        }

        private bool IsPraxisgebuehrZiffer(string ziffer)
        {
            // Each cached number is cast to SimpleZiffer for the comparison, and the match is
            // exact, so case and surrounding spaces must already agree.
            Predicate<Gebuehrennummer> predicate = item => ((SimpleZiffer)item).Gebuehrenziffer == ziffer;

            return PraxisgebuehrZiffern.Exists(predicate);
            
        }

        private Leistung CreateLeistungFromGnrInfo(Schein currentSchein, ICatalogGnrInfo gnrInfo, string lanr)
        {
            // Two sources of values: plain catalogue info gets defaults (placing date, quantity 1,
            // a factor chosen by Schein type), while info that also implements IGnrAssignmentInfo
            // supplies its own date, quantity, factor and reason.
            Leistung leistung = new Leistung();
            IGnrAssignmentInfo assignInfo = gnrInfo as IGnrAssignmentInfo;

            if (assignInfo == null)
            {
                CatalogGnrInfo catalogGnrInfo = gnrInfo as CatalogGnrInfo;

                leistung.Date = _Context.DateOfPlacing;
                leistung.Quantity = 1; // default wird auf 1 gesetzt
                // For GOAE or GoaeDkgnt on a PrivatSchein or IGELSchein the Schein's medical, lab
                // or technical factor is picked by the catalogue category, supplement and
                // reimbursement items get 1, and an item in none of these categories keeps the
                // Leistung's default. Any other Schein type or fee schedule, UvGoae included, gets
                // 1.
                if (currentSchein.FK4121 == GebuehrenOrdnung.GoaeDkgnt || currentSchein.FK4121 == GebuehrenOrdnung.GOAE)
                {
                    if (currentSchein is PrivatSchein || currentSchein is IGELSchein)
                    {
                        if (currentSchein is PrivatSchein)
                        {
                            if (catalogGnrInfo != null && catalogGnrInfo.IsMedizinischeLeistung)
                            {
                                //GOÄ Primärziffer
                                leistung.Steigerungsfaktor = ((PrivatSchein)currentSchein).SteigerungsfaktorAerztlich;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsLaborLeistung)
                            {
                                //GOÄ Labor bzw Selbstkosten
                                leistung.Steigerungsfaktor = ((PrivatSchein)currentSchein).SteigerungsfaktorLabor;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsTechnischeLeistung)
                            {
                                //GOÄ technische Leistung
                                leistung.Steigerungsfaktor = ((PrivatSchein)currentSchein).SteigerungsfaktorTechnisch;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsZusatzLeistung)
                            {
                                //keine GOÄ Primärziffer
                                leistung.Steigerungsfaktor = 1;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsKostenerstattungLeistung)
                            {
                                //keine GOÄ Primärziffer
                                leistung.Steigerungsfaktor = 1;
                            }
                        }
                        else if (currentSchein is IGELSchein)
                        {
                            if (catalogGnrInfo != null && catalogGnrInfo.IsMedizinischeLeistung)
                            {
                                //GOÄ Primärziffer
                                leistung.Steigerungsfaktor = ((IGELSchein)currentSchein).SteigerungsfaktorAerztlich;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsLaborLeistung)
                            {
                                //GOÄ Labor bzw Selbstkosten
                                leistung.Steigerungsfaktor = ((IGELSchein)currentSchein).SteigerungsfaktorLabor;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsTechnischeLeistung)
                            {
                                //GOÄ technische Leistung
                                leistung.Steigerungsfaktor = ((IGELSchein)currentSchein).SteigerungsfaktorTechnisch;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsZusatzLeistung)
                            {
                                //keine GOÄ Primärziffer
                                leistung.Steigerungsfaktor = 1;
                            }
                            else if (catalogGnrInfo != null && catalogGnrInfo.IsKostenerstattungLeistung)
                            {
                                //keine GOÄ Primärziffer
                                leistung.Steigerungsfaktor = 1;
                            }

                        }
                    }
                    else
                    {
                        leistung.Steigerungsfaktor = 1;
                    }
                }
                else
                {
                    leistung.Steigerungsfaktor = 1;
                }

                leistung.Begruendung = String.Empty;
                // Special costs are read from the CatalogGnrInfo cast above, so this path relies
                // on plain catalogue info being of that type.
                leistung.BesondereKosten = catalogGnrInfo.BesondereKosten;
                leistung.BesondereKostenEinheit = catalogGnrInfo.BesondereKostenEinheit;

            }
            else
            {
                leistung.Date = assignInfo.Date.Date;
                leistung.Quantity = assignInfo.Quantity;
                leistung.Steigerungsfaktor = assignInfo.Steigerungsfaktor;
                leistung.Begruendung = assignInfo.Begruendung;
                // Special costs are copied only from a concrete GnrAssignmentInfo; other
                // assignment implementations leave them at the Leistung's defaults.
                if (assignInfo is GnrAssignmentInfo)
                {
                    leistung.BesondereKosten = ((GnrAssignmentInfo)assignInfo).BesondereKosten;
                    leistung.BesondereKostenEinheit = ((GnrAssignmentInfo)assignInfo).BesondereKostenEinheit;
                }
            }

            // A current care provider is required; without one creation throws with the
            // care-provider message, which callers rethrow rather than treat as a cancel.
            CareProvider careProvider = _Context.GetCurrentCareProvider();
            if (careProvider == null)
                throw new LeistungsvergabeException(SR.CareProviderMissingEx);

            leistung.CareProviderId = careProvider.ID;

            // The visit is looked up for the context's placing date, even when the assignment info
            // carried another date for the Leistung.
            PatientVisit visit = GetCurrentPatientVisit(currentSchein.ScheinId, _Context.DateOfPlacing);

            leistung.PatientVisitId = visit.IdPatientVisit;

            leistung.FK4121 = currentSchein.FK4121;
            leistung.FK5001 = gnrInfo.FK5001;
            // IsWeldelor and FK4121 follow the Schein's fee schedule, not the catalogue entry's.
            leistung.IsWeldelor = currentSchein.FK4121.Equals(GebuehrenOrdnung.WELDELOR);
            leistung.Leistungstext = gnrInfo.GnrText;
            leistung.ScheinId = currentSchein.ScheinId;
            //add nbsnr
            Add_NBSNR_IfNecessary(leistung);
            //add asvnr
            Add_ASVNR_IfNecessary(leistung);

            // LANR precedence: the manager's specific LANR first, then the lanr argument, then the
            // first number of the selected care provider.
            if (!String.IsNullOrEmpty(_specificLanr))
            {
                leistung.Lanr = _specificLanr;
            }
            else
            {
                leistung.Lanr = !String.IsNullOrEmpty(lanr) ? lanr : UmService.SelectedCareProviderNumber.Value[0];
            }

            //add bewertung
            if (gnrInfo.Bewertung != null)
            {
                // Valuation and unit are copied only when the catalogue has a valuation; otherwise
                // the Leistung keeps its defaults.
                leistung.Bewertung = gnrInfo.Bewertung.Value;
                leistung.BewertungEinheit = gnrInfo.BewertungEinheit;
            }
            leistung.IsAbrechenbar = gnrInfo.IsAccountable;

            return leistung;
        }

        private PatientVisit GetCurrentPatientVisit(long scheinId, DateTime date)
        {
            // Several visits can exist for the Schein and day; the last one in the returned list
            // is taken. An empty list makes the indexer throw ArgumentOutOfRangeException.
            List<PatientVisit> visitList = PhrService.GetPatientVisitByDate(scheinId, date, _Context.CallingWindow);
            return visitList[visitList.Count - 1];
        }

        /// <summary>
        /// Inserts the Leistung and its record entry in one service call, stores the new entry ID
        /// on the Leistung and returns the entry detail ID; the service is disposed after the
        /// insert. updatePHRHealthRecord false skips refreshing the displayed record, which
        /// CreatePhrFromParsedGnrs does when it reloads the whole record afterwards.
        /// </summary>
        private long CreateLeistungWithPhr(Leistung leistung, Schein schein, IList<AuditResultLog> auditResultLogs, bool updatePHRHealthRecord = true)
        {
            PatientRecordEntry entry = CreatePhrEntryFromLeistung(leistung, schein);

            using (ILeistungService leistungsService = Common.Services.ServiceManager.GetService<ILeistungService>())
            {
                entry = leistungsService.InsertLeistungAndPhrEntry(entry);
            }
            leistung.PatientRecordEntryId = entry.IdEntry;

            if (updatePHRHealthRecord)
            {
                PhrService.UpdateElectronicHealthRecord(entry, auditResultLogs);
            }

            return entry.EntryDetail.IdDetail;
        }

        private long CreateLeistungWithPhr(Leistung leistung, Schein schein, bool updatePHRHealthRecord = true)
        {
            // Same save without audit logs.
            return CreateLeistungWithPhr(leistung, schein, null, updatePHRHealthRecord);
        }

        private PatientRecordEntry CreatePhrEntryFromLeistung(Leistung leistung, Schein schein)
        {
            LeistungRecordEntryDetail entryDetail = new LeistungRecordEntryDetail();
            // A missing LANR falls back to the first selected care provider number, and a second
            // number, when present, fills an empty ASV number, so values already set on the
            // Leistung are kept.
            string[] lanr = UmService.SelectedCareProviderNumber.Value;
            if (String.IsNullOrEmpty(leistung.Lanr))
            {
                leistung.Lanr = lanr[0];
            }
            if (lanr.Length > 1 && String.IsNullOrEmpty(leistung.ASVNr))
            {
                leistung.ASVNr = lanr[1];
            }
            entryDetail.AssignedLeistung = leistung;
            // The entry is created for the Schein's patient and stamped with the Leistung's date;
            // user and cost center come from the context and the current selection.
            PatientRecordEntry entry = EntryDetailFactory.CreateEmptyEntry(schein.PatientId, leistung.Date, LeistungsEntryType);
            entry.UserId = _Context.CurrentUser.ID;
            entry.EntryDetail = entryDetail;
            entry.CostCenterId = UmService.GetSelectedCostCenter().ID;
            // A positive CareProviderId on the Leistung wins; otherwise the selected care provider
            // is used if one is set, else the entry keeps what the factory gave it.
            if (leistung.CareProviderId > 0)
                entry.CareProviderId = leistung.CareProviderId;
            else if (UmService.SelectedCareProvider != null)
                entry.CareProviderId = UmService.SelectedCareProvider.ID;
            entry.AccountingMode = AccountingMode.All;
            return entry;
        }

        /// <summary>
        /// Normalizes each parsed number to upper case without surrounding spaces, the form used as
        /// dictionary key; dummy entries contribute their number here, not their text.
        /// </summary>
        private string[] GenerateGnrList(IList<ParsedGnr> list)
        {
            string[] resultArray = new string[list.Count];
            int index = 0;
            foreach (ParsedGnr leistung in list)
            {
                resultArray[index++] = leistung.Gnr.ToUpper().Trim();
            }
            return resultArray;
        }

        private bool IsZusatzDialogRequired(Leistung leistung, ICatalogGnrInfo gnrInfo)
        {
            // The shared manager is pointed at this Leistung and its catalogue info first, because
            // VerifyZusatzItems and FindFirstItem read that state.
            _ZusatzManager.ManagedLeistung = leistung;
            _ZusatzManager.CatalogInfo = gnrInfo;

            // Returns true when the supplementary-data dialog must be shown. With existing items:
            // incomplete items, an OMIM gap other than a sole missing diagnosis, or mandatory
            // items none of which is present all force it. Without items: the same OMIM gap or any
            // mandatory item forces it. In both branches COVID vaccination numbers and IVD numbers
            // on certain referral subgroups also need specific coded items.
            if (leistung.Zusatzangaben.Count > 0)
            {
                //wenn nicht alle zusatzangaben gefüllt sind, dann ist der dialog auf alle fälle
                //einzublenden
                if (!_ZusatzManager.VerifyZusatzItems())
                    return true;

                //bei OMIM-Ziffern die OMIM-Zusatzangaben pruefen, siehe Ticket #361340
                bool onlyICDMissing = false;
                if (!IsOmimZusatzCorrect(leistung, out onlyICDMissing) && !onlyICDMissing)
                {
                    return true;
                }

                if (gnrInfo.ExistsPflichtZusatzangabe)
                {
                    //wenn zusatz gefunden wird dann ist zu prüfen ob der zusatztext inhaltsmäßig
                    //korrekt ist
                    foreach (PflichtZusatzangabe item in gnrInfo.GetPflichtZusatzangaben())
                    {
                        // Finding any one of the mandatory codes returns false at once; only when
                        // none of them is present is the dialog needed.
                        if (_ZusatzManager.FindFirstItem(item.Code) != null)
                            return false;
                    }

                    return true;
                }
                else
                {
                    // COVID-Impfziffer
                    if (SpecialGNRHelper.IsCovidImpfziffer(leistung.FK5001) != null)
                    {
                        // IsCovidImpfziffer returns null when it cannot tell; only a true result
                        // requires a non-empty item with code 5010.
                        if(SpecialGNRHelper.IsCovidImpfziffer(leistung.FK5001).Value)
                        {
                            LeistungsZusatz zusatz = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 5010);
                            if (zusatz == null || String.IsNullOrEmpty(zusatz.Zusatztext))
                            {
                                return true;
                            }
                        }
                    }

                    // IVD-Ziffer auf Ueberweisung
                    if (((CatalogGnrInfo)gnrInfo).IsIVD)
                    {
                        // The cast requires the info to be a CatalogGnrInfo. The Schein checked is
                        // the one selected in the context, and only referrals with one of the
                        // three listed subgroups need a non-empty item with code 4214.
                        Schein selectedSchein = _Context.GetCurrentSelectedSchein();
                        if (selectedSchein is Ueberweisung &&
                            (selectedSchein.FK4239 == ScheinUntergruppe.Auftragsleistungen ||
                            selectedSchein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor ||
                            selectedSchein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft))
                        {
                            LeistungsZusatz zusatz = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 4214);
                            if (zusatz == null || String.IsNullOrEmpty(zusatz.Zusatztext))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                //wenn nicht alle zusatzangaben gefüllt sind, dann ist der dialog auf alle fälle
                //einzublenden
                bool noICDMissing = false;
                // Same OMIM rule as above without existing items: a diagnosis missing on its own
                // does not force the dialog.
                if (!IsOmimZusatzCorrect(leistung, out noICDMissing) && !noICDMissing)
                {
                    return true;
                }


                if (gnrInfo.ExistsPflichtZusatzangabe)
                {
                    return true;//Pflichzusatzangabe sind aber nicht eingettragen worden
                }
                else
                {
                    // COVID-Impfziffer
                    if (SpecialGNRHelper.IsCovidImpfziffer(leistung.FK5001) != null)
                    {
                        if (SpecialGNRHelper.IsCovidImpfziffer(leistung.FK5001).Value)
                        {
                            // Find on an empty list returns null, so in this branch a COVID
                            // vaccination number always needs the dialog.
                            LeistungsZusatz zusatz = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 5010);
                            if (zusatz == null || String.IsNullOrEmpty(zusatz.Zusatztext))
                            {
                                return true;
                            }
                        }
                    }

                    // IVD-Ziffer auf Ueberweisung
                    if (((CatalogGnrInfo)gnrInfo).IsIVD)
                    {
                        Schein selectedSchein = _Context.GetCurrentSelectedSchein();
                        if (selectedSchein is Ueberweisung)
                        {
                            // Same subgroup test as in the branch with existing items; with no
                            // items present the code 4214 lookup finds nothing, so these referrals
                            // always need the dialog.
                            if (selectedSchein.FK4239 == ScheinUntergruppe.Auftragsleistungen ||
                                selectedSchein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor ||
                                selectedSchein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                            {
                                LeistungsZusatz zusatz = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 4214);
                                if (zusatz == null || String.IsNullOrEmpty(zusatz.Zusatztext))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

            }
            return false;
        }

        private bool IsOmimZusatzCorrect(Leistung leistung, out bool OnlyIcdMissing)
        {
            // Non-OMIM numbers, and numbers the helper cannot classify (null), count as correct
            // and leave the out flag false.
            bool? isOmim = OMIMHelper.IsOmimGnr(leistung.FK5001, leistung.Date);
            OnlyIcdMissing = false;
            if (isOmim.HasValue && isOmim.Value)
            {
                bool btmMissing = false;
                bool vasMissiong = false;
                bool icdMissing = false;

                OMIMRequirements flags = OMIMHelper.GetOMIMFlags(leistung.FK5001, leistung.Date);

                if (flags.HasFlag(OMIMRequirements.VORBEFUND_KAPITEL))
                {
                    // Each required prior-finding group passes when its primary item holds a real
                    // value or, failing that, its alternative item is filled; a primary value
                    // equal to the literal compared here counts as empty.
                    LeistungsZusatz zusatz = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 5070);
                    if (zusatz == null || String.IsNullOrEmpty(zusatz.Zusatztext) || zusatz.Zusatztext == "9999999")
                    {
                        LeistungsZusatz zusatzVasZiffer = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 5072);
                        if (zusatzVasZiffer == null || String.IsNullOrEmpty(zusatzVasZiffer.Zusatztext))
                        {
                            btmMissing = true;
                        }
                    }
                }

                if (flags.HasFlag(OMIMRequirements.VORBEFUND_ZIFFER))
                {
                    //zusatzangabe auf ungültigkeit prüfen
                    LeistungsZusatz zusatz = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 5071);
                    if (zusatz == null || String.IsNullOrEmpty(zusatz.Zusatztext) || zusatz.Zusatztext == "9999999")
                    {
                        LeistungsZusatz zusatzVasZiffer = leistung.Zusatzangaben.Find(item => (int)item.Zusatzangabe == 5073);

                        if (zusatzVasZiffer == null || String.IsNullOrEmpty(zusatzVasZiffer.Zusatztext))
                        {
                            vasMissiong = true;
                        }
                    }
                }
                
                // The diagnosis check needs a saved Schein (ScheinId above 0) and fails only when
                // that Schein has no diagnoses at all.
                if(flags.HasFlag(OMIMRequirements.OMIM_ICD_MANDATORY) && leistung.ScheinId > 0)
                {
                    //hole aller DiagDokus
                    List<ScheinDiagnosis> icdScheinDiagnoses = DiagService.GetScheinDiagnosisBySchein(leistung.ScheinId, null);
                    if(icdScheinDiagnoses == null || icdScheinDiagnoses.Count == 0)
                    {
                        icdMissing = true;
                    }
                }

                // Example: only the diagnosis missing gives false with OnlyIcdMissing true; a
                // missing prior finding, with or without the diagnosis, gives false with
                // OnlyIcdMissing false.
                OnlyIcdMissing = icdMissing && !btmMissing && !vasMissiong;

                if (btmMissing || vasMissiong || icdMissing)
                {
                    return false;
                }
            }
            return true;
        }

        private List<ParsedGnr> ExtractNotLocatedGnrs(IList<ParsedGnr> list,
            Dictionary<string, ICatalogGnrInfo> gnrInfo)
        {
            // The lookup key is the normalized number, or for dummy entries the normalized text,
            // matching how DoCreateLeistungenFromParsedGnr keys the entries it builds itself.
            List<ParsedGnr> result = new List<ParsedGnr>();
            foreach (ParsedGnr parsed in list)
            {
                if (!parsed.DummyCypher)
                {
                    if (!gnrInfo.ContainsKey(parsed.Gnr.ToUpper().Trim()))
                        result.Add(parsed);
                }
                else
                {
                    if (!gnrInfo.ContainsKey(parsed.GnrText.ToUpper().Trim()))
                        result.Add(parsed);
                }
            }

            return result;
        }

        private bool DoRuleChecks(IList<Leistung> items, IList<Leistung> zusatzRequired, bool isUpdate,
            Dictionary<string, ICatalogGnrInfo> gnrInfos)
        {
            // New Leistungen (ID 0 or less) get temporary negative IDs so rule checks can tell
            // them apart. Example: three new items get -3, -2, -1; of two items with one already
            // saved, the new one gets -2. The IDs stay below zero because at most items.Count of
            // them are handed out.
            int tmpLeistungsId = -items.Count;
            foreach (Leistung leistung in items)
            {
                if (leistung.LeistungId <= 0)
                    leistung.LeistungId = tmpLeistungsId++;
            }


            // Updates pass null, so catalogue info is loaded again for the distinct numbers of the
            // items.
            if (gnrInfos == null)
            {
                //wenn keine catalog infos vorhanden sind, müssen diese nachgelesen werden
                List<string> list = new List<string>();
                bool success = false;
                foreach (Leistung l in items)
                {
                    if (!list.Contains(l.FK5001))
                        list.Add(l.FK5001);
                }

                gnrInfos = GetCatalogInfo(list.ToArray(), ref success);
            }

            // A false result makes the create paths cancel and UpdateLeistungen roll everything
            // back; UpdateLeistungen also compares its list before and after this call to build
            // its rollback list.
            return new RuleCheckManager().DoRuleChecks(_Context, items, zusatzRequired, isUpdate, gnrInfos);
        }

        private void DoValidateLeistungen(IList<Leistung> items)
        {
            // Any validation error aborts with a non-cancel exception carrying the error list
            // under ErrorListKey, so callers rethrow it and ShowLeistungsexception can show the
            // whole list.
            List<ValidatingError> errorList = _Inspector.ValidateLeistungen(items);

            if (errorList.Count > 0)
            {
                LeistungsvergabeException exc = new LeistungsvergabeException(SR.ValidateLeistungEx);
                exc.Data[ErrorListKey] = errorList;
                throw exc;
            }
        }

        private void DoRuleChecks()
        {
            // Runs the rule checks meant for updates on the whole context.
            new RuleCheckManager().DoRuleChecksForUpdate(_Context);
        }

        private void DoCreateLeistungenFromParsedGnr(IList<ParsedGnr> list, List<Leistung> leistungen, string lanr, bool doRuleCheck)
        {
            // An empty input cancels at once.
            if (list.Count == 0)
                throw new LeistungsvergabeException("CANCEL");

            // The Schein and care provider are verified before the catalogue lookup, so a wrong or
            // missing Schein stops the flow before any question about the numbers.
            Schein currentSchein = GetAndVerifySchein(GetStringZiffern(list));
            if (!IsCurrentCareProviderValid(currentSchein))
                throw new LeistungsvergabeException(SR.ExecptionCareProviderInvalid);
            bool success = false;
            Dictionary<string, ICatalogGnrInfo> gnrInfo = GetCatalogInfo(GenerateGnrList(list), ref success);

            // When the dictionary size differs from the parsed count, each dummy entry not yet
            // keyed by its text is built here as a GoaeCypher without number, marked billable. Its
            // parsed Value, or 0 when absent, becomes a euro valuation for GOAE and GoaeDkgnt, or
            // the AHB or BHB cost on a BGSchein for UvGoae; other billing types get no cost. Keys
            // already present are not replaced.
            if (gnrInfo.Count != list.Count)
            {
                //kann durch dummyziffernmit textabweichung auftreten, tritt in der Regel bei LDT-Erfassung auf.#468877
                foreach (ParsedGnr gnr in list)
                {
                    if (gnr.DummyCypher)
                    {
                        GoaeCypher gc = new GoaeCypher();
                        gc.Type = currentSchein.FK4121;
                        gc.Cypher = string.Empty;
                        gc.IsAccountable = true;
                        gc.Leistungstyp = LeistungsTyp.KeinePrimärziffer;
                        gc.LongText = gnr.GnrText;
                        gc.ShortText = gnr.GnrText;
                        if (gc.Type == GebuehrenOrdnung.GOAE || gc.Type == GebuehrenOrdnung.GoaeDkgnt)
                        {
                            gc.Valuations.Add(new GoaeCypherValuation(Bewertungseinheit.Euro, gnr.Value.HasValue ? gnr.Value.Value : 0));
                        }

                        if (gc.Type == GebuehrenOrdnung.UvGoae)
                        {
                            BGSchein bgSchein = currentSchein as BGSchein;
                            if (bgSchein != null)
                            {
                                switch (bgSchein.Abrechnungsart)
                                {
                                    case AbrechnungsArt.AHB:
                                        gc.BgAhbCost = gnr.Value.HasValue ? gnr.Value.Value : 0;
                                        break;
                                    case AbrechnungsArt.BHB:
                                        gc.BgBhbCost = gnr.Value.HasValue ? gnr.Value.Value : 0;
                                        break;
                                }
                            }
                        }

                        ICatalogGnrInfo info = new CatalogGnrInfo(_Context, gc);

                        if (!gnrInfo.ContainsKey(gc.ShortText.ToUpper().Trim()))
                            gnrInfo.Add(gc.ShortText.ToUpper().Trim(), info);
                    }
                }
            }


            // Runs after the dummy entries are added, so they count as found; unassignable entries
            // are removed from gnrInfo here.
            ValidateGnrInfo(list, gnrInfo, ref success);


            ICatalogGnrInfo[] gnrInfos = new ICatalogGnrInfo[gnrInfo.Values.Count];
            gnrInfo.Values.CopyTo(gnrInfos, 0);


            // The card check looks at the first info of the dictionary's values, whose order is
            // not tied to the parsed order.
            CheckPatientKvkValidity(gnrInfos);


            List<Leistung> huList = new List<Leistung>();
            // Parsed numbers missing from the dictionary, whether unknown or removed as
            // unassignable, are skipped without a message. The parsed quantity overrides the
            // default only when it is above 1, so 0 or a negative count keeps quantity 1.
            foreach (ParsedGnr parsedGnr in list)
            {
                if (gnrInfo.ContainsKey(parsedGnr.DummyCypher ? parsedGnr.GnrText.ToUpper().Trim() : parsedGnr.Gnr.ToUpper().Trim()))
                {
                    Leistung leistung = CreateLeistungFromGnrInfo(currentSchein, gnrInfo[parsedGnr.DummyCypher ? parsedGnr.GnrText.ToUpper().Trim() : parsedGnr.Gnr.ToUpper().Trim()], lanr);
                    if (parsedGnr.Quantity > 1)
                    {
                        leistung.Quantity = parsedGnr.Quantity;
                    }
                    // GOAE-family items take reason and factor from the parsed data when these are
                    // given, otherwise they keep the values CreateLeistungFromGnrInfo set.
                    if (leistung.FK4121.Equals(GebuehrenOrdnung.GoaeDkgnt) || leistung.FK4121.Equals(GebuehrenOrdnung.GOAE) || leistung.FK4121.Equals(GebuehrenOrdnung.UvGoae))
                    {
                        if (!String.IsNullOrEmpty(parsedGnr.Begruendung))
                            leistung.Begruendung = parsedGnr.Begruendung;
                        if (parsedGnr.Steigerungsfaktor.HasValue)
                        {
                            if (parsedGnr.Steigerungsfaktor.HasValue)
                            {
                                leistung.Steigerungsfaktor = parsedGnr.Steigerungsfaktor;
                            }
                        }
                    }

                    //copy zusatz items
                    if (parsedGnr.ZusatzItems.Count > 0)
                        leistung.Zusatzangaben.AddRange(parsedGnr.ZusatzItems);

                    // The Leistung is added before the dialog check, so huList holds references to
                    // items that are also in leistungen.
                    leistungen.Add(leistung);

                    //verify if LeistungsZusatzManager should be opened to get needed zusatzitems
                    if (IsZusatzDialogRequired(leistung, gnrInfo[parsedGnr.DummyCypher ? parsedGnr.GnrText.ToUpper().Trim() : parsedGnr.Gnr.ToUpper().Trim()]))
                        huList.Add(leistung);
                }
            }

            // Validation runs on all created Leistungen before the conflict check and the rule
            // checks.
            DoValidateLeistungen(leistungen);

            //##### VOGE-28011
            //werden zwei Leistungen erfasst, welche sich ausschließen, so löse den Doppeldialog auf durch Rückfrage wird gelöscht
            //die bereits bekannte Leistung gelöscht
            bool bPhrHasChanged = false;
            foreach (Leistung neueLeistung in leistungen)
            {
                // Only new entries with these two numbers, dated before a fixed cutoff, are
                // compared with the Schein's saved Leistungen for their counterpart numbers; the
                // first counterpart found is offered for deletion, with No as the default button.
                bool tempId330 = neueLeistung.FK5001.Equals("03221");
                bool tempId430 = neueLeistung.FK5001.Equals("04221");

                //##### VOGE-28202
                //für diese Abprüfung ist interessant, ob die Leistungen zu alt ist... es ist allerdings nicht relevant, ob diese wirklich
                //am zu erfassenden Datum abgerechnet wird. Wird die Leistung aktuell nicht abgerechnet sind auch alle Abrechnungs-Quartals-Infos
                //leer, dies kann bei DB-Performancy erst zu einem späteren Zeitpunkt bestimmt werden.... hier innerhalb der Methode wird dies
                //noch nicht gemacht... Leistung könnte damit zu früh gelöscht werden.
                //Tradeoff: Wird die Leistung älter als 2014 am gleichen Tag in einem Schein mehrfach erfasst, und GOP 03221 und 03220 liegen 
                //am gleichen Tag, so schlägt die Abrechnung trotzdem fehl!
                if (tempId330 || tempId430)
                {
                    if (neueLeistung.Date < new DateTime(2014, 7, 01))
                    {
                        LeistungsvergabeService service = new LeistungsvergabeService();
                        List<Leistung> gefundeneLeistungen = new List<Leistung>(service.GetLeistungByScheinId(neueLeistung.ScheinId, AppRuntime.MainWindow));
                        Leistung ungueltigeLeistungInDb = null;
                        foreach (Leistung tempLeistung in gefundeneLeistungen)
                        {
                            if ((tempId330 && tempLeistung.FK5001.Equals("03220")) || (tempId430 && tempLeistung.FK5001.Equals("04220")))
                            {
                                ungueltigeLeistungInDb = tempLeistung;
                                break;
                            }
                        }

                        if (ungueltigeLeistungInDb != null)
                        {
                            if (MessageDialog.YesNo(null,
                                "Sie haben bereits die Leistung " + ungueltigeLeistungInDb.FK5001 + " erfasst. Diese darf nicht neben " + neueLeistung.FK5001 + " abgerechnet werden." +
                                Environment.NewLine + "Soll die Leistung " + ungueltigeLeistungInDb.FK5001 + " jetzt entfernt werden?", MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                // Deleting changes the stored visit data, so the new Leistung's
                                // visit ID is looked up again, and the flag makes a later cancel
                                // reload the record.
                                service.DeleteLeistungAndPhrEntry(ungueltigeLeistungInDb.LeistungId, currentSchein, AppRuntime.MainWindow);
                                bPhrHasChanged = true;

                                //nach löschen muss die Patientvisit-ID (Akt-Info) in der aktuell zu erfassenden Leistung angepasst werden
                                PatientVisit patientVisitForNeu = GetCurrentPatientVisit(neueLeistung.ScheinId, neueLeistung.Date);

                                neueLeistung.PatientVisitId = patientVisitForNeu.IdPatientVisit;
                            }
                        }
                    }
                }
            }


            // If the rule checks fail after a deletion, the record is reloaded before cancelling;
            // the deletion itself stays.
            if (doRuleCheck && !DoRuleChecks(leistungen, huList, false, gnrInfo))
            {
                if (bPhrHasChanged)
                    PhrService.ReloadElectronicHealthRecord(PhrService.CurrentPatient);
                throw new LeistungsvergabeException("CANCEL");
            }

            // The dialog may also shrink leistungen, as described in AskForExpectedZusatzItems,
            // and the caller then saves only what is left in the list.
            if (huList.Count > 0 && !AskForExpectedZusatzItems(leistungen, huList, gnrInfo))
            {
                throw new LeistungsvergabeException("CANCEL");
            }
        }
        /// <summary>
        /// Trims each number but, unlike GenerateGnrList, does not upper-case it.
        /// </summary>
        private List<string> GetStringZiffern(IList<ParsedGnr> parsedGnrs)
        {
            List<string> result = new List<string>();
            foreach (ParsedGnr leistung in parsedGnrs)
            {
                result.Add(leistung.Gnr.Trim());
            }

            return result;
        }

        private List<string> GetStringZiffern(IList<ICatalogGnrInfo> catalogGnrInfos)
        {
            List<string> result = new List<string>();
            foreach (ICatalogGnrInfo  leistung in catalogGnrInfos)
            {
                result.Add(leistung.FK5001);
            }

            return result;
        }

        private List<string> GetStringZiffern(IList<Leistung> leistungen)
        {
            List<string> result = new List<string>();
            foreach (Leistung leistung in leistungen)
            {
                result.Add(leistung.FK5001);
            }

            return result;
        }

        /// <summary>
        /// Each number must be a SimpleZiffer, otherwise the cast throws InvalidCastException.
        /// </summary>
        private List<string> GetStringZiffern(IList<Gebuehrennummer> gnrs)
        {
            List<string> result = new List<string>();
            foreach (Gebuehrennummer leistung in gnrs)
            {
                result.Add(((SimpleZiffer)leistung).Gebuehrenziffer);
            }

            return result;
        }

        /// <summary>
        /// Cancels when the rule checks fail or when the supplementary dialog is cancelled with
        /// nothing saved; the dialog opens only when some Leistung needs data.
        /// </summary>
        private void DoRuleChecksAndAskForZusatzItems(List<Leistung> leistungen, Dictionary<string, ICatalogGnrInfo> gnrInfo, List<Leistung> zusatzRequired)
        {
            //Doppeldialog# VOGE-28011 bewusst hier nicht implementiert, da die Ziffern bislang nur jeweils einzeln vergebbar sind, Doppeldialog wird implementiert, wenn VOGE-28203
            //mit Leistungsvergabe-SARs implementiert wird. 28203 wurde vom PoUser abgelehnt, d.h. Änderungskosten zu hoch (keine SARs, keine Aussage wie stark dieses Verhalten genutzt werden 
            //wird)

            if (!DoRuleChecks(leistungen, zusatzRequired, false, gnrInfo))
                throw new LeistungsvergabeException("CANCEL");


            if (zusatzRequired.Count > 0 && !AskForExpectedZusatzItems(leistungen, zusatzRequired, gnrInfo))
            {
                throw new LeistungsvergabeException("CANCEL");
            }
        }

        /// <summary>
        /// Builds a map from the EBM catalogue for the trimmed lab numbers, keyed by the
        /// catalogue's own number; numbers the catalogue does not return are simply absent, and the
        /// caller then leaves the text empty.
        /// </summary>
        private Dictionary<string, Gebuehrennummer> CreateGnrsFromLabGnrs(List<LabGebuehrennummer> labGnrs)
        {
            if (labGnrs.Count == 0)
                return new Dictionary<string, Gebuehrennummer>();
            
            Dictionary<string, Gebuehrennummer> result = new Dictionary<string, Gebuehrennummer>();
            EbmCatalogueAccess catalogueAccess = new EbmCatalogueAccess();
            List<string> list = new List<string>(labGnrs.Count);
            foreach (LabGebuehrennummer labGnr in labGnrs)
            {
                list.Add(labGnr.GNR.Trim());
            }
            List<Gebuehrennummer> gnrs = catalogueAccess.GetGnrsByNumber(_Context , list.ToArray());
            foreach (Gebuehrennummer gnr in gnrs)
            {
                result.Add(((SimpleZiffer)gnr).Gebuehrenziffer, gnr);
            }

            return result;
        }

        /// <summary>
        /// Same lookup against the GOAE catalogue; repeated lab numbers are queried once and the
        /// first cypher per number is kept.
        /// </summary>
        private Dictionary<string, GoaeCypher> CreateGoaeGnrsFromLabGnrs(List<LabGebuehrennummer> labGnrs)
        {
            if (labGnrs.Count == 0)
                return new Dictionary<string, GoaeCypher>();

            Dictionary<string, GoaeCypher> result = new Dictionary<string, GoaeCypher>();
            GoaeCatalogueAccess catalogueAccess = new GoaeCatalogueAccess();
            List<string> list = new List<string>(labGnrs.Count);
            foreach (LabGebuehrennummer labGnr in labGnrs)
            {
                if (!list.Contains(labGnr.GNR.Trim()))
                    list.Add(labGnr.GNR.Trim());
            }
            List<GoaeCypher> gnrs = catalogueAccess.GetCyphersByNumber(_Context, list.ToArray());
            foreach (GoaeCypher gnr in gnrs)
            {
                if (!result.ContainsKey(((SimpleZiffer)gnr).Gebuehrenziffer))
                    result.Add(((SimpleZiffer)gnr).Gebuehrenziffer, gnr);
            }

            return result;
        }

        private Dictionary<long, PatientRecordEntry> UpdatePatientRecordEntries(IList<Leistung> leistungen)
        {
            // For each Leistung, the record entry is found by using its LeistungId as the entry
            // detail ID; timestamp, visit and care provider are then brought in line with the
            // Leistung. Only a changed day moves TimeInserted and looks up the visit again; a time
            // change within the same day is ignored. The map is keyed by LeistungId, so a repeated
            // ID keeps the last entry.
            Dictionary<long, PatientRecordEntry> entryList = new Dictionary<long, PatientRecordEntry>();
            
            foreach (Leistung leistung in leistungen)
            {
                PatientRecordEntry entry = PhrService.GetPatientRecordEntryByIdEntryDetail(leistung.LeistungId, SystemEntryType.Leistung, _Context.CallingWindow);
                LeistungRecordEntryDetail leistungRecordEntryDetail = entry.EntryDetail as LeistungRecordEntryDetail;

                if (leistung.Date.Date != entry.TimeInserted.Date)
                {
                    entry.TimeInserted = leistung.Date;
                    PatientVisit visit = GetCurrentPatientVisit(leistung.ScheinId, entry.TimeInserted);
                    leistung.PatientVisitId = visit.IdPatientVisit;
                }

                if (entry.CareProviderId != leistung.CareProviderId)
                {
                    entry.CareProviderId = leistung.CareProviderId;
                }

                // The detail gets the edited Leistung object itself, so the later update writes
                // its current values.
                leistungRecordEntryDetail.AssignedLeistung = leistung;
                entryList[leistung.LeistungId] = entry;
            }
            return entryList;
        }

        /// <summary>
        /// zeigt eine exception dem benutzer.
        /// unterstützt hierbei auch ausgabe von validierungsfehlern
        /// </summary>
        /// <param name="callingWnd"></param>
        /// <param name="ex"></param>
        public static void ShowLeistungsexception(Control callingWnd, Exception ex)
        {
            // Every exception is shown; only a LeistungsvergabeException carrying the error list
            // opens the validation dialog, all others show their message as an error.
            if (ex is LeistungsvergabeException)
            {
                LeistungsvergabeException leistungsvergabeException = (LeistungsvergabeException)ex;
                if (!leistungsvergabeException.Data.Contains(ErrorListKey))
                {

                    MessageDialog.ShowError(callingWnd, ex.Message);
                }
                else
                {
                    List<ValidatingError> errorList = (List<ValidatingError>)leistungsvergabeException.Data[ErrorListKey];
                    ValidationErrorDialog lannetor = new ValidationErrorDialog();
                    lannetor.ShowDialog(callingWnd, errorList);
                }
            }
            else
            {
                MessageDialog.ShowError(callingWnd, ex.Message);
            }

        }

        /// <summary>
        /// Returns true when the patient takes part in an integrated care contract whose software
        /// function codes mark an HzV context, and shows the matching note when withMessage is set.
        /// Private and IGEL Scheine skip the check; if the Schein service is missing the current
        /// Schein stays null, which matches neither type and is checked. Only cost centers with
        /// AbrechnungsArtIV are considered.
        /// </summary>
        internal bool CheckForCurrentHzVState(long patientID, bool withMessage = true)
        {
            bool isHzVPatient = false;
            string message = string.Empty;
            long CC_ID = -1;

            Schein currentSchein = null;
            IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
            if(scheinService != null)
            {
                currentSchein = scheinService.CurrentSchein;
            }

            if(!(currentSchein is PrivatSchein || currentSchein is IGELSchein))
            {
                IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
                if(umService != null && umService.GetSelectedCostCenter().AbrechnungsArtIV)
                {
                    CC_ID = umService.GetSelectedCostCenter().ID;
                    IHausarztPlusService hausarztService = ServiceManager.GetService<IHausarztPlusService>();
                    IPatientManagementService patientManagement = ServiceManager.GetService<IPatientManagementService>();
                    if(hausarztService != null && patientManagement != null)
                    {
                        // Participations for the selected cost center are loaded only if the
                        // patient has none yet and are then kept on the patient object.
                        Patient p = patientManagement.GetPatientByID(patientID, AppRuntime.MainWindow);
                        if(!p.HasParticipations)
                        {
                            p.Participations = hausarztService.GetAllPatientParticipations(patientID, umService.GetSelectedCostCenter().ID, AppRuntime.MainWindow);
                        }
                        // Active participations are taken for today, not for the Leistung's date.
                        // The code "ABRG829" is tried before "ABRG1006", and when several
                        // participations match, the message of the last one is shown.
                        foreach(PatientParticipation pparticipation in p.GetActiveParticipations(CC_ID, DateTime.Today))
                        {
                            IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pparticipation.IdentifyingContractName);
                            //Für Patienten, die über mindestens einen gespeicherten rechtswirksamen Teilnahmezeitraum am aktuellen Teilnehmungstag verfügen (KH-Übergangslösung), 
                            //sowie Patienten, die am aktuellen Teilnehmungstag über mindestens einen Teilnahmezeitraum verfügen (KH Integratives Konzept)                        
                            if(contract != null)
                            {
                                if(pparticipation.ParticipationFrom != null)
                                {
                                    if(hausarztService.CheckPatientContractSoftwareFunction(p, CC_ID, DateTime.Today, "ABRG829"))
                                    {
                                        isHzVPatient = true;
                                        message = SR.Leistung_PatientHasHzVContextABRG829;
                                    }
                                    else
                                    {
                                        if(hausarztService.CheckPatientContractSoftwareFunction(p, CC_ID, DateTime.Today, "ABRG1006"))
                                        {
                                            isHzVPatient = true;
                                            message = SR.Leistung_PatientHasHzVContextABRG1006;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (isHzVPatient && withMessage)
            {
                MessageDialog.ShowInformation(AppRuntime.MainWindow, message);
            }
            return isHzVPatient;
        }

        /// <summary>
        /// Same participation walk as CheckForCurrentHzVState, but tests whether the cypher on the
        /// given date belongs to the contract's cypher wreath, using the contract's first fee
        /// annex. The note names the cypher and the date as day.month.year. No Schein type is
        /// checked here; callers filter by Schein type.
        /// </summary>
        internal bool CheckForCypherWreath(Patient patient, string cypher, DateTime date, bool withMessage = true)
        {
            bool isCypherWreath = false;
            string message = string.Empty;
            long CC_ID = -1;

            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            if (umService != null && umService.GetSelectedCostCenter().AbrechnungsArtIV)
            {
                CC_ID = umService.GetSelectedCostCenter().ID;
                IHausarztPlusService hausarztService = ServiceManager.GetService<IHausarztPlusService>();
                IPatientManagementService patientManagement = ServiceManager.GetService<IPatientManagementService>();
                if (hausarztService != null && patientManagement != null)
                {
                    if (!patient.HasParticipations)
                    {
                        patient.Participations = hausarztService.GetAllPatientParticipations(patient.PatientID, umService.GetSelectedCostCenter().ID, AppRuntime.MainWindow);
                    }
                    foreach (PatientParticipation pparticipation in patient.GetActiveParticipations(CC_ID, DateTime.Today))
                    {
                        IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pparticipation.IdentifyingContractName);
                        if (contract != null)
                        {
                            if (pparticipation.ParticipationFrom.HasValue &&
                                contract.IsKbVCypherWreathCypher(CC_ID, string.Empty, cypher, date, contract.FeeAnnexes.FeeAnnexes[0].IdentifyingName))
                            {
                                isCypherWreath = true;
                                message = string.Format(SR.Leistung_PatientHasHzVContextABRD1564, cypher, date.ToString("dd.MM.yyyy"));
                            }
                        }
                    }
                }
            }
            if (isCypherWreath && withMessage)
            {
                MessageDialog.ShowInformation(AppRuntime.MainWindow, message);
            }
            return isCypherWreath;
        }

        #endregion

        #region public methods
        /// <summary>
        /// Creates and saves Leistungen for catalogue selections. Unassignable numbers are skipped,
        /// the rest pass validation, rule checks and the supplementary dialog, and any CANCEL
        /// returns an empty list before anything is saved. The returned list holds every Leistung
        /// that reached the save loop, including ones whose coding-rule question was declined.
        /// </summary>
        internal List<Leistung> CreateNewLeistungFromCatalog(IList<ICatalogGnrInfo> gnrInfoItems)
        {
            Schein currentSchein = null;

            Dictionary<string, ICatalogGnrInfo> gnrInfo = new Dictionary<string, ICatalogGnrInfo>();

            List<Leistung> leistungen = new List<Leistung>();
            List<Leistung> zusatzRequired = new List<Leistung>();

            try
            {
                CheckPatientKvkValidity(gnrInfoItems);

                currentSchein = GetAndVerifySchein(GetStringZiffern(gnrInfoItems));

                if (!IsCurrentCareProviderValid(currentSchein))
                    throw new LeistungsvergabeException(SR.ExecptionCareProviderInvalid);
                if (!(currentSchein is BGSchein) && !(currentSchein is IvSchein))
                {
                    // The HzV check only shows an information note and does not stop the flow.
                    CheckForCurrentHzVState(currentSchein.PatientId);
                }
                List<string> badGnrs = CheckGnrsAreAssignable(gnrInfoItems);

                foreach (ICatalogGnrInfo info in gnrInfoItems)
                {
                    if (!badGnrs.Contains(info.FK5001))
                    {
                        Leistung leistung = CreateLeistungFromGnrInfo(currentSchein, info, null);
                        leistungen.Add(leistung);

                        if (IsZusatzDialogRequired(leistung, info))
                            zusatzRequired.Add(leistung);

                        // The dictionary keeps one info per number; repeated numbers in the
                        // selection create separate Leistungen but share the info stored last.
                        gnrInfo[info.FK5001] = info;
                    }
                }

                DoValidateLeistungen(leistungen);

                DoRuleChecksAndAskForZusatzItems(leistungen, gnrInfo, zusatzRequired);
            }
            catch (LeistungsvergabeException ex)
            {
                if (ex.Message == "CANCEL")
                    return new List<Leistung>();
                else
                    throw;
            }

            bool scheinUpdateRequired = false;
            foreach (Leistung l in leistungen)
            {
                GebuehrenOrdnung gop = l.FK4121;

                // WeldeLor services are saved by the service with its own checks and are not written
                // through CreateLeistungWithPhr; the Schein is then announced as changed once.
                if (gop == GebuehrenOrdnung.WELDELOR)
                {
                    //update schein-ASV-Regeln
                    LeistungsvergabeService service = new LeistungsvergabeService();
                    // The Schein's saved Leistungen are loaded again for every WeldeLor item, and
                    // the Schein is cast with as, which gives null for any type other than
                    // IvSchein.
                    List<Leistung> leistungsListe = new List<Leistung>(service.GetLeistungByScheinId(currentSchein.ScheinId, AppRuntime.MainWindow));
                    Dictionary<long, List<AuditResult>> dict = new Dictionary<long, List<AuditResult>>();
                    List<AuditResultLog> auditResultLogList = new List<AuditResultLog>();

                    service.SaveWeldelorLeistung(currentSchein as IvSchein, null, l, leistungsListe, dict, auditResultLogList, l.CareProviderId, UmService.GetSelectedCostCenter().ID, false, AppRuntime.MainWindow);
                    scheinUpdateRequired = true;
                }
                else
                {
                    //add support for catalog related actions
                    if(CheckCodingRules(l))
                    {
                        // Other items are saved only when the coding-rule check passes or the user
                        // accepts its warning; the follow-up cypher checks may then create further
                        // Leistungen.
                        CreateLeistungWithPhr(l, currentSchein);
                        DoAdditionalCypherChecks(l, currentSchein);
                    }
                }
            }

            // The Schein update notice is raised once after all WeldeLor saves, not per item.
            if (scheinUpdateRequired)
                SmService.ThrowScheinUpdated(currentSchein.ScheinId);

            return leistungen;
        }

        /// <summary>
        /// Runs after a Leistung has been saved and may show notes or create further Leistungen.
        /// The first part tells the user when an approved psychotherapy has no remaining allotment;
        /// the second offers the time-scaled ZALVINIA surcharge.
        /// </summary>
        internal void DoAdditionalCypherChecks(Leistung leistung, Schein schein)
        {
            //##### ZALVINIA-Zuschlag nachfragen #####
            if(schein is AmbulanteBehandlung)
            {
                AmbulanteBehandlung ambulanteBHSchein = schein as AmbulanteBehandlung;
                //#### psychotherapeutische Sprechstunde?
                if (ambulanteBHSchein.FK4234)
                {
                    System.ComponentModel.BindingList<FK4235> antrageP = ambulanteBHSchein.FK4235;
                    // Only the first application and its first entry are compared, and only when
                    // the application's quarter is the calendar quarter of today, not of the
                    // Leistung.
                    if (antrageP.Count > 0 && antrageP[0].FK4253 != null && antrageP[0].FK4253.Count > 0)
                    {
                        //#### letztes Bewilligungs-Quartals-Start... 
                        Quarter currentQuarter = new Quarter(DateTime.Today);
                        Quarter lastAntragQuarter = new Quarter(antrageP[0].FK4235Value);

                        //Antragsquartal = Kalendersquartal?
                        if (currentQuarter.GetStartDate().Equals(lastAntragQuarter.GetStartDate()))
                        {
                            FK4235 aktuellerAntrag = ambulanteBHSchein.FK4235[0];
                            if (aktuellerAntrag.FK4252.Equals(antrageP[0].FK4253[0].FK4254))
                            {
                                //Kontingent noch da?
                                using (ILeistungService service = Common.Services.ServiceManager.GetService<ILeistungService>())
                                {
                                    // The note appears only when the Schein already has saved
                                    // Leistungen and none of them has number 88130; a Schein with
                                    // no Leistungen shows nothing.
                                    Leistung[] leistungen = service.GetLeistungByScheinId(schein.ScheinId);
                                    if (leistungen != null && leistungen.Length > 0)
                                    {

                                        List<Leistung> leistungsListe = new List<Leistung>(leistungen);
                                        if (!leistungsListe.Exists(p => p.FK5001.Equals("88130")))
                                        {
                                            MessageDialog.ShowInformation("Zu der bewilligten Psychotherapie ist kein Restkontingent mehr vorhanden." + Environment.NewLine + "Bitte erfassen Sie eine Beendigungsmitteilung mit der Pseudo-GOP 88130.");
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            //#### Zeitgestaffelten Zuschlag gefunden?
            if(schein is AmbulanteBehandlung || schein is NotfallSchein || schein is BelegaerztlicheBehandlung || schein is Ueberweisung)
            {
                // The time-scaled surcharge is offered only when both the ZALVINIA contact date and the
                // type of referral are set.
                if(schein.DatumKontaktAufnahmeZALVINIA4115.HasValue && schein.VermittlungsArt4103.HasValue)
                {
                    using (ILeistungService service = Common.Services.ServiceManager.GetService<ILeistungService>())
                    {
                        EbmCatalogueAccess accessor = new EbmCatalogueAccess();
                        // Suggestions are read from the EBM master file valid now, for the number
                        // of the Leistung just saved.
                        long id = accessor.GetStammdateiID(DateTime.Now);

                        Gebuehrennummer[] gnrs = service.GetZALVINIAVorschlagsLeistung(leistung.FK5001, id);
                        List<Gebuehrennummer> leistungsListe = new List<Gebuehrennummer>();
                        if (gnrs != null && gnrs.Length > 0)
                        {
                            leistungsListe.AddRange(gnrs);
                        }


                        if(leistungsListe.Count > 0)
                        {

                            //Leistungsprefix definieren
                            string preFixLeistung = string.Empty;
                            string messageForUser = string.Empty;

                            // Days are whole calendar days between contact date and Leistung date.
                            // Akutfall gets prefix A up to one day, else a message. The three
                            // referral types get B up to 4 days, C up to 14, D up to 35, else a
                            // message. Example: contact on day 3, Leistung on day 13 gives 10 days
                            // and prefix C. Any other referral type leaves both empty and the
                            // dialog still opens.
                            switch (schein.VermittlungsArt4103)
                            {
                                case Scheinvermittlungsart.Akutfall:
                                    // Day differences count calendar days only, ignoring the time
                                    // of day, so any time on the day after the contact is within
                                    // the acute limit.
                                    if ((leistung.Date.Date - schein.DatumKontaktAufnahmeZALVINIA4115.Value.Date).TotalDays <= 1)
                                        preFixLeistung = "A";
                                    else if ((leistung.Date.Date - schein.DatumKontaktAufnahmeZALVINIA4115.Value.Date).TotalDays > 1)
                                        messageForUser = "Der Patient wurde nicht am aktuellen Tag oder Folgetag behandelt und ist folglich nicht als ZALVINIA-Akutfall kennzeichenbar.";
                                    break;
                                case Scheinvermittlungsart.AktuelleUeberweisungZurArztsuche:
                                case Scheinvermittlungsart.VermittlungDurchServicestelle:
                                case Scheinvermittlungsart.VermittlungPkgVersorgung:
                                    if ((leistung.Date.Date - schein.DatumKontaktAufnahmeZALVINIA4115.Value.Date).TotalDays <= 4)
                                        preFixLeistung = "B";
                                    else if ((leistung.Date.Date - schein.DatumKontaktAufnahmeZALVINIA4115.Value.Date).TotalDays <= 14)
                                        preFixLeistung = "C";
                                    else if ((leistung.Date.Date - schein.DatumKontaktAufnahmeZALVINIA4115.Value.Date).TotalDays <= 35)
                                        preFixLeistung = "D";
                                    else if ((leistung.Date.Date - schein.DatumKontaktAufnahmeZALVINIA4115.Value.Date).TotalDays > 35)
                                        messageForUser = "Es ist kein zeitgestaffelter Zuschlag mehr abrechenbar, da die 35-Kalendertage-Frist verstrichen ist.";
                                    break;
                            }

                            if (String.IsNullOrEmpty(messageForUser))
                            {
                                // The age at the Leistung date picks one candidate: first one
                                // whose minimum and maximum both contain the age, else one with
                                // only a minimum the age reaches, else one with only a maximum the
                                // age stays within; with none found there is no preselection.
                                int ageOfPatAtLeistungDate = PhrService.CurrentPatient.GetAgeAtSpecificDate(leistung.Date);

                                Gebuehrennummer preSelected = null;
                                if (leistungsListe.Exists(p => (p.MinAlter.HasValue && ageOfPatAtLeistungDate >= p.MinAlter.Value) && (p.MaxAlter.HasValue && ageOfPatAtLeistungDate <= p.MaxAlter.Value)))
                                {
                                    preSelected = leistungsListe.Find(p => (p.MinAlter.HasValue && ageOfPatAtLeistungDate >= p.MinAlter.Value) && (p.MaxAlter.HasValue && ageOfPatAtLeistungDate <= p.MaxAlter.Value));
                                }
                                else if (leistungsListe.Exists(p => (p.MinAlter.HasValue && ageOfPatAtLeistungDate >= p.MinAlter.Value) && !p.MaxAlter.HasValue))
                                {
                                    preSelected = leistungsListe.Find(p => (p.MinAlter.HasValue && ageOfPatAtLeistungDate >= p.MinAlter.Value) && !p.MaxAlter.HasValue);
                                }
                                else if (leistungsListe.Exists(p => !p.MinAlter.HasValue && (p.MaxAlter.HasValue && ageOfPatAtLeistungDate <= p.MaxAlter.Value)))
                                {
                                    preSelected = leistungsListe.Find(p => !p.MinAlter.HasValue && (p.MaxAlter.HasValue && ageOfPatAtLeistungDate <= p.MaxAlter.Value));
                                }

                                string preSelectedNumber = String.Empty;

                                if (preSelected != null)
                                {
                                    // The candidate's last character is replaced by the prefix,
                                    // and the result is preselected only if that number is in the
                                    // list. Example: candidate 1234A with prefix C preselects
                                    // 1234C when the list contains it.
                                    string tempNumber = ((SimpleZiffer)preSelected).Gebuehrenziffer.Substring(0, ((SimpleZiffer)preSelected).Gebuehrenziffer.Length - 1);

                                    if (leistungsListe.Exists(p => ((SimpleZiffer)p).Gebuehrenziffer.Equals(tempNumber + preFixLeistung)))
                                        preSelectedNumber = tempNumber + preFixLeistung;
                                }

                                CypherSelectionDialog lannetor = new CypherSelectionDialog(leistungsListe, preSelectedNumber);
                                if (lannetor.ShowDialog() == DialogResult.OK)
                                {
                                    if (lannetor.Result != null)
                                    {
                                        List<Gebuehrennummer> temp = new List<Gebuehrennummer>();
                                        temp.Add(lannetor.Result);
                                        // The chosen number is created without rule checks through
                                        // CreateLeistungenFromGebuehrennummern, which verifies the
                                        // Schein again and runs DoAdditionalCypherChecks on the
                                        // new Leistung as well.
                                        CreateLeistungenFromGebuehrennummern(temp, schein, CareProvider.FindByID(leistung.CareProviderId), leistung.Lanr, false);
                                    }
                                }
                            }
                            else
                            {
                                MessageDialog.ShowInformation(messageForUser);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as CreateNewLeistungFromCatalog without the WeldeLor save path. Passing
        /// leistungen as both lists makes the dialog show every item and, when cancelled after
        /// partial saves, reduces the list to the saved ones.
        /// </summary>
        internal IList<Leistung> CreateNewLeistungFromCatalogWithZusatzLannetor(IList<ICatalogGnrInfo> gnrInfoItems)
        {
            Schein currentSchein = null;
            Dictionary<string, ICatalogGnrInfo> gnrInfo = new Dictionary<string, ICatalogGnrInfo>();
            List<Leistung> leistungen = new List<Leistung>();

            try
            {
                CheckPatientKvkValidity(gnrInfoItems);

                currentSchein = GetAndVerifySchein(GetStringZiffern(gnrInfoItems));

                if (!IsCurrentCareProviderValid(currentSchein))
                    throw new LeistungsvergabeException(SR.ExecptionCareProviderInvalid);

                if(!(currentSchein is BGSchein) && !(currentSchein is IvSchein))
                {
                    CheckForCurrentHzVState(currentSchein.PatientId);
                }

                List<string> badGnrs = CheckGnrsAreAssignable(gnrInfoItems);

                foreach (ICatalogGnrInfo info in gnrInfoItems)
                {
                    if (!badGnrs.Contains(info.FK5001))
                    {
                        Leistung leistung = CreateLeistungFromGnrInfo(currentSchein, info, null);
                        leistungen.Add(leistung);

                        gnrInfo[info.FK5001] = info;
                    }
                }

                DoValidateLeistungen(leistungen);

                DoRuleChecksAndAskForZusatzItems(leistungen, gnrInfo, leistungen);
            }
            catch (LeistungsvergabeException ex)
            {
                if (ex.Message == "CANCEL")
                    return new List<Leistung>();
                else
                    throw;
            }

            foreach (Leistung l in leistungen)
            {
                //add support for catalog related actions
                if(CheckCodingRules(l))
                {
                    CreateLeistungWithPhr(l, currentSchein);
                    DoAdditionalCypherChecks(l, currentSchein);
                }
            }
            
            return leistungen;
        }

        /// <summary>
        /// Creates and saves Leistungen for given fee numbers with quantity 1 at the placing date.
        /// The schein argument is replaced by the verified Schein before use. doRuleCheck false
        /// skips only the client rules, not validation or the supplementary dialog.
        /// </summary>
        internal List<Leistung> CreateLeistungenFromGebuehrennummern(List<Gebuehrennummer> gnrs, Schein schein, CareProvider careProvider, string lanr, bool doRuleCheck)
        {
            List<Leistung> leistungen = new List<Leistung>();

            List<Leistung> huList = new List<Leistung>();
            List<ICatalogGnrInfo> gnrInfoList = new List<ICatalogGnrInfo>();
            Dictionary<string, ICatalogGnrInfo> gnrInfo = new Dictionary<string, ICatalogGnrInfo>();

            try
            {
                // currently selected schein can be changed if MessageBox asks what is preferred.
                schein = GetAndVerifySchein(GetStringZiffern(gnrs));

                if (!IsCurrentCareProviderValid(schein))
                    throw new LeistungsvergabeException(SR.ExecptionCareProviderInvalid);

                foreach (Gebuehrennummer g in gnrs)
                {
                    // Each number is wrapped as assignment info, so CreateLeistungFromGnrInfo
                    // takes date and quantity from the wrapper instead of its catalogue defaults.
                    gnrInfoList.Add(new GnrAssignmentInfo(_Context, g, _Context.DateOfPlacing, 1));
                }

                CheckPatientKvkValidity(gnrInfoList);

                List<string> badGnrs = CheckGnrsAreAssignable(gnrInfoList);

                foreach (ICatalogGnrInfo info in gnrInfoList)
                {
                    if (!badGnrs.Contains(info.FK5001))
                    {
                        Leistung tempLeistung = CreateLeistungFromGnrInfo(schein, info, null);
                        leistungen.Add(tempLeistung);

                        if (IsZusatzDialogRequired(tempLeistung, info))
                            huList.Add(tempLeistung);

                        gnrInfo[info.FK5001] = info;
                    }
                }

                DoValidateLeistungen(leistungen);

                if (doRuleCheck && !DoRuleChecks(leistungen, huList, false, gnrInfo))
                {
                    throw new LeistungsvergabeException("CANCEL");
                }

                if (huList.Count > 0 && !AskForExpectedZusatzItems(leistungen, huList, gnrInfo))
                {
                    throw new LeistungsvergabeException("CANCEL");
                }
            }
            catch (LeistungsvergabeException ex)
            {
                if (ex.Message == "CANCEL")
                    return new List<Leistung>();
                else
                    throw;
            }


            // Unlike the catalogue paths, no coding-rule check runs before saving.
            foreach (Leistung l in leistungen)
            {
                CreateLeistungWithPhr(l, schein);
                DoAdditionalCypherChecks(l, schein);
            }

            return leistungen;
        }

        /// <summary>
        /// aktualisiert leistungen
        /// </summary>
        /// <param name="items"></param>
        /// <param name="rollbackItems">enthaelt die Leistungen die nicht erfasst werden koennen (von den Client-Regeln determiniert), so kann eine aufrufende Stelle Elemente zurueckholen</param>
        internal bool UpdateLeistungen(IList<Leistung> items, out List<Leistung> rollbackItems)
        {
            // Each billable Leistung with a Schein ID must belong to an unaccounted Schein;
            // otherwise a CANCEL exception is thrown, which this method does not catch. Items
            // without a Schein, or not billable, trigger a Schein verification for the current
            // context instead.
            rollbackItems = new List<Leistung>(0);

            foreach (Leistung leistung in items)
            {
                //check if already accounted
                if (leistung.ScheinId > 0 && leistung.IsAbrechenbar)
                {
                    Schein assignedSchein = SmService.GetScheinByID(leistung.ScheinId);
                    if (assignedSchein != null && assignedSchein.Accounted)
                    {
                        throw new LeistungsvergabeException("CANCEL");
                    }
                }
                else
                    GetAndVerifySchein(GetStringZiffern(items));
            }

            DoValidateLeistungen(items);

            List<Leistung> l = new List<Leistung>(items);

            // Rule checks run in update mode on a copy of the list. After success, items no longer
            // in the copy are returned as rollback items and only the rest are written; on failure
            // nothing is written and all items are rolled back.
            bool returnValue = DoRuleChecks(l, new List<Leistung>(0), true, null);

            if (returnValue && l.Count > 0)
            {
                Dictionary<long, PatientRecordEntry> entryList = UpdatePatientRecordEntries(l);


                using (ILeistungService leistungsService = Common.Services.ServiceManager.GetService<ILeistungService>())
                {
                    foreach (Leistung leistung in l)
                    {
                        // Each entry is written and the displayed record refreshed one at a time,
                        // in list order.
                        leistungsService.UpdateLeistungAndPhrEntry(entryList[leistung.LeistungId]);
                        PhrService.UpdateElectronicHealthRecord(entryList[leistung.LeistungId]);
                    }
                }

                //add not updated leistungen to rollback list
                if (items.Count != l.Count)
                {
                    rollbackItems = new List<Leistung>(items.Count - l.Count);
                    foreach (Leistung leistung in items)
                    {
                        if (!l.Contains(leistung))
                        {
                            rollbackItems.Add(leistung);
                        }
                    }
                }
            }
            else
            {
                // result false, nichts wurde erfasst
                rollbackItems = new List<Leistung>(items);
            }

            return returnValue;
        }

        internal void UpdateLeistungenWithoutRuleCheck(IList<Leistung> items)
        {
            // Same write as UpdateLeistungen without the accounted check or the client rules; a
            // failing Schein verification or validation still throws.
            GetAndVerifySchein(GetStringZiffern(items));

            DoValidateLeistungen(items);
            
            Dictionary<long, PatientRecordEntry> entryList = UpdatePatientRecordEntries(items);

            using (ILeistungService leistungsService = Common.Services.ServiceManager.GetService<ILeistungService>())
            {
                foreach (PatientRecordEntry entry in entryList.Values)
                {
                    leistungsService.UpdateLeistungAndPhrEntry(entry);
                    PhrService.UpdateElectronicHealthRecord(entry);
                }
            }
        }

        /// <summary>
        /// wenn der doRuleCheck false ist, so wird keine RuleCheck gemacht.
        /// Fehlermeldungen werden also erst am Ende des Aktes (im Aktencenter) gezeigt.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="lanr"> </param>
        /// <param name="doRuleCheck"> </param>
        internal bool CreatePhrFromParsedGnrs(IList<ParsedGnr> list, string lanr, bool doRuleCheck)
        {
            // result is never changed, so the method returns true unless a CANCEL occurs.
            bool result = true;

            if (list == null)
                throw new ArgumentNullException("list");

            List<Leistung> leistungen = new List<Leistung>();

            try
            {
                DoCreateLeistungenFromParsedGnr(list, leistungen, lanr, doRuleCheck);
                // The Schein is read from the context again after creation rather than taken from
                // what DoCreateLeistungenFromParsedGnr verified.
                if (!(_Context.GetCurrentSelectedSchein() is BGSchein) && !(_Context.GetCurrentSelectedSchein() is IvSchein))
                {
                    CheckForCurrentHzVState(_Context.GetCurrentSelectedSchein().PatientId);
                }


                // True only for exactly one Leistung; then the save refreshes the record itself.
                // With several Leistungen the per-item refresh is skipped and the record is
                // reloaded once at the end.
                bool noWeldelorGnr = (leistungen.Count == 1);

                foreach (Leistung l in leistungen)
                {
                    GebuehrenOrdnung gop = l.FK4121;

                    if (gop == GebuehrenOrdnung.WELDELOR)
                    {
                        //update schein-ASV-Regeln
                        LeistungsvergabeService service = new LeistungsvergabeService();
                        List<Leistung> leistungsListe = new List<Leistung>(service.GetLeistungByScheinId(_Context.GetCurrentSelectedSchein().ScheinId, AppRuntime.MainWindow));
                        Dictionary<long, List<AuditResult>> dict = new Dictionary<long, List<AuditResult>>();
                        List<AuditResultLog> auditResultLogList = new List<AuditResultLog>();
                        // WeldeLor services are always booked with quantity 1, whatever was parsed.
                        l.Quantity = 1; // WELDELOR darf nicht mehrfach mit > 1 auf einem Schein erfasst werden!

                        service.SaveWeldelorLeistung(_Context.GetCurrentSelectedSchein() as IvSchein, null, l, leistungsListe, dict, auditResultLogList, l.CareProviderId, UmService.GetSelectedCostCenter().ID, false, AppRuntime.MainWindow);
                    }
                    else
                    {
                        //add support for catalog related actions
                        if(CheckCodingRules(l))
                        {
                            //check for Ziffernkranz
                            if (!(_Context.GetCurrentSelectedSchein() is BGSchein) && !(_Context.GetCurrentSelectedSchein() is PrivatSchein) && !(_Context.GetCurrentSelectedSchein() is IGELSchein) && !(_Context.GetCurrentSelectedSchein() is IvSchein) && !(_Context.GetCurrentSelectedSchein() is NotfallSchein))
                            {
                                // The cypher wreath note is shown for every Schein type except BG,
                                // private, IGEL, IV and emergency Scheine, and only after the
                                // coding-rule check allowed the save.
                                CheckForCypherWreath(_Context.GetCurrentSelectedPatient(), l.FK5001, l.Date);
                            }

                            CreateLeistungWithPhr(l, _Context.GetCurrentSelectedSchein(), noWeldelorGnr);
                            DoAdditionalCypherChecks(l, _Context.GetCurrentSelectedSchein());
                        }
                    }
                }

                if (!noWeldelorGnr)
                    PhrService.ReloadElectronicHealthRecord(_Context.GetCurrentSelectedSchein().PatientId);
            }
            catch (LeistungsvergabeException ex)
            {
                if (ex.Message == "CANCEL")
                    return false;
                else
                    throw;
            }

            return result;
        }

        private bool CheckCodingRules(Leistung leistung)
        {

            // With no selected cost center the Leistung may be saved. When the coding rule check
            // is active for the cost center, any messages are shown and the user's answer decides
            // whether to save.
            CostCenterBase costCenterBase = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            if (costCenterBase == null)
            {//kein costcenter uebernommem, darf nie passieren... ?
                return true;
            }
            
            if(costCenterBase.AKR_Aktiv) //Kodierregelkontrolle für dieses CC aktiv
            {
                List<ErrorMessage> errsMessages = DiagService.CheckCodingRulesOfLeistung(leistung.ScheinId, leistung.Date, leistung.FK5001);

                if (errsMessages.Count > 0)
                {
                    return DiagService.ShowCodingRuleMessage(errsMessages, leistung.FK5001, SR.CodingRule_Question);
                }
            }
            return true;
        }

        /// <summary>
        /// fuer besondere Erfassung der WELDELOR50 Ziffer
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="schein"></param>
        /// <param name="auditResultLogs"></param>
        /// <returns></returns>
        internal long CreateLeistungForHaev(Leistung leistung, Schein schein, IList<AuditResultLog> auditResultLogs)
        {
            // Saves with the audit logs passed on to the record refresh.
            return CreateLeistungWithPhr(leistung, schein, auditResultLogs);
        }


        /// <summary>
        /// Builds a Leistung for each lab fee number and stores it on labGnr.Leistung without
        /// saving it; billability starts as false and is set to true only for matching GOAE-type
        /// items.
        /// </summary>
        internal void CreateLeistungenFromLabGebuehrennummern(List<LabGebuehrennummer> labGnrs, Schein schein, CareProvider careProvider, string lanr, DateTime date)
        {
            // Both catalogues are queried for all lab numbers up front; which map a lab number
            // uses depends on its own fee schedule and the Schein type.
            Dictionary<string, Gebuehrennummer> gnrList = CreateGnrsFromLabGnrs(labGnrs);
            Dictionary<string, GoaeCypher> goaeGnrList = CreateGoaeGnrsFromLabGnrs(labGnrs);

            // DateTime.MinValue means no date was given and today is used; the visit is looked up
            // once for that day and shared by all Leistungen.
            DateTime applyDate = date > DateTime.MinValue ? date : DateTime.Today;

            //fetch current visit
            long currentVisitId = GetCurrentPatientVisit(schein.ScheinId, applyDate).IdPatientVisit;

            LeistungsZusatzManager zustManager = null;
            foreach (LabGebuehrennummer labGnr in labGnrs)
            {
                Leistung leistung = new Leistung();
                leistung.IsAbrechenbar = false;

                //Erfasse Kosten wenn im CATLAB angegeben
                double huDbl = -1;
                // A failed parse leaves huDbl at 0 and hasCosts false. Costs come in cents, so 250
                // becomes 2.5 euro.
                bool hasCosts = Double.TryParse(labGnr.CostsInCent, out huDbl);
                if (hasCosts)
                {
                    leistung.Bewertung = huDbl / 100;
                    leistung.BewertungEinheit = Bewertungseinheit.Euro;
                }

                // GOAE lab numbers use the GOAE map only on private or IGEL Scheine, UvGoae ones
                // only on BG Scheine. GOAE on any other Schein falls into the EBM branch, while
                // UvGoae elsewhere gets empty text.
                if ((labGnr.GebuehrenOrdnungLDT == GebuehrenOrdnung.GOAE && (schein is PrivatSchein || schein is IGELSchein)) ||
                    (labGnr.GebuehrenOrdnungLDT == GebuehrenOrdnung.UvGoae && schein is BGSchein))
                {
                    //labor und laborleistungen nur wenn es sich um einen Schein des gleichen Typs handelt!
                    if (goaeGnrList.ContainsKey(labGnr.GNR.Trim()))
                    {
                        GoaeCypher gnr = goaeGnrList[labGnr.GNR.Trim()];

                        // The catalogue's euro valuation wins over the lab's cost when one exists.
                        if (gnr.GetValuation(Bewertungseinheit.Euro) != null)
                            leistung.Bewertung = gnr.GetValuation(Bewertungseinheit.Euro).Value;
                        else
                            leistung.Bewertung = huDbl / 100;


                        leistung.BewertungEinheit = Bewertungseinheit.Euro;



                        leistung.Leistungstext = ((SimpleZiffer)gnr).Kurztext;
                        if (schein is PrivatSchein)
                            leistung.Steigerungsfaktor = ((PrivatSchein)schein).SteigerungsfaktorLabor;
                        if (schein is IGELSchein)
                            leistung.Steigerungsfaktor = ((IGELSchein)schein).SteigerungsfaktorLabor;
                        else if (schein is BGSchein)
                            leistung.Steigerungsfaktor = 1;//bei BG immer 1, da nur 92401 erfasst werden darf.
                        // Factors below 1 are raised to 1, so 0.8 becomes 1.
                        if (leistung.Steigerungsfaktor < 1)
                            leistung.Steigerungsfaktor = 1;

                        if (labGnr.AccountedAt != AccountingAt.am)//außer es soll angezeigt werden das es nicht verrechnet wird. #667516
                            leistung.IsAbrechenbar = true;
                    }
                    else
                    {
                        leistung.Leistungstext = string.Empty;
                    }
                }
                else if (labGnr.GebuehrenOrdnungLDT != GebuehrenOrdnung.NONE &&
                        labGnr.GebuehrenOrdnungLDT != GebuehrenOrdnung.UvGoae &&
                        labGnr.GebuehrenOrdnungLDT != GebuehrenOrdnung.WELDELOR)
                {
                    //EBM EBM_Arzt

                    if (gnrList.ContainsKey(labGnr.GNR.Trim()))
                    {
                        Gebuehrennummer gnr = gnrList[labGnr.GNR.Trim()];
                        // The lab's own cost is kept when it parsed to a non-negative value;
                        // otherwise the catalogue valuation and unit are used.
                        if (!hasCosts || huDbl < 0)
                        {//Ticket #698814, nur bei nicht den vollen 18,47 euro bwz 20,92 euro! zu leisten
                            leistung.Bewertung = gnr.Bewertung;
                            leistung.BewertungEinheit = gnr.Bewertungseinheit;
                        }
                        leistung.Leistungstext = ((SimpleZiffer)gnr).Kurztext;
                    }
                    else
                    {
                        leistung.Leistungstext = string.Empty;
                    }
                }
                else
                {
                    leistung.Leistungstext = string.Empty;
                }

                leistung.FK5001 = labGnr.GNR.Trim();
                leistung.CareProviderId = careProvider.ID;
                leistung.Date = applyDate;
                leistung.FK4121 = labGnr.GebuehrenOrdnungLDT;
                leistung.IsWeldelor = false;
                leistung.Lanr = lanr;
                leistung.PatientVisitId = currentVisitId;
                leistung.ScheinId = schein.ScheinId;
                Add_NBSNR_IfNecessary(leistung);
                Add_ASVNR_IfNecessary(leistung);

                int count = 0;
                // Multiplicator "3" gives quantity 3; "0", negative or non-numeric values give 1.
                if (int.TryParse(labGnr.Multiplicator, out count))
                {
                    leistung.Quantity = count > 0 ? count : 1;
                }
                else
                {
                    leistung.Quantity = 1;
                }



                //change #9289: 
                //Der GO BESCHREIBUNG INFORMATION aus LDT wird in Interne Bemerkung übertragen

                zustManager = new LeistungsZusatzManager(leistung);
                // The manager adds items to this Leistung: the explanatory statement becomes the
                // reason item and the test type the examination-type item, each only when
                // non-empty.
                if (!String.IsNullOrEmpty(labGnr.ExplanatoryStatement))
                    zustManager.AddItem(GnrZusatzangabe.Begruendung, labGnr.ExplanatoryStatement);

                //change: 9287
                //Der GO-PATH INFO aus LDT wird in Kennzeichen Anwendungsschlüssel übertragen
                if (!String.IsNullOrEmpty(labGnr.TestType))
                    zustManager.AddItem(GnrZusatzangabe.Untersuchungsart, labGnr.TestType);

                //Multiplicator wird direkt in Quantität gesetzt, das passt ja

                labGnr.Leistung = leistung;
            }
        }

        private void Add_ASVNR_IfNecessary(Leistung leistung)
        {
            // Needs a Schein selected in the context. The second value of the care provider number
            // selection for its patient, if present, becomes the ASV number and replaces any
            // earlier one.
            long huPatID = _Context.GetCurrentSelectedSchein().PatientId;
            KeyValuePair<long, string[]> kvp = UmService.GetCareProviderNumberSelectionValue(huPatID);

            if (kvp.Value.Length > 1)
            {
                leistung.ASVNr = kvp.Value[1];
            }
        }

        private void Add_NBSNR_IfNecessary(Leistung leistung)
        {
            // Only annex cost centers set an NBSNR, taken from the annex's BSNR; otherwise the
            // Leistung's value is left unchanged.
            CostCenterBase huCC = UmService.GetSelectedCostCenter();

            if (huCC is CostCenterAnnex)
            {
                leistung.NBSNR = ((CostCenterAnnex)huCC).BSNR;
            }
        }
        #endregion

    }
}
