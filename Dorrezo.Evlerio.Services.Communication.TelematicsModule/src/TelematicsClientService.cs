/*
 * Implements ITelematicsClientService by reading contract data through the telematics SDK facade
 * and by delegating the building of the communication view to a fresh TelematicsClientModule.
 * Name, Description and a fixed GUID identify the service, while Initialize and Shutdown do
 * nothing.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    class TelematicsClientService : ITelematicsClientService
    {
        #region ITelematicsService Member

        /// <summary>
        /// A new facade is configured with the container's SdkConfig before the read, so each call
        /// uses that container's settings; the facade fills the new ContractData in place, and that
        /// object is returned.
        /// </summary>
        public ContractData ReadContractData( TelematicsClientContainer telematicsContainer)
        {
            ContractData contractData = new ContractData();
            SdkFacade sdkFacade = new SdkFacade();
            sdkFacade.SetConfig( telematicsContainer.SdkConfig );
            sdkFacade.ReadContractData(contractData);            
            return contractData;
        }

        #endregion

        #region IService Member

        public string Description
        {
            get { return "Provides access to the Telematics client service."; }
        }

        public void Initialize()
        {
        }

        public void CreateCommunicationView(IChildWindow window, Patient patient)
        {
            // A new module is created on each call, so no state carries over from one view to the
            // next.
            TelematicsClientModule telematicsClientModule = new TelematicsClientModule();
            telematicsClientModule.AddCommunicationViewTo( window, patient );
        }

        public string Name
        {
            get { return "Telematics client service"; }
        }

        public Guid ServiceID
        {
            // The GUID is parsed anew on every read, but always from the same literal, so the ID
            // never changes.
            get { return new Guid("{1B4A1CF2-9A29-48c8-ABEA-C02ED3ED1304}"); }
        }
        
        public void Shutdown()
        {
        }

        #endregion
    }
}
