/*
 * Checks whether a service date falls inside a window of months of life and reports the service
 * when the result does not match the expected inside or outside outcome. OnValidate first checks
 * the validity period and DoCheck, then reads the patient from the context and passes the service
 * date and birthdate string to CheckInterval. CheckInterval turns the MonthOfLifeMin and
 * MonthOfLifeMax values into dates through CalculateDateFromBirthday.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common.Util;
  using Contract;

  /// <summary>Prüft Intervall in Lebensmonat.</summary>
  public class MonthOfLifeIntervalValidator : LeistungsValidatorBase
  {
    /// <summary>
    /// Attribute key names, all three registered as mandatory by the constructor and read back in
    /// CheckInterval.
    /// </summary>
    private readonly string _MonthOfLifeMin = "MonthOfLifeMin";
    private readonly string _MonthOfLifeMax = "MonthOfLifeMax";
    private readonly string _Include = "Include";

    /// <summary>Standardkonstruktor.</summary>
    public MonthOfLifeIntervalValidator()
    {
      this.AddAttribute(new ValidatorAttribute(this._MonthOfLifeMin, Priority.Mandatory));
      this.AddAttribute(new ValidatorAttribute(this._MonthOfLifeMax, Priority.Mandatory));
      this.AddAttribute(new ValidatorAttribute(this._Include, Priority.Mandatory));
      }

    /// <summary>Überschreiben der Validierungsmethode.</summary>
    /// <param name="leistung">Zu validierende Leistung.</param>
    /// <param name="context">Kontext.</param>
    /// <returns>Nachrichtensammlung.</returns>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      if (this.ValidatorIdentity.ValidFrom <= leistung.Date)
      {
        // A ValidUntil of DateTime.MinValue is treated as open-ended, so then only ValidFrom
        // limits the date.
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            var patient = context.Get<VerifierPatient>();
            if (patient == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
            }

            // CheckInterval returns false when the date breaks the rule, and only then is a
            // notification built.
            if (!this.CheckInterval(leistung.Date, patient.Birthdate))
            {
                this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
              ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      return this._NotificationCollection;
    }

    private bool CheckInterval(DateTime referenceDate, string birthDateString)
    {
      DateTime birthdate = ConvertUtil.ConvertString2Date(birthDateString, ConvertUtil.DateFormat.YYYYMMDD);
      DateTime minDate = this.CalculateDateFromBirthday(birthdate, this.GetAttributeValue(this._MonthOfLifeMin));
      DateTime maxDate = this.CalculateDateFromBirthday(birthdate, this.GetAttributeValue(this._MonthOfLifeMax));
      bool include = Convert.ToBoolean(this.GetAttributeValue(this._Include));

      // The window starts one month before the minimum date, inclusive, and ends at the maximum
      // date, exclusive. With Min 6 and Max 12 it runs from birth plus 5 months up to, but not
      // including, birth plus 12 months.
      bool result = (referenceDate >= minDate.AddMonths(-1) && referenceDate < maxDate) ? true : false;

      // With Include false the test is inverted, so a date inside the window then counts as a
      // violation.
      if (!include)
      {
        return !result;
      }

      return result;
    }

    private DateTime CalculateDateFromBirthday(DateTime birthDate, string monthValue)
    {
      int decimalPointIndex = monthValue.Length;
      // A half month is written as ".5" or ",5". It adds 15 days before the integer months, so
      // "2.5" gives birthdate plus 15 days plus 2 months. Any other value must be a whole number
      // for Convert.ToInt32.
      if (monthValue.Contains(".5"))
      {
        decimalPointIndex = monthValue.IndexOf(".");
        birthDate = birthDate.AddDays(15);
        birthDate = birthDate.AddMonths(Convert.ToInt32(monthValue.Substring(0, decimalPointIndex)));
      }
      else if (monthValue.Contains(",5"))
      {
        decimalPointIndex = monthValue.IndexOf(",");
        birthDate = birthDate.AddDays(15);
        birthDate = birthDate.AddMonths(Convert.ToInt32(monthValue.Substring(0, decimalPointIndex)));
      }
      else
      {
        birthDate = birthDate.AddMonths(Convert.ToInt32(monthValue));
      }

      return birthDate;
    }
  }
}
