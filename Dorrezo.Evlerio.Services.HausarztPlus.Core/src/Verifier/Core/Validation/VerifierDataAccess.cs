using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Represents the data access for the verifier.
    /// </summary>
    public class VerifierDataAccess
    {
        private readonly DbContext _Context;
        /// <summary>
        /// The public constructor supplies a new ValidatorSetupDataListMapper for each instance.
        /// The internal one lets a different mapper be passed in.
        /// </summary>
        private readonly IValidatorSetupDataListMapper _ValidatorSetupDataListMapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifierDataAccess"/> class.
        /// </summary>
        /// <param name="context">The <see cref="DbContext"/> used for data retrieval.</param>
        public VerifierDataAccess(DbContext context) : this(context, new ValidatorSetupDataListMapper())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifierDataAccess"/> class.
        /// </summary>
        /// <param name="context">The <see cref="DbContext"/> used for data retrieval.</param>
        /// <param name="setupDataListMapper">An <see cref="IValidatorSetupDataListMapper"/> instance.</param>
        internal VerifierDataAccess(DbContext context, IValidatorSetupDataListMapper setupDataListMapper)
        {
            // Both arguments are checked before any field is assigned.
            Guard.ArgumentNotNull(context, "context");
            Guard.ArgumentNotNull(setupDataListMapper, "setupDataListMapper");
            
            _Context = context;
            _ValidatorSetupDataListMapper = setupDataListMapper;
        }

        /// <summary>
        /// Gets setup data for all validators.
        /// </summary>
        /// <returns>A <see cref="List{ValidatorSetupDataList}"/>.</returns>
        public IList<IList<ValidatorSetupData>> GetSetupDataForAllValidators()
        {
            // The result comes only from the mapper. With the default mapper, its dictionary
            // persists across repeated calls on this object.
            return _ValidatorSetupDataListMapper.Map();
        }
    }
}
