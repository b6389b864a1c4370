/*
 * Rejects a Leistung when the history already holds a Leistung with the excluded Ziffer in the
 * same quarter. OnValidate gates on the validity window and DoCheck, reads VerifierHistoricData,
 * and calls OtherLeistungsZifferIsFoundInSameQuarter, which stores the first match in
 * _FoundExcludedLeistung. The notification builder then receives both the current and the matched
 * Leistung, so the search must run before the notification is created.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class ExcludeOtherLeistungInTheSameQuarterValidator : LeistungsValidatorBase
   {
      private readonly IValidatorNotificationBuilder _NotificationBuilder;
      private readonly IDateCalculations _DateCalculator;
      /// <summary>
      /// Only this constructor registers the attributes; QuartersAfter and QuartersBefore are
      /// registered with low priority.
      /// </summary>
      public ExcludeOtherLeistungInTheSameQuarterValidator() : this(new DateCalculations(), new ExcludeOtherLeistungNotificationBuilder())
      {
         AddAttribute(new ValidatorAttribute(_LeistungsZifferToExclude));
         AddAttribute(new ValidatorAttribute(_QuartersAfter, Priority.Low));
         AddAttribute(new ValidatorAttribute(_QuartersBefore, Priority.Low));
      }

      private readonly String _LeistungsZifferToExclude = "LeistungsZifferToExclude";
      private readonly String _QuartersBefore = "QuartersBefore";
      private readonly String _QuartersAfter = "QuartersAfter";
      /// <summary>
      /// Instance state shared between the search and OnValidate. Each search overwrites it, and
      /// sets it to null when nothing matches.
      /// </summary>
      private VerifierLeistung _FoundExcludedLeistung = new VerifierLeistung();
      
      /// <summary>
      /// Lets a caller supply the quarter calculator and notification builder; no attributes are
      /// registered here.
      /// </summary>
      internal ExcludeOtherLeistungInTheSameQuarterValidator(IDateCalculations dateCalculator, IValidatorNotificationBuilder builder)
      {
         _DateCalculator = dateCalculator;
         _NotificationBuilder = builder;
      }

      protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
      {
         Guard.ArgumentNotNull(leistung, "leistung");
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
         VerifierHistoricData historicData = context.Get<VerifierHistoricData>();
         if (historicData == null)
         {
            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof(VerifierHistoricData).ToString());
         }
         if (OtherLeistungsZifferIsFoundInSameQuarter(leistung, historicData))
         {
            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, _FoundExcludedLeistung, ErrorProperties));
         }
         return _NotificationCollection;
      }

      internal bool OtherLeistungsZifferIsFoundInSameQuarter(VerifierLeistung leistung, VerifierHistoricData historicLeistungen)
      {
         // List.Find returns the first entry, in list order, whose Ziffer equals
         // LeistungsZifferToExclude and whose date IDateCalculations places in the same quarter as
         // the current Leistung. It returns null when no entry matches.
         _FoundExcludedLeistung =
            historicLeistungen.Leistungen.Find(
               delegate(VerifierLeistung x)
               {
                  // The attribute value is read again for every entry examined.
                  return x.Leistungsziffer == GetAttributeValue(_LeistungsZifferToExclude) &&
                         (_DateCalculator.DatesAreInSameQuarter(
                                       leistung.Date,
                                       x.Date));
               });
         if (_FoundExcludedLeistung == null)
         {
            return false;
         }
         return true;
      }
   }
}
