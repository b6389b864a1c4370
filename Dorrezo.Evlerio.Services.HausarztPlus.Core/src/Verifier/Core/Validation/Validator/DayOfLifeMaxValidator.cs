/*
 * Flags a Leistung when the patient's day of life on the Leistung date is past DayOfLifeMax.
 * OnValidate gates on the validity window and DoCheck, reads VerifierPatient, and builds an error
 * into _NotificationCollection when CheckInterval returns false.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class DayOfLifeMaxValidator : LeistungsValidatorBase
   {
      private readonly String _DayOfLifeMax = "DayOfLifeMax";
      

      public DayOfLifeMaxValidator()
      {
         AddAttribute(new ValidatorAttribute(_DayOfLifeMax));
      }

      protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
      {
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

            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof(VerifierPatient).ToString());
         }

         if (!CheckInterval(leistung.Date, patient.Birthdate))
         {
            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
         }
         return _NotificationCollection;
      }

      /// <summary>
      /// Parses the birth date as DDMMYYYY, counts the birth day as day 1, and allows any day up to
      /// and including DayOfLifeMax. Example: with a maximum of 28, born 01.03. and a Leistung on
      /// 29.03. gives 28 days plus 1, which is day 29, so the result is false and an error follows.
      /// A Leistung on 28.03. is day 28 and passes.
      /// </summary>
      private Boolean CheckInterval(DateTime referenceDate, String birthDateString)
      {
         DateTime birthday = ConvertUtil.ConvertString2Date(birthDateString, ConvertUtil.DateFormat.DDMMYYYY);
         Int32 dayOfBirthday = (referenceDate - birthday).Days + 1;

         Boolean checkIsTrue = dayOfBirthday <= Convert.ToInt32(GetAttributeValue(_DayOfLifeMax));

        return checkIsTrue ;
      }
    }
}
