/*
 * Limits how often a Leistung, optionally summed with other Ziffern, may occur on one calendar
 * day. OnValidate gates on the validity window and DoCheck, reads VerifierHistoricData, and calls
 * DailyOccurrencesOfLeistungExceedsMaxCount. A true result adds an error to
 * _NotificationCollection.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class DailyOccurrenceValidator : LeistungsValidatorBase
   {
		private readonly ISearchHelper<VerifierLeistung> _SearchHelper;

      /// <summary>
      /// Only the parameterless constructor registers MaxDailyOccurrences and the low-priority
      /// InSumWithOtherCyphers attribute.
      /// </summary>
      public DailyOccurrenceValidator() : this(new SearchHelper())
      {
         AddAttribute(new ValidatorAttribute(_MaxDailyOccurrences));
         AddAttribute(new ValidatorAttribute(_InSumWithOtherCyphers, Priority.Low));
      }

      private readonly String _MaxDailyOccurrences = "MaxDailyOccurrences";
      private readonly String _InSumWithOtherCyphers = "InSumWithOtherCyphers";

		public DailyOccurrenceValidator(ISearchHelper<VerifierLeistung> searchHelper)
		{
			_SearchHelper = searchHelper;
		}

      protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
      {
         Guard.ArgumentNotNull(leistung, "leistung");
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
         VerifierHistoricData historicData = context.Get<VerifierHistoricData>();
         if (historicData == null)
         {
            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof(VerifierHistoricData).ToString());
         }

         if (DailyOccurrencesOfLeistungExceedsMaxCount(leistung, historicData))
         {
            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
         }
         return _NotificationCollection;
      }

		/// <summary>
		/// Starts from the current Anzahl minus one and adds the Anzahl of every same-day historic
		/// entry whose Ziffer is listed. The limit counts as exceeded once the total reaches
		/// MaxDailyOccurrences. Example: with a maximum of 1, current Anzahl 1 and one other
		/// same-day entry with Anzahl 1, the total is 0+1=1, which is not below 1, so the result is
		/// true. With no such entry the total is 0 and the result is false.
		/// </summary>
		internal bool DailyOccurrencesOfLeistungExceedsMaxCount(VerifierLeistung leistung, VerifierHistoricData historicLeistungen)
      {
         Int32 anzahl = leistung.Anzahl - 1;
         String leistungenInSum = GetAttributeValue("InSumWithOtherCyphers");
         List<String> hitLeistungsziffers = new List<String>();
         if (!(String.IsNullOrEmpty(leistungenInSum)))
         {
            // The attribute holds Ziffern separated by ';'; empty pieces, as in "a;;b", are
            // dropped.
            hitLeistungsziffers.AddRange(leistungenInSum.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
         }
         // The Leistung's own Ziffer is always added, so the sum includes it even with no
         // attribute value.
         hitLeistungsziffers.Add(leistung.Leistungsziffer);

         foreach (var historicLeistung in historicLeistungen.Leistungen)
         {
            // Skipping the entry with the same P4mLeistungID keeps the current Leistung from being
            // counted twice when it already appears in the history.
            if (!hitLeistungsziffers.Contains(historicLeistung.Leistungsziffer) || historicLeistung.P4mLeistungID == leistung.P4mLeistungID)
            {
               continue;
            }
            // Comparing .Date ignores the time of day.
            if (historicLeistung.Date.Date == leistung.Date.Date)
            {
               anzahl += historicLeistung.Anzahl;
            }
         }

         if (anzahl < Convert.ToInt32(GetAttributeValue(_MaxDailyOccurrences)))
         {
            return false;
         }
         return true;
      }
   }
}
