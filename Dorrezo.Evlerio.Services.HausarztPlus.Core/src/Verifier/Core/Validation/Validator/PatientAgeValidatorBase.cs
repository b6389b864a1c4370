/*
 * Gives derived age validators an age in whole years. It takes the absolute difference of the
 * calendar years and reduces it by one when the month of the reference date has not yet reached
 * the birthdate's month. Within the same month, the day decides in the same way.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;

    /// <summary>Abstrakte Basisklasse für Validierungen auf Patientenalter.</summary>
    public abstract class PatientAgeValidatorBase : LeistungsValidatorBase
  {
    /// <summary>Berechnet das Alter zu einer Referenzdaten für einen Patienten.</summary>
    /// <param name="referenceDate">Referenzdatum.</param>
    /// <param name="birthdate">Geburtsdatum.</param>
    /// <returns>Alter in Jahren.</returns>
    protected long GetAgeForGivenDate(DateTime referenceDate, DateTime birthdate)
    {
      long years = Math.Abs(referenceDate.Year - birthdate.Year);
      long months = this.GetMonthsDifference(referenceDate, birthdate);
      long days = this.GetDaysDifference(referenceDate, birthdate);

      years = this.SubtractIncompleteYearFromAbsoluteAgeValue(years, months, days);

      return years;
    }

    private long GetMonthsDifference(DateTime referenceDate, DateTime birthdate)
    {
      return referenceDate > birthdate ? referenceDate.Month - birthdate.Month : birthdate.Month - referenceDate.Month;
    }

    private long GetDaysDifference(DateTime referenceDate, DateTime birthdate)
    {
      return referenceDate > birthdate ? referenceDate.Day - birthdate.Day : birthdate.Day - referenceDate.Day;
    }

    private long SubtractIncompleteYearFromAbsoluteAgeValue(long years, long months, long days)
    {
      // Example: born in May, reference date in March twenty years later. Years is 20 and months
      // is 3 - 5 = -2, so the result is 19. In the same month with the day not yet reached, the
      // result is also 19.
      if (months < 0 || months == 0 && days < 0)
      {
        years--;
      }

      return years;
    }
  }
}
