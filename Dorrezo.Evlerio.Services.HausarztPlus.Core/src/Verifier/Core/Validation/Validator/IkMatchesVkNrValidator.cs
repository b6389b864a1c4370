/*
 * Reports a Leistung when the current KVK's IK is not among the IKs of a list of KVKs supplied in
 * the context. OnValidate applies the validity window and DoCheck, requires both the
 * IList<VerifierKVK> and a single VerifierKVK from the context, and calls IkMatchesVkNr. When
 * there is no match, it builds the error message into the shared notification collection.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class IkMatchesVkNrValidator : LeistungsValidatorBase
    {
        public IkMatchesVkNrValidator()
        {
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_ContractIdentifier, Dorrezo.Common.Validation.Priority.VeryHigh));
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_HealthInsuranceName, Dorrezo.Common.Validation.Priority.VeryHigh));
        }

        private readonly string _ContractIdentifier = "ContractIdentifier";
        private readonly string _HealthInsuranceName = "HealthInsuranceName";


        /// <summary>
        /// Diese Methode führt die eigentliche Validierung der übergebenenen Leistung aus
        /// </summary>
        protected override Dorrezo.Common.Validation.NotificationCollection OnValidate(VerifierLeistung leistung, Dorrezo.Common.Validation.ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        // The list and the single KVK are separate context entries looked up by
                        // type. Each must be present, or the exception provider reports it as
                        // missing.
                        IList<VerifierKVK> insurances = context.Get<IList<VerifierKVK>>();
                        if (insurances == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(IList<VerifierKVK>).ToString());
                        }

                        VerifierKVK kvk = context.Get<VerifierKVK>();
                        if (kvk == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierKVK).ToString());
                        }

                        if (!IkMatchesVkNr(kvk, insurances))
                        {
                            // Historic data is fetched here without a null check and passed to
                            // CheckLeistungBeschreibung as it is.
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// Scans the list with an ordinal, case-sensitive comparison and stops at the first equal
        /// IK. For example, IK "123456789" returns true against a list that holds "123456789". An
        /// empty list returns false.
        /// </summary>
        internal bool IkMatchesVkNr(VerifierKVK kvk, IList<VerifierKVK> insurances)
        {
            Guard.ArgumentNotNull(kvk, "kvk");
            Guard.ArgumentNotNull(insurances, "insurances");
            bool ikMatchesVkNr = false;
            foreach (VerifierKVK verifierKvk in insurances)
            {
                if (string.Equals(kvk.KrankenkassennummerIK,
                                  verifierKvk.KrankenkassennummerIK,
                                  System.StringComparison.Ordinal))
                {
                    ikMatchesVkNr = true;
                    break;
                }
            }
            return ikMatchesVkNr;
        }
    }
}
