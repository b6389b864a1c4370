using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Exception provider that throws exceptions on incorrect validator setting.
    /// </summary>
    public static class ValidatorExceptionProvider
    {
        /// <summary>
        /// Throws a Validator Exception in case of missing context data. This will cause the LeistungsVerifierFactory not to be build.
        /// </summary>
        /// <param name="classname"></param>
        /// <param name="contextInstanceName"></param>
        internal static void ThrowExceptionOnMissingContextData(string classname, string contextInstanceName)
        {
            // This always throws, so callers never continue after it.
            throw new ValidatorException(string.Format("Missing ValidationContext data in validator class: {0}, missing type: {1}", classname, contextInstanceName));
        }


        /// <summary>
        /// Throws a Validator Exception in case of invalid attribute types. This will cause the LeistungsVerifierFactory not to be build.
        /// </summary>
        /// <param name="classname"></param>
        internal static void ThrowExceptionOnInvalidValidatorAttributeValue(string classname)
        {
            // This always throws a ValidatorException that names the class whose attribute value
            // is invalid.
            throw new ValidatorException(string.Format("Invalid attribute value in validator class: {0}", classname));
        }
    }
}
