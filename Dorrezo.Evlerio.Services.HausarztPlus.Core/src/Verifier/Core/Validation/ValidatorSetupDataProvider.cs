/*
 * Opens a DbContext, asks VerifierDataAccess for the grouped setup data and returns it after the
 * context has been disposed.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// A provider of <see cref="ValidatorSetupData"/> items.
    /// </summary>
    public class ValidatorSetupDataProvider : IValidatorSetupDataProvider
    {
        /// <summary>
        /// Holds the result of the last call; each call overwrites it.
        /// </summary>
        private IList<IList<ValidatorSetupData>> _ValidatorSetupDataListOfLists;

        /// <returns>A <see cref="List{ValidatorSetupDataList}"/> of all <see cref="ValidatorSetupData"/> items.</returns>
        public IList<IList<ValidatorSetupData>> GetSetupDataForAllValidators()
        {
            using (var context = new DbContext())
            {
                try
                {
                    var dataAccess = new VerifierDataAccess(context);
                    _ValidatorSetupDataListOfLists = dataAccess.GetSetupDataForAllValidators();
                }
                catch (Exception ex)
                {
                    // Failures are written to the console and then rethrown with throw, which
                    // keeps the original stack trace.
                    Console.WriteLine(ex);
                    throw;
                }
            }
            return _ValidatorSetupDataListOfLists;
        }
    }
}
