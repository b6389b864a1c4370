namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Contract;

  /// <summary>Prüft die Teilnahme des Teilnehmers an der Versorgung durch einen Stellvertreter.</summary>
  public class ParticipationByProxyValidator : LeistungsValidatorBase
  {
    /// <summary>Überschreiben der Validierungsmethode.</summary>
    /// <param name="leistung">Zu validierende Leistung.</param>
    /// <param name="context">Kontext.</param>
    /// <returns>Nachrichtensammlung.</returns>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      if (this.ValidatorIdentity.ValidFrom <= leistung.Date)
      {
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            VerifierContract contract = context.Get<VerifierContract>();
            if (contract == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierContract).ToString());
            }

            VerifierPatient patient = context.Get<VerifierPatient>();
            if (patient == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
            }

            // Here the error case is direct participation, so the service requires a proxy; a
            // missing participation for the contract is reported as well.
            if (patient.PatientParticipations.Find(x => x.ContractIdentifier == contract.IdentifyingName)?.IsProxyParticipation != true)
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
