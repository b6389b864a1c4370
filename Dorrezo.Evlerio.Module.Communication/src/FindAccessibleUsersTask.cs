/*
 * Runs the telematics FindAccessibleUsers call asynchronously and hands its results to an event
 * handler as FindAccessibleUsersCompletedArgs. FindAccessibleUsers wraps the proxy method in a
 * delegate with two out parameters and passes it, with the container and patient id, to
 * CallTaskAsync; CreateArgs later turns the positional results into the event arguments.
 */
using System;
using Dorrezo.Evlerio.Client.ServiceTasks;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication {

    /// <summary>
    /// Carries the operation container, the persons found and the patient id back to the completion
    /// handler; all three stay settable after construction.
    /// </summary>
    public class FindAccessibleUsersCompletedArgs : EventArgs {
        private OperationContainer _OperationContainer;
        private Person[] _Persons;
        private long _PatientId;

        public Person[] Persons {
            get { return _Persons; }
            set { _Persons = value; }
        }

        public OperationContainer OperationContainer {
            get { return _OperationContainer; }
            set { _OperationContainer = value; }
        }

        public long PatientId {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        public FindAccessibleUsersCompletedArgs(OperationContainer OperationContainer, Person[] Persons, long ThePatientId) {
            _OperationContainer = OperationContainer;
            _Persons = Persons;
            _PatientId = ThePatientId;

        }
    }

    class FindAccessibleUsersTask : WebServiceTask<TelematicsServiceProxy, FindAccessibleUsersCompletedArgs> {

        #region Web service function asynchronous signature

        /// <summary>
        /// The out parameters mirror the proxy method's signature; return value, Persons,
        /// ThePatientId is the order CreateArgs reads from results.
        /// </summary>
        private delegate OperationContainer FindAccessibleUsersDelegate(TelematicsContainer TeleCont, long PatientId, out Person[] Persons, out long ThePatientId); 
        #endregion

        #region Constructors

        public FindAccessibleUsersTask(System.Windows.Forms.Control ctrl, EventHandler<FindAccessibleUsersCompletedArgs> handler)
            : base(ctrl, handler) {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// A non-null exception is rethrown instead of wrapped, so no args object exists for a
        /// failed call. Otherwise results must hold index 0 the OperationContainer, 1 the Person
        /// array, 2 a boxed long; another order or type makes the casts throw InvalidCastException,
        /// and null at index 2 makes the unboxing throw.
        /// </summary>
        protected override FindAccessibleUsersCompletedArgs CreateArgs(object[] results, Exception ex, bool canceled, object state) {
            if (ex != null)
                throw ex;

            return new FindAccessibleUsersCompletedArgs((OperationContainer)results[0], (Person[])results[1], (long)results[2]);
        }
        #endregion

        #region Web services async calls

        /// <summary>
        /// Only the two input arguments are passed; the out values come back through the results
        /// that CreateArgs reads.
        /// </summary>
        public void FindAccessibleUsers(TelematicsServiceProxy service, TelematicsContainer TeleCont, long PatientId) {
            FindAccessibleUsersDelegate call = new FindAccessibleUsersDelegate(service.FindAccessibleUsers);
            this.CallTaskAsync(service, call, new object[] { TeleCont, PatientId });
        }
        #endregion
    }
}
