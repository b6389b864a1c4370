using System;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Thrown when a validator cannot do its work: a value it was given cannot be read, or data it
    /// needs is missing from the validation context.
    /// </summary>
    [Serializable]
    public class ValidatorException : Exception
    {
        public ValidatorException(string message)
            : base(message)
        {
        }
    }
}
