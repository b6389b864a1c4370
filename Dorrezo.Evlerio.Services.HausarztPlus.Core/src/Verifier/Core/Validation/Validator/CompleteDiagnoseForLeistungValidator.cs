/*
 * Requires at least one complete diagnosis on the patient before the Leistung is accepted. After
 * the validity-window and DoCheck gates, OnValidate reads VerifierPatient from the context. It
 * builds an error when the patient's Diagnoses list is null, is empty, or holds no usable code.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class CompleteDiagnoseForLeistungValidator : LeistungsValidatorBase
   {
      protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
      {
         Guard.ArgumentNotNull(leistung, "value");
         Guard.ArgumentNotNull(context, "context");


         if (!(ValidatorIdentity.ValidFrom <= leistung.Date))
         {
            return _NotificationCollection;
         }
         if (!(ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) ||
              leistung.Date <= ValidatorIdentity.ValidUntil))
         {
            return _NotificationCollection;
         }
         if (!DoCheck(leistung, context))
         {
            return _NotificationCollection;
         }
         VerifierPatient patient = context.Get<VerifierPatient>();
         if (patient == null)
         {
            // Missing patient data goes to ValidatorExceptionProvider instead of becoming a
            // notification.
            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof (VerifierPatient).ToString());
         }
         // A code counts only if it is non-empty and does not end with a hyphen. For example,
         // codes "I10-" and "" on their own still produce the error, while "I10.9" satisfies the
         // rule.
         if ((patient.Diagnoses == null || patient.Diagnoses.Count <= 0) || (patient.Diagnoses.FindAll(
                 delegate(VerifierDiagnose x) { return !string.IsNullOrEmpty(x.Code) && !x.Code.EndsWith("-"); }).Count == 0))
         {
            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection,
                                                            leistung,
                                                            ErrorProperties);
         }
         return _NotificationCollection;
      }
   }
}
