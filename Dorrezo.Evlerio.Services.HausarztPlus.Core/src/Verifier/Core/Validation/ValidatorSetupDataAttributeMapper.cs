using System.Data;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Implmentation to convert a valid IDataReader to Domain Object.
    /// </summary>
    public class ValidatorSetupDataAttributeMapper : IValidatorSetupDataAttributeMapper
    {
        /// <summary>
        /// Maps IDataReader to to ValidatorSetupAttribute
        /// </summary>
        /// <param name="dataReader">IDataReader</param>
        /// <returns>ValidatorSetupAttribute</returns>
        public ValidatorSetupAttribute Map(IDataReader dataReader)
        {
            // Column positions are fixed: columns 0 to 2 are skipped, and columns 3 to 8 must be
            // non-null with exactly these types, because the typed getters throw on DBNull.
            return new ValidatorSetupAttribute
                   {
                       AttributeId = dataReader.GetInt64(3),
                       Name = dataReader.GetString(4),
                       Value = dataReader.GetString(5),
                       Required = dataReader.GetBoolean(6),
                       AttributeType = dataReader.GetString(7),
                       Description = dataReader.GetString(8)
                   };
        }
    }
}
