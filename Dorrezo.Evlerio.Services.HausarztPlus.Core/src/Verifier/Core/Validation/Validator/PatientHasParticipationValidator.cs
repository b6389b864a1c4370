namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using System.Collections.Generic;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

  /// <summary>Die Leistung verlangt eine Teilnahme des Patienten am Vertrag, die am Leistungsdatum begonnen hat.</summary>
  public class PatientHasParticipationValidator : LeistungsValidatorBase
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

        if (!HasParticipation(patient, leistung, context.Get<VerifierContract>()))
        {
          this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
          ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
        }
      }

      return this._NotificationCollection;
    }

    /// <summary>
    /// A participation in the contract (any one when no contract is in the context) that began on
    /// or before the service date.
    /// </summary>
    internal static bool HasParticipation(VerifierPatient patient, VerifierLeistung leistung, VerifierContract contract)
    {
      if (patient.PatientParticipations == null)
      {
        return false;
      }

      return patient.PatientParticipations.Exists(p =>
          (contract == null || p.ContractIdentifier == contract.IdentifyingName)
          && p.ParticipationFrom.HasValue && p.ParticipationFrom.Value.Date <= leistung.Date.Date);
    }
  }
}
