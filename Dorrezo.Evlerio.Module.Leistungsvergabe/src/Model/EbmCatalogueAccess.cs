/*
 * Gives the client access to the EBM catalogues (Stammdateien). Nearly every method gets an
 * ILeistungService from the ServiceManager inside a using block, forwards its arguments, and
 * copies any returned array into a new list. Overloads that take a LeistungContext read the
 * Stammdatei id, the fee schedule or the selected Schein from it and then delegate to the explicit
 * overload. Stammdatei ids are resolved per quarter and KV region and kept in one static cache
 * shared by every instance. Many calls also pass the id of the cost center selected in the user
 * management service, or null when none is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;
using System.Windows.Forms;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Zugriff auf die EBM-Kataloge (Stammdateien)
    /// </summary>
    internal class EbmCatalogueAccess : ICatalogueAccessExt
    {
        #region Constructor

        /// <summary>
        /// Process-wide cache of resolved Stammdatei ids, shared by all instances. The shown code
        /// only adds entries and never removes them, so an id stays cached for as long as the
        /// process runs.
        /// </summary>
        private static StammdateiCollection _Stammdateien = new StammdateiCollection();

        #endregion

        #region Static conversion helper methods

        /// <summary>
        /// Builds a new list of the same size and order, converting each element with an explicit
        /// cast. A null list throws when its Count is read.
        /// </summary>
        public static List<Gebuehrennummer> ConvertTo(List<SimpleZiffer> szl)
        {
            List<Gebuehrennummer> gnl = new List<Gebuehrennummer>(szl.Count);
            foreach (SimpleZiffer sz in szl)
            {
                gnl.Add((Gebuehrennummer)sz);
            }

            return gnl;
        }

        /// <summary>
        /// Reverse of the overload above. It relies on a Gebuehrennummer being assignable to
        /// SimpleZiffer without a cast.
        /// </summary>
        public static List<SimpleZiffer> ConvertTo(List<Gebuehrennummer> gnl)
        {
            List<SimpleZiffer> szl = new List<SimpleZiffer>(gnl.Count);
            foreach (Gebuehrennummer gnr in gnl)
            {
                szl.Add(gnr);
            }

            return szl;
        }

        #endregion

        #region Helper classes

        /// <summary>
        /// One cache entry. The lookup date is stored only as its Quarter, so the entry answers
        /// every later date in that quarter for the same KV region.
        /// </summary>
        class Stammdatei
        {
            public long ID { get; set; }
            public string KvBereich { get; set; }
            public Quarter Quarter { get; set; }

            public Stammdatei(long stammdateiID, DateTime date, string kvBereich)
            {
                this.ID = stammdateiID;
                this.KvBereich = kvBereich;
                this.Quarter = new Quarter(date);
            }
        }

        class StammdateiCollection
        {
            List<Stammdatei> _Stammdateien;

            public StammdateiCollection()
            {
                _Stammdateien = new List<Stammdatei>();
            }

            public void Add(Stammdatei stammdatei)
            {
                _Stammdateien.Add(stammdatei);
            }

            /// <summary>
            /// Linear search that returns the first entry whose KV region string equals kv exactly
            /// and whose quarter compares equal to the quarter of date. For example, an entry added
            /// for one date answers any other date that maps to the same Quarter and region. It
            /// returns null when nothing matches.
            /// </summary>
            public long? GetStammdateiID(DateTime date, string kv)
            {
                Quarter quarter = new Quarter(date);
                foreach (Stammdatei sd in _Stammdateien)
                {
                    if (sd.KvBereich == kv && sd.Quarter.CompareTo(quarter) == 0)
                    {
                        return sd.ID;
                    }
                }

                return null;
            }
        }
        #endregion



        #region Catalogue specific helper methods

        /// <summary>
        /// Returns null when no cost center is selected, and the service methods below receive that
        /// null as their cost-center argument.
        /// </summary>
        private long? GetCostCenterId()
        {
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase selectedCostCenter = ums.GetSelectedCostCenter();
            if (selectedCostCenter != null)
            {
                return selectedCostCenter.ID;
            }
            return null;
        }

        /// <summary>
        /// Unlike GetCostCenterId, this reads KVBereich straight from the selected cost center. A
        /// cost center must therefore be selected, or the call throws.
        /// </summary>
        public long GetStammdateiID(DateTime date)
        {
            string kv = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().KVBereich;
            return GetStammdateiID(date, kv);
        }

        /// <summary>
        /// Checks the static cache first and calls the service only on a miss, so each quarter and
        /// KV region pair costs at most one round trip once resolved.
        /// </summary>
        public long GetStammdateiID(DateTime date, string kv)
        {
            long? stammdateiId = _Stammdateien.GetStammdateiID(date, kv);
            if (stammdateiId != null)
            {
                return (long)stammdateiId;
            }

            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // aktuelle Stammdatei ermitteln
                stammdateiId = service.GetStammdateiIDByDate(date, kv);
            }

            // Cached only after the service returned a value. If it returned null, the cast throws
            // InvalidOperationException and nothing is cached.
            _Stammdateien.Add(new Stammdatei((long)stammdateiId, date, kv));

            return (long)stammdateiId;
        }

        /// <summary>
        /// Holt die Kapitel des Katalogs
        /// </summary>
        /// <param name="context">Leistungskontext</param>
        /// <returns>Liste von Kapiteln</returns>
        public List<Kapitel> LoadCatalogue(LeistungContext context)
        {
            // Uses the Stammdatei id the context already carries; no cache lookup happens here.
            return this.LoadCatalogue(context.StammdateiID);
        }

        /// <summary>
        /// Holt die Kapitel des Katalogs
        /// </summary>
        /// <param name="stammdateiId">Stammdatei</param>
        /// <returns>Liste von Kapiteln</returns>
        public List<Kapitel> LoadCatalogue(long stammdateiId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Copies the service array into a fresh list, so callers may change the list
                // without touching the service result.
                return new System.Collections.Generic.List<Kapitel>(service.GetCatalogue(stammdateiId));
            }
        }

        /// <summary>
        /// Holt sich die Gebührennummern nach Gebührenordnung und Kapitelnummer
        /// </summary>
        public EbmCatalogueResult GetGnrsByChapter(string chapterNumber, LeistungContext context)
        {
            // The fee schedule is taken from the context only while a Schein is selected;
            // otherwise NONE is sent.
            GebuehrenOrdnung gebuehrenordnung = GebuehrenOrdnung.NONE;
            if (context.GetCurrentSelectedSchein() != null)
            {
                gebuehrenordnung = context.GetGebuehrenordnung();
            }

            return this.GetGnrsByChapter(chapterNumber, context.StammdateiID, gebuehrenordnung);
        }

        public EbmCatalogueResult GetGnrsByChapter(string chapterNumber, long stammdateiId, GebuehrenOrdnung gebuehrenOrdnung)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // The cost-center id is read again on every call, so a change of the selected cost
                // center takes effect at once.
                return service.GetGnrsByChapter(chapterNumber, stammdateiId, gebuehrenOrdnung, this.GetCostCenterId());
            }
        }

        /// <summary>
        /// Search for GNRs with the help of the fulltext search
        /// </summary>
        public List<Gebuehrennummer> SearchGnrs(LeistungContext context, List<string> FachgruppenList, string searchterm, bool fuzzy)
        {
            // Unlike GetGnrsByChapter, this reads the fee schedule from the context even when no
            // Schein is selected.
            return this.SearchGnrs(context.CallingWindow, context.StammdateiID, context.GetGebuehrenordnung(), FachgruppenList, searchterm, fuzzy);
        }

        /// <summary>
        /// Search for GNRs with the help of the fulltext search
        /// </summary>
        public List<Gebuehrennummer> SearchGnrs(IWin32Window callingWnd, long stammdateiId, GebuehrenOrdnung go, List<string> FachgruppenList, string searchterm, bool fuzzy)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                Gebuehrennummer[] gnr;
                try
                {
                    // A null specialty list is forwarded as null, not as an empty array, so the
                    // service receives no specialty codes at all.
                    if (FachgruppenList == null)
                    {
                        gnr = service.SearchGnrs(stammdateiId, null, go, searchterm, fuzzy, this.GetCostCenterId());
                    }
                    else
                    {
                        gnr = service.SearchGnrs(stammdateiId, FachgruppenList.ToArray(), go, searchterm, fuzzy, this.GetCostCenterId());
                    }
                }
                catch (LeistungsvergabeException exc)
                {
                    // The catch does not change which exceptions reach the caller:
                    // LeistungsvergabeException is rethrown and other types propagate as before.
                    throw exc;
                }

                // Copies the result into a new list. If the service returned null, the List
                // constructor throws ArgumentNullException.
                return new System.Collections.Generic.List<Gebuehrennummer>(gnr);
            }
        }

        /// <summary>
        /// Get all GNRs for a number list
        /// </summary>
        public List<Gebuehrennummer> GetGnrsByNumber(LeistungContext context, params string[] gnrList)
        {
            // params lets callers pass single numbers or an array. The Stammdatei id, fee schedule
            // and cost center all come from the context and the current selection.
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                try
                {
                    return new System.Collections.Generic.List<Gebuehrennummer>(
                        service.GetGnrsByNumber(context.StammdateiID, context.GetGebuehrenordnung(), gnrList, this.GetCostCenterId()));
                }
                catch (LeistungsvergabeException exc)
                {
                    throw exc;
                }

            }
        }

        public Gebuehrennummer GetSubstitutionCypher(LeistungContext context, string gnr)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                try
                {
                    // Needs a selected Schein, whose ScheinId is dereferenced here. The lookup is
                    // keyed by Schein and placing date, not by Stammdatei.
                    return service.GetSubstitutionCypher(context.GetCurrentSelectedSchein().ScheinId, gnr, context.DateOfPlacing);
                }
                catch (LeistungsvergabeException exc)
                {
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Prüft das Vorhandensein einer Liste von Ziffern im aktuellen Katalog
        /// </summary>
        public bool CheckZiffernExistInCurrentCatalogue(IWin32Window callingWnd, List<string> ziffern, out List<string> invalidZiffern)
        {
            // Builds a new context for the calling window, dated now, with fee schedule NONE, and
            // checks every number in a single service call.
            List<Gebuehrennummer> result = GetGnrsByNumber(new LeistungContext(callingWnd, DateTime.Now, GebuehrenOrdnung.NONE), ziffern.ToArray());
            invalidZiffern = new List<string>();
            // Compares only counts. Example: ziffern {"A","B"} with hits {A} gives 1 < 2, so B is
            // reported and false is returned. Duplicates also matter: {"A","A"} with hits {A}
            // returns false with an empty invalidZiffern. If the counts are equal, the method
            // returns true without comparing numbers.
            if (result.Count < ziffern.Count)
            {
                // Hits are matched by exact Gebuehrenziffer string, so any difference in spelling
                // or padding counts as invalid.
                List<string> ziffernHit = new List<string>();
                foreach (Gebuehrennummer item in result)
                {
                    ziffernHit.Add(item.Gebuehrenziffer);
                }

                foreach (string item in ziffern)
                {
                    if (!ziffernHit.Contains(item))
                    {
                        invalidZiffern.Add(item);
                    }
                }

                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike GetGnrsByNumber, no fee schedule is passed, only the Stammdatei id, the cost
        /// center and the numbers.
        /// </summary>
        public List<SimpleZiffer> GetSimpleZifferByNumber(LeistungContext context, string[] gnrList)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                List<SimpleZiffer> result = new System.Collections.Generic.List<SimpleZiffer>(
                      service.GetSimpleZifferByNumber(context.StammdateiID, this.GetCostCenterId(), gnrList));

                return result;
            }
        }

        public List<SimpleZiffer> GetEigeneLeistungsziffernByStammdatei(long stammdateiId, GebuehrenOrdnung gebuehrenordnung)
        {
            // Requires a selected cost center, since its ID is read directly and passed as a
            // non-null long.
            long selectedCostCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // The service result is read as Gebuehrennummer, copied into a list, then turned
                // into SimpleZiffer objects by ConvertTo.
                List<SimpleZiffer> result = ConvertTo(new System.Collections.Generic.List<Gebuehrennummer>(
                      service.GetEigeneLeistungsziffernByStammdatei(stammdateiId, gebuehrenordnung, selectedCostCenterId)));
                return result;
            }
        }

        public List<PflichtZusatzangabe> GetPflichtZusatzForGnrs(LeistungContext context, string[] gnrList)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // The required additional fields for the given numbers are looked up in the
                // context's Stammdatei, scoped by the current cost center.
                List<PflichtZusatzangabe> result = new System.Collections.Generic.List<PflichtZusatzangabe>(
                      service.GetPflichtZusatzForGnrs(context.StammdateiID, gnrList, this.GetCostCenterId()));

                return result;
            }
        }

        public PflichtZusatzBegruendungContainer GetPflichtZusaetzePlusBegruendungen(LeistungContext context, string gnr)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Returns the service container as is, without copying it.
                return service.GetPflichtZusaetzePlusBegruendungen(context.StammdateiID, gnr, this.GetCostCenterId());
            }
        }

        public IList<ErrorMessage> DoRuleCheckForLeistung(LeistungContext context, IList<Leistung> leistungen, RuleChecks rules)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // IList has no ToArray, so the items are copied into an array of exactly Count
                // elements, keeping their order, before the service call.
                Leistung[] TheArray = new Leistung[leistungen.Count]; //Dummy-variable, damit ich es zum Array konvertieren kann
                leistungen.CopyTo(TheArray, 0);
                return new System.Collections.Generic.List<Dorrezo.Common.DataContainer.ErrorMessage>(service.DoRuleCheckForLeistung(TheArray, rules, context.GetGebuehrenordnung()));
            }
        }

        public IList<Dorrezo.Common.DataContainer.ErrorMessage> DoRuleCheckForSchein(LeistungContext context, long[] scheinIds, RuleChecks rules)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Rule checks run on the server for the given Schein ids with the context's fee
                // schedule; the messages are copied into a new list.
                return new System.Collections.Generic.List<Dorrezo.Common.DataContainer.ErrorMessage>(service.DoRuleCheckForSchein(scheinIds, rules, context.GetGebuehrenordnung()));
            }
        }

        public void DoTagTrennung(LeistungContext context, long leistungId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Only leistungId is sent to the service.
                service.DoTagTrennung(leistungId);
            }
        }

        public long UndoTagtrennung(LeistungContext context, long leistungId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Returns the long the service produces for the undone day split.
                return service.UndoTagtrennung(leistungId);
            }
        }

        public Dictionary<string, string> GetFachbereichsInfo(IWin32Window callingWnd, long stammdateiId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // The service result is sorted by the Code column and unwrapped to its Dictionary
                // before being returned.
                return service.GetFachbereichsInfo(stammdateiId, FachgruppenOrderColumn.Code).Dictionary;
            }
        }

        public Dictionary<string, KeytabEntry[]> GetKeytabInformation(IWin32Window callingWnd, long stammdateiId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Returns the Dictionary property of the service result, keyed by string with
                // arrays of KeytabEntry.
                return service.GetKeytabInformation(stammdateiId).Dictionary;
            }
        }

        public List<AnzahlBedingung> GetAnzahlBedingungForGnr(IWin32Window callingWnd, Guid gnrId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                AnzahlBedingung[] bedingungen = service.GetAnzahlBedingungForGnr(gnrId);
                // A null or empty service result both become a new empty list, so callers never
                // get null from this method.
                if (bedingungen != null && bedingungen.Length > 0)
                {
                    return new System.Collections.Generic.List<AnzahlBedingung>(bedingungen);
                }
                return new System.Collections.Generic.List<AnzahlBedingung>();
            }
        }

        public List<Regel> GetAusschlusslisteForGnr(IWin32Window callingWnd, Guid gnrId, long stammdateiId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // The exclusion rules depend on the Stammdatei and the selected cost center.
                return new System.Collections.Generic.List<Regel>(service.GetAusschlusslisteForGnr(gnrId, stammdateiId, this.GetCostCenterId()));
            }
        }

        public List<Regel> GetGrundleistunglisteForGnr(IWin32Window callingWnd, Guid gnrId, long stammdateiId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Same parameters as GetAusschlusslisteForGnr, but for the basic-service list.
                return new System.Collections.Generic.List<Regel>(service.GetGrundleistunglisteForGnr(gnrId, stammdateiId, this.GetCostCenterId()));
            }
        }

        public Zeitbedarf GetZeitbedarfForGnr(IWin32Window callingWnd, Guid gnrId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Looked up by gnrId alone, with no Stammdatei or cost center.
                return service.GetZeitbedarfForGnr(gnrId);
            }
        }

        public List<Bewertung> GetBewertungForGnr(IWin32Window callingWnd, Guid gnrId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // The service method is the plural GetBewertungenForGnr; its array is copied into
                // a new list.
                return new System.Collections.Generic.List<Bewertung>(service.GetBewertungenForGnr(gnrId));
            }
        }

        public List<Gebuehrennummer> GetPraxisgebuehrZiffern(long stammdateiId, string[] fachgruppenCodes)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Unlike most lookups here, no cost-center id is sent.
                return new System.Collections.Generic.List<Gebuehrennummer>(service.GetPraxisgebuehrZiffern(stammdateiId, fachgruppenCodes));
            }
        }
        #endregion
    }
}
