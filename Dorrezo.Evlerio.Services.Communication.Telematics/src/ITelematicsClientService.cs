/*
 * Declares the client-side telematics contract. On top of IService and ICommonService, it adds a
 * call that builds a communication view for a patient in a given child window and a call that
 * returns contract data.
 */
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo;

using Dorrezo.Common.Services;

using Dorrezo.Communication.Data;


namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Exports methods for the telematics client
    /// </summary>
    public interface ITelematicsClientService : IService, ICommonService
    {
        void CreateCommunicationView(IChildWindow window, Patient patient);

        ContractData ReadContractData(TelematicsClientContainer telematicsContainer);
    }
}
