/*
 * Client-side calls to a SOAP patient-management service: moving patients between cost centers;
 * reading, saving and deleting connector configurations, contexts and configuration profiles;
 * updating and deleting patients; and looking up KVK and alternative patient data. Most operations
 * have three entry points. A blocking method packs its arguments into an object array, passes it
 * to Invoke under the operation name and casts the first reply element. Two Async overloads start
 * the same call through InvokeAsync instead. On completion, a cached SendOrPostCallback unpacks
 * InvokeCompletedEventArgs and raises that operation's Completed event, so the proxy instance
 * holds one callback field and one event per operation.
 */
namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    public partial class PatientManagementServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, System.ComponentModel.IComponent, System.IDisposable, IPatientManagementService {

        /// <remarks/>
        private void OnMergeKVKsDifferentIKsOperationCompleted(object arg) {
            // The event is raised only when at least one handler is subscribed. With no
            // subscriber, the finished call's results and any Error are dropped without notice.
            // Every completion handler below uses the same guard.
            if ((this.MergeKVKsDifferentIKsCompleted != null)) {
                // SendOrPostCallback passes a single object, so the argument is cast back to
                // InvokeCompletedEventArgs before Results, Error, Cancelled and UserState are
                // read. Any other object type would make this cast throw InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy passes itself as sender, so one handler shared by several proxy
                // instances can tell them apart. Results, Error, Cancelled and UserState are
                // handed to the typed args unchanged.
                this.MergeKVKsDifferentIKsCompleted(this, new MergeKVKsDifferentIKsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MovePatientToOtherCostCenter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MovePatientToOtherCostCenter(long CostCenterIdOld, long CostCenterIdNew, long PatientId) {
            // The array order must match the declared parameter order. With Wrapped parameter
            // style, the values become child elements of one request element named after the
            // operation, paired with the method's parameters by position. Example:
            // MovePatientToOtherCostCenter(10, 20, 5) sends CostCenterIdOld 10, CostCenterIdNew 20
            // and PatientId 5. Swapping the first two array entries would send each id under the
            // other's element name without any error.
            object[] results = this.Invoke("MovePatientToOtherCostCenter", new object[] {
                        CostCenterIdOld,
                        CostCenterIdNew,
                        PatientId});
            // The first reply element holds the return value. Unboxing it to bool throws
            // NullReferenceException if that element is null, and InvalidCastException if it holds
            // a value of another type.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void MovePatientToOtherCostCenterAsync(long CostCenterIdOld, long CostCenterIdNew, long PatientId) {
            // This overload forwards a null userState. Every completion it starts therefore
            // reports UserState as null, so a subscriber cannot tell two overlapping calls made
            // this way apart by state.
            this.MovePatientToOtherCostCenterAsync(CostCenterIdOld, CostCenterIdNew, PatientId, null);
        }
        
        /// <remarks/>
        public void MovePatientToOtherCostCenterAsync(long CostCenterIdOld, long CostCenterIdNew, long PatientId, object userState) {
            // The callback delegate is built on the first Async call and stored in a field. Later
            // calls reuse that one delegate instead of allocating a new one. Nothing here clears
            // the field, so it lives as long as the proxy instance.
            if ((this.MovePatientToOtherCostCenterOperationCompleted == null)) {
                this.MovePatientToOtherCostCenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMovePatientToOtherCostCenterOperationCompleted);
            }
            // The same operation name and argument order as the blocking method are used. The
            // callback passed here is what receives the outcome, including any Error. The
            // userState comes back unchanged as UserState, which lets a caller match a completion
            // to the call that started it.
            this.InvokeAsync("MovePatientToOtherCostCenter", new object[] {
                        CostCenterIdOld,
                        CostCenterIdNew,
                        PatientId}, this.MovePatientToOtherCostCenterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback for MovePatientToOtherCostCenter, turning the raw
        /// completion data into MovePatientToOtherCostCenterCompletedEventArgs for subscribers.
        /// </summary>
        private void OnMovePatientToOtherCostCenterOperationCompleted(object arg) {
            if ((this.MovePatientToOtherCostCenterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel alongside Results. A subscriber should check them
                // before relying on the result, because a failed or cancelled call still raises
                // this event.
                this.MovePatientToOtherCostCenterCompleted(this, new MovePatientToOtherCostCenterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetConnectorConfigurationByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration GetConnectorConfigurationByID(long ID) {
            // The single long ID is the only wrapped parameter. Zero, negative or unknown ids are
            // sent as they are, because nothing in this method checks the value.
            object[] results = this.Invoke("GetConnectorConfigurationByID", new object[] {
                        ID});
            // ConnectorConfiguration is a reference type, so a null first element passes through
            // the cast and this method returns null instead of throwing. A reply holding any other
            // type throws InvalidCastException here.
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration)(results[0]));
        }
        
        /// <remarks/>
        public void GetConnectorConfigurationByIDAsync(long ID) {
            // Forwards with a null userState, so completions from this overload all report
            // UserState as null.
            this.GetConnectorConfigurationByIDAsync(ID, null);
        }
        
        /// <remarks/>
        public void GetConnectorConfigurationByIDAsync(long ID, object userState) {
            // Lazily creates the completion delegate for this operation on the first Async call.
            // Each operation keeps its own field, so the callbacks of different operations never
            // mix.
            if ((this.GetConnectorConfigurationByIDOperationCompleted == null)) {
                this.GetConnectorConfigurationByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConnectorConfigurationByIDOperationCompleted);
            }
            // InvokeAsync starts the request and returns. The result arrives later through
            // OnGetConnectorConfigurationByIDOperationCompleted, which is the only place the typed
            // result reaches callers on this path.
            this.InvokeAsync("GetConnectorConfigurationByID", new object[] {
                        ID}, this.GetConnectorConfigurationByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Shares the shape of every other completion handler; only the event and the args type
        /// differ. A change to how completions are raised usually has to be repeated in each
        /// handler.
        /// </summary>
        private void OnGetConnectorConfigurationByIDOperationCompleted(object arg) {
            if ((this.GetConnectorConfigurationByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes to GetConnectorConfigurationByIDCompletedEventArgs,
                // which is where a subscriber reads the configuration from.
                this.GetConnectorConfigurationByIDCompleted(this, new GetConnectorConfigurationByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllConnectorConfigurations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration[] GetAllConnectorConfigurations() {
            // An empty object array stands for an operation with no parameters. The wrapped
            // request then carries only the operation's element, with no children.
            object[] results = this.Invoke("GetAllConnectorConfigurations", new object[0]);
            // The first reply element must be a ConnectorConfiguration array or null. A null
            // element passes through as a null array, so callers should allow for that as well as
            // for an empty array.
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllConnectorConfigurationsAsync() {
            // Parameterless operation; this overload only adds a null userState before delegating.
            this.GetAllConnectorConfigurationsAsync(null);
        }
        
        /// <remarks/>
        public void GetAllConnectorConfigurationsAsync(object userState) {
            // Parameterless operations use the same lazy callback caching as those with arguments.
            if ((this.GetAllConnectorConfigurationsOperationCompleted == null)) {
                this.GetAllConnectorConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllConnectorConfigurationsOperationCompleted);
            }
            // The empty argument array must match the blocking call, because both paths address
            // the same operation name.
            this.InvokeAsync("GetAllConnectorConfigurations", new object[0], this.GetAllConnectorConfigurationsOperationCompleted, userState);
        }
        
        private void OnGetAllConnectorConfigurationsOperationCompleted(object arg) {
            // As elsewhere, completions are dropped when no handler is attached to
            // GetAllConnectorConfigurationsCompleted.
            if ((this.GetAllConnectorConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllConnectorConfigurationsCompleted(this, new GetAllConnectorConfigurationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetConnectorContextByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext GetConnectorContextByID(long ID) {
            // Same single-ID request shape as GetConnectorConfigurationByID, but sent to the
            // GetConnectorContextByID operation. Only the operation name string decides which
            // server operation runs, so it must match the one in the attribute.
            object[] results = this.Invoke("GetConnectorContextByID", new object[] {
                        ID});
            // A null first element comes back as a null ConnectorContext, not as an exception.
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext)(results[0]));
        }
        
        /// <remarks/>
        public void GetConnectorContextByIDAsync(long ID) {
            this.GetConnectorContextByIDAsync(ID, null);
        }
        
        /// <remarks/>
        public void GetConnectorContextByIDAsync(long ID, object userState) {
            // The delegate for context lookups is cached in its own field, separate from the
            // configuration lookups.
            if ((this.GetConnectorContextByIDOperationCompleted == null)) {
                this.GetConnectorContextByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConnectorContextByIDOperationCompleted);
            }
            // The ID and userState go out together. The userState returns untouched in the
            // completion args.
            this.InvokeAsync("GetConnectorContextByID", new object[] {
                        ID}, this.GetConnectorContextByIDOperationCompleted, userState);
        }
        
        private void OnGetConnectorContextByIDOperationCompleted(object arg) {
            if ((this.GetConnectorContextByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConnectorContextByIDCompleted(this, new GetConnectorContextByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllConnectorContexts", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext[] GetAllConnectorContexts() {
            // Another parameterless read; the empty array keeps the request free of child
            // elements.
            object[] results = this.Invoke("GetAllConnectorContexts", new object[0]);
            // The cast requires a ConnectorContext array or null in the first element. Anything
            // else throws InvalidCastException.
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllConnectorContextsAsync() {
            this.GetAllConnectorContextsAsync(null);
        }
        
        /// <remarks/>
        public void GetAllConnectorContextsAsync(object userState) {
            // Caches the context-list callback on first use, as in the other Async methods.
            if ((this.GetAllConnectorContextsOperationCompleted == null)) {
                this.GetAllConnectorContextsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllConnectorContextsOperationCompleted);
            }
            // Starts the context-list request; the results arrive only through
            // GetAllConnectorContextsCompleted.
            this.InvokeAsync("GetAllConnectorContexts", new object[0], this.GetAllConnectorContextsOperationCompleted, userState);
        }
        
        private void OnGetAllConnectorContextsOperationCompleted(object arg) {
            if ((this.GetAllConnectorContextsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllConnectorContextsCompleted(this, new GetAllConnectorContextsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetConnectorConfigurationProfileByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile GetConnectorConfigurationProfileByID(long ID) {
            // Profile lookup by a single long ID. Note that the return type is
            // ConnectorConfigProfile even though the operation name says ConfigurationProfile; the
            // cast below must use the type name as written.
            object[] results = this.Invoke("GetConnectorConfigurationProfileByID", new object[] {
                        ID});
            // A null first element becomes a null ConnectorConfigProfile for the caller.
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile)(results[0]));
        }
        
        /// <remarks/>
        public void GetConnectorConfigurationProfileByIDAsync(long ID) {
            this.GetConnectorConfigurationProfileByIDAsync(ID, null);
        }
        
        /// <remarks/>
        public void GetConnectorConfigurationProfileByIDAsync(long ID, object userState) {
            // Caches the profile-lookup callback; it is created once per proxy instance.
            if ((this.GetConnectorConfigurationProfileByIDOperationCompleted == null)) {
                this.GetConnectorConfigurationProfileByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConnectorConfigurationProfileByIDOperationCompleted);
            }
            // Sends the ID with the cached callback and the caller's userState.
            this.InvokeAsync("GetConnectorConfigurationProfileByID", new object[] {
                        ID}, this.GetConnectorConfigurationProfileByIDOperationCompleted, userState);
        }
        
        private void OnGetConnectorConfigurationProfileByIDOperationCompleted(object arg) {
            if ((this.GetConnectorConfigurationProfileByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConnectorConfigurationProfileByIDCompleted(this, new GetConnectorConfigurationProfileByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllConnectorConfigurationProfiles", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile[] GetAllConnectorConfigurationProfiles() {
            // Parameterless request for every profile.
            object[] results = this.Invoke("GetAllConnectorConfigurationProfiles", new object[0]);
            // The cast expects a ConnectorConfigProfile array or null.
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllConnectorConfigurationProfilesAsync() {
            this.GetAllConnectorConfigurationProfilesAsync(null);
        }
        
        /// <remarks/>
        public void GetAllConnectorConfigurationProfilesAsync(object userState) {
            // Lazy creation of the profile-list callback, following the same pattern as every
            // other Async method here.
            if ((this.GetAllConnectorConfigurationProfilesOperationCompleted == null)) {
                this.GetAllConnectorConfigurationProfilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllConnectorConfigurationProfilesOperationCompleted);
            }
            // Starts the profile-list request; completion flows to
            // OnGetAllConnectorConfigurationProfilesOperationCompleted.
            this.InvokeAsync("GetAllConnectorConfigurationProfiles", new object[0], this.GetAllConnectorConfigurationProfilesOperationCompleted, userState);
        }
        
        private void OnGetAllConnectorConfigurationProfilesOperationCompleted(object arg) {
            if ((this.GetAllConnectorConfigurationProfilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllConnectorConfigurationProfilesCompleted(this, new GetAllConnectorConfigurationProfilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteConnectorConfiguration", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteConnectorConfiguration(long ID) {
            // Void operation: success shows only as Invoke returning without throwing. No value is
            // cast or returned.
            object[] results = this.Invoke("DeleteConnectorConfiguration", new object[] {
                        ID});
        }
        
        /// <remarks/>
        public void DeleteConnectorConfigurationAsync(long ID) {
            // Forwards with a null userState.
            this.DeleteConnectorConfigurationAsync(ID, null);
        }
        
        /// <remarks/>
        public void DeleteConnectorConfigurationAsync(long ID, object userState) {
            // The delete operations cache their callbacks too, even though they return no data.
            if ((this.DeleteConnectorConfigurationOperationCompleted == null)) {
                this.DeleteConnectorConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteConnectorConfigurationOperationCompleted);
            }
            // Starts the delete; success or failure is known only when the completion event fires.
            this.InvokeAsync("DeleteConnectorConfiguration", new object[] {
                        ID}, this.DeleteConnectorConfigurationOperationCompleted, userState);
        }
        
        private void OnDeleteConnectorConfigurationOperationCompleted(object arg) {
            if ((this.DeleteConnectorConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result to carry, plain AsyncCompletedEventArgs is used. Subscribers see
                // only Error, Cancelled and UserState, and they learn of success only through a
                // null Error with Cancelled false.
                this.DeleteConnectorConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteConnectorContext", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteConnectorContext(long ID) {
            // Void delete of a connector context by ID; nothing is read from the reply.
            object[] results = this.Invoke("DeleteConnectorContext", new object[] {
                        ID});
        }
        
        /// <remarks/>
        public void DeleteConnectorContextAsync(long ID) {
            this.DeleteConnectorContextAsync(ID, null);
        }
        
        /// <remarks/>
        public void DeleteConnectorContextAsync(long ID, object userState) {
            // Separate cached callback for context deletion.
            if ((this.DeleteConnectorContextOperationCompleted == null)) {
                this.DeleteConnectorContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteConnectorContextOperationCompleted);
            }
            // Starts the context delete with the caller's userState.
            this.InvokeAsync("DeleteConnectorContext", new object[] {
                        ID}, this.DeleteConnectorContextOperationCompleted, userState);
        }
        
        private void OnDeleteConnectorContextOperationCompleted(object arg) {
            if ((this.DeleteConnectorContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses plain AsyncCompletedEventArgs, the same as the other void operations,
                // because there are no Results to pass on.
                this.DeleteConnectorContextCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteConnectorConfigurationProfile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteConnectorConfigurationProfile(long ID) {
            // Void delete of a configuration profile by ID.
            object[] results = this.Invoke("DeleteConnectorConfigurationProfile", new object[] {
                        ID});
        }
        
        /// <remarks/>
        public void DeleteConnectorConfigurationProfileAsync(long ID) {
            this.DeleteConnectorConfigurationProfileAsync(ID, null);
        }
        
        /// <remarks/>
        public void DeleteConnectorConfigurationProfileAsync(long ID, object userState) {
            // Separate cached callback for profile deletion.
            if ((this.DeleteConnectorConfigurationProfileOperationCompleted == null)) {
                this.DeleteConnectorConfigurationProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteConnectorConfigurationProfileOperationCompleted);
            }
            // Starts the profile delete; the outcome arrives through
            // DeleteConnectorConfigurationProfileCompleted.
            this.InvokeAsync("DeleteConnectorConfigurationProfile", new object[] {
                        ID}, this.DeleteConnectorConfigurationProfileOperationCompleted, userState);
        }
        
        private void OnDeleteConnectorConfigurationProfileOperationCompleted(object arg) {
            if ((this.DeleteConnectorConfigurationProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is the only failure signal on this path, so subscribers should check it.
                this.DeleteConnectorConfigurationProfileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveConnectorConfiguration", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveConnectorConfiguration(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration config) {
            // The whole config object is sent as the single wrapped parameter, in the state it has
            // at the moment of this call.
            object[] results = this.Invoke("SaveConnectorConfiguration", new object[] {
                        config});
            // The server's long answer is unboxed from the first element. A null element makes the
            // unboxing throw NullReferenceException.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SaveConnectorConfigurationAsync(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration config) {
            // Forwards the config with a null userState.
            this.SaveConnectorConfigurationAsync(config, null);
        }
        
        /// <remarks/>
        public void SaveConnectorConfigurationAsync(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration config, object userState) {
            // Caches the save callback on the first asynchronous save.
            if ((this.SaveConnectorConfigurationOperationCompleted == null)) {
                this.SaveConnectorConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveConnectorConfigurationOperationCompleted);
            }
            // The config passed here is serialized when the request is sent, not when it
            // completes.
            this.InvokeAsync("SaveConnectorConfiguration", new object[] {
                        config}, this.SaveConnectorConfigurationOperationCompleted, userState);
        }
        
        private void OnSaveConnectorConfigurationOperationCompleted(object arg) {
            if ((this.SaveConnectorConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the long result for subscribers, alongside Error and
                // Cancelled.
                this.SaveConnectorConfigurationCompleted(this, new SaveConnectorConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveConnectorContext", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveConnectorContext(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext context) {
            // Saves a ConnectorContext as the single wrapped parameter.
            object[] results = this.Invoke("SaveConnectorContext", new object[] {
                        context});
            // Unboxes the long answer; a null first element throws NullReferenceException.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SaveConnectorContextAsync(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext context) {
            this.SaveConnectorContextAsync(context, null);
        }
        
        /// <remarks/>
        public void SaveConnectorContextAsync(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext context, object userState) {
            // Cached callback for context saves.
            if ((this.SaveConnectorContextOperationCompleted == null)) {
                this.SaveConnectorContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveConnectorContextOperationCompleted);
            }
            // Starts the context save with the caller's userState.
            this.InvokeAsync("SaveConnectorContext", new object[] {
                        context}, this.SaveConnectorContextOperationCompleted, userState);
        }
        
        private void OnSaveConnectorContextOperationCompleted(object arg) {
            if ((this.SaveConnectorContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveConnectorContextCompleted(this, new SaveConnectorContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveConnectorConfigurationProfile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveConnectorConfigurationProfile(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile profile) {
            // Saves a ConnectorConfigProfile, sent under the parameter name profile.
            object[] results = this.Invoke("SaveConnectorConfigurationProfile", new object[] {
                        profile});
            // Unboxes the long answer in the same way as the other save methods.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SaveConnectorConfigurationProfileAsync(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile profile) {
            this.SaveConnectorConfigurationProfileAsync(profile, null);
        }
        
        /// <remarks/>
        public void SaveConnectorConfigurationProfileAsync(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile profile, object userState) {
            // Cached callback for profile saves.
            if ((this.SaveConnectorConfigurationProfileOperationCompleted == null)) {
                this.SaveConnectorConfigurationProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveConnectorConfigurationProfileOperationCompleted);
            }
            // Starts the profile save; the long result reaches subscribers through
            // SaveConnectorConfigurationProfileCompletedEventArgs.
            this.InvokeAsync("SaveConnectorConfigurationProfile", new object[] {
                        profile}, this.SaveConnectorConfigurationProfileOperationCompleted, userState);
        }
        
        private void OnSaveConnectorConfigurationProfileOperationCompleted(object arg) {
            if ((this.SaveConnectorConfigurationProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveConnectorConfigurationProfileCompleted(this, new SaveConnectorConfigurationProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePatientAndKvkData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient UpdatePatientAndKvkData(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient) {
            // Sends the patient as one wrapped parameter and gets a Patient back.
            object[] results = this.Invoke("UpdatePatientAndKvkData", new object[] {
                        patient});
            // Returns whatever Patient the first reply element holds. A null element passes
            // through as null.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePatientAndKvkDataAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient) {
            this.UpdatePatientAndKvkDataAsync(patient, null);
        }
        
        /// <remarks/>
        public void UpdatePatientAndKvkDataAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, object userState) {
            // Cached callback for patient updates.
            if ((this.UpdatePatientAndKvkDataOperationCompleted == null)) {
                this.UpdatePatientAndKvkDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePatientAndKvkDataOperationCompleted);
            }
            // Starts the patient update; the returned Patient is available only from the
            // completion args on this path.
            this.InvokeAsync("UpdatePatientAndKvkData", new object[] {
                        patient}, this.UpdatePatientAndKvkDataOperationCompleted, userState);
        }
        
        private void OnUpdatePatientAndKvkDataOperationCompleted(object arg) {
            if ((this.UpdatePatientAndKvkDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePatientAndKvkDataCompleted(this, new UpdatePatientAndKvkDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePatient(long patientId) {
            // Void patient delete by id; only an exception from Invoke signals failure.
            object[] results = this.Invoke("DeletePatient", new object[] {
                        patientId});
        }
        
        /// <remarks/>
        public void DeletePatientAsync(long patientId) {
            this.DeletePatientAsync(patientId, null);
        }
        
        /// <remarks/>
        public void DeletePatientAsync(long patientId, object userState) {
            // Cached callback for patient deletion.
            if ((this.DeletePatientOperationCompleted == null)) {
                this.DeletePatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePatientOperationCompleted);
            }
            // Starts the delete with the caller's userState.
            this.InvokeAsync("DeletePatient", new object[] {
                        patientId}, this.DeletePatientOperationCompleted, userState);
        }
        
        private void OnDeletePatientOperationCompleted(object arg) {
            if ((this.DeletePatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs, because DeletePatient returns nothing.
                this.DeletePatientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindKvk", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.KVK[] FindKvk(System.Nullable<long> kvkID, long costCenterId, string name, string firstName, string birthDate, string ik, string vknr, string memberID, int mode) {
            // kvkID is Nullable<long>, so it goes into the array as either a boxed long or null.
            // The other eight values are passed unchecked, including mode, in their declared
            // order. Reordering them would send the filters under the wrong parameter names.
            object[] results = this.Invoke("FindKvk", new object[] {
                        kvkID,
                        costCenterId,
                        name,
                        firstName,
                        birthDate,
                        ik,
                        vknr,
                        memberID,
                        mode});
            // The first reply element must be a KVK array or null.
            return ((Dorrezo.Evlerio.Beo.PatientManagement.KVK[])(results[0]));
        }
        
        /// <remarks/>
        public void FindKvkAsync(System.Nullable<long> kvkID, long costCenterId, string name, string firstName, string birthDate, string ik, string vknr, string memberID, int mode) {
            // Forwards all nine filters plus a null userState. The argument order must match the
            // ten-parameter overload.
            this.FindKvkAsync(kvkID, costCenterId, name, firstName, birthDate, ik, vknr, memberID, mode, null);
        }
        
        /// <remarks/>
        public void FindKvkAsync(System.Nullable<long> kvkID, long costCenterId, string name, string firstName, string birthDate, string ik, string vknr, string memberID, int mode, object userState) {
            // Cached callback for KVK searches.
            if ((this.FindKvkOperationCompleted == null)) {
                this.FindKvkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindKvkOperationCompleted);
            }
            // The nine filters must stay in the same order here as in the blocking FindKvk,
            // because both paths feed the same operation.
            this.InvokeAsync("FindKvk", new object[] {
                        kvkID,
                        costCenterId,
                        name,
                        firstName,
                        birthDate,
                        ik,
                        vknr,
                        memberID,
                        mode}, this.FindKvkOperationCompleted, userState);
        }
        
        private void OnFindKvkOperationCompleted(object arg) {
            if ((this.FindKvkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // FindKvkCompletedEventArgs receives the raw Results, from which subscribers read
                // the KVK array.
                this.FindKvkCompleted(this, new FindKvkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindSubVkNrIk", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FindSubVkNrIk(string VkNr)
        {
            // Sends the single VkNr string, which may be null or empty, unchanged.
            object[] results = this.Invoke("FindSubVkNrIk", new object[] {
                        VkNr});
            // Returns the first reply element as a string array; null passes through.
            return ((string[])(results[0]));
        }

        /// <remarks/>
        public void FindSubVkNrIkAsync(string VkNr)
        {
            // Forwards VkNr with a null userState.
            this.FindSubVkNrIkAsync(VkNr, null);
        }

        /// <remarks/>
        public void FindSubVkNrIkAsync(string VkNr, object userState)
        {
            // Caches the FindSubVkNrIk callback on first use.
            if ((this.FindSubVkNrIkOperationCompleted == null))
            {
                this.FindSubVkNrIkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindSubVkNrIkOperationCompleted);
            }
            // Starts the request; the string array result arrives through FindSubVkNrIkCompleted.
            this.InvokeAsync("FindSubVkNrIk", new object[] {
                        VkNr}, this.FindSubVkNrIkOperationCompleted, userState);
        }

        private void OnFindSubVkNrIkOperationCompleted(object arg)
        {
            if ((this.FindSubVkNrIkCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive Results together with the Error and Cancelled flags.
                this.FindSubVkNrIkCompleted(this, new FindSubVkNrIkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindAlternativePatientData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FindAlternativePatientData(string altName, string altFirstName, string altAddress, string altAddressCode, string altCity, string altZipCode, int mode) {
            // Sends seven values, six strings followed by mode, in declaration order. Null or
            // empty strings are passed unchanged, with no filtering in the proxy.
            object[] results = this.Invoke("FindAlternativePatientData", new object[] {
                        altName,
                        altFirstName,
                        altAddress,
                        altAddressCode,
                        altCity,
                        altZipCode,
                        mode});
            // The first reply element is cast to a DataSet. The tables and columns it contains
            // come from the service, not from this proxy.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
