/*
 * Converts a health insurance container into a list of VerifierKVK entries inside a database
 * transaction. LoadHealthInsurances opens a DbContext, begins a transaction and runs
 * VerifierDataConverter.ConvertToVerifierKVK on the container. It commits before copying the
 * entries into the returned list. On any exception it writes the exception to the console and
 * rethrows it, so callers receive the original error and no list.
 */
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.Services;
using Dorrezo.Common;
using System;
using System.Collections.Generic;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public class HealthInsuranceDataProvider : IHealthInsuranceDataProvider
    {
        
        /// <summary>
        /// Loads all health insurances
        /// </summary>
        /// <returns>List of VerifierKVKs</returns>
        public List<VerifierKVK> LoadHealthInsurances(MainHealthInsuranceContainer cont)
        {
            List<VerifierKVK> verifData = new List<VerifierKVK>();
                        
            using (DbContext context = new DbContext())
            {
                try
                {
                    context.BeginTransaction();                    
                    HausarztPlusDataAccess hausarztPlusDataAccess = new HausarztPlusDataAccess(context);
                    
                    var kvks = VerifierDataConverter.ConvertToVerifierKVK(cont);
                    
                    context.Commit();
                    // Entries are copied only after Commit has returned.
                    verifData.AddRange(kvks);
                    
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    throw;
                }
            }            
                        
            return verifData;
        }
    }
}
