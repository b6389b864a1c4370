using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Interface to define methods to create a List of <see cref="ValidatorSetupData">ValidatorSetupData</see> into 
    /// a list of <see cref="IList&lt;ValidatorSetupData&gt;">IList&lt;ValidatorSetupData&gt;</see>
    /// </summary>
    public interface IValidatorSetupDataListMapper
    {
        /// <summary>
        /// Creates a list of <see cref="IList&lt;ValidatorSetupData&gt;">IList&lt;ValidatorSetupData&gt;</see> from a list of <see cref="ValidatorSetupData">ValidatorSetupData</see>
        /// that should be validated by a <see cref="IValidatorGroup&lt;T&gt;">IValidatorGroup&lt;T&gt;</see>
        /// </summary>
        /// <returns>A list of  <see cref="ValidatorSetupData">ValidatorSetupData</see> to be validated by a common <see cref="IValidatorGroup&lt;T&gt;">IValidatorGroup&lt;T&gt;</see></returns>
        IList<IList<ValidatorSetupData>> Map();
    }
}
