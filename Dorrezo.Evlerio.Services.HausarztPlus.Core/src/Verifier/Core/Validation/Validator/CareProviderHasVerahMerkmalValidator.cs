/*
 * Reports an error for a Leistung whose care provider has HasVerahMerkmal unset. OnValidate
 * applies the validity-window and DoCheck gates, reads VerifierCareProvider from the context, and
 * adds an error to _NotificationCollection only when CareProviderHasNoVerahMerkmal returns true.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
   public class CareProviderHasVerahMerkmalValidator : LeistungsValidatorBase
   {
      protected override NotificationCollection OnValidate(VerifierLeistung leistung, 
                                                           ValidationContext context)
      {
         Guard.ArgumentNotNull(leistung, "leistung");
         Guard.ArgumentNotNull(context, "context");

         if (!(ValidatorIdentity.ValidFrom <= leistung.Date))
         {
            return _NotificationCollection;
         }
         // A ValidUntil of DateTime.MinValue leaves the validity window open-ended.
         if (!(ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil))
         {
            return _NotificationCollection;
         }
         if (!DoCheck(leistung, context))
         {
            return _NotificationCollection;
         }
         VerifierCareProvider caceProvider = context.Get<VerifierCareProvider>();
         if (caceProvider == null)
         {
            // A missing care provider is handed to ValidatorExceptionProvider rather than reported
            // as a notification.
            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                          typeof (VerifierCareProvider).ToString());
         }
         
         if (CareProviderHasNoVerahMerkmal(caceProvider))
         {
            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
         }
         return _NotificationCollection;
      }

      /// <summary>
      /// Returns the negation of HasVerahMerkmal, so true means the error case.
      /// </summary>
      internal bool CareProviderHasNoVerahMerkmal(VerifierCareProvider careProvider)
      {
         if (careProvider.HasVerahMerkmal)
         {
            return false;
         }
         return true;
      }      
   }
}
