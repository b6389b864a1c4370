/*
 * Adds a notification for a service whose patient has an empty Birthdate string. The check runs
 * only when the service date lies within ValidFrom and ValidUntil and DoCheck returns true. The
 * patient comes from the validation context as object and is cast to VerifierPatient.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

  /// <summary>Prüft das Vorhandesein eines Geburtdatums zur Leistung.</summary>
  public class PatientBirthdateNotEmptyValidator : LeistungsValidatorBase
  {
    /// <summary>Überschreiben der Validierungsmethode.</summary>
    /// <param name="leistung">Zu validierende Leistung.</param>
    /// <param name="context">Kontext.</param>
    /// <returns>Nachrichtensammlung.</returns>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      Guard.ArgumentNotNull(leistung, nameof(leistung));
      Guard.ArgumentNotNull(context, nameof(context));

      if (this.ValidatorIdentity.ValidFrom <= leistung.Date)
      {
        // DateTime.MinValue as ValidUntil means the validator has no end date.
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            object patient = context.Get<VerifierPatient>();
            if (patient == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
            }

            // Only a length of zero counts as missing. The content or format of the string is not
            // examined here, so a malformed date passes.
            if (((VerifierPatient)patient).Birthdate.Length == 0)
            {
                this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      return this._NotificationCollection;
    }
  }
}
