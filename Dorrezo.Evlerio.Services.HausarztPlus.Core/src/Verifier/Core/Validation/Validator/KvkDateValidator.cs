/*
 * Flags a Leistung when the validity end date on the patient's VerifierKVK cannot be parsed as a
 * date at all. OnValidate checks the validity window and DoCheck, requires the KVK context data
 * and calls KvkHasValidDate. A false result adds an error through ValidatorErrorMessageProvider.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class KvkDateValidator : LeistungsValidatorBase
    {
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                // A ValidUntil equal to DateTime.MinValue stands for no end date.
                if (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        var kvk = context.Get<VerifierKVK>();

                        if (kvk == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierKVK).ToString());
                        }

                        if (!KvkHasValidDate(kvk))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool KvkHasValidDate(VerifierKVK kvk)
        {
            Guard.ArgumentNotNull(kvk, "kvk");

            DateTime dateTime;
            // DateTime.TryParse uses the current culture's formats and returns false for null or
            // empty text. The parsed value is discarded, so an end date already in the past still
            // passes.
            return DateTime.TryParse(kvk.BisDatumDerGueltigkeit, out dateTime);
        }
    }
}
