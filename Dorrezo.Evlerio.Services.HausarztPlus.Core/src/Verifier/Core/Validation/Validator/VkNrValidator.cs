using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Validates the "Leistung" for a specific <see cref="VerifierLeistung"/>.
    /// </summary>
    public class VkNrValidator : LeistungsValidatorBase
    {        
        /// <summary>
        /// Configured expected number of digits; it is parsed with Convert.ToInt64 each time it is
        /// checked.
        /// </summary>
        private readonly string _VkNrLength = "VkNrLength";
        
        /// <summary>
        /// Initializes a new instance of the <see cref="VkNrValidator"/> class.
        /// </summary>
        public VkNrValidator()
        {
            AddAttribute(new ValidatorAttribute(_VkNrLength, Priority.Low));
        }

        /// <summary>
        ///  When implemented in a deriving class, provides custom validation logic.
        /// </summary>
        /// <param name="leistung">The <see cref="VerifierLeistung"/> to validate.</param>
        /// <param name="context">The current <see cref="ValidationContext"/>.</param>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            // Validator-Merkmale anwenden
            if (ValidatorIdentity.ValidFrom > leistung.Date)
                return _NotificationCollection;
            
            // A ValidUntil of DateTime.MinValue means open-ended validity.
            if (!ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) && leistung.Date > ValidatorIdentity.ValidUntil)
                return _NotificationCollection;

            if (DoCheck(leistung, context))
            {
                VerifierKVK kvkData = context.Get<VerifierKVK>();
                // The provider call is expected to throw; otherwise kvkData.AbrechnungsVKNR below
                // dereferences null.
                if (kvkData == null)
                {
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierKVK).ToString());
                }

                // A null AbrechnungsVKNR is rejected by the guard in VkNrHasValidLength and is not
                // reported as an invalid length.
                if (VkNrHasValidLength(kvkData.AbrechnungsVKNR) == false)
                {
                    // To add missing leistungsziffer information
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                    ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, this.ErrorProperties);
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// Valid means the value parses as Int64 and its character count equals VkNrLength, so
        /// "0123" with length 4 passes.
        /// </summary>
        internal bool VkNrHasValidLength(string vknr)
        {
            Guard.ArgumentNotNull(vknr, "vknr");

            // If the string is not numeric -> return false
            try
            {
                // A value outside the Int64 range throws OverflowException, which this catch does
                // not handle; a leading sign still parses.
                System.Convert.ToInt64(vknr);
            }
            catch (System.FormatException)
            {
                return false;
            }

            // compare the length passed in with the configured length.
            long lengthFromValidator = System.Convert.ToInt64(GetAttributeValue(_VkNrLength));
            
            // Length is taken from the string and not from the number, so leading zeros count.
            if (lengthFromValidator != vknr.Length)
            {
                return false;
            }
            return true;
        }
    }
}
