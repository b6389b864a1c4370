/*
 * Reports a Leistung whose patient's insurer does not match the IKs or IK groups configured for a
 * given Leistungsziffer. OnValidate applies the validity window and DoCheck, requires a patient
 * with a KVK and historic data in the context, and then asks WrongIKForSpecificLeistung. That
 * method finds the main insurer through the integrated care contract for the cost center, contract
 * name and date. It then tests that insurer against the semicolon-separated IkNr and IkGroup
 * attributes. A wrong result creates an error through the injected notification builder.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Checks if a leistung is used with a defined IK or GROUP of IKs.
    /// </summary>
    public class IKSpecificLeistungValidator : LeistungsValidatorBase
    {
        /// <summary>
        /// Chains to the internal constructor with the default notification builder and then
        /// registers the three attributes; the internal constructor on its own registers none.
        /// </summary>
        public IKSpecificLeistungValidator()
            : this(new IkSpecificLeistungNotificationBuilder())
        {
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_LeistungsZiffer, Dorrezo.Common.Validation.Priority.VeryHigh));
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_IkNr, Dorrezo.Common.Validation.Priority.VeryHigh));
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_IkGroup, Dorrezo.Common.Validation.Priority.VeryHigh));
            
        }

        private readonly string _LeistungsZiffer = "LeistungsZiffer";
        private readonly string _IkNr = "IkNr";
        private readonly string _IkGroup = "IkGroup";

        private readonly IValidatorNotificationBuilder _NotificationBuilder;
        private VerifierLeistung _FoundWrongLeistung = new VerifierLeistung();
        private VerifierKVK _FoundWrongKVK = new VerifierKVK();

        internal IKSpecificLeistungValidator(IValidatorNotificationBuilder builder)
        {
            _NotificationBuilder = builder;
        }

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
                        // Each piece of context data is checked in turn and reported through the
                        // exception provider if it is missing, before any of it is used.
                        VerifierPatient patient = context.Get<VerifierPatient>();
                        if (patient == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierPatient).ToString());
                        }

                        VerifierKVK kvk = patient.KVK;
                        if (kvk == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierKVK).ToString());
                        }

                        VerifierHistoricData historicData = context.Get<VerifierHistoricData>();
                        if (historicData == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());
                        }

                        if (WrongIKForSpecificLeistung(leistung, kvk, context))
                        {
                            CheckLeistungBeschreibung(leistung, historicData);

                            // The notification carries the configured IK list when one is set, and
                            // the IK group list otherwise.
                            string value = GetAttributeValue(_IkNr);
                            if (string.IsNullOrEmpty(value))
                                value = GetAttributeValue(_IkGroup);

                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, value, ErrorProperties));
                        }
                    }
                }
            }

            return _NotificationCollection;
        }        
      
        /// <summary>
        /// Starts at true ("wrong"). It turns false only when the Leistungsziffer equals the
        /// configured one and a configured IK or group matches the main insurer on the Leistung's
        /// date. The first match ends the loop it is found in.
        /// </summary>
        internal bool WrongIKForSpecificLeistung(VerifierLeistung leistung, VerifierKVK kvk, ValidationContext context)
        {
            bool retVal = true;

            if (GetAttributeValue(_LeistungsZiffer).Equals(leistung.Leistungsziffer))
            {
                // hauptkk stays null unless the cost center and the contract are both in the
                // context and a contract exists for that date. While it is null, neither check
                // below can return false.
                MainHealthInsurance hauptkk = null;

                VerifierCostCenter verifierCostCenter = context.Get<VerifierCostCenter>();
                VerifierContract verifierContract = context.Get<VerifierContract>();

                if (verifierContract != null && verifierCostCenter != null)
                {
                    IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(verifierCostCenter.CostCenterId, verifierContract.IdentifyingName, leistung.Date);

                    if (integratedCareContract != null)
                        hauptkk = integratedCareContract.GetMainHealthIkWithGroup(
                            CostCenter.FindByID(verifierCostCenter.CostCenterId),
                            kvk.KrankenkassennummerIK, leistung.Date);
                }

                string ikValue = GetAttributeValue(_IkNr);
                if (!string.IsNullOrEmpty(ikValue) && hauptkk != null)
                {
                    // Example: IkNr "101;202" tries 101 first, then 202, and stops at the first
                    // one that Exists reports for the date.
                    string[] ikValues = ikValue.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    if (ikValues.Length > 0)
                    {
                        foreach (string ik in ikValues)
                        {
                            if (hauptkk.Exists(ik, leistung.Date))
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }

                string ikGroupValue = GetAttributeValue(_IkGroup);
                if (!string.IsNullOrEmpty(ikGroupValue))
                {
                    string[] ikGroupValues = ikGroupValue.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    if (ikGroupValues.Length > 0)
                    {
                        foreach (string group in ikGroupValues)
                        {
                            long ikGroup = 0;

                            // A group that fails to parse stays 0 and is skipped like any
                            // non-positive value, so "7;abc" tests only group 7.
                            long.TryParse(group, out ikGroup);

                            if (ikGroup > 0 && hauptkk != null)
                            {
                                if (hauptkk.MatchesIkGroup(0, ikGroup, leistung.Date))
                                {
                                    retVal = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        internal VerifierLeistung WrongLeistung { 
            get { return _FoundWrongLeistung; } 
        }

        internal VerifierKVK WrongKVK
        {
            get { return _FoundWrongKVK; }
        }
    }
}
