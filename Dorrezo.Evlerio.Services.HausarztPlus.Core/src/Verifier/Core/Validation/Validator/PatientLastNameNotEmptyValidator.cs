namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using System.Collections.Generic;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

  /// <summary>Prüft das Vorhandensein eines Nachnamens zur Leistung.</summary>
  public class PatientLastNameNotEmptyValidator : LeistungsValidatorBase
  {
    /// <summary>Überschreiben der Validierungsmethode.</summary>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      Guard.ArgumentNotNull(leistung, nameof(leistung));
      Guard.ArgumentNotNull(context, nameof(context));
      if (this.ValidatorIdentity.ValidFrom <= leistung.Date
          && (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
          && this.DoCheck(leistung, context))
      {
        VerifierPatient patient = context.Get<VerifierPatient>();
        if (patient == null)
        {
          ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
        }

        if (string.IsNullOrEmpty(patient.Name))
        {
          this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
          ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
        }
      }

      return this._NotificationCollection;
    }
  }
}
