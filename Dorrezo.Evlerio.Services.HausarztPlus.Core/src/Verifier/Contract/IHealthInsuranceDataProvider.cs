using Dorrezo.Evlerio.Security.Wrapper;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Interface for health insurance data loading
    /// </summary>
    public interface IHealthInsuranceDataProvider
    {
        /// <summary>
        /// Loads the health insurances.
        /// </summary>
        /// <param name="cont">The main health insurance container.</param>
        /// <returns>A list of verifier versions of HealthInsurances</returns>
        List<VerifierKVK> LoadHealthInsurances(MainHealthInsuranceContainer cont);

    }
}
