using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// LeistungsValidatorFactory interface definition
    /// </summary>
    public interface ILeistungsValidatorFactory
    {
        /// <summary>
        /// Builds a all validators from the current Setup.
        /// </summary>
        /// <returns>A list of IValidators&lt;VerifierLeistung&gt;, used to validate leistungen </returns>
        IList<IList<IValidator<VerifierLeistung>>> BuildAllValidators();
    }
}
