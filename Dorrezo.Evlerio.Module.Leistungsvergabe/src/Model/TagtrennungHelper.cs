using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    internal static class TagtrennungHelper
    {
        /// <summary>
        /// sucht alle Leistungen des übergebenen Tages
        /// </summary>
        internal static List<Leistung> GetAllLeistungenForDate(DateTime date, List<Leistung> leistungList)
        {
            // Compares calendar days only, so the time of day on either side is ignored.
            Predicate<Leistung> comp = delegate(Leistung item)
            {
                DateTime d = item.Date;
                d = d.Date;
                return d.Equals(date.Date);
            };

            return leistungList.FindAll(comp);
        }

        /// <summary>
        /// sucht nach der ersten Leistung zu einer spezifischen patientVisitId
        /// </summary>
        /// <returns>leistung</returns>
        internal static Leistung GetFirstLeistungForPatientVisit(long patientVisitID, List<Leistung> leistungList)
        {
            Predicate<Leistung> comp = delegate(Leistung item)
            {
                return item.PatientVisitId == patientVisitID;
            };

            //WICHTIG, da im ValueObject nach Index gesucht werden
            leistungList.Sort(LeistungHelper.CompareLeistungByID);

            // Throws if no service has this visit id, because [0] is read from an empty list.
            return leistungList.FindAll(comp)[0];
        }

        /// <summary>
        /// sucht alle Tagestrennungsleistungen und sortiert sie nach der ID
        /// (WICHTIG: die Methode sortiert die aktuelle Leistungsnliste nach ID)
        /// </summary>
        /// <returns>Liste der Tagtrennleistungen</returns>
        internal static List<Leistung> GetAllTagtrennLeistungenSorted(List<Leistung> tagesLeistungen)
        {
            Predicate<Leistung> comp = delegate(Leistung item)
            {
                return item.IsTagtrennungsLeistung;
            };

            //WICHTIG, da im ValueObject nach Index gesucht werden
            tagesLeistungen.Sort(LeistungHelper.CompareLeistungByID);

            return tagesLeistungen.FindAll(comp);
        }

        /// <summary>
        /// sucht die letzte Tagtrennungs-Leistung eines Tages
        /// </summary>
        /// <returns>ID der letzten Tagtrennungsleistung</returns>
        internal static long GetLastTagtrennLeistungID(List<Leistung> tagesLeistungen)
        {
            Predicate<Leistung> comp = delegate(Leistung item)
            {
                return item.IsTagtrennungsLeistung;
            };

            //WICHTIG, da im ValueObject nach Index gesucht werden
            tagesLeistungen.Sort(LeistungHelper.CompareLeistungByID);

            if (tagesLeistungen.FindLast(comp) == null)
                return -1;
            else
                return tagesLeistungen.FindLast(comp).LeistungId;
        }

        /// <summary>
        /// durchsucht eine Leistungsliste nach Tagtrennleistungen
        /// </summary>
        /// <returns>ja/nein</returns>
        internal static bool DayContainsTagtrennung(List<Leistung> tagesLeistungen)
        {
            Predicate<Leistung> comp = delegate(Leistung item)
            {
                return item.IsTagtrennungsLeistung;
            };

            return tagesLeistungen.Exists(comp);
        }

        /// <summary>
        /// Sucht die erste Leistung inklusive Tagtrennungsleistung nach der Sortierung nach LeistungsId
        /// </summary>
        /// <param name="tagesLeistungen"></param>
        /// <returns></returns>
        internal static Leistung GetFirstLeistungOfTTDay(List<Leistung> tagesLeistungen)
        {
            //WICHTIG, da im ValueObject nach Index gesucht werden
            tagesLeistungen.Sort(LeistungHelper.CompareLeistungByID);

            // Throws on an empty list; the list is sorted in place first.
            return tagesLeistungen[0];
        }

        /// <summary>creates a DateTime from a 4 Place String wihtout seperator, 
        /// is used for categoryy 7 GK Zusatzzeichen just format one insert insert ??:?? 
        /// first two digits are hour second two minutes
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        internal static DateTime CreateDateTimeFromTimeString(string time)
        {
            if (string.IsNullOrEmpty(time))
            {
                throw new ArgumentException("parameter time missing");
            }

            // The date part is fixed and only the time is meant to be used. Input needs at least
            // four digits, so "0930" gives 09:30. Shorter or non-numeric text throws.
            return new DateTime(1980, 10, 28, Convert.ToInt32(time.Substring(0, 2)), Convert.ToInt32(time.Substring(2, 2)), 0);
        }

        /// <summary>creates a DateTime from a Leistung ValueObject from a
        /// GNR Zusatzzeichen Category 5006, liefert null wenn das Zeichen nicht existiert
        /// <seealso cref="CreateDateTimeFromTimeString"/>
        /// </summary>
        /// <param name="leistung">MUST GNR</param>
        /// <returns></returns>
        internal static DateTime? GetUmUAsDateTimeFromZusatz(Leistung leistung)
        {
            if (leistung != null)
            {
                LeistungsZusatzManager zm = new LeistungsZusatzManager(leistung);
                // Uses the first entry only; null is returned when the service has no such entry.
                if (zm.FindFirstItem(GnrZusatzangabe.Uhrzeit) != null)
                {
                    return CreateDateTimeFromTimeString(zm.FindFirstItem(GnrZusatzangabe.Uhrzeit).Zusatztext);
                }
                else
                {
                    return null;
                }
            }

            return null;
        }
    }
}
