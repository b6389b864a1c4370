using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// IDateCalculations interface definition
    /// </summary>
    public interface IDateCalculations
    {
        /// <summary>
        /// Determines whether the given dates are in the same quarter.
        /// </summary>
        /// <param name="actualDate">first date to compare</param>
        /// <param name="historicDate">second date to compare</param>
        /// <returns>if given dates are in same quarter</returns>
        bool DatesAreInSameQuarter(DateTime actualDate, DateTime historicDate);

        /// <summary>
        /// Determines wheter the given dates are in the given quarter range.
        /// </summary>
        /// <param name="actualDate">The date to check.</param>
        /// <param name="historicDate">date to check within range</param>
        /// <param name="after">Number of quarters after the given quarter.</param>
        /// <param name="before">Number of quarters before the given quarter.</param>
        /// <returns>If the dates are in the given range.</returns>
        bool DatesAreInQuarterRange(DateTime actualDate, DateTime historicDate, int after, int before);

        /// <summary>
        /// Determines whether the given dates are in the same week.
        /// </summary>
        /// <param name="actualDate">The actual date.</param>
        /// <param name="historicDate">The historic date.</param>
        /// <returns>If dates are in the same week.</returns>
        bool DatesAreInSameWeek(DateTime actualDate, DateTime historicDate);

        /// <summary>
        /// Determines whether the given dates are in the given week range.
        /// </summary>
        /// <param name="actualDate">The date to check.</param>
        /// <param name="historicDate">date to check within range</param>
        /// <param name="after">Number of weeks after the given week.</param>
        /// <param name="before">Number of weeks before the given week.</param>
        /// <returns>if dates are in given range.</returns>
        bool DatesAreInWeekRange(DateTime actualDate, DateTime historicDate, int after, int before);

        /// <summary>
        /// Determines whether the given dates are in the same month.
        /// </summary>
        /// <param name="actualDate">The actual date.</param>
        /// <param name="historicDate">The historic date.</param>
        /// <returns>If the dates are in the same month.</returns>
        bool DatesAreInSameMonth(DateTime actualDate, DateTime historicDate);

        /// <summary>
        /// Gets the participation quarter.
        /// </summary>
        /// <param name="dateOfFirstParticipation">date of first participation as month/year</param>
        /// <param name="actualReferenceDate">actual Date</param>
        /// <returns>Participation Quarter as integer from 1 to 4</returns>
        int GetParticipationQuarter(DateTime dateOfFirstParticipation, DateTime actualReferenceDate);

        /// <summary>
        /// Determines whether the specified date is in the give interval
        /// </summary>
        /// <param name="startDate">Start date of interval.</param>
        /// <param name="endDate">End date of interval.</param>
        /// <param name="dateToCheck">Date to check within.</param>
        /// <returns><c>true</c> if date is in interval, otherwise <c>false</c></returns>
        bool DateIsInInterval(DateTime startDate, DateTime endDate, DateTime dateToCheck);

        /// <summary>
        /// Checks if two dates are in the samen half-year-range.
        /// </summary>
        /// <param name="actualDate">Date of validation.</param>
        /// <param name="historicDate">Historic date to check.</param>
        /// <returns>Result of the verification.</returns>
        bool DatesAreInSameHalfYearSpan(DateTime actualDate, DateTime historicDate);

        /// <summary>
        /// Checks if two dates are in the samen Quarter-range.
        /// </summary>
        /// <param name="actualDate">Date of validation.</param>
        /// <param name="historicDate">Historic date to check.</param>
        /// <param name="quarterSpan">The quarter span</param>
        /// <returns>Result of the verification.</returns>
        bool DatesAreInSameQuarterSpan(DateTime actualDate, DateTime historicDate,int quarterSpan);

        /// <summary>
        /// Checks if two dates are in the samen half-year-range.
        /// </summary>
        /// <param name="actualDate">Date of validation.</param>
        /// <param name="historicDate">Historic date to check.</param>
        /// <param name="weekSpan">Span of weeks.</param>
        /// <returns>Result of the verification.</returns>
        bool DatesAreInSameWeekSpan(DateTime actualDate, DateTime historicDate, int weekSpan);
    }
}
