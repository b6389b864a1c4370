/*
 * Reads the catalogue codes of an integrated care contract, turns them into WeldelorCypher objects
 * and filters them against the currently selected Schein. GetCyphers, SearchCyphers and
 * GetCyphersByNumber build a CypherRequest from their arguments and the selected cost center. They
 * fetch Leistungsziffer entries from the HausarztPlus service and pass them through
 * FilteredCypherList, which keeps the entries ShowCypher accepts, may append blanko codes, and
 * sorts by code. GetCypher instead reads the contract's codes directly through GetCypherList.
 * Services are resolved lazily on first use and cached in fields, and a service that cannot be
 * found throws.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Windows.Forms;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    internal class WeldelorCatalogueAccess
    {
        private IUserManagementService _UmService = null;
        private IScheinManagementService _SmService = null;
        private IHausarztPlusService _HaService = null;
        private IPatientRecordService _PhrService = null;
        /// <summary>
        /// Resolves and caches the service on first access; when ServiceManager returns null a
        /// plain Exception is thrown and nothing is cached, so the next access tries again. The
        /// other three properties follow the same pattern.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null) throw new Exception("um service not found.");
                }
                return _UmService;
            }
        }
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null) throw new Exception("sm service not found.");
                }
                return _SmService;
            }
        }
        private IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HaService == null) throw new Exception("ha service not found.");
                }
                return _HaService;
            }
        }
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null) throw new Exception("phr service not found.");
                }
                return _PhrService;
            }
        }

        /// <summary>
        /// Casts each entry to WeldelorCypher, so an element of any other SimpleZiffer subtype throws
        /// InvalidCastException.
        /// </summary>
        public static List<WeldelorCypher> ConvertTo(List<SimpleZiffer> szl)
        {
            List<WeldelorCypher> Result = new List<WeldelorCypher>(szl.Count);
            foreach (SimpleZiffer cypher in szl)
                Result.Add((WeldelorCypher)cypher);

            return Result;
        }
        /// <summary>
        /// An upcast copy, so no element can fail the conversion; a null list throws.
        /// </summary>
        public static List<SimpleZiffer> ConvertTo(List<WeldelorCypher> gcl)
        {
            List<SimpleZiffer> Result = new List<SimpleZiffer>(gcl.Count);
            foreach (WeldelorCypher cypher in gcl)
                Result.Add(cypher);

            return Result;
        }
        /// <summary>
        /// Generic-Code-Objekt erzeugen und initialisieren basierend auf einem Leistungsziffer-Objekt
        /// </summary>
        /// <param name="lz">Leistungsziffer</param>
        /// <returns>generic DJ-Cypher</returns>
        public static WeldelorCypher ConvertTo(Leistungsziffer lz, string identifyingName, string feeAnnexIdentifyingName)
        {
            WeldelorCypher Result = null;
            // Any exception while copying, such as from a null lz, is swallowed and yields null
            // rather than a half-filled object. Callers that add the result to a list can
            // therefore add null entries.
            try
            {
                Result = new WeldelorCypher();
                Result.Billable = lz.Accountable;
                Result.BilledAutomaticallyWithNewContract = lz.AccountedAutomaticallyWithNewContract;
                Result.BilledContinuously = lz.AccountedContinuously;
                Result.Cypher = lz.Ziffer;
                Result.CypherId = lz.LeistungszifferId;
                Result.IdentifyingName = identifyingName;
                Result.FeeAnnexIdentifyingName = feeAnnexIdentifyingName;
                Result.IsBlankoZiffer = lz.IsBlankoZiffer;
                Result.LongText = lz.Description;
                Result.ParticipationContext = (int)lz.ParticipationContext;
                Result.ShortText = lz.Name;
                Result.Type = GebuehrenOrdnung.WELDELOR;
                Result.Value = (double)lz.Amount;
            }
            catch
            {
                Result = null;
            }
            return Result;
        }

        /// <summary>
        /// Returns an empty list when the request is null, when no contract matches
        /// IdentifyingName, or when the contract yields no codes.
        /// </summary>
        private List<Leistungsziffer> GetCypherList(CypherRequest r)
        {
            List<Leistungsziffer> Result = new List<Leistungsziffer>();
            if (r != null)
            {
                IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(r.IdentifyingName);
                if (ic != null)
                {
                    List<Cypher> wrapperCyphers = ic.GetCyphers(r);
                    if (wrapperCyphers != null
                        && wrapperCyphers.Count > 0)
                    {
                        CostCenterBase c = CostCenter.FindByID(r.CostCenterId);
                        MainHealthInsurance mainHealthIns = null;
                        long kvRegion = 0;

                        // If no cost center is found for the id, each entry is converted with a
                        // null main health insurance and KV region 0.
                        if (c != null)
                        {
                            mainHealthIns = ic.GetMainHealthIkWithGroup(c, r.Ik, r.Date);
                            kvRegion = ic.GetKVRegion(c);
                        }
                        foreach (Cypher ziffer in wrapperCyphers)
                        {
                            Leistungsziffer lz = new Leistungsziffer();
                            lz.ConvertFrom(ziffer, kvRegion, mainHealthIns, r.Date);
                            Result.Add(lz);
                        }

                    }
                }
            }
            return Result;
        }

        #region IKatalogAccess Members

        /// <summary>
        /// Exact search for one code. When several entries come back, only the first is converted;
        /// when none do, null is returned.
        /// </summary>
        public WeldelorCypher GetCypher(string identifyingName, string feeAnnexIdentifyingName, DateTime date, string cypher)
        {
            WeldelorCypher result = null;
            try
            {
                CypherRequest r = new CypherRequest();
                r.SearchFor = cypher;
                r.IdentifyingName = identifyingName;
                r.FeeAnnexIdentifyingName = feeAnnexIdentifyingName;
                r.Date = date;
                r.ExactSearch = true;

                List<Leistungsziffer> LeistungsZiffernListe = GetCypherList(r);
                if ((LeistungsZiffernListe != null) && LeistungsZiffernListe.Count > 0)
                {
                    result = ConvertTo(LeistungsZiffernListe[0], identifyingName, feeAnnexIdentifyingName);
                }

            }
            catch (LeistungsvergabeException lex)
            {
                throw lex;
            }

            return result;
        }

        public WeldelorCatalogueResult GetCyphers(LeistungContext context)
        {
            return GetCyphers(context.GetIdentifyingName(), context.GetFeeAnnexIdentifyingName(), context.DateOfPlacing);
        }

        /// <summary>
        /// Alle gültigen Leistungsziffern für diese Abrechnung liefern.
        /// </summary>
        public WeldelorCatalogueResult GetCyphers(string identifyingName, string feeAnnexIdentifyingName, DateTime date)
        {
            WeldelorCatalogueResult result = new WeldelorCatalogueResult();
            CypherRequest r = new CypherRequest();
            // The selected cost center is dereferenced directly, so calling this with no selection
            // throws instead of returning an empty result.
            r.CostCenterId = UmService.GetSelectedCostCenter().ID;
            r.Date = date;
            r.FeeAnnexIdentifyingName = feeAnnexIdentifyingName;
            r.IdentifyingName = identifyingName;
            result.CypherList = FilteredCypherList(HaService.GetCyphers(r), r, false);
            return result;
        }

        public List<WeldelorCypher> SearchCyphers(LeistungContext context, string searchterm, bool fuzzy)
        {
            return SearchCyphers(context.CallingWindow, context.GetIdentifyingName(), context.GetFeeAnnexIdentifyingName(), searchterm, fuzzy);
        }
        
        public List<WeldelorCypher> SearchCyphers(IWin32Window callingWnd, string identifyingName, string feeAnnexIdentifyingName, string searchterm, bool fuzzy)
        {
            List<WeldelorCypher> result = new List<WeldelorCypher>();
            try
            {
                CypherRequest r = new CypherRequest();
                r.CostCenterId = UmService.GetSelectedCostCenter().ID;
                r.SearchFor = searchterm;
                r.IdentifyingName = identifyingName;
                r.FeeAnnexIdentifyingName = feeAnnexIdentifyingName;
                // Searches always use today's date, whereas GetCyphers takes the date from its
                // caller.
                r.Date = DateTime.Today;
                // A fuzzy search turns exact matching off.
                r.ExactSearch = !fuzzy;
                result = FilteredCypherList(HaService.GetCyphers(r), r, false);
            }
            catch (LeistungsvergabeException lex)
            {
                throw lex;
            }

            return result;
        }

        public List<WeldelorCypher> GetCyphersByNumber(LeistungContext context, List<string> cypherList)
        {
            List<WeldelorCypher> result = new List<WeldelorCypher>();
            try
            {
                CypherRequest r = new CypherRequest();
                r.CostCenterId = UmService.GetSelectedCostCenter().ID;
                r.Cyphers = cypherList;
                r.Date = context.DateOfPlacing;
                // Reads the IdentifyingName and FeeAnnexIdentifyingName properties of the context
                // directly, while the other context overloads call GetIdentifyingName() and
                // GetFeeAnnexIdentifyingName().
                r.IdentifyingName = context.IdentifyingName;
                r.FeeAnnexIdentifyingName = context.FeeAnnexIdentifyingName;
                r.ExactSearch = true;
                // The flag comes from HausarztPlus for the current patient, contract name, cost
                // center and date, so PhrService.CurrentPatient must not be null here.
                r.WithModulContracts = HaService.GetPatientHasModulContract(r.IdentifyingName, PhrService.CurrentPatient.PatientID, r.CostCenterId, r.Date);
                result = FilteredCypherList(HaService.GetCyphers(r), r, true);
            }
            catch (LeistungsvergabeException lex)
            {
                throw lex;
            }
            return result;

        }

        /// <summary>
        /// Checks each requested code against the returned list and returns false if any is
        /// missing. Matching is an exact, case-sensitive Equals.
        /// </summary>
        public bool CheckCypherExistInCurrentCatalogue(
            IWin32Window callingWnd,
            string identifyingName,
            string feeAnnexIdentifyingName,
            List<string> cyphers,
            out List<string> invalidCyphers)
        {
            // Goes through GetCyphersByNumber, so the Schein filter and the current-patient
            // requirement apply here too. Example: for cyphers {"01","02"} where only "01" comes
            // back, invalidCyphers is {"02"} and the result is false; a code listed twice in the
            // input is reported twice.
            List<WeldelorCypher> List = GetCyphersByNumber(new LeistungContext(callingWnd, DateTime.Today, identifyingName, feeAnnexIdentifyingName), cyphers);
            invalidCyphers = new List<string>();
            foreach (string ziffer in cyphers)
            {
                if (!List.Exists(delegate(WeldelorCypher p) { return p.Cypher.Equals(ziffer); }))
                {
                    invalidCyphers.Add(ziffer);
                }
            }
            if (invalidCyphers.Count > 0)
            {
                return false;
            }

            return true;
        }
        public List<WeldelorCypherBase> GetSimpleCypherByNumber(LeistungContext context, List<string> cypherList)
        {
            List<WeldelorCypherBase> returnList = new List<WeldelorCypherBase>();
            List<WeldelorCypher> List = GetCyphersByNumber(context, cypherList);

            if (List != null)
            {
                foreach (WeldelorCypher cypher in List)
                {
                    returnList.Add(cypher);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Den aktuell selektierten Schein liefern. 
        /// Dieser Schein ist für eine neue Leistung der Kontext. Gleichzeitig ist dieser
        /// Schein auch der für die Ziffern heranzuziehende.
        /// </summary>
        /// <returns></returns>
        public Schein GetCurrentSchein()
        {
            // Resolving SmService throws when the service is not registered, so this returns
            // CurrentSchein, which may itself be null.
            if (SmService != null)
            {
                return SmService.CurrentSchein;
            }
            return null;
        }

        /// <summary>
        /// Returns a new empty list for any context.
        /// </summary>
        public List<Kapitel> LoadCatalogue(LeistungContext context)
        {
            return new List<Kapitel>();
        }
        /// <summary>
        /// Unlike the lookups above, a missing selection gives null here instead of an exception.
        /// </summary>
        private long? GetCostCenterId()
        {
            CostCenterBase selectedCostCenter = UmService.GetSelectedCostCenter();
            if (selectedCostCenter != null)
                return selectedCostCenter.ID;
            return null;
        }

        #endregion

        private List<WeldelorCypher> FilteredCypherList(List<Leistungsziffer> list, CypherRequest request, bool expliciteSearch)
        {
            List<WeldelorCypher> Result = new List<WeldelorCypher>();
            if (list != null)
            {
                // If the current Schein is not an IvSchein, schein is null. In that case no
                // catalogue entry passes the check below and the blanko step is skipped, so only
                // an empty list comes back.
                IvSchein schein = GetCurrentSchein() as IvSchein;
                var patPart = PhrService.CurrentPatient;

                foreach (Leistungsziffer lz in list)
                {
                    if (lz != null && schein != null && ShowCypher(lz, schein))
                    {
                        Result.Add(ConvertTo(lz, request.IdentifyingName, request.FeeAnnexIdentifyingName));
                    }
                }
                if (schein != null)
                {
                    IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(request.IdentifyingName);
                    // Blanko codes are added only when the contract reports the software function
                    // named here for the request's cost center on the Schein's creation date.
                    if (ic != null && ic.hasSoftwareFunction(request.CostCenterId, "ABRD939", schein.CreationDate))
                    {
                        BlankoZifferRequest br = new BlankoZifferRequest();
                        if (UmService.SelectedCareProvider != null)
                            br.CareProviderId = UmService.SelectedCareProvider.ID;
                        br.CostCenterId = schein.SurgeryId;
                        // A Schein whose dates are unset (MinValue) falls back to the start and
                        // end of the quarter built from FK4101. The blanko search then covers that
                        // whole quarter.
                        br.From = schein.ValidFrom.Equals(DateTime.MinValue) ? new Quarter(schein.FK4101).GetStartDate() : schein.ValidFrom;
                        br.Until = schein.ValidUntil.Equals(DateTime.MinValue) ? new Quarter(schein.FK4101).GetEndDate() : schein.ValidUntil;
                        br.FeeAnnexIdentifyingName = request.FeeAnnexIdentifyingName;
                        br.IdentifyingName = request.IdentifyingName;
                        br.Ik = request.Ik;
                        br.OnlyCreatedBlankCyphers = true;
                        List<Blankoziffer> blankoList = HaService.GetBlankoZiffernAsLeistungZiffer(br);
                        // These entries do not pass through ShowCypher, so its accountability and
                        // participation rules do not apply to them.
                        foreach (Leistungsziffer lz in blankoList)
                        {
                            Result.Add(ConvertTo(lz, request.IdentifyingName, request.FeeAnnexIdentifyingName));
                        }
                    }
                }
            }

            try
            {
                // string.CompareTo compares text by the current culture, not by number, so "10"
                // sorts before "9". If comparing throws, for example on a null entry from
                // ConvertTo, the exception is swallowed and the list is returned in whatever order
                // it then has.
                Result.Sort(delegate(WeldelorCypher z1, WeldelorCypher z2) { return z1.Cypher.CompareTo(z2.Cypher); });
            }
            catch
            {
            }
            return Result;
        }

        /// <summary>
        /// Hides codes that are not accountable, are billed automatically with a new contract or
        /// continuously, or carry one of the three Pauschale descriptors listed.
        /// </summary>
        private bool ShowCypher(Leistungsziffer lz, IvSchein schein)
        {
            if (lz.Accountable
                && !lz.AccountedAutomaticallyWithNewContract
                && !lz.AccountedContinuously
                && lz.Descriptor != LeistungszifferDescriptor.WegeentfernungsPauschale
                && lz.Descriptor != LeistungszifferDescriptor.BesuchsPauschale
                && lz.Descriptor != LeistungszifferDescriptor.AdditionalBesuchsPauschale
                )
            {
                // A non-zero ParticipationContext must equal 2 when the patient takes part by
                // proxy and 1 otherwise. For example, a code with context 2 is hidden when
                // PatientParticipation.IsParticipationByProxy is false. Zero shows the code either
                // way.
                if (lz.ParticipationContext != 0)
                {
                    return (int)lz.ParticipationContext
                        == (schein.PatientParticipation.IsParticipationByProxy ? 2 : 1);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new empty list whatever the arguments are.
        /// </summary>
        public IList<ErrorMessage> DoRuleCheckForLeistung(LeistungContext context, IList<Leistung> leistungen, RuleChecks rules)
        {
            return new List<ErrorMessage>();
        }

        /// <summary>
        /// PlausibleService nutzen um die Regelungen bzgl. der uebergebenen Leistungen zu ueberpruefen.
        /// on Schein basis
        /// </summary>
        /// <param name="context">DateTime fuer Abrechnung, Katalog)</param>
        /// <param name="scheinIds">die Scheine für die die zu prüfenden Leistungen bereits existieren</param>
        /// <param name="rules">die zu pruefenden Regeln</param>
        /// <returns></returns>
        public IList<ErrorMessage> DoRuleCheckForSchein(LeistungContext context, long[] scheinIds, RuleChecks rules)
        {
            // The service instance is disposed when the using block ends, so its result is copied
            // into a new list before returning.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe.ILeistungService plausibleService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe.ILeistungService>())
            {
                return new List<ErrorMessage>(plausibleService.DoRuleCheckForSchein(scheinIds, rules, context.GetGebuehrenordnung()));
            }
        }
    }
}
