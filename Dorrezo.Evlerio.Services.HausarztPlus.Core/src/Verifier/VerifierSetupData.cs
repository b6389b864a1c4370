using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier
{
    /// <summary>
    /// Represents the data required for a verifier instance to be set up.
    /// </summary>
    public class VerifierSetupData
    {
        /// <summary>
        /// Gets or sets the verifier data guid.
        /// </summary>
        public Guid VerifierSetupDataGuid { get; set; }

        /// <summary>
        /// Gets or sets the leistungs ziffer id.
        /// </summary>
        public long LeistungsZifferId { get; set; }

        /// <summary>
        /// Gets or sets the validator id.
        /// </summary>
        public long ValidatorId { get; set; }

        /// <summary>
        /// Gets or sets the validator name.
        /// </summary>
        public string ValidatorName { get; set; }

        /// <summary>
        /// Gets or sets the ValidatorAttributeId.
        /// </summary>
        public long ValidatorAttributeId { get; set; }

        /// <summary>
        /// Gets or sets the AttributeName.
        /// </summary>
        public string AttributeName { get; set; }

        /// <summary>
        /// Gets or sets the AttributeValue.
        /// </summary>
        public string AttributeValue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a value is Required.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Gets or sets the AttributeType.
        /// </summary>
        public string AttributeType { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the ErrorCode.
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the ErrorText.
        /// </summary>
        public string ErrorText { get; set; }

        /// <summary>
        /// Gets or sets the LeistungsZiffer.
        /// </summary>
        public string LeistungsZiffer { get; set; }

        /// <summary>
        /// Gets or sets the ParticipationContext.
        /// </summary>
        public int ParticipationContext { get; set; }

        /// <summary>
        /// Gets or sets the revision valid from date.
        /// </summary>
        public DateTime RevisionValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the IdentifyingName.
        /// </summary>
        public string IdentifyingName { get; set; }

        /// <summary>
        /// Gets or sets the 'ValidationCategory'.
        /// </summary>
        public ValidationCategory ValidationCategory { get; set; }

        /// <summary>
        /// Gets or sets the ErrorType.
        /// </summary>
        public VerifierErrorType ErrorType { get; set; }

        /// <summary>
        /// Gets or sets the ErrorIdentity.
        /// </summary>
        public VerifierErrorIdentity ErrorIdentity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this LeistungsZiffer CanBeAssigned.
        /// </summary>
        public bool CanBeAssigned { get; set; }
    }
}
