/*
 * Client-side proxy for a patient management SOAP service, covering patient searches, waiting-room
 * queries, zip-code lookup, patient, relation and employment fetches, and external patient key
 * maintenance. Each operation has a blocking method that hands the operation name and an argument
 * array to the inherited Invoke and casts the first result element, plus two Async overloads that
 * start the same operation through InvokeAsync. The completion callback for each operation is
 * created on first use and kept in a field, so later calls reuse it. When the callback runs, it
 * wraps the InvokeCompletedEventArgs into an operation-specific event args object and raises the
 * matching Completed event. A handler must be attached before the call finishes, or the result is
 * discarded.
 */
using System;
using System.Web;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client;
using System.Data;
using System.Web.Services.Protocols;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    public partial class PatientManagementServiceProxy : WebServiceAccessBase, IPatientManagementService
    {
        /// <remarks/>
        public void FindAlternativePatientDataAsync(string altName, string altFirstName, string altAddress, string altAddressCode, string altCity, string altZipCode, int mode)
        {
            // Convenience overload: it forwards every search field unchanged and passes null as
            // userState, so completion handlers for calls started here cannot tell them apart by
            // state.
            this.FindAlternativePatientDataAsync(altName, altFirstName, altAddress, altAddressCode, altCity, altZipCode, mode, null);
        }

        /// <remarks/>
        public void FindAlternativePatientDataAsync(string altName, string altFirstName, string altAddress, string altAddressCode, string altCity, string altZipCode, int mode, object userState)
        {
            // The callback delegate is built lazily and cached in a field. The first call creates
            // it and every later call reuses the same instance, so repeated searches do not
            // allocate a new SendOrPostCallback each time.
            if ((this.FindAlternativePatientDataOperationCompleted == null))
            {
                // Binding to the instance method means the completion runs against this proxy's
                // own event field, whatever handlers are attached at that moment rather than at
                // call time.
                this.FindAlternativePatientDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindAlternativePatientDataOperationCompleted);
            }
            // The array lists the seven arguments in the same order as the method's parameters.
            // Changing one list without the other would send values under the wrong positions;
            // mode is boxed as an int.
            this.InvokeAsync("FindAlternativePatientData", new object[] {
                    altName,
                    altFirstName,
                    altAddress,
                    altAddressCode,
                    altCity,
                    altZipCode,
                    mode}, this.FindAlternativePatientDataOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the completion for FindAlternativePatientData from InvokeAsync and turns it
        /// into the typed event; it does nothing else with the result.
        /// </summary>
        private void OnFindAlternativePatientDataOperationCompleted(object arg)
        {
            // With no subscriber the completion, including any error it carries, is dropped
            // silently, so callers must subscribe before starting the call.
            if ((this.FindAlternativePatientDataCompleted != null))
            {
                // The cast assumes the completion argument is an InvokeCompletedEventArgs; any
                // other type would raise InvalidCastException here on the completion path.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across as-is, so a failed or
                // cancelled call still reaches the handler, which must check Error and Cancelled
                // before reading the result.
                this.FindAlternativePatientDataCompleted(this, new FindAlternativePatientDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient[] FindPatient(long costCenterId, System.Nullable<long> patientId, string patientName, string firstName, string address, System.Nullable<System.DateTime> lastSeen, System.Nullable<System.DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode, string versichertenID = null)
        {
            // Nullable arguments such as patientId, lastSeen and patientSince box to null when
            // they have no value, so an empty patientId is sent as a null element, not as zero.
            // versichertenID sits last to match its position as the final parameter.
            object[] results = this.Invoke("FindPatient", new object[] {
                    costCenterId,
                    patientId,
                    patientName,
                    firstName,
                    address,
                    lastSeen,
                    patientSince,
                    country,
                    city,
                    zipCode,
                    emailPrivate,
                    birthDate,
                    mode,
                    versichertenID});
            // The cast expects results[0] to be a Patient array. A null element passes through as
            // a null array, so callers should check for null as well as for length zero.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient[])(results[0]));
        }

        /// <remarks/>
        public void FindPatientAsync(long costCenterId, System.Nullable<long> patientId, string patientName, string firstName, string address, System.Nullable<System.DateTime> lastSeen, System.Nullable<System.DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode, string versichertenID = null)
        {
            // Passes null for userState explicitly and then versichertenID, so the optional value
            // is forwarded instead of falling back to its default in the target overload. A string
            // written after mode binds to versichertenID in this overload, because string matches
            // it more exactly than object matches userState.
            this.FindPatientAsync(costCenterId, patientId, patientName, firstName, address, lastSeen, patientSince, country, city, zipCode, emailPrivate, birthDate, mode, null, versichertenID);
        }

        /// <remarks/>
        public void FindPatientAsync(long costCenterId, System.Nullable<long> patientId, string patientName, string firstName, string address, System.Nullable<System.DateTime> lastSeen, System.Nullable<System.DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode, object userState, string versichertenID = null)
        {
            // Same lazy creation of the cached completion callback as the other operations, kept
            // in a field separate from the blocking method, which needs no callback.
            if ((this.FindPatientOperationCompleted == null))
            {
                this.FindPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPatientOperationCompleted);
            }
            // The asynchronous array must keep the same fourteen elements in the same order as the
            // blocking FindPatient call above, since both target the same operation name.
            this.InvokeAsync("FindPatient", new object[] {
                    costCenterId,
                    patientId,
                    patientName,
                    firstName,
                    address,
                    lastSeen,
                    patientSince,
                    country,
                    city,
                    zipCode,
                    emailPrivate,
                    birthDate,
                    mode,
                    versichertenID}, this.FindPatientOperationCompleted, userState);
        }

        /// <summary>
        /// Completion path for FindPatientAsync; it only forwards the outcome to
        /// FindPatientCompleted subscribers.
        /// </summary>
        private void OnFindPatientOperationCompleted(object arg)
        {
            // Skipping the event when nobody listens means a search that returns an error goes
            // unnoticed.
            if ((this.FindPatientCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed FindPatientCompletedEventArgs receives the raw Results array together
                // with error, cancel and state information.
                this.FindPatientCompleted(this, new FindPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindPatientDSLong", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FindPatientDSLong(long costCenterId, System.Nullable<long> patientId, string patientName, string firstName, string address, System.Nullable<System.DateTime> lastSeen, System.Nullable<System.DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode)
        {
            // Sends the same criteria as FindPatient except versichertenID, thirteen elements
            // ending with mode, and targets a separate operation returning a DataSet instead of
            // Patient objects.
            object[] results = this.Invoke("FindPatientDSLong", new object[] {
                    costCenterId,
                    patientId,
                    patientName,
                    firstName,
                    address,
                    lastSeen,
                    patientSince,
                    country,
                    city,
                    zipCode,
                    emailPrivate,
                    birthDate,
                    mode});
            // The DataSet is taken from the first result element; a null there comes back as a
            // null DataSet rather than an empty one.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void FindPatientDSLongAsync(long costCenterId, System.Nullable<long> patientId, string patientName, string firstName, string address, System.Nullable<System.DateTime> lastSeen, System.Nullable<System.DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode)
        {
            // Forwards all thirteen search values with a null userState.
            this.FindPatientDSLongAsync(costCenterId, patientId, patientName, firstName, address, lastSeen, patientSince, country, city, zipCode, emailPrivate, birthDate, mode, null);
        }

        /// <remarks/>
        public void FindPatientDSLongAsync(long costCenterId, System.Nullable<long> patientId, string patientName, string firstName, string address, System.Nullable<System.DateTime> lastSeen, System.Nullable<System.DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode, object userState)
        {
            // Separate cached callback field per operation keeps FindPatientDSLong completions
            // from being routed to FindPatient handlers.
            if ((this.FindPatientDSLongOperationCompleted == null))
            {
                this.FindPatientDSLongOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPatientDSLongOperationCompleted);
            }
            // The element order here mirrors the blocking FindPatientDSLong call; keep both in
            // step when the parameter list changes.
            this.InvokeAsync("FindPatientDSLong", new object[] {
                    costCenterId,
                    patientId,
                    patientName,
                    firstName,
                    address,
                    lastSeen,
                    patientSince,
                    country,
                    city,
                    zipCode,
                    emailPrivate,
                    birthDate,
                    mode}, this.FindPatientDSLongOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler that raises FindPatientDSLongCompleted with the finished call's data.
        /// </summary>
        private void OnFindPatientDSLongOperationCompleted(object arg)
        {
            if ((this.FindPatientDSLongCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel with the Results array, so a handler reading the
                // DataSet after a failure must check them first.
                this.FindPatientDSLongCompleted(this, new FindPatientDSLongCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindPatientDS", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FindPatientDS(long costCenterId, string columnList, string searchExpression)
        {
            // The column list and search expression are passed unchanged as strings, so any
            // interpretation of their syntax happens outside this proxy.
            object[] results = this.Invoke("FindPatientDS", new object[] {
                    costCenterId,
                    columnList,
                    searchExpression});
            // Returns the DataSet held in results[0]; the proxy does no conversion or validation
            // of its contents.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void FindPatientDSAsync(long costCenterId, string columnList, string searchExpression)
        {
            // Three-argument overload that supplies null userState.
            this.FindPatientDSAsync(costCenterId, columnList, searchExpression, null);
        }

        /// <remarks/>
        public void FindPatientDSAsync(long costCenterId, string columnList, string searchExpression, object userState)
        {
            // Lazy setup of the FindPatientDS completion callback, reused on later calls.
            if ((this.FindPatientDSOperationCompleted == null))
            {
                this.FindPatientDSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPatientDSOperationCompleted);
            }
            // Argument order costCenterId, columnList, searchExpression matches the blocking
            // method; swapping the two strings would compile but send them under each other's
            // names.
            this.InvokeAsync("FindPatientDS", new object[] {
                    costCenterId,
                    columnList,
                    searchExpression}, this.FindPatientDSOperationCompleted, userState);
        }

        /// <summary>
        /// Completion routing for FindPatientDSAsync into FindPatientDSCompleted.
        /// </summary>
        private void OnFindPatientDSOperationCompleted(object arg)
        {
            if ((this.FindPatientDSCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get the full InvokeCompletedEventArgs state wrapped in the typed args.
                this.FindPatientDSCompleted(this, new FindPatientDSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindPatientPaging", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FindPatientPaging(SearchParameter[] Parameters)
        {
            // The whole SearchParameter array becomes a single element of the argument array, not
            // one element per parameter. A null Parameters still yields a one-element array
            // holding null.
            object[] results = this.Invoke("FindPatientPaging", new object[] {
                    Parameters});
            // The paged result arrives as a DataSet in the first result slot.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void FindPatientPagingAsync(SearchParameter[] Parameters)
        {
            // Forwards the parameter array with no user state.
            this.FindPatientPagingAsync(Parameters, null);
        }

        /// <remarks/>
        public void FindPatientPagingAsync(SearchParameter[] Parameters, object userState)
        {
            // First use creates and stores the paging completion callback; later calls reuse it.
            if ((this.FindPatientPagingOperationCompleted == null))
            {
                this.FindPatientPagingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPatientPagingOperationCompleted);
            }
            // As in the blocking call, Parameters is wrapped as one element so the service
            // receives the array as its single argument.
            this.InvokeAsync("FindPatientPaging", new object[] {
                    Parameters}, this.FindPatientPagingOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for FindPatientPagingAsync, raising FindPatientPagingCompleted when
        /// subscribed.
        /// </summary>
        private void OnFindPatientPagingOperationCompleted(object arg)
        {
            if ((this.FindPatientPagingCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindPatientPagingCompleted(this, new FindPatientPagingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetWaitingRoomChecksum", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetWaitingRoomChecksum()
        {
            // An empty object array is used because the operation takes no parameters; passing
            // null instead would not express an empty argument list.
            object[] results = this.Invoke("GetWaitingRoomChecksum", new object[0]);
            // The cast to string accepts a null result, which is returned as null rather than an
            // empty string.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetWaitingRoomChecksumAsync()
        {
            // Parameterless convenience overload passing null userState.
            this.GetWaitingRoomChecksumAsync(null);
        }

        /// <remarks/>
        public void GetWaitingRoomChecksumAsync(object userState)
        {
            if ((this.GetWaitingRoomChecksumOperationCompleted == null))
            {
                this.GetWaitingRoomChecksumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWaitingRoomChecksumOperationCompleted);
            }
            // Starts the checksum request with no arguments and the cached callback.
            this.InvokeAsync("GetWaitingRoomChecksum", new object[0], this.GetWaitingRoomChecksumOperationCompleted, userState);
        }

        /// <summary>
        /// Delivers the checksum completion to GetWaitingRoomChecksumCompleted.
        /// </summary>
        private void OnGetWaitingRoomChecksumOperationCompleted(object arg)
        {
            if ((this.GetWaitingRoomChecksumCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The string result stays inside Results; the typed args receive the array, not
                // the value.
                this.GetWaitingRoomChecksumCompleted(this, new GetWaitingRoomChecksumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientWREntriesCount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.PatientWaitingRoomDetail GetPatientWREntriesCount(Dorrezo.Evlerio.Beo.PatientManagement.PatientWaitingRoomDetail details)
        {
            // The details object is sent as the single argument.
            object[] results = this.Invoke("GetPatientWREntriesCount", new object[] {
                    details});
            // The method returns whatever PatientWaitingRoomDetail is in results[0], not the
            // object that was passed in, so callers should use the return value.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.PatientWaitingRoomDetail)(results[0]));
        }

        /// <remarks/>
        public void GetPatientWREntriesCountAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientWaitingRoomDetail details)
        {
            // Overload without state that forwards details and null.
            this.GetPatientWREntriesCountAsync(details, null);
        }

        /// <remarks/>
        public void GetPatientWREntriesCountAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientWaitingRoomDetail details, object userState)
        {
            // Creates the cached callback for the entries-count operation on first use.
            if ((this.GetPatientWREntriesCountOperationCompleted == null))
            {
                this.GetPatientWREntriesCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientWREntriesCountOperationCompleted);
            }
            // The asynchronous form sends details as the only element, the same as the blocking
            // call.
            this.InvokeAsync("GetPatientWREntriesCount", new object[] {
                    details}, this.GetPatientWREntriesCountOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetPatientWREntriesCountCompleted with the completion data when a handler is
        /// attached.
        /// </summary>
        private void OnGetPatientWREntriesCountOperationCompleted(object arg)
        {
            if ((this.GetPatientWREntriesCountCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientWREntriesCountCompleted(this, new GetPatientWREntriesCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindZipCode", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FindZipCode(string zipCode)
        {
            // The zip code is sent as the only argument, unchanged.
            object[] results = this.Invoke("FindZipCode", new object[] {
                    zipCode});
            // This cast unboxes, so results[0] must hold a bool; a null there throws
            // NullReferenceException instead of yielding false.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void FindZipCodeAsync(string zipCode)
        {
            // Forwards the zip code with a null userState.
            this.FindZipCodeAsync(zipCode, null);
        }

        /// <remarks/>
        public void FindZipCodeAsync(string zipCode, object userState)
        {
            // Lazily creates the zip-code completion callback and stores it for reuse.
            if ((this.FindZipCodeOperationCompleted == null))
            {
                this.FindZipCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindZipCodeOperationCompleted);
            }
            this.InvokeAsync("FindZipCode", new object[] {
                    zipCode}, this.FindZipCodeOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for FindZipCodeAsync; a handler reading the bool after an error or
        /// cancellation should check those flags first.
        /// </summary>
        private void OnFindZipCodeOperationCompleted(object arg)
        {
            if ((this.FindZipCodeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindZipCodeCompleted(this, new FindZipCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient GetPatientByID(long patientID)
        {
            // The long ID is boxed into the single-element argument array.
            object[] results = this.Invoke("GetPatientByID", new object[] {
                    patientID});
            // A null results[0] yields a null Patient, so callers should check for null before
            // using the result.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient)(results[0]));
        }

        /// <remarks/>
        public void GetPatientByIDAsync(long patientID)
        {
            // ID-only overload with null userState.
            this.GetPatientByIDAsync(patientID, null);
        }

        /// <remarks/>
        public void GetPatientByIDAsync(long patientID, object userState)
        {
            // Cached callback setup for GetPatientByID, kept separate from GetFullPatientByID's.
            if ((this.GetPatientByIDOperationCompleted == null))
            {
                this.GetPatientByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientByIDOperationCompleted);
            }
            this.InvokeAsync("GetPatientByID", new object[] {
                    patientID}, this.GetPatientByIDOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the GetPatientByID completion to its event when subscribed.
        /// </summary>
        private void OnGetPatientByIDOperationCompleted(object arg)
        {
            if ((this.GetPatientByIDCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientByIDCompleted(this, new GetPatientByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFullPatientByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient GetFullPatientByID(long patientID)
        {
            // Same argument shape as GetPatientByID but a different operation name, so which of
            // the two is called depends only on this string.
            object[] results = this.Invoke("GetFullPatientByID", new object[] {
                    patientID});
            // Returns the Patient from the first result element, or null if the element is null.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient)(results[0]));
        }

        /// <remarks/>
        public void GetFullPatientByIDAsync(long patientID)
        {
            // Forwards patientID with a null userState.
            this.GetFullPatientByIDAsync(patientID, null);
        }

        /// <remarks/>
        public void GetFullPatientByIDAsync(long patientID, object userState)
        {
            // Lazily builds the completion callback for GetFullPatientByID.
            if ((this.GetFullPatientByIDOperationCompleted == null))
            {
                this.GetFullPatientByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFullPatientByIDOperationCompleted);
            }
            this.InvokeAsync("GetFullPatientByID", new object[] {
                    patientID}, this.GetFullPatientByIDOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetFullPatientByIDCompleted with the call's results and status.
        /// </summary>
        private void OnGetFullPatientByIDOperationCompleted(object arg)
        {
            if ((this.GetFullPatientByIDCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFullPatientByIDCompleted(this, new GetFullPatientByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRelations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Relation[] GetRelations(long patientID)
        {
            // Sends the patient ID and expects a Relation array back.
            object[] results = this.Invoke("GetRelations", new object[] {
                    patientID});
            // The array cast passes a null result through, so an absent list and an empty one are
            // distinct to callers.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Relation[])(results[0]));
        }

        /// <remarks/>
        public void GetRelationsAsync(long patientID)
        {
            // Overload without state.
            this.GetRelationsAsync(patientID, null);
        }

        /// <remarks/>
        public void GetRelationsAsync(long patientID, object userState)
        {
            // Lazily caches the GetRelations completion callback.
            if ((this.GetRelationsOperationCompleted == null))
            {
                this.GetRelationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRelationsOperationCompleted);
            }
            this.InvokeAsync("GetRelations", new object[] {
                    patientID}, this.GetRelationsOperationCompleted, userState);
        }

        /// <summary>
        /// Completion path raising GetRelationsCompleted.
        /// </summary>
        private void OnGetRelationsOperationCompleted(object arg)
        {
            if ((this.GetRelationsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRelationsCompleted(this, new GetRelationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmployments", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Employment[] GetEmployments(long patientID)
        {
            // Sends the patient ID; the result is cast to an Employment array below.
            object[] results = this.Invoke("GetEmployments", new object[] {
                    patientID});
            // Returns results[0] as an Employment array, null if the element is null.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Employment[])(results[0]));
        }

        /// <remarks/>
        public void GetEmploymentsAsync(long patientID)
        {
            // Forwards patientID with null userState.
            this.GetEmploymentsAsync(patientID, null);
        }

        /// <remarks/>
        public void GetEmploymentsAsync(long patientID, object userState)
        {
            // First call creates the GetEmployments callback; later calls reuse it.
            if ((this.GetEmploymentsOperationCompleted == null))
            {
                this.GetEmploymentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmploymentsOperationCompleted);
            }
            this.InvokeAsync("GetEmployments", new object[] {
                    patientID}, this.GetEmploymentsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetEmploymentsCompleted when a handler is attached.
        /// </summary>
        private void OnGetEmploymentsOperationCompleted(object arg)
        {
            if ((this.GetEmploymentsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmploymentsCompleted(this, new GetEmploymentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTreatmentRelations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.TreatmentRelation[] GetTreatmentRelations(long patientID)
        {
            // Sends the patient ID for a TreatmentRelation lookup.
            object[] results = this.Invoke("GetTreatmentRelations", new object[] {
                    patientID});
            // Casts the first result element to a TreatmentRelation array.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.TreatmentRelation[])(results[0]));
        }

        /// <remarks/>
        public void GetTreatmentRelationsAsync(long patientID)
        {
            this.GetTreatmentRelationsAsync(patientID, null);
        }

        /// <remarks/>
        public void GetTreatmentRelationsAsync(long patientID, object userState)
        {
            // Lazily creates the GetTreatmentRelations callback.
            if ((this.GetTreatmentRelationsOperationCompleted == null))
            {
                this.GetTreatmentRelationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTreatmentRelationsOperationCompleted);
            }
            this.InvokeAsync("GetTreatmentRelations", new object[] {
                    patientID}, this.GetTreatmentRelationsOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the completion to GetTreatmentRelationsCompleted subscribers.
        /// </summary>
        private void OnGetTreatmentRelationsOperationCompleted(object arg)
        {
            if ((this.GetTreatmentRelationsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTreatmentRelationsCompleted(this, new GetTreatmentRelationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientsByExternalKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient[] GetPatientsByExternalKey(long costCenterId, string externalPatientKey)
        {
            // Arguments are costCenterId first, then externalPatientKey, in parameter order.
            object[] results = this.Invoke("GetPatientsByExternalKey", new object[] {
                    costCenterId,
                    externalPatientKey});
            // Several patients can come back for one key since the result is an array; callers
            // should handle zero, one or many entries.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient[])(results[0]));
        }

        /// <remarks/>
        public void GetPatientsByExternalKeyAsync(long costCenterId, string externalPatientKey)
        {
            // Forwards both lookup values with null userState.
            this.GetPatientsByExternalKeyAsync(costCenterId, externalPatientKey, null);
        }

        /// <remarks/>
        public void GetPatientsByExternalKeyAsync(long costCenterId, string externalPatientKey, object userState)
        {
            // Lazily caches the external-key lookup callback.
            if ((this.GetPatientsByExternalKeyOperationCompleted == null))
            {
                this.GetPatientsByExternalKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByExternalKeyOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByExternalKey", new object[] {
                    costCenterId,
                    externalPatientKey}, this.GetPatientsByExternalKeyOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetPatientsByExternalKeyCompleted with the completion data.
        /// </summary>
        private void OnGetPatientsByExternalKeyOperationCompleted(object arg)
        {
            if ((this.GetPatientsByExternalKeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByExternalKeyCompleted(this, new GetPatientsByExternalKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateExternalPatientKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateExternalPatientKey(long patientID, Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKey externalPatientKey, System.Nullable<long> CostCenterID)
        {
            // No return value is read: the results array from Invoke is discarded. A CostCenterID
            // without a value boxes to null in the argument array.
            this.Invoke("CreateExternalPatientKey", new object[] {
                    patientID,
                    externalPatientKey,
                    CostCenterID});
        }

        /// <remarks/>
        public void CreateExternalPatientKeyAsync(long patientID, Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKey externalPatientKey, System.Nullable<long> CostCenterID)
        {
            // Forwards patientID, key and cost center with a null userState.
            this.CreateExternalPatientKeyAsync(patientID, externalPatientKey, CostCenterID, null);
        }

        /// <remarks/>
        public void CreateExternalPatientKeyAsync(long patientID, Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKey externalPatientKey, System.Nullable<long> CostCenterID, object userState)
        {
            // Lazily creates the callback for CreateExternalPatientKey.
            if ((this.CreateExternalPatientKeyOperationCompleted == null))
            {
                this.CreateExternalPatientKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateExternalPatientKeyOperationCompleted);
            }
            // Keeps the same three-element order as the blocking call: patientID,
            // externalPatientKey, CostCenterID.
            this.InvokeAsync("CreateExternalPatientKey", new object[] {
                    patientID,
                    externalPatientKey,
                    CostCenterID}, this.CreateExternalPatientKeyOperationCompleted, userState);
        }

        /// <summary>
        /// Because the operation returns nothing, this completion reports only status and state.
        /// </summary>
        private void OnCreateExternalPatientKeyOperationCompleted(object arg)
        {
            if ((this.CreateExternalPatientKeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used since there is no result to expose;
                // handlers learn success only from Error being null and Cancelled being false.
                this.CreateExternalPatientKeyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteExternalPatientKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteExternalPatientKey(long patientID, Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKey externalPatientKey, System.Nullable<long> CostCenterID)
        {
            // Same three arguments as the create operation, sent under the delete operation name;
            // any result is ignored.
            this.Invoke("DeleteExternalPatientKey", new object[] {
                    patientID,
                    externalPatientKey,
                    CostCenterID});
        }

        /// <remarks/>
        public void DeleteExternalPatientKeyAsync(long patientID, Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKey externalPatientKey, System.Nullable<long> CostCenterID)
        {
            // Forwards with null userState.
            this.DeleteExternalPatientKeyAsync(patientID, externalPatientKey, CostCenterID, null);
        }

        /// <remarks/>
        public void DeleteExternalPatientKeyAsync(long patientID, Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKey externalPatientKey, System.Nullable<long> CostCenterID, object userState)
        {
            // Lazily creates the delete completion callback and caches it.
            if ((this.DeleteExternalPatientKeyOperationCompleted == null))
            {
                this.DeleteExternalPatientKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteExternalPatientKeyOperationCompleted);
            }
            this.InvokeAsync("DeleteExternalPatientKey", new object[] {
                    patientID,
                    externalPatientKey,
                    CostCenterID}, this.DeleteExternalPatientKeyOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for DeleteExternalPatientKeyAsync.
        /// </summary>
        private void OnDeleteExternalPatientKeyOperationCompleted(object arg)
        {
            if ((this.DeleteExternalPatientKeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with create, only error, cancel and state reach the handler.
                this.DeleteExternalPatientKeyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateExternalPatientKeyIfNecessary", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateExternalPatientKeyIfNecessary(Dorrezo.Evlerio.Beo.PatientManagement.Patient patientToUse, bool ignoreCostCenter)
        {
            // Sends the whole Patient object plus the boolean flag, which is boxed; any result is
            // ignored.
            this.Invoke("CreateExternalPatientKeyIfNecessary", new object[] {
                    patientToUse,
                    ignoreCostCenter});
        }

        /// <remarks/>
        public void CreateExternalPatientKeyIfNecessaryAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patientToUse, bool ignoreCostCenter)
        {
            // Forwards patientToUse and ignoreCostCenter with null userState.
            this.CreateExternalPatientKeyIfNecessaryAsync(patientToUse, ignoreCostCenter, null);
        }

        /// <remarks/>
        public void CreateExternalPatientKeyIfNecessaryAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patientToUse, bool ignoreCostCenter, object userState)
        {
            // Lazily builds and stores the callback for this operation.
            if ((this.CreateExternalPatientKeyIfNecessaryOperationCompleted == null))
            {
                this.CreateExternalPatientKeyIfNecessaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateExternalPatientKeyIfNecessaryOperationCompleted);
            }
            // Argument order patientToUse then ignoreCostCenter must match the blocking call
            // above.
            this.InvokeAsync("CreateExternalPatientKeyIfNecessary", new object[] {
                    patientToUse,
                    ignoreCostCenter}, this.CreateExternalPatientKeyIfNecessaryOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for CreateExternalPatientKeyIfNecessaryAsync, raised only when subscribed.
        /// </summary>
        private void OnCreateExternalPatientKeyIfNecessaryOperationCompleted(object arg)
        {
            if ((this.CreateExternalPatientKeyIfNecessaryCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses AsyncCompletedEventArgs because the operation returns no value; handlers
                // must check Error to know whether the call succeeded.
                this.CreateExternalPatientKeyIfNecessaryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
