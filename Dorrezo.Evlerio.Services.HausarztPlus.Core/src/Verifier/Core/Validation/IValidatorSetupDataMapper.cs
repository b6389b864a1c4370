using System.Data;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Interface to map DataReader into <see cref="ValidatorSetupData">ValidatorSetupData</see>.
    /// </summary>
    public interface IValidatorSetupDataMapper
    {
        /// <summary>
        /// Maps the DataReader data into a <see cref="ValidatorSetupData">ValidatorSetupData</see>.
        /// </summary>
        /// <param name="dataReader">The data reader.</param>
        /// <returns>a mapped instance of <see cref="ValidatorSetupData">ValidatorSetupData</see></returns>
        ValidatorSetupData Map(IDataReader dataReader);
    }
}
