/*
 * Entry point for verification. Each Check call builds a new IVAccountingVerifier around the given
 * data with the chosen check type and returns the status from CheckAccountingItems, so nothing is
 * kept between calls.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    public class VerifierService : IVerifierService
    {
        #region IVerifierService Member

        public VerifyStatus Check(VerifierData dataToVerify)
        {
            // Uses CheckType.None as the default.
            return Check(dataToVerify, CheckType.None);
        }

        public VerifyStatus Check(VerifierData dataToVerify, CheckType type)
        {
            Guard.ArgumentNotNull(dataToVerify, "dataToVerify");

            var verifier = new IVAccountingVerifier(dataToVerify)
                               {
                                   ChekingType = type
                               };
            return verifier.CheckAccountingItems();
        }

        #endregion
    }
}
