/*
 * Extends the common Notification, passing key and message to its base constructor, with the error
 * type, error identity, whether the error can be assigned, and the ID of the Leistung it concerns.
 * All four values are fixed in the constructor and exposed through read-only properties.
 * ValidatorNotificationMapper reads them, together with the base key and message, to build a
 * VerifierError.
 */
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Implements a base Notification Class
    /// </summary>
    public class ValidatorNotification : Notification
    {
        private readonly VerifierErrorType _Type;

        private readonly VerifierErrorIdentity _Identity;

        private readonly bool _CanBeAssigned;

        /// <summary>
        /// The message builders in this namespace fill this from the Leistung's P4mLeistungID.
        /// </summary>
        private readonly string _LeistungsId;

        public ValidatorNotification(string key, string message, VerifierErrorType type, VerifierErrorIdentity identity, bool canBeAssigned, string leistungsId)
            : base(key, message)
        {
            this._Type = type;
            this._Identity = identity;
            this._CanBeAssigned = canBeAssigned;
            this._LeistungsId = leistungsId;
        }

        public bool CanBeAssigned
        {
            get
            {
                return this._CanBeAssigned;
            }
        }

        public VerifierErrorIdentity Identity
        {
            get
            {
                return this._Identity;
            }
        }

        public VerifierErrorType ErrorType
        {
            get
            {
                return this._Type;
            }
        }

        public string LeistungsId
        {
            get
            {
                return this._LeistungsId;
            }
        }
    }
}
