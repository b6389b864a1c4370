/*
 * Requires the patient to have at least one diagnosis with IstDauerDiagnose set and Sicherheit "G"
 * before the Leistung is accepted. After the validity-window and DoCheck gates, OnValidate reads
 * VerifierPatient. It builds an error when Diagnoses is null, is empty, or holds no such entry.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class EnsuredPermanentDiagnoseValidator : LeistungsValidatorBase
   {
      protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
      {
         Guard.ArgumentNotNull(leistung, "value");
         Guard.ArgumentNotNull(context, "context");

         if (!(ValidatorIdentity.ValidFrom <= leistung.Date))
         {
            return _NotificationCollection;
         }
         if (!(ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil))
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
            // Missing patient data is handed to ValidatorExceptionProvider rather than turned into
            // a notification.
            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof(VerifierPatient).ToString());
         }
         // The comparison with "G" is ordinal and case-sensitive, so "g" does not count. A "G"
         // diagnosis without IstDauerDiagnose does not count either.
         if ((patient.Diagnoses == null || patient.Diagnoses.Count <= 0) || (patient.Diagnoses.FindAll(
                     delegate(VerifierDiagnose x) { return x.IstDauerDiagnose && x.Sicherheit == "G"; }).Count == 0))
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
