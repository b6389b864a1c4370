/*
 * Exposes the currently selected cost center and care provider by reading them from the user
 * management service, which each getter looks up on demand; while no service is available both
 * getters return null.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
    /// <summary>
    /// A sealed class implementing the ISignatureMediator interface.
    /// </summary>
    public sealed class SignatureMediator : ISignatureMediator
    {
        #region Attributes

        /// <summary>
        /// Shared by both getters and filled by whichever is read first, so after a successful
        /// lookup neither queries the service manager again.
        /// </summary>
        private IUserManagementService _Ums;

        #endregion

        #region Properties

        public CostCenterBase SelectedCostCenter
        {
            get
            {
                if ( null == _Ums )
                    _Ums = ServiceManager.GetService<IUserManagementService>( );

                // If the lookup yields null, the caller gets null, and the next read tries the
                // lookup again.
                if ( null == _Ums )
                    return null;

                return _Ums.GetSelectedCostCenter( );
            }
        }

        public CareProvider SelectedCareProvider
        {
            get
            {
                if ( null == _Ums )
                    _Ums = ServiceManager.GetService<IUserManagementService>( );

                if ( null == _Ums )
                    return null;

                return _Ums.SelectedCareProvider;
            }
        }

        #endregion
    }
}
