using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// A value handed to validators: the id the validators refer to, the name shown to the user
    /// and the value itself.
    /// </summary>
    public abstract class ValidatorTargetBase<T> : IFDValidatorGenericTarget<T>
    {
        protected ValidatorTargetBase(string id)
        {
            Id = id;
        }

        public string Id { get; set; }

        public string Alias { get; set; }

        public T Value { get; set; }
    }
}
