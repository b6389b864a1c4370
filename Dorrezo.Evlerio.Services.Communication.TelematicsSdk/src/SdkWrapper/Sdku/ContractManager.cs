using System;
using CyriVik;
using Dorrezo.Common;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// This class implements the IContractManager interface.
    /// </summary>
    public class ContractManager : IContractManager
    {
        #region Private Fields
        /// <summary>
        /// The Telematic SDK platform object.
        /// </summary>
        private CyriVik.Platform _Platform;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of ContractManager.
        /// </summary>
        /// <param name="Platform">
        /// A DorrezoSdk platform object.
        /// </param>
        public ContractManager(CyriVik.Platform Platform)
        {
            // Platform is not checked for null; a null value fails only on first use, inside the
            // catch, when LastError is read.
            this._Platform = Platform;
        }
        #endregion

        #region IContractManager Members

        /// <summary>
        /// Fills the caller's ContractData object with the platform's contract data instead of
        /// returning a new object.
        /// </summary>
        public void ContractData(Dorrezo.Communication.Data.ContractData cd)
        {
            try
            {
                ObjectMapping.MapObject(_Platform.ContractManager.ContractData, cd);
            }
            catch (Exception e)
            {
                // Failures become a typed exception picked from the platform's last error.
                throw SdkuExceptionFactory.CreateException(_Platform.LastError, e);
            }
        }

        #endregion
    }
}
