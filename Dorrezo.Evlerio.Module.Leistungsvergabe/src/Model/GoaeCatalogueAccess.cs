using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Zugriff auf die GOÄ-Kataloge (GOÄ, UV-GOÄ and the tariffs) through the GOÄ methods of the
    /// Leistung service; the rule checks are the service's, run with the context's fee schedule.
    /// </summary>
    internal class GoaeCatalogueAccess
    {
        /// <summary>Catalogue ids by quarter; the GOÄ catalogue does not depend on the KV region.</summary>
        private static readonly Dictionary<int, long> _Stammdateien = new Dictionary<int, long>();

        #region Static conversion helper methods

        /// <summary>The additional informations of a cypher as the mandatory entries of a Leistung.</summary>
        public static List<PflichtZusatzangabe> ConvertTo(List<GoaeAdditionalInfo> infos)
        {
            List<PflichtZusatzangabe> result = new List<PflichtZusatzangabe>();
            if (infos == null)
                return result;
            foreach (GoaeAdditionalInfo info in infos)
            {
                if (info.Deleted || info.AdditionalInfo == null)
                    continue;
                int code;
                int.TryParse(info.AdditionalInfo.Code, out code);
                result.Add(new PflichtZusatzangabe
                {
                    ZusatzangabeId = info.AdditionalInfo.Id,
                    Code = (GnrZusatzangabe)code,
                    Bedingung = info.AdditionalInfo.Definition
                });
            }
            return result;
        }

        /// <summary>The cyphers as plain fee numbers (number and short text).</summary>
        public static List<SimpleZiffer> ConvertTo(List<GoaeCypher> cyphers)
        {
            List<SimpleZiffer> result = new List<SimpleZiffer>();
            if (cyphers == null)
                return result;
            foreach (GoaeCypher cypher in cyphers)
                result.Add(cypher);
            return result;
        }

        #endregion

        /// <summary>The Schein selected in the Schein management, or null.</summary>
        public Dorrezo.Evlerio.Beo.ScheinManagement.Schein GetCurrentSchein()
        {
            return Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>().CurrentSchein;
        }

        /// <summary>The id of the GOÄ catalogue valid on date (the window is not needed).</summary>
        public long GetStammdateiID(DateTime date, IWin32Window callingWnd)
        {
            return GetStammdateiID(date);
        }

        /// <summary>The id of the GOÄ catalogue valid on date; -1 when there is none.</summary>
        public long GetStammdateiID(DateTime date)
        {
            int quarter = Quarter.ToInt32(new Quarter(date));
            long id;
            lock (_Stammdateien)
            {
                if (_Stammdateien.TryGetValue(quarter, out id))
                    return id;
            }
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                id = service.GoaeGetStammdateiIDByDate(date);
            }
            if (id != -1)
            {
                lock (_Stammdateien)
                    _Stammdateien[quarter] = id;
            }
            return id;
        }

        /// <summary>The key table of the catalogue, by entry type.</summary>
        public Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]> GetKeytab(long stammdateiId)
        {
            Dictionary<KeytabEntryGoaeType, List<KeytabEntryGoae>> byType = new Dictionary<KeytabEntryGoaeType, List<KeytabEntryGoae>>();
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                foreach (KeytabEntryGoae entry in service.GoaeGetKeyTab(stammdateiId) ?? new KeytabEntryGoae[0])
                {
                    List<KeytabEntryGoae> list;
                    if (!byType.TryGetValue(entry.Type, out list))
                        byType[entry.Type] = list = new List<KeytabEntryGoae>();
                    list.Add(entry);
                }
            }
            Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]> result = new Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]>();
            foreach (KeyValuePair<KeytabEntryGoaeType, List<KeytabEntryGoae>> pair in byType)
                result[pair.Key] = pair.Value.ToArray();
            return result;
        }

        /// <summary>Holt die Kapitel des Katalogs</summary>
        public List<Kapitel> LoadCatalogue(LeistungContext context)
        {
            return LoadCatalogue(context.StammdateiID);
        }

        public List<Kapitel> LoadCatalogue(long stammdateiId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<Kapitel>(service.GoaeGetCatalogue(stammdateiId) ?? new Kapitel[0]);
            }
        }

        /// <summary>The cyphers of a chapter of the catalogue of the given type.</summary>
        public GoaeCatalogueResult GetCyphersByChapter(GOTyp goTyp, string chapter, LeistungContext context)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return service.GoaeGetCyphersByChapter(goTyp, chapter, context.StammdateiID);
            }
        }

        /// <summary>Full-text search in the catalogue of the context.</summary>
        public List<GoaeCypher> SearchCyphers(LeistungContext context, string searchterm, bool fuzzy)
        {
            return SearchCyphers(context.CallingWindow, context.GetGOMainType(), context.StammdateiID, searchterm, fuzzy);
        }

        /// <summary>Full-text search; all also takes near matches (typing errors).</summary>
        public List<GoaeCypher> SearchCyphers(IWin32Window callingWnd, GOTyp goTyp, long stammdateiId, string searchterm, bool all)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<GoaeCypher>(service.GoaeSearchCyphers(goTyp, stammdateiId, searchterm, all) ?? new GoaeCypher[0]);
            }
        }

        /// <summary>The cyphers of the given numbers in the catalogue of the context.</summary>
        public List<GoaeCypher> GetCyphersByNumber(LeistungContext context, params string[] cypherList)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<GoaeCypher>(service.GoaeGetCyphersByNumber(context.GetGOMainType(), context.StammdateiID, cypherList) ?? new GoaeCypher[0]);
            }
        }

        public IList<ErrorMessage> DoRuleCheckForLeistung(LeistungContext context, IList<Leistung> leistungen, RuleChecks rules)
        {
            Leistung[] items = new Leistung[leistungen.Count];
            leistungen.CopyTo(items, 0);
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<ErrorMessage>(service.DoRuleCheckForLeistung(items, rules, context.GetGebuehrenordnung()));
            }
        }

        public IList<ErrorMessage> DoRuleCheckForSchein(LeistungContext context, long[] scheinIds, RuleChecks rules)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<ErrorMessage>(service.DoRuleCheckForSchein(scheinIds, rules, context.GetGebuehrenordnung()));
            }
        }
    }
}
