using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.ServiceTasks;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

namespace Dorrezo.Evlerio.Module.Patient.ServiceTask
{

    #region SelectedPatientDetailTask

    /// <summary>
    /// Loading all patient details
    /// </summary>
    internal sealed class SelectedPatientDetailTask : 
        WebServiceTask<PatientManagementServiceProxy, GetPatientDetailInformationsCompletedEventArgs>
    {

        /// <summary>
        /// Typed delegate with the same signature as GetPatientDetailInformations, so the service
        /// method can be passed to CallTaskAsync as a delegate.
        /// </summary>
        private delegate PatientData GetPatientDetailInformationsDelegate(long patientID);

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ctrl">Reference to control</param>
        /// <param name="handler">Reference to handler</param>
        public SelectedPatientDetailTask
            (
            Control ctrl,
            EventHandler<GetPatientDetailInformationsCompletedEventArgs> handler
            )
            : base(ctrl, handler) { }

        /// <summary>
        /// Create argument container
        /// </summary>
        /// <param name="results"></param>
        /// <param name="ex"></param>
        /// <param name="canceled"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        protected override GetPatientDetailInformationsCompletedEventArgs CreateArgs(object[] results, Exception ex, bool canceled, Object state)
        {
            // Results, error, cancel flag and state are passed through unchanged into the
            // completion args for GetPatientDetailInformations.
            return new GetPatientDetailInformationsCompletedEventArgs(results, ex, canceled, state);
        }

        /// <summary>
        /// Load the details of one patient
        /// </summary>
        /// <param name="service">service proxy</param>
        public void GetPatientDetailInformations(PatientManagementServiceProxy service, long patientID)
        {
            // Binding the method group to the typed delegate fixes which service method runs and
            // that it takes a single patient ID.
            GetPatientDetailInformationsDelegate temp = service.GetPatientDetailInformations;
            // Starts the call for this one patient; the outcome comes back as the args built by
            // CreateArgs.
            CallTaskAsync(service, temp, new object[] { patientID });
        }

    }

    #endregion
}
