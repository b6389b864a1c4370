/*
 * Checks that a Leistung falls in the configured quarter of the patient's participation.
 * OnValidate gates on the validity window and DoCheck, then reads VerifierPatient.
 * IsWrongParticipationQuarter picks the latest participation start on or before the Leistung date
 * and asks IDateCalculations which participation quarter the date lies in. A mismatch with
 * ParticipationQuarter, or no usable participation at all, adds an error.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;


namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class DateWithinCertainQuarterOfParticipationYearValidator : LeistungsValidatorBase
   {
      private readonly IDateCalculations _DateCalculator;
      /// <summary>
      /// Only this constructor registers the ParticipationQuarter attribute; the injecting
      /// constructor rejects a null calculator through Guard.
      /// </summary>
      public DateWithinCertainQuarterOfParticipationYearValidator() : this(new DateCalculations())
      {
         AddAttribute(new ValidatorAttribute(_ParticipationQuarter));
      }

      private readonly String _ParticipationQuarter = "ParticipationQuarter";
      public DateWithinCertainQuarterOfParticipationYearValidator(IDateCalculations dateCalculator)
      {
         Guard.ArgumentNotNull(dateCalculator, "dateCalculator");
         _DateCalculator = dateCalculator;
         }

      protected override NotificationCollection OnValidate(VerifierLeistung leistung,
                                                           ValidationContext context)
      {
         Guard.ArgumentNotNull(leistung, "leistung");
         Guard.ArgumentNotNull(context, "context");

         if (!(ValidatorIdentity.ValidFrom <= leistung.Date))
         {
            return _NotificationCollection;
         }
         if (!(ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil))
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
            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof(VerifierPatient).ToString());
         }

         if (IsWrongParticipationQuarter(leistung, patient))
         {
            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
         }
         return _NotificationCollection;
      }

		internal bool IsWrongParticipationQuarter(VerifierLeistung leistung, VerifierPatient patient)
      {
         // DateTime.MinValue marks that no participation has been chosen yet.
         DateTime latestParticipation = DateTime.MinValue;
         foreach (VerifierPatientParticipation participation in patient.PatientParticipations)
         {

            // Participations without a start date, or starting after the Leistung, are ignored;
            // among the rest, the latest start wins.
            if (participation.ParticipationFrom == null)
            {
               continue;
            }
            if (leistung.Date < participation.ParticipationFrom)
            {
               continue;
            }
            if (latestParticipation >= participation.ParticipationFrom.Value)
            {
               continue;
            }
            latestParticipation = participation.ParticipationFrom.Value;
         }
         // With no qualifying participation, latestParticipation stays MinValue and the Leistung
         // is treated as being in the wrong quarter.
         if ((leistung.Date < latestParticipation) || latestParticipation.Equals(DateTime.MinValue))
         {
            return true;
         }
         // The Leistung passes only when the computed quarter equals the attribute value converted
         // to an integer.
         if (_DateCalculator.GetParticipationQuarter(latestParticipation, leistung.Date) == Convert.ToInt32(GetAttributeValue(_ParticipationQuarter)))
         {
            return false;
         }
         return true;
      }
   }
}
