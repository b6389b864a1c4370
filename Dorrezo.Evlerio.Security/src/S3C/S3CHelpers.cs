/*
 * Static helpers for the S3C rule checks. They turn "from..to" TMR strings into date bounds and
 * test a date against them, decide whether a document link applies to a group on a date, and map a
 * medication context kind onto three choice enums. They also resolve and test time windows
 * measured from the current day, and merge PCN and ATC entries into lists keyed by their code.
 * DateInRange builds on the two bound readers, and DocumentLinkIsMatching calls DateInRange for
 * the link and again for each document. S3COptions holds two option flags that a lookup can fill.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Security.S3C
{
    public class S3CTools {

        /// <summary>
        /// Holt den Minimal-Wert (von) aus einem TMR-Element
        /// </summary>
        /// <remarks>Version 6.1.4 (sid_100220_01-S3C_Rule_Engine)</remarks>
        public static DateTime GetMinDateFrom(String tmr) {
            // Starts at DateTime.MinValue, so a null, empty or missing lower part means no lower
            // limit; a failed TryParse also leaves MinValue, because TryParse writes default on
            // failure.
            DateTime result = DateTime.MinValue;
            if (!String.IsNullOrEmpty(tmr)) {
                // Splitting on ".." keeps empty parts. "A..B" gives both bounds, "..B" an empty
                // first part and "A.." an empty second part, while text without ".." is one part
                // read as the lower bound. Parsing uses the current culture.
                String[] ts = tmr.Split(new String[] { ".." }, StringSplitOptions.None);
                if (ts != null && ts.Length != 0) {
                    if (!String.IsNullOrEmpty(ts[0]))
                        DateTime.TryParse(ts[0], out result);
                }
            }
            return result;
        }   // GetMinDateFrom()

        /// <summary>
        /// Holt den Maximal-Wert (bis) aus einem TMR-Element
        /// </summary>
        /// <remarks>Version 6.1.4 (sid_100220_01-S3C_Rule_Engine)</remarks>
        public static DateTime GetMaxDateFrom(String tmr, Boolean maxed = true) {
            // Starts at DateTime.MaxValue, meaning no upper limit, which a missing or empty second
            // part keeps. A second part that fails to parse yields DateTime.MinValue instead,
            // since TryParse writes default on failure.
            DateTime result = DateTime.MaxValue;
            if (!String.IsNullOrEmpty(tmr)) {
                String[] ts = tmr.Split(new String[] { ".." }, StringSplitOptions.None);
                if (ts != null && ts.Length > 1) {
                    if (!String.IsNullOrEmpty(ts[1]))
                        DateTime.TryParse(ts[1], out result);
                }
            }
            // With maxed false, an open upper bound comes back as DateTime.MinValue. An explicit
            // bound that parses to DateTime.MaxValue is turned into MinValue as well.
            if (!maxed && result.Equals(DateTime.MaxValue))
                result = DateTime.MinValue;
            return result;
        }   // GetMaxDateFrom()

        public static Boolean DateInRange(String tmr, DateTime date) {
            // Both bounds are inclusive. Example: "2010-01-01.." holds for every date from 1 Jan
            // 2010 on, and an empty string holds for every date.
            // A date-only upper bound covers its whole last day.
            DateTime max = GetMaxDateFrom(tmr);
            // Example: for "A..B" with B at midnight, a date at 15:00 on day B is compared as
            // date.Date and matches. A bound with a time of day compares exact times, so 12:00 on
            // B excludes 15:00. The lower bound always compares exact times.
            return (GetMinDateFrom(tmr) <= date && (max.TimeOfDay == TimeSpan.Zero ? max >= date.Date : max >= date));
        }   // DateInRange()

        public static Int32 ParsePriority(String prioritaet) {
            // A rule's priority; one that is missing or does not parse ranks last.
            Int32 prio;
            // A null string also fails TryParse. 999999 is the same last-place value that
            // S3CRuleText gives Ord by default.
            return Int32.TryParse(prioritaet, out prio) ? prio : 999999;
        }   // ParsePriority()

        /// <summary>
        /// Prüfung auf gelten des Dokumentenverweises unter Berücksichtigung des TMR, Context sowie Gruppen
        /// </summary>
        /// <remarks>Version 6.1.5</remarks>
        public static Boolean DocumentLinkIsMatching(dokument_verweis_typ dvt, enum_dokumentenverweis_typ enDvt, String group, DateTime date) {
            // A link matches only when it is of the requested kind and its own TMR covers date.
            // Each document whose TMR also covers date is then judged by that kind's rule, and
            // kinds without a case leave the result false. Group IDs are compared with
            // String.Equals, so exact spelling and case count.
            Boolean result = false;
            if (dvt.V == enDvt && DateInRange(dvt.service_tmr.V, date))
                if (dvt.dokument_liste != null && dvt.dokument_liste.Length != 0) {
                    foreach (dokument_typ dt in dvt.dokument_liste) {
                        if (DateInRange(dt.service_tmr.V, date)) {
                            switch (enDvt) {
                                case enum_dokumentenverweis_typ.kriterien_leistungserbringer:
                                case enum_dokumentenverweis_typ.behandlungsqualitaet: {
                                        // For provider-group kinds, a document matches when its
                                        // provider group list holds group, or when it has no
                                        // references at all. References that are present but have
                                        // a null or empty provider list give no match.
                                        if (dt.referenzen != null && dt.referenzen.leistungserbringer_gruppe_liste != null && dt.referenzen.leistungserbringer_gruppe_liste.Length != 0) {
                                            foreach (referenzen_typLeistungserbringer_gruppe rel in dt.referenzen.leistungserbringer_gruppe_liste)
                                                if (rel.ID.Equals(group))
                                                    result = true;
                                        } else if (dt.referenzen == null) {
                                            result = true;
                                        }
                                        break;
                                    }
                                // For the insured-group kind, only an explicit entry in the
                                // insured group list matches. A document without references does
                                // not, unlike the provider-group kinds.
                                case enum_dokumentenverweis_typ.kriterien_versicherte: {
                                        if (dt.referenzen != null && dt.referenzen.versicherte_person_gruppe_liste != null && dt.referenzen.versicherte_person_gruppe_liste.Length != 0) {
                                            foreach (referenzen_typVersicherte_person_gruppe rel in dt.referenzen.versicherte_person_gruppe_liste)
                                                if (rel.ID.Equals(group))
                                                    result = true;
                                        }
                                        break;
                                    }
                                case enum_dokumentenverweis_typ.vertragstexte: {
                                        // Contract texts ignore the group: any document valid on
                                        // the date matches.
                                        result = true;
                                        break;
                                    }
                                case enum_dokumentenverweis_typ.verordnungskatalog: {
                                        // This case and imm below use the same rule as the
                                        // provider-criteria kinds.
                                        if (dt.referenzen != null && dt.referenzen.leistungserbringer_gruppe_liste != null && dt.referenzen.leistungserbringer_gruppe_liste.Length != 0) {
                                            foreach (referenzen_typLeistungserbringer_gruppe rel in dt.referenzen.leistungserbringer_gruppe_liste)
                                                if (rel.ID.Equals(group))
                                                    result = true;
                                        } else if (dt.referenzen == null) {
                                            result = true;
                                        }
                                        break;
                                    }
                                case enum_dokumentenverweis_typ.imm: {
                                        if (dt.referenzen != null && dt.referenzen.leistungserbringer_gruppe_liste != null && dt.referenzen.leistungserbringer_gruppe_liste.Length != 0) {
                                            foreach (referenzen_typLeistungserbringer_gruppe rel in dt.referenzen.leistungserbringer_gruppe_liste)
                                                if (rel.ID.Equals(group))
                                                    result = true;
                                        } else if (dt.referenzen == null) {
                                            result = true;
                                        }
                                        break;
                                    }
                            }
                        }
                        // result only ever turns true, so this break returns on the first matching
                        // document and leaves later documents unchecked.
                        if (result) break;
                    }
                }
            return result;
        }   // DocumentLinkIsMatching()

        /// <remarks>Version 6.2.10 (sid_101009_02-Abweichend_Medikation)</remarks>
        public static ItemsChoiceType5 ConvertContextToMeToo(S3CAMContextType ct) {
            // Each context kind maps to the member of the same meaning. Any other value falls back
            // to pzn, so an added context kind is treated as pzn until it gets its own case.
            ItemsChoiceType5 result;
            switch (ct) {
                case S3CAMContextType.Agent: result = ItemsChoiceType5.wirkstoff; break;
                case S3CAMContextType.AgentGroup: result = ItemsChoiceType5.wirkstoffgruppe; break;
                case S3CAMContextType.ATC4: result = ItemsChoiceType5.atc4; break;
                case S3CAMContextType.ATC5: result = ItemsChoiceType5.atc5; break;
                case S3CAMContextType.PCN: result = ItemsChoiceType5.pzn; break;
                case S3CAMContextType.PrescriptionGroup: result = ItemsChoiceType5.verordnungsgruppe; break;
                default: result = ItemsChoiceType5.pzn; break;
            }
            return result;
        }   // ConvertContextToMeToo()

        /// <remarks>Version 6.2.10 (sid_101009_02-Abweichend_Medikation)</remarks>
        public static ItemsChoiceType26 ConvertContextToIL(S3CAMContextType ct) {
            // Unlike the other two converters, this one has no PrescriptionGroup case, so
            // PrescriptionGroup maps to pzn here.
            ItemsChoiceType26 result;
            switch (ct) {
                case S3CAMContextType.Agent: result = ItemsChoiceType26.wirkstoff; break;
                case S3CAMContextType.AgentGroup: result = ItemsChoiceType26.wirkstoffgruppe; break;
                case S3CAMContextType.ATC4: result = ItemsChoiceType26.atc4; break;
                case S3CAMContextType.ATC5: result = ItemsChoiceType26.atc5; break;
                case S3CAMContextType.PCN: result = ItemsChoiceType26.pzn; break;
                default: result = ItemsChoiceType26.pzn; break;
            }
            return result;
        }   // ConvertContextToIL()

        /// <remarks>Version 6.2.10 (sid_101009_02-Abweichend_Medikation)</remarks>
        public static ItemsChoiceType7 ConvertContextToRL(S3CAMContextType ct) {
            ItemsChoiceType7 result;
            switch (ct) {
                case S3CAMContextType.Agent: result = ItemsChoiceType7.wirkstoff; break;
                case S3CAMContextType.AgentGroup: result = ItemsChoiceType7.wirkstoffgruppe; break;
                case S3CAMContextType.ATC4: result = ItemsChoiceType7.atc4; break;
                case S3CAMContextType.ATC5: result = ItemsChoiceType7.atc5; break;
                case S3CAMContextType.PCN: result = ItemsChoiceType7.pzn; break;
                case S3CAMContextType.PrescriptionGroup: result = ItemsChoiceType7.verordnungsgruppe; break;
                default: result = ItemsChoiceType7.pzn; break;
            }
            return result;
        }   // ConvertContextToRL()

        /// <remarks>Version 6.4.7 (sid_120412_01-Vergleich_Diagnosevorkommen)</remarks>
        public static DateTime GetNecessaryDatetime(bezug_typ bt, DateTime date, S3CPatient patient) {
            // Picks the reference date of a window: the patient's birth date, the given date or
            // the contract start. Other bezug values give DateTime.MinValue. patient is read only
            // in the two patient-based cases, so KALENDER works with a null patient.
            DateTime result = DateTime.MinValue;
            switch (bt) {
                case bezug_typ.GEBURT: result = patient.BirthDate; break;
                case bezug_typ.KALENDER: result = date; break;
                case bezug_typ.VERTRAGSBEGINN: result = patient.ContractStart; break;
            }
            return result;
        }   // GetNecessaryDatetime()

        /// <remarks>Version 6.4.7 (sid_120412_01-Vergleich_Diagnosevorkommen)</remarks>
        public static Boolean IsDateTimeRangeMatch(DateTime checkDate, vergleichswert_typZeitraum timeRange) {
            // von and bis are parsed as signed offsets, with missing or non-numeric text counting
            // as 0. DateTime.Today is shifted by each offset in the window's unit, and checkDate
            // matches when it lies between the two shifted days, both ends included. The window
            // moves with the current day, not with checkDate, and GEBURT and KALENDER are handled
            // alike.
            Boolean result = false;
            Int32 timeFrom = 0;
            Int32.TryParse(timeRange.von, out timeFrom);
            Int32 timeUntil = 0;
            Int32.TryParse(timeRange.bis, out timeUntil);
            switch (timeRange.bezug) {
                case bezug_typ.GEBURT:
                case bezug_typ.KALENDER: {
                        switch (timeRange.unit) {
                            case zeit_einheit_typ.D: {
                                    break;
                                }
                            case zeit_einheit_typ.J: {
                                    // Years compare by number only. With von -2 and bis 0, any day
                                    // from the start of the year two years back to the end of the
                                    // current year matches.
                                    Int32 yearnow = checkDate.Year;
                                    Int32 yearFrom = DateTime.Today.AddYears(timeFrom).Year;
                                    Int32 yearUntil = DateTime.Today.AddYears(timeUntil).Year;
                                    if (yearnow >= yearFrom && !(yearnow > yearUntil)) {
                                        result = true;
                                    }
                                    break;
                                }
                            case zeit_einheit_typ.M: {
                                    // Months compare whole days. With von -3 and bis 0, the window
                                    // runs from the same day three months ago through today.
                                    DateTime today = checkDate.Date;
                                    DateTime timeFromM = DateTime.Today.AddMonths(timeFrom);
                                    DateTime timeMonth = DateTime.Today.AddMonths(timeUntil);
                                    if (today >= timeFromM && today <= timeMonth) {
                                        result = true;
                                    }
                                    break;
                                }
                            case zeit_einheit_typ.Q: {
                                    // Each quarter offset counts as three months. checkDate
                                    // matches when its Quarter start lies between the Quarter
                                    // starts of the two shifted days.
                                    Quarter qdate = new Quarter(checkDate);
                                    Quarter timeFromQ = new Quarter(DateTime.Today.AddMonths(3 * timeFrom));
                                    Quarter timeQuarter = new Quarter(DateTime.Today.AddMonths(3 * timeUntil));
                                    if (qdate.GetStartDate() >= timeFromQ.GetStartDate() && qdate.GetStartDate() <= timeQuarter.GetStartDate()) {
                                        result = true;
                                    }
                                    break;
                                }
                            case zeit_einheit_typ.T: {
                                    DateTime today = checkDate.Date;
                                    DateTime timeFromT = DateTime.Today.AddDays(timeFrom);
                                    DateTime timeDay = DateTime.Today.AddDays(timeUntil);
                                    if (today >= timeFromT && today <= timeDay) {
                                        result = true;
                                    }
                                    break;
                                }
                            case zeit_einheit_typ.U: {
                                    result = true;
                                    break;
                                }
                            case zeit_einheit_typ.W: {
                                    DateTime today = checkDate.Date;
                                    DateTime timeFromW = DateTime.Today.AddDays(7 * timeFrom);
                                    DateTime timeDay = DateTime.Today.AddDays(7 * timeUntil);
                                    if (today >= timeFromW && today <= timeDay) {
                                        result = true;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                case bezug_typ.VERTRAGSBEGINN: {
                        break;
                    }
            }
            return result;
        }   // IsDateTimeRangeMatch()

        /// <summary>
        /// Merges one PCN into list, keyed by the code in p.V. An entry with an equal code is
        /// updated; otherwise a new entry is appended first. Fields are overwritten only when
        /// given: autidem when specified, and color and price when not empty. Merging the same code
        /// twice therefore keeps earlier values that the second call lacks.
        /// </summary>
        public static void AddPCNDetails(List<S3CPCN> list, pzn p, Int32 rebated = 0, Int32 meToo = 0) {
            S3CPCN pcn = new S3CPCN();
            if (list.Exists(p1 => p1.PCN.Equals(p.V))) {
                pcn = list.Find(p1 => p1.PCN.Equals(p.V));
            } else {
                list.Add(pcn);
            }
            pcn.PCN = p.V;
            if (p.autidemSpecified)
                pcn.AutIdem = p.autidem;
            if (!String.IsNullOrEmpty(p.color))
                pcn.Color = p.color;
            if (!String.IsNullOrEmpty(p.vertragspreis))
                pcn.Price = p.vertragspreis;
            // Rebated and MeToo are only ever set, never cleared, and only by the value 1; any
            // other number leaves them as they are.
            if (rebated == 1)
                pcn.Rebated = true;
            if (meToo == 1)
                pcn.MeToo = true;
            if (!String.IsNullOrEmpty(p.prioritaet)) {
                // Only a positive whole number replaces Priority. Zero, negatives and non-numeric
                // text keep the entry's earlier value.
                Int32 prio = -1;
                if (Int32.TryParse(p.prioritaet, out prio))
                    if (prio > 0)
                        pcn.Priority = prio;
            }
        }   // AddPCNDetails()

        /// <summary>
        /// Works the same way as AddPCNDetails, keyed by the ATC code. The differences are that
        /// Description is always overwritten, even with null, and that there is no price or
        /// aut-idem field.
        /// </summary>
        public static void AddATCDetails(List<S3CATC> list, atc5 p, Int32 rebated = 0, Int32 meToo = 0) {
            S3CATC atc = new S3CATC();
            if (list.Exists(p1 => p1.ATC.Equals(p.V))) {
                atc = list.Find(p1 => p1.ATC.Equals(p.V));
            } else {
                list.Add(atc);
            }
            atc.ATC = p.V;
            atc.Description = p.bezeichnung;
            if (!String.IsNullOrEmpty(p.color))
                atc.Color = p.color;
            if (rebated == 1)
                atc.Rebated = true;
            if (meToo == 1)
                atc.MeToo = true;
            if (!String.IsNullOrEmpty(p.prioritaet)) {
                Int32 prio = -1;
                if (Int32.TryParse(p.prioritaet, out prio))
                    if (prio > 0)
                        atc.Priority = prio;
            }
        }   // AddATCDetails()

    }   // class S3CTools 

    /// <summary>
    /// The constructor leaves both flags false, while CreateDefault turns both on.
    /// </summary>
    [Serializable()]
    public sealed class S3COptions {
        public Boolean ColorCheck { get; set; }
        public Boolean AutIdem { get; set; }
        public S3COptions() {
        }
        /// <summary>
        /// A null lookup throws ArgumentNullException; otherwise lookup.Load receives this instance
        /// to set its values.
        /// </summary>
        public void BindTo(IS3COptionsLookup lookup) {
            if (lookup == null) {
                throw new ArgumentNullException("lookup");
            }
            lookup.Load(this);
        }
        public static S3COptions CreateDefault() {
            S3COptions result = new S3COptions();
            result.ColorCheck = true;
            result.AutIdem = true;
            return result;
        }
        public override Boolean Equals(Object obj) {
            // Value equality on both flags; null or any other type gives false.
            if (!((obj as S3COptions) is S3COptions options) || options.ColorCheck != ColorCheck || options.AutIdem != AutIdem) {
                return false;
            }
            return true;
        }
        public override Int32 GetHashCode() {
            // Each flag sets its own bit, so the four combinations hash to 0 through 3. For
            // example, ColorCheck on and AutIdem off gives 1, and equal options always hash
            // equally.
            return (ColorCheck ? 1 : 0) | (AutIdem ? 2 : 0);
        }
    }   // class S3COptions

}   // namespace Dorrezo.Evlerio.Security.S3C
