/*
 * Builds one ValidatorSetupData from the current row of an IDataReader by fixed column ordinals.
 * ValidatorIdentity and VerifierErrorProperties are filled by two helpers that read the same row.
 */
using System.Data;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Used for mapping a <see cref="IDataReader"/> to <see cref="ValidatorSetupData"/> objects
    /// </summary>
    public class ValidatorSetupDataMapper : IValidatorSetupDataMapper
    {
        /// <param name="dataReader">The <see cref="IDataReader"/> to map from.</param>
        /// <returns>A <see cref="ValidatorSetupData"/> object which maps values from the reader.</returns>
        public ValidatorSetupData Map(IDataReader dataReader)
        {
            // Reads only the current row, so the caller must already have positioned the reader
            // with Read.
            ValidatorIdentity validatorIdentityFromDataReader = GetValidatorIdentity(dataReader);

            VerifierErrorProperties errorPropertiesFromDataReader = GetErrorProperties(dataReader);

            return new ValidatorSetupData
            {
                ValidatorId = dataReader.GetInt64(1),
                Name = dataReader.GetString(2),
                ValidatorIdentity = validatorIdentityFromDataReader,
                ErrorProperties = errorPropertiesFromDataReader
            };
        }

        private VerifierErrorProperties GetErrorProperties(IDataReader dataReader)
        {
            // Columns 18 and 19 are read as Int32 and cast straight to the enums, so values
            // outside their defined members pass through unchecked.
            return new VerifierErrorProperties(dataReader.GetString(10), 
                                               dataReader.GetString(11),
                                               (VerifierErrorType)dataReader.GetInt32(18),
                                               (VerifierErrorIdentity)dataReader.GetInt32(19),
                                               dataReader.GetBoolean(20));
        }

        private ValidatorIdentity GetValidatorIdentity(IDataReader dataReader)
        {
            // Column 17 is read with GetInt64, while the error enum columns use GetInt32, so the
            // query's column types and order must match these getters.
            return new ValidatorIdentity
            {
                ContractIdentifier = dataReader.GetString(15),
                FeeAnnexIdentifier = dataReader.GetString(16),
                LeistungsZiffer = dataReader.GetString(12),
                ValidationCategory = (ValidationCategory)dataReader.GetInt64(17),
                ParticipationContext = dataReader.GetInt32(13)
            };
        }
    }
}
