/*
 * Flags a Leistung by the patient's day of life on the Leistung date, measured against an
 * inclusive DayOfLifeMin to DayOfLifeMax range. OnValidate gates on the validity window and
 * DoCheck, reads VerifierPatient, and builds an error when CheckInterval returns false. The
 * Include attribute decides whether the range is required or forbidden.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class DayOfLifeIntervalValidator : LeistungsValidatorBase
   {
      private readonly String _DayOfLifeMin = "DayOfLifeMin";
      private readonly String _DayOfLifeMax = "DayOfLifeMax";
      private readonly String _Include = "Include";

      public DayOfLifeIntervalValidator()
      {
         AddAttribute(new ValidatorAttribute(_DayOfLifeMin));
         AddAttribute(new ValidatorAttribute(_DayOfLifeMax));
         AddAttribute(new ValidatorAttribute(_Include));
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
            // Missing patient data is handed to ValidatorExceptionProvider rather than becoming a
            // notification.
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
      /// Parses the birth date as DDMMYYYY and counts the birth day itself as day 1. Example: born
      /// 01.01.2020 with a Leistung on 10.01.2020 gives 9 days plus 1, which is day 10.
      /// </summary>
      private Boolean CheckInterval(DateTime referenceDate, String birthDateString)
      {
         DateTime birthday = ConvertUtil.ConvertString2Date(birthDateString, ConvertUtil.DateFormat.DDMMYYYY);
         // TimeSpan.Days drops any partial day.
         Int32 dayOfBirthday = (referenceDate - birthday).Days + 1;
         Boolean include = Convert.ToBoolean(GetAttributeValue(_Include));

         // Both bounds are inclusive.
         Boolean checkIsTrue = dayOfBirthday >= Convert.ToInt32(GetAttributeValue(_DayOfLifeMin)) &&
                               dayOfBirthday <= Convert.ToInt32(GetAttributeValue(_DayOfLifeMax));

         // Include true requires the day to lie inside the range. Include false requires it to lie
         // outside, so a day inside the range then fails.
         return include ? checkIsTrue : !checkIsTrue;
      }
   }
}
