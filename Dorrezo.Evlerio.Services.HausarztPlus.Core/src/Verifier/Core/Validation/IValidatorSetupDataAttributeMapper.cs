using System.Data;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Interface to map IDataReader result into <see cref="ValidatorSetupAttribute">ValidatorSetupAttribute</see>
    /// </summary>
    public interface IValidatorSetupDataAttributeMapper
    {
        /// <summary>
        /// Maps DataReader data into <see cref="ValidatorSetupAttribute">ValidatorSetupAttribute</see>.
        /// </summary>
        /// <param name="dataReader">The data reader.</param>
        /// <returns>A new ValidatorSetupAttribute</returns>
        ValidatorSetupAttribute Map(IDataReader dataReader);
    }
}
