/*
 * Adds a notification for a service whose patient has an empty City. The check runs only once the
 * service date lies within the validity period and DoCheck agrees. The patient is read from the
 * validation context and cast from object to VerifierPatient.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

    /// <summary>Prüft das Vorhanten eines Ortes im Partienten-Context.</summary>
    public class OrtNotEmptyValidator : LeistungsValidatorBase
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
        // A ValidUntil of DateTime.MinValue leaves the period open-ended.
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            object patient = context.Get<VerifierPatient>();
            if (patient == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
            }

            // Only a zero-length City is flagged; a value made of spaces passes.
            if (((VerifierPatient)patient).City.Length == 0)
            {
                this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
              ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      // The same instance collection is returned whether or not anything was added.
      return this._NotificationCollection;
    }
  }
}
