namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

  /// <summary>Prüft das Vorhandesein eines Vornamens zur Leistung.</summary>
  public class PatientFirstNameNotEmptyValidator : LeistungsValidatorBase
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
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            // A missing patient is reported as missing context data before the name check.
            object patient = context.Get<VerifierPatient>();
            if (patient == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
            }

            // Only the presence of a first name is checked, not its content.
            if (this.PatientHasInvalidFirstName((VerifierPatient)patient))
            {
                this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
              ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      return this._NotificationCollection;
    }

    /// <summary>Überprüft den Vornamen eines Teilnehmers auf Gültigkeit.</summary>
    /// <param name="patient">Zu prüfender Teilnehmer.</param>
    /// <returns>True, falls der Vorname fehlt und damit ungültig ist, sonst false.</returns>
    internal bool PatientHasInvalidFirstName(VerifierPatient patient)
    {
      // Null as well as empty first names count as missing.
      if (string.IsNullOrEmpty(patient.FirstName))
      {
        return true;
      }

      return false;
    }
  }
}
