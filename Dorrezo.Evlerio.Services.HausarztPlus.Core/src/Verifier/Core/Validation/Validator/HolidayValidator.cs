/*
 * Checks whether a Leistung's date falls on a configured named holiday or weekday, and adds an
 * error notification when the date breaks the rule. OnValidate runs only inside the validator's
 * validity window and only when DoCheck accepts the Leistung. It requires a VerifierPatient in the
 * context and then asks CheckHoliday. CheckHoliday matches the configured holiday names against
 * the list GetHolidays builds for the date's year, matches German weekday names against the date's
 * DayOfWeek, and lets the Inclusion flag decide whether a match is required or forbidden.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class HolidayValidator : LeistungsValidatorBase
    {
        /// <summary>
        /// Registers the three attribute names whose configured values CheckHoliday later reads
        /// through GetAttributeValue.
        /// </summary>
        public HolidayValidator()
        {
            AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_Holidays, Dorrezo.Common.Validation.Priority.Normal));
            AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_WeekDays, Dorrezo.Common.Validation.Priority.Normal));
            AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_Inclusion, Dorrezo.Common.Validation.Priority.Normal));
            
        }

        private readonly string _WeekDays = "Weekdays";

        private readonly string _Holidays = "Holidays";

        private readonly string _Inclusion = "Inclusion";


        protected override Dorrezo.Common.Validation.NotificationCollection OnValidate(VerifierLeistung leistung, Dorrezo.Common.Validation.ValidationContext context)
        {
            // A ValidUntil of DateTime.MinValue counts as no upper bound, so the rule applies to
            // every date from ValidFrom on; both bounds are inclusive.
            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        // The patient is not read here, but its absence is still reported as
                        // missing context data through the exception provider.
                        if (context.Get<VerifierPatient>() == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierPatient).ToString());
                        }

                        // CheckHoliday returns false when the date breaks the rule, and only then
                        // is an error added to the shared notification collection that is
                        // returned.
                        if (!CheckHoliday(leistung.Date))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// A date counts as "in the list" when it equals a named holiday or its weekday name
        /// appears in the Weekdays value. Both checks can set the flag and neither clears it.
        /// </summary>
        private bool CheckHoliday(System.DateTime referenceDate)
        {
            // Only the exact value "1" selects inclusion mode; any other value, including an unset
            // one, selects exclusion mode.
            bool isInclusion = (GetAttributeValue(_Inclusion) == "1");

            bool doesExistInList = false;

            string holidays = GetAttributeValue(_Holidays);
            if (!string.IsNullOrEmpty(holidays))
            {
                // Holidays are recomputed for the reference date's own year, so movable feasts
                // such as Ostersonntag land on the right day in every year.
                List<KeyValuePair<string, System.DateTime>> holidaysList = GetHolidays(referenceDate.Year);

                // Entries are separated by ';' with empty ones dropped, so
                // "Karfreitag;;Ostermontag" yields two names. A name that is not in the generated
                // list is skipped, because Exists returns false for it.
                string[] holidayArray = holidays.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string holiday in holidayArray)
                {
                    if (holidaysList.Exists(p => p.Key.Equals(holiday)))
                    {
                        // DateTime.Equals compares full ticks and every generated holiday is at
                        // midnight, so a match requires referenceDate to have no time-of-day part.
                        // Name comparison is exact and case-sensitive.
                        if (holidaysList.Find(p => p.Key.Equals(holiday)).Value.Equals(referenceDate))
                        {
                            doesExistInList = true;
                            break;
                        }
                    }
                }
            }

            string weekdays = GetAttributeValue(_WeekDays);
            if (!string.IsNullOrEmpty(weekdays))
            {
                // Weekday matching is a substring test on the raw attribute value, so
                // "Montag,Freitag" matches both Monday and Friday without any splitting.
                switch (referenceDate.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        if (weekdays.Contains("Montag"))
                        {
                            doesExistInList = true;
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (weekdays.Contains("Dienstag"))
                        {
                            doesExistInList = true;
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (weekdays.Contains("Mittwoch"))
                        {
                            doesExistInList = true;
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (weekdays.Contains("Donnerstag"))
                        {
                            doesExistInList = true;
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (weekdays.Contains("Freitag"))
                        {
                            doesExistInList = true;
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (weekdays.Contains("Samstag"))
                        {
                            doesExistInList = true;
                        }
                        break;
                    case DayOfWeek.Sunday:
                        if (weekdays.Contains("Sonntag"))
                        {
                            doesExistInList = true;
                        }
                        break;
                }
            }

            // Example: Inclusion "1" with Weekdays "Samstag;Sonntag" returns true only for weekend
            // dates. With Inclusion "0", the same list returns true only for Monday to Friday, so
            // weekend dates then produce the error.
            return (isInclusion && doesExistInList) || (!isInclusion && !doesExistInList);
        }

        /// <summary>
        /// Builds a new list on each call: 11 fixed-date entries followed by 8 entries relative to
        /// Easter Sunday. The names are the keys CheckHoliday compares against the Holidays value.
        /// </summary>
        internal static List<KeyValuePair<string, System.DateTime>> GetHolidays(int year)
        {
            List<KeyValuePair<string, System.DateTime>> holidays = new List<KeyValuePair<string, System.DateTime>>
            {
                new KeyValuePair<string, System.DateTime>("Neujahrstag",                new System.DateTime(year, 1, 1)),
                new KeyValuePair<string, System.DateTime>("Heilige Drei Könige",        new System.DateTime(year, 1, 6)),
                new KeyValuePair<string, System.DateTime>("Erster Mai",                 new System.DateTime(year, 5, 1)),
                new KeyValuePair<string, System.DateTime>("Mariä Himmelfahrt",          new System.DateTime(year, 8, 15)),
                new KeyValuePair<string, System.DateTime>("Tag der deutschen Einheit",  new System.DateTime(year, 10, 3)),
                new KeyValuePair<string, System.DateTime>("Reformationstag",            new System.DateTime(year, 10, 31)),
                new KeyValuePair<string, System.DateTime>("Allerheiligen",              new System.DateTime(year, 11, 1)),
                new KeyValuePair<string, System.DateTime>("Heiligabend",                new System.DateTime(year, 12, 24)),
                new KeyValuePair<string, System.DateTime>("Erster Weihnachtstag",       new System.DateTime(year, 12, 25)),
                new KeyValuePair<string, System.DateTime>("Zweiter Weihnachtstag",      new System.DateTime(year, 12, 26)),
                new KeyValuePair<string, System.DateTime>("Silvester",                  new System.DateTime(year, 12, 31))
            };

            // Offsets in days from Easter Sunday: -3 and -2 for the Thursday and Friday before it,
            // +1 for the Monday, +39 for Christi Himmelfahrt, +49 and +50 for Pfingsten, and +60
            // for Fronleichnam.
            DateTime ostersonntag = GetOsterSonntag(year);

            holidays.Add(new KeyValuePair<string, System.DateTime>("Ostersonntag", ostersonntag));
            holidays.Add(new KeyValuePair<string, System.DateTime>("Gründonnerstag", ostersonntag.AddDays(-3)));
            holidays.Add(new KeyValuePair<string, System.DateTime>("Karfreitag", ostersonntag.AddDays(-2)));
            holidays.Add(new KeyValuePair<string, System.DateTime>("Ostermontag", ostersonntag.AddDays(1)));
            holidays.Add(new KeyValuePair<string, System.DateTime>("Christi Himmelfahrt", ostersonntag.AddDays(39)));
            holidays.Add(new KeyValuePair<string, System.DateTime>("Pfingstsonntag", ostersonntag.AddDays(49)));
            holidays.Add(new KeyValuePair<string, System.DateTime>("Pfingstmontag", ostersonntag.AddDays(50)));
            holidays.Add(new KeyValuePair<string, System.DateTime>("Fronleichnam", ostersonntag.AddDays(60)));

            return holidays;
        }

        /// <summary>
        /// Computes the Gregorian Easter Sunday with integer arithmetic. The year's place in the
        /// 19-year lunar cycle, plus century corrections, gives moonDays; weekdayOffset then shifts
        /// the result to a Sunday.
        /// </summary>
        private static System.DateTime GetOsterSonntag(int year)
        {
            int cycleYear = year % 19;
            int moonDays;
            int century = year / 100;
            int correctedMoonDays;
            int weekdayOffset;
            moonDays = (century - century / 4 - (8 * century + 13) / 25 + 19 * cycleYear + 15) % 30;
            // correctedMoonDays is assigned inside this expression, so it is set before
            // easterOffset reads it on the next line. The correction lowers moonDays by one only
            // when it is 29, or when it is 28 and cycleYear is above 10.
            weekdayOffset = (year + year / 4 + (correctedMoonDays = moonDays - moonDays / 28 * (1 - 29 / (moonDays + 1) * ((21 - cycleYear) / 11))) + 2 - century + century / 4) % 7;
            int easterOffset = correctedMoonDays - weekdayOffset;
            // easterOffset 3 gives month 3 + 43/44 = 3 and day 3 + 28 = 31, so March 31.
            // easterOffset 10 gives month 3 + 50/44 = 4 and day 10 + 28 - 31 = 7, so April 7.
            int month = 3 + (easterOffset + 40) / 44;
            int day = easterOffset + 28 - 31 * (month / 4);
            
            return new System.DateTime(year, month, day);
        }
    }
}
