using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Cares for for a specific validators that it is applied.
    /// </summary>
    [DebuggerDisplay("ValidatorIdentity -> ContractIdentifier: {ContractIdentifier}, FeeAnnexIdentifier: {FeeAnnexIdentifier}, LeistungsZiffer: {LeistungsZiffer}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class ValidatorIdentity
    {
        #region Property Related Methods

        /// <summary>
        /// The contract identifier for which the validator is to appliy
        /// </summary>
        public string ContractIdentifier
        {
            get; 
            set;
        }

        /// <summary>
        /// The Fee identifier within the contract to which the validator is to appliy
        /// </summary>
        public string FeeAnnexIdentifier
        {
            get; 
            set;
        }

        /// <summary>
        /// The leistungs ziffer ther validator is responsible for
        /// </summary>
        public string LeistungsZiffer
        {
            get; 
            set;
        }

        /// <summary>
        /// Valid from date
        /// </summary>
        public DateTime ValidFrom
        {
            // A service dated before this is skipped by the validators.
            get; 
            set;
        }

        /// <summary>
        /// Valid untile date
        /// </summary>
        public DateTime ValidUntil
        {
            // DateTime.MinValue marks an open-ended validity.
            get; 
            set;
        }

        /// <summary>
        /// Verification Category the validator belongs to.
        /// The values are described in locale files (va_ValidatorIdentifier[ValidationCategory])
        /// </summary>
        public ValidationCategory ValidationCategory
        {
            get;
            set;
        }

        /// <summary>
        /// Participation Context the validator supports.
        /// </summary>
        public int ParticipationContext
        {
            // The value is stored as a plain int.
            get;
            set;
        }

        /// <summary>
        /// List IK conditions
        /// </summary>
        public ValidatorConditions Conditions
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor for validator indentity
        /// </summary>
        public ValidatorIdentity()
        {
            // Starts with empty condition lists, so no IK, group or region restriction applies
            // until entries are added.
            Conditions = new ValidatorConditions();
        }

        #endregion
    }
}
