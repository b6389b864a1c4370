/*
 * Static helpers for lists of Leistung: two comparison methods for sorting by LeistungId or
 * PatientVisitId, three lookups by LeistungId built on List predicate methods, and removal of all
 * Zusatzangaben of one type.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    internal static class LeistungHelper
    {
        /// <summary>
        /// Returns 0 for equal ids. Sort does not promise that equal
        /// items keep their order.
        /// </summary>
        internal static int CompareLeistungByID(Leistung x, Leistung y)
        {
            // Comparing with < and > keeps the result at -1, 0 or 1 and avoids the overflow that
            // subtracting two large ids could cause.
            if (x.LeistungId < y.LeistungId) return -1;
            if (x.LeistungId > y.LeistungId) return 1;
            return 0;
        }

        /// <summary>
        /// Same as CompareLeistungByID: equal visit ids compare as equal.
        /// </summary>
        internal static int CompareLeistungByPatientVisitId(Leistung x, Leistung y)
        {
            if (x.PatientVisitId < y.PatientVisitId) return -1;
            if (x.PatientVisitId > y.PatientVisitId) return 1;
            return 0;
        }

        /// <summary>
        /// sucht in der Leistungsliste eine Leistung der id
        /// </summary>
        internal static bool ContainsLeistungId(List<Leistung> leistungList, long leistungId)
        {
            // Exists stops at the first item with a matching id.
            Predicate<Leistung> match = delegate(Leistung item) { return item.LeistungId == leistungId; };
            return leistungList.Exists(match);
        }
        
        internal static Leistung GetLeistungById(List<Leistung> leistungList, long leistungId)
        {
            Predicate<Leistung> match = delegate(Leistung item) { return item.LeistungId == leistungId; };
            // Returns the first match, or default(Leistung) when no item matches.
            return leistungList.Find(match);
        }
        
        internal static int GetIndexOfLeistung(List<Leistung> leistungList, long leistungId)
        {
            Predicate<Leistung> match = delegate(Leistung item) { return item.LeistungId == leistungId; };
            // Returns the index of the first match, or -1 when none matches.
            return leistungList.FindIndex(match);
        }

        internal static void DeleteZusatz(Leistung leistung, Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe zusType)
        {
            // The using block disposes the manager right after the deletion.
            using (LeistungsZusatzManager zManager = new LeistungsZusatzManager(leistung))
            {
                zManager.DeleteItemsWith(zusType);
            }
        }
    }
}
