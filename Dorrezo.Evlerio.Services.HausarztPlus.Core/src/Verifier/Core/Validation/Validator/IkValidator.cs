/*
 * Reports a Leistung whose KVK IK is not numeric or whose length matches neither of two configured
 * lengths. OnValidate applies the validity window and DoCheck, requires a VerifierKVK from the
 * context, and passes its IK to IkHasValidLength. A false result adds an error message to the
 * shared notification collection.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Checks if ik is numeric and has one of the configured valid lengths.
    /// </summary>
    public class IkValidator : LeistungsValidatorBase
    {
        public IkValidator()
        {
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_IkSevenDigits, Dorrezo.Common.Validation.Priority.VeryHigh));
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_IkNineDigits, Dorrezo.Common.Validation.Priority.VeryHigh));
        }

        private readonly string _IkSevenDigits = "IkSevenDigits";
        private readonly string _IkNineDigits = "IkNineDigits";
        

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
                        VerifierKVK kvk = context.Get<VerifierKVK>();
                        if (kvk == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierKVK).ToString());
                        }

                        if (!IkHasValidLength(kvk.KrankenkassennummerIK))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// Rejects a non-numeric IK first, then compares the string length with the IkSevenDigits
        /// and IkNineDigits attribute values.
        /// </summary>
        internal bool IkHasValidLength(string ik)
        {
            Guard.ArgumentNotNull(ik, "ik");

            // Convert.ToInt64 uses the integer number style, so surrounding whitespace and a
            // leading sign still parse and count toward Length. Only FormatException becomes
            // false; other conversion exceptions propagate.
            try
            {
                Convert.ToInt64(ik);
            }
            catch (FormatException)
            {
                return false;
            }

            // The attribute values are lengths, not digits. With 7 and 9 configured, "123456789"
            // returns true and "12345678" returns false.
            long sevenDigits = Convert.ToInt64(GetAttributeValue(_IkSevenDigits));
            long nineDigits = Convert.ToInt64(GetAttributeValue(_IkNineDigits));
            if (sevenDigits != ik.Length && nineDigits != ik.Length)
            {
                return false;
            }

            return true;
        }
    }
}
