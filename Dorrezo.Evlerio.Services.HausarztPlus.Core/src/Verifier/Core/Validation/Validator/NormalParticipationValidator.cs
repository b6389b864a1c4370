/*
 * Reports a service when the patient takes part in the contract only through a proxy
 * participation. Once the validity period and DoCheck pass, the contract and patient come from the
 * context. The participation whose ContractIdentifier equals the contract's IdentifyingName is
 * looked up, and its IsProxyParticipation flag decides whether a notification is added.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Contract;

  /// <summary>Prüft die Teilnahme an der Versorgung für die aktuelle Leistung.</summary>
  public class NormalParticipationValidator : LeistungsValidatorBase
  {
    /// <summary>Überschreiben der Validierungsmethode.</summary>
    /// <param name="leistung">Zu validierende Leistung.</param>
    /// <param name="context">Kontext.</param>
    /// <returns>Nachrichtensammlung.</returns>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      if (this.ValidatorIdentity.ValidFrom <= leistung.Date)
      {
        // DateTime.MinValue as ValidUntil means the validator has no upper date bound.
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

            if (patient != null)
            {
              // List.Find returns the first matching participation or null, so with several
              // entries for the same contract only the first one is checked.
              VerifierPatientParticipation participation = patient.PatientParticipations.Find(x => x.ContractIdentifier == contract.IdentifyingName);
              if (participation != null)
              {
                if (participation.IsProxyParticipation)
                {
                    this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                  ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
                }
              }
              else
              {
                // A patient without a participation for this contract goes to the
                // missing-context-data exception path instead of producing a notification.
                ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatientParticipation).ToString());
              }
            }
          }
        }
      }

      return this._NotificationCollection;
    }
  }
}
