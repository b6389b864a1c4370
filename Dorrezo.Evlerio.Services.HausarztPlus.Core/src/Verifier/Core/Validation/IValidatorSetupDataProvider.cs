using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Interface to define a provider to retreive the list of <see cref="ValidatorSetupData">ValidatorSetupData</see> 
    /// that should be validated by a <see cref="IValidatorGroup&lt;T&gt;">IValidatorGroup&lt;T&gt;</see>
    /// </summary>
    public interface IValidatorSetupDataProvider
    {

        /// <summary>
        /// Gets the setup data for all validators.
        /// </summary>
        /// <returns>A list of <see cref="IList&lt;ValidatorSetupData&gt;">IList&lt;ValidatorSetupData&gt;</see>
        /// with each <see cref="IList&lt;ValidatorSetupData&gt;">IList&lt;ValidatorSetupData&gt;</see> holding zero or more
        /// <see cref="ValidatorSetupData">ValidatorSetupData</see> to be processed by a given 
        /// <see cref="IValidatorGroup&lt;T&gt;">IValidatorGroup&lt;T&gt;</see>.</returns>
        IList<IList<ValidatorSetupData>> GetSetupDataForAllValidators();
    }
}
