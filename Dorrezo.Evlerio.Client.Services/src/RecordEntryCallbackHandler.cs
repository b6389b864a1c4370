using System;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// One-shot: the first DoSendCall clears both the call and the callback, so later SendCallback
    /// calls do nothing.
    /// </summary>
    public sealed class RecordEntryCallbackHandler
    {
        private IPatientRecordServiceCall _PrsCall;
        private RecordEntryCallbackDelegate _Callback;

        public RecordEntryCallbackHandler(IPatientRecordServiceCall prsCall,
            RecordEntryCallbackDelegate callback)
        {
            if (prsCall == null)
                throw new ArgumentNullException("prsCall");
            if (callback == null)
                throw new ArgumentNullException("callback");

            _PrsCall = prsCall;
            _Callback = callback;
        }

        /// <summary>
        /// Sends the callback.
        /// </summary>
        /// <param name="result">Call result</param>
        /// <param name="patient">The patient that is assigned to the callback.
        /// If this parameter is null, the one from the service call is used.</param>
        /// <param name="entry">Associated PatientRecordEntry.</param>
        private void DoSendCall(ServiceCallResult result,
            Patient patient, PatientRecordEntry entry)
        {
            if (_PrsCall != null)
            {
                if (_Callback != null)
                {
                    // A null patient falls back to the patient of the service call.
                    Patient entryPatient = patient ?? _PrsCall.ThePatient;

                    RecordEntryCallbackArgs args =
                        new RecordEntryCallbackArgs(result, _PrsCall.ServiceCallId,
                        entryPatient,
                        entry);
                    _Callback(args);
                    // Cleared after invoking, so the callback fires at most once even if it calls
                    // back in. If it throws, _Callback stays set and a retry could fire it again.
                    _Callback = null;
                }
                // Cleared even when no callback was set, which ends the handler's life.
                _PrsCall = null;
            }
        }

        /// <summary>
        /// Sends the callback.
        /// </summary>
        /// <param name="result">Call result</param>
        /// <param name="patient">The patient that is assigned to the callback.
        /// If this parameter is null, the one from the service call is used.</param>
        /// <param name="queryable">The IComponentQueryable from a dynamic form</param>
        /// <param name="recordEntryId">Id of the original PatientRecordEntreis.</param>
        private void DoSendCall(ServiceCallResult result,
            Patient patient, IComponentQueryable queryable, long recordEntryId, GdtClient gdtClient)
        {
            if (_PrsCall != null)
            {
                if (_Callback != null)
                {
                    Patient entryPatient = patient ?? _PrsCall.ThePatient;
                    var builder = new PatientRecordEntryBuilder();
                    // The entry is built only when a callback is still pending, so no record
                    // service lookup happens after the handler is used.
                    PatientRecordEntry entry = builder.Build(queryable, entryPatient, recordEntryId, gdtClient);

                    RecordEntryCallbackArgs args =
                        new RecordEntryCallbackArgs(result, _PrsCall.ServiceCallId,
                        entryPatient,
                        entry);
                    _Callback(args);
                    _Callback = null;
                }
                _PrsCall = null;
            }
        }

        /// <summary>
        /// Sends the callback.
        /// </summary>
        /// <param name="result">Call result</param>
        /// <param name="patient">The patient that is assigned to the callback.
        /// If this parameter is null, the one from the service call is used.</param>
        /// <param name="entry">Associated PatientRecordEntry.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="entry"/> is <code>null</code>.</exception>
        public void SendCallback(ServiceCallResult result,
            Patient patient, PatientRecordEntry entry)
        {
            // Null is refused here, though DoSendCall itself would fall back to the call's
            // patient.
            if (patient == null)
                throw new ArgumentNullException("patient");
            if (entry == null)
                throw new ArgumentNullException("entry");

            DoSendCall(result, patient, entry);
        }

        /// <summary>
        /// Sends the callback without a record entry.
        /// </summary>
        /// <param name="result">Call result</param>
        public void SendCallback(ServiceCallResult result)
        {
            // Passes a null entry and the call's own patient.
            DoSendCall(result, null, null);
        }

        /// <summary>
        /// Sends the callback.
        /// </summary>
        /// <param name="result">Call result</param>
        /// <param name="recordEntryDetailId">Id of the PatientRecordEntry associated with the call.</param>
        /// <param name="entryType">Entry type of the the PatientRecordEntry associated with the call</param>
        public void SendCallback(ServiceCallResult result, long recordEntryDetailId, SystemEntryType entryType)
        {
            // The service is used without a null check, so a missing service throws
            // NullReferenceException. The lookup also runs even if the callback was already sent.
            IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();
            PatientRecordEntry entry =
                prs.GetPatientRecordEntryByIdEntryDetail(recordEntryDetailId, entryType, AppRuntime.MainWindow);
            DoSendCall(result, null, entry);
        }

        /// <summary>
        /// Sends the callback from dynamic forms.
        /// </summary>
        /// <param name="result">Call result</param>
        /// <param name="queryable">IComponentQueryable from the dynamic form</param>
        /// <param name="recordEntryId">Id of an existing PatientRecordEntry.</param>
        public void SendCallbackFromDynForms(ServiceCallResult result, IComponentQueryable queryable, long recordEntryId, GdtClient gdtClient)
        {
            // The patient always comes from the service call; see Build for the required
            // arguments.
            DoSendCall(result, null, queryable, recordEntryId, gdtClient);
        }
    }
}
