/*
 * Flags a Leistung once its count, plus the counts of matching historic entries within a span of
 * calendar years, reaches a limit. OnValidate skips Leistungen outside the validator's validity
 * window or rejected by DoCheck, reads VerifierHistoricData from the context, and asks
 * CalendarYearsHaveExpiredSinceLastPrescription whether the limit is still clear. Only a false
 * answer builds an error into _NotificationCollection.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class CalendarYearValidator : LeistungsValidatorBase
   {
      private readonly ISearchHelper<VerifierLeistung> _SearchHelper;
      /// <summary>
      /// Only this constructor registers the Amount and CalendarYears attributes. Field
      /// initializers run before the chained constructor, so both names are already set when
      /// AddAttribute is called here.
      /// </summary>
      public CalendarYearValidator() : this(new SearchHelper())
      {
         AddAttribute(new ValidatorAttribute(_Amount));
         AddAttribute(new ValidatorAttribute(_CalendarYears));
      }

      private readonly String _CalendarYears = "CalendarYears";
      private readonly String _Amount = "Amount";

      public CalendarYearValidator(ISearchHelper<VerifierLeistung> searchHelper)
      {
         _SearchHelper = searchHelper;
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
         // A ValidUntil of DateTime.MinValue leaves the window open-ended.
         if (!((ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) ) || leistung.Date <= ValidatorIdentity.ValidUntil))
         {
            return _NotificationCollection;
         }
         if (!DoCheck(leistung, context))
         {
            return _NotificationCollection;
         }
         VerifierHistoricData historicData = context.Get<VerifierHistoricData>();
         if (historicData == null)
         {
            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof(VerifierHistoricData).ToString());
         }

         if (CalendarYearsHaveExpiredSinceLastPrescription(leistung, historicData))
         {
            return _NotificationCollection;
         }
         CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
         ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
         return _NotificationCollection;
      }

      /// <summary>
      /// Starts from the current Anzahl minus one. It adds the Anzahl of each historic entry
      /// returned for this Leistung whose year differs by less than CalendarYears, and returns true
      /// while the total is below Amount. Example: CalendarYears 2, Amount 1, current Anzahl 1 in
      /// 2020. A 2019 entry with Anzahl 1 gives 0+1=1, which is not below 1, so the result is false
      /// and an error follows. A 2018 entry is skipped, the total stays 0, and the result is true.
      /// </summary>
      internal bool CalendarYearsHaveExpiredSinceLastPrescription(VerifierLeistung actualLeistung,
                                                                    VerifierHistoricData historicData)
      {
         Int32 calenderYears = Convert.ToInt32(GetAttributeValue(_CalendarYears));
         Int32 amount = Convert.ToInt32(GetAttributeValue(_Amount));
         Int32 anzahl = actualLeistung.Anzahl - 1;

         List<VerifierLeistung> historicLeistungen = _SearchHelper.GetAllElementsForZiffer(actualLeistung, historicData.Leistungen);         
         foreach (VerifierLeistung leistung in historicLeistungen)
         {
            // Only year numbers are compared, so December and the following January are one year
            // apart; Math.Abs lets later years count as well.
            if (Math.Abs(leistung.Date.Year - actualLeistung.Date.Year) >= calenderYears)
            {
               continue;
            }
            anzahl += leistung.Anzahl;
         }
         if (anzahl < amount)
         {
            return true;
         }
         return false;
      }
   }
}
