/*
 * Translates between RepetitionAdvice values and their localized SR texts in both directions.
 * Localize returns the resource string for each of the twelve listed values, and TryParse matches
 * a text back against the same twelve strings, so both must change together when a value is added.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract {
    public class RepetitionAdviceHelper {
        /// <summary>
        /// A value outside the listed cases, such as an integer cast to the enum, falls through to
        /// the empty string.
        /// </summary>
        public static string Localize(RepetitionAdvice advice) {
            switch (advice) {
                case RepetitionAdvice.Empty:
                    return SR.RepetitionEmpty;
                case RepetitionAdvice.Daily:
                    return SR.RepetitionDaily;
                case RepetitionAdvice.SecondDay:
                    return SR.Repetition2ndDay;
                case RepetitionAdvice.ThirdDay:
                    return SR.Repetition3rdDay;
                case RepetitionAdvice.FourthDay:
                    return SR.Repetition4thDay;
                case RepetitionAdvice.FifthDay:
                    return SR.Repetition5thDay;
                case RepetitionAdvice.SixthDay:
                    return SR.Repetition6thDay;
                case RepetitionAdvice.Weekly:
                    return SR.RepetitionWeekly;
                case RepetitionAdvice.SecondWeek:
                    return SR.RepetitionEvery2ndWeek;
                case RepetitionAdvice.ThirdWeek:
                    return SR.RepetitionEvery3rdWeek;
                case RepetitionAdvice.FourthWeek:
                    return SR.RepetitionEvery4thWeek;
                case RepetitionAdvice.WhenNecessary:
                    return SR.RepetitionWhenNecessary;
            }
            return string.Empty;
        }


        /// <summary>
        /// Uses ref rather than out: with no match it returns false and leaves the caller's
        /// variable as it was; with a match it overwrites it and returns true. Comparison is exact
        /// and case-sensitive, so a text with other casing or extra spaces fails.
        /// </summary>
        public static bool TryParse(String localizedRepetitionAdvice, ref RepetitionAdvice repetitionAdvice) {
            // Checks run top to bottom and the first equal resource wins, so if two resources
            // shared a text the earlier value would be returned.
            if (localizedRepetitionAdvice == SR.RepetitionEmpty) {
                repetitionAdvice = RepetitionAdvice.Empty;
            } else if (localizedRepetitionAdvice == SR.RepetitionDaily) {
                repetitionAdvice = RepetitionAdvice.Daily;
            } else if (localizedRepetitionAdvice == SR.Repetition2ndDay) {
                repetitionAdvice = RepetitionAdvice.SecondDay;
            } else if (localizedRepetitionAdvice == SR.Repetition3rdDay) {
                repetitionAdvice = RepetitionAdvice.ThirdDay;
            } else if (localizedRepetitionAdvice == SR.Repetition4thDay) {
                repetitionAdvice = RepetitionAdvice.FourthDay;
            } else if (localizedRepetitionAdvice == SR.Repetition5thDay) {
                repetitionAdvice = RepetitionAdvice.FifthDay;
            } else if (localizedRepetitionAdvice == SR.Repetition6thDay) {
                repetitionAdvice = RepetitionAdvice.SixthDay;
            } else if (localizedRepetitionAdvice == SR.RepetitionWeekly) {
                repetitionAdvice = RepetitionAdvice.Weekly;
            } else if (localizedRepetitionAdvice == SR.RepetitionEvery2ndWeek) {
                repetitionAdvice = RepetitionAdvice.SecondWeek;
            } else if (localizedRepetitionAdvice == SR.RepetitionEvery3rdWeek) {
                repetitionAdvice = RepetitionAdvice.ThirdWeek;
            } else if (localizedRepetitionAdvice == SR.RepetitionEvery4thWeek) {
                repetitionAdvice = RepetitionAdvice.FourthWeek;
            } else if (localizedRepetitionAdvice == SR.RepetitionWhenNecessary) {
                repetitionAdvice = RepetitionAdvice.WhenNecessary;
            }
            else {
                return false;
            }
            return true;
        }
    }
}
