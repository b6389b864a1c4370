using System;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.ServiceTasks;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

namespace Dorrezo.Evlerio.Module.Patient.ServiceTask
{

    #region SearchPatientTask

    /// <summary>
    /// Searching one or more Patients
    /// </summary>
    internal sealed class SearchPatientTask : 
        WebServiceTask<PatientManagementServiceProxy, FindPatientPagingCompletedEventArgs>
    {

        /// <summary>
        /// Typed delegate with the same signature as FindPatientPaging, so the service method can
        /// be passed to CallTaskAsync as a delegate.
        /// </summary>
        private delegate DataSet FindPatientPagingDelegate(SearchParameter[] Parameters);

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ctrl">Reference to control</param>
        /// <param name="handler">Reference to handler</param>
        public SearchPatientTask
            (
            Control ctrl,
            EventHandler<FindPatientPagingCompletedEventArgs> handler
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
        protected override FindPatientPagingCompletedEventArgs CreateArgs(object[] results, Exception ex, bool canceled, Object state)
        {
            // Results, error, cancel flag and state are passed through unchanged into the
            // completion args for FindPatientPaging.
            return new FindPatientPagingCompletedEventArgs(results, ex, canceled, state);
        }

        /// <summary>
        /// Search patients
        /// </summary>
        /// <param name="service">service proxy</param>
        /// <param name="parameters">Parameters array</param>
        public void SearchPatients(PatientManagementServiceProxy service, SearchParameter[] parameters)
        {
            // Binding the method group to the typed delegate fixes which service method runs and
            // what argument it takes.
            FindPatientPagingDelegate temp = service.FindPatientPaging;
            // Starts the call with the parameters array; the outcome comes back as the args built
            // by CreateArgs.
            CallTaskAsync(service, temp, new object[] { parameters });
        }

    }

    #endregion
}
