/*
 * Date tests used by the validators: same quarter, month, week or half-year, and whether a
 * historic date falls in a window of weeks or quarters around an actual date. Nearly every check
 * builds a start and end date and hands them to DateIsInInterval, which compares calendar dates
 * inclusively and ignores the time of day. Quarter bounds come from WeldelorQuarter, and from
 * Beo.Common.Quarter in the span check. Week bounds come from the private helpers, which treat a
 * week as Monday through Sunday. The class holds no state.
 */
using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    public class DateCalculations : IDateCalculations
    {
        public bool DatesAreInSameQuarter(DateTime actualDate, DateTime historicDate)
        {
            int dtActQuarter = (int)WeldelorQuarter.GetQuarterIndex(actualDate);
            int dtHisQuarter = (int)WeldelorQuarter.GetQuarterIndex(historicDate);

            return (dtActQuarter == dtHisQuarter) && (actualDate.Year == historicDate.Year);
        }

        public bool DatesAreInWeekRange(DateTime actualDate, DateTime historicDate, int after, int before)
        {
            // The window is counted in whole days from the actual date: with before = 2 and after
            // = 1 it runs from 14 days earlier to 7 days later, both ends included.
            var lower = actualDate.AddDays(-before * 7);
            var upper = actualDate.AddDays(after * 7);

            return DateIsInInterval(lower, upper, historicDate);
        }

        public bool DatesAreInQuarterRange(DateTime actualDate, DateTime historicDate, int after, int before)
        {
            // The lower bound is the actual quarter's start moved back 3 months per `before`. The
            // upper bound is the end of the quarter reached by moving that start forward 3 months
            // per `after`, so the whole last quarter is included.
            var lower = (new WeldelorQuarter(actualDate).GetStartDate()).AddMonths(-before * 3);
            var upper = new WeldelorQuarter((new WeldelorQuarter(actualDate).GetStartDate()).AddMonths(after * 3)).GetEndDate();

            return DateIsInInterval(lower, upper, historicDate);
        }

        public bool DatesAreInSameWeek(DateTime actualDate, DateTime historicDate)
        {
            return DayInWeek(actualDate, historicDate);
        }

        public bool DatesAreInSameMonth(DateTime actualDate, DateTime historicDate)
        {
            return actualDate.Month.Equals(historicDate.Month) && actualDate.Year.Equals(historicDate.Year);
        }

        public int GetParticipationQuarter(DateTime dateOfFirstParticipation, DateTime actualReferenceDate)
        {
            // The two dates are swapped when given in reverse, so the argument order does not
            // change the count.
            if (actualReferenceDate < dateOfFirstParticipation)
            {
                DateTime dtExchange = dateOfFirstParticipation;
                dateOfFirstParticipation = actualReferenceDate;
                actualReferenceDate = dtExchange;
            }

            var weldelorQuarter = new WeldelorQuarter(dateOfFirstParticipation);
            var endDate = weldelorQuarter.GetEndDate();

            var quarterIndex = 0;

            // The first quarter counts from the participation date itself, not from the quarter
            // start, to the end of that quarter.
            if (DateIsInInterval(dateOfFirstParticipation, endDate, actualReferenceDate))
                return 1;

            quarterIndex = 2;

            bool break_alert = false;
            do
            {
                // Each pass moves 3 months and raises the count by one until the reference date
                // falls in the quarter reached. Example: first participation 10 Feb and reference
                // 5 Aug step to 10 May and then to 10 Aug, and the method returns 3.
                dateOfFirstParticipation = dateOfFirstParticipation.AddMonths(3);
                var tmpWeldelor = new WeldelorQuarter(dateOfFirstParticipation);
                var beginnQuarter = tmpWeldelor.GetStartDate();
                var endQuarter = tmpWeldelor.GetEndDate();

                if (DateIsInInterval(beginnQuarter, endQuarter, actualReferenceDate))
                    break_alert = true;
                else
                    quarterIndex++;

            } while (!break_alert);

            return quarterIndex;
        }

        public bool DateIsInInterval(DateTime startDate, DateTime endDate, DateTime dateToCheck)
        {
            return (dateToCheck.Date >= startDate.Date) && (dateToCheck.Date <= endDate.Date);
        }

        public bool DatesAreInSameHalfYearSpan(DateTime actualDate, DateTime historicDate)
        {
            // The actual date picks the half: 1 Jan to 30 Jun, otherwise 1 Jul to 31 Dec of the
            // same year, so a historic date in another year never matches.
            DateTime beginYear = new DateTime(actualDate.Year, 1, 1);
            DateTime endOfFirstHalfYear = new DateTime(actualDate.Year, 6, 30);
            return (actualDate.Date >= beginYear && actualDate.Date <= endOfFirstHalfYear)
                ? DateIsInInterval(beginYear, endOfFirstHalfYear, historicDate.Date)
                : DateIsInInterval(endOfFirstHalfYear.AddDays(1), new DateTime(actualDate.Year, 12, 31), historicDate.Date);
        }

        public bool DatesAreInSameQuarterSpan(DateTime actualDate, DateTime historicDate, int quarterSpan)
        {
            var actualQuarter = new Beo.Common.Quarter(actualDate);
            // With quarterSpan = 4 the window covers the actual quarter and the three before it.
            // With quarterSpan = 1 it is just the actual quarter.
            var beginning = (actualQuarter - (quarterSpan- 1)).GetStartDate();
            var ending = actualQuarter.GetEndDate();
            return DateIsInInterval(beginning.Date, ending.Date, historicDate.Date);
        }

        public bool DatesAreInSameWeekSpan(DateTime actualDate, DateTime historicDate, int weekSpan)
        {
            // The week window is anchored on historicDate and runs weekSpan weeks from its Monday.
            // It is actualDate that gets tested against that window.
            return DayInWeek(actualDate, historicDate, weekSpan);
        }


        #region tools

        /// <summary>
        /// Returns the latest date on or before `date` that falls on `day`, with the time removed.
        /// Example: a Wednesday asked for Monday steps back 2 days, and asked for Sunday steps back
        /// 3.
        /// </summary>
        private DateTime DayOfWeek(DateTime date, DayOfWeek day)
        {
            var result = (int)(date.DayOfWeek) - (int)day;
            if (result < 0) result += 7;
            return date.AddDays(-1 * result).Date;
        }

        private bool DayInWeek(DateTime date, DateTime week, int weekSpan = 1)
        {
            var beginning = DayOfWeek(week, System.DayOfWeek.Monday);
            var ending = DayOfWeek(week, System.DayOfWeek.Sunday);
            // The Sunday found lies before the Monday unless the given day is itself a Sunday, so
            // it is moved to the Sunday that closes the week.
            if (ending < beginning)
                ending = ending.AddDays(7);
            if (weekSpan > 1)
                ending = ending.AddDays(7 * (weekSpan-1));

            return DateIsInInterval(beginning, ending, date);
        }
        #endregion
    }
}
