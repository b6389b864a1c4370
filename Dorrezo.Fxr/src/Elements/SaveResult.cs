using Dorrezo.Fxr.Util;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// The result of saving a form: the identity the form's entity has after the save and the
    /// notifications of the validation that ran before it. Succeeded is false when validation
    /// found errors, and the form was then not persisted.
    /// </summary>
    public class SaveResult<TIdentity> : OperationResult
    {
        private readonly TIdentity _Identity;

        public SaveResult(TIdentity identity)
            : this(identity, new NotificationResult())
        {
        }

        public SaveResult(TIdentity identity, NotificationResult validationResult)
            : base(validationResult)
        {
            _Identity = identity;
        }

        public TIdentity Identity => _Identity;
    }
}
