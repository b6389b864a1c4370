using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Client;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using System;
using System.ComponentModel;
using System.Threading;

namespace Dorrezo.Evlerio.Services.Communication.Telematics {

    /// <remarks/>
    [GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="TelematicsServiceSoap", Namespace="http://dorrezo.de/p4m")]
    [XmlIncludeAttribute(typeof(BaseHealthRecordEntry))]
    [XmlIncludeAttribute(typeof(CommunicationContainer))]
    [XmlIncludeAttribute(typeof(RecordEntriesContainer))]
    [XmlIncludeAttribute(typeof(HealthRecordEntryType))]
    [XmlIncludeAttribute(typeof(ErrorContainer))]
    [XmlIncludeAttribute(typeof(BinaryDataContainer))]
    public class TelematicsServiceProxy : WebServiceAccessBase, ITelematicsService {

        private System.Threading.SendOrPostCallback FindAccessibleUsersAsyncOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteEntriesOperationCompleted;

        /// <remarks/>
        public event FindAccessibleUsersCompletedEventHandler FindAccessibleUsersCompleted;

        /// <remarks/>
        public event DeleteEntriesCompletedEventHandler DeleteEntriesCompleted;

        /// <remarks/>
        public TelematicsServiceProxy() {
            this.ServiceName = "TelematicsService";
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public OperationContainer DeleteEntries(TelematicsContainer TeleCont, long PatientId, HealthRecordEntryType entryType, string[] entryIds, out long ThePatientId) {
            object[] results = this.Invoke("DeleteEntries", new object[] {
                        TeleCont,
                        PatientId,
                        entryType,
                        entryIds});
            ThePatientId = ((long)(results[1]));
            return ((OperationContainer)(results[0]));
        }

        /// <remarks/>
        public void DeleteEntriesAsync(TelematicsContainer TeleCont, long PatientId, HealthRecordEntryType entryType, string[] entryIds) {
            this.DeleteEntriesAsync(TeleCont, PatientId, entryType, entryIds, null);
        }

        /// <remarks/>
        public void DeleteEntriesAsync(TelematicsContainer TeleCont, long PatientId, HealthRecordEntryType entryType, string[] entryIds, object userState) {
            if ((this.DeleteEntriesOperationCompleted == null)) {
                this.DeleteEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEntriesOperationCompleted);
            }
            this.InvokeAsync("DeleteEntriesAsync", new object[] {
                        TeleCont,
                        PatientId,
                        entryType,
                        entryIds}, this.DeleteEntriesOperationCompleted, userState);
        }

        private void OnDeleteEntriesOperationCompleted(object arg) {
            if ((this.DeleteEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEntriesCompleted(this, new DeleteEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindAccessibleUsers", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public OperationContainer FindAccessibleUsers(TelematicsContainer TeleCont, long PatientID, out Person[] Persons, out long ThePatientId) {
            object[] results = this.Invoke("FindAccessibleUsers", new object[] {
                        TeleCont,
                        PatientID});
            Persons = ((Person[])(results[1]));
            ThePatientId = ((long)(results[2]));
            return ((OperationContainer)(results[0]));
        }

        /// <remarks/>
        public void FindAccessibleUsersAsync(TelematicsContainer TeleCont, long PatientID) {
            this.FindAccessibleUsersAsync(TeleCont, PatientID, null);
        }

        /// <remarks/>
        public void FindAccessibleUsersAsync(TelematicsContainer TeleCont, long PatientID, object userState) {
            if ((this.FindAccessibleUsersAsyncOperationCompleted == null)) {
                this.FindAccessibleUsersAsyncOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindAccessibleUsersOperationCompleted);
            }
            this.InvokeAsync("FindAccessibleUsersAsync", new object[] {
                        TeleCont,
                        PatientID}, this.FindAccessibleUsersAsyncOperationCompleted, userState);
        }

        private void OnFindAccessibleUsersOperationCompleted(object arg) {
            if ((this.FindAccessibleUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindAccessibleUsersCompleted(this, new FindAccessibleUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadDocumentBinaryData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public BinaryDataContainer LoadDocumentBinaryData(TelematicsContainer TeleCont, string EntryId) {
            object[] results = this.Invoke("LoadDocumentBinaryData", new object[] {
                        TeleCont,
                        EntryId});
            return ((BinaryDataContainer)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadContractData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public OperationContainer ReadContractData(TelematicsContainer TeleCont, out ContractData cd) {
            object[] results = this.Invoke("ReadContractData", new object[] {
                        TeleCont});
            cd = ((ContractData)(results[1]));
            return ((OperationContainer)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RecordEntriesContainer FindEntries(TelematicsContainer TeleCont, HealthRecordEntryType[] EntryTypes) {
            object[] results = this.Invoke("FindEntries", new object[] {
                        TeleCont,
                        EntryTypes});
            return ((RecordEntriesContainer)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void ExportEntries(TelematicsContainer TeleCont, long[] entryList) {
            this.Invoke("ExportEntries", new object[] {
                        TeleCont,
                        entryList});
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportEntriesWithCommfx", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void ExportEntriesWithCommfx(TelematicsContainer TeleCont, CommunicationContainer CommCont, long[] entryList) {
            this.Invoke("ExportEntriesWithCommfx", new object[] {
                        TeleCont,
                        CommCont,
                        entryList});
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateEntryWithCommfx", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateEntryWithCommfx(TelematicsContainer TeleCont, CommunicationContainer CommCont, long EntryId) {
            this.Invoke("UpdateEntryWithCommfx", new object[] {
                        TeleCont,
                        CommCont,
                        EntryId});
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveNewEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RecordEntriesContainer SaveNewEntries(TelematicsContainer TeleCont, BaseHealthRecordEntry[] entries) {
            object[] results = this.Invoke("SaveNewEntries", new object[] {
                        TeleCont,
                        entries});
            return ((RecordEntriesContainer)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SdkTest", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SdkTest() {
            this.Invoke("SdkTest", new object[0]);
        }

        /// <remarks/>
        [GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
        public delegate void DeleteEntriesCompletedEventHandler(object sender, DeleteEntriesCompletedEventArgs e);

        /// <remarks/>
        [GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
        public delegate void FindAccessibleUsersCompletedEventHandler(object sender, FindAccessibleUsersCompletedEventArgs e);
    }

    /// <remarks/>
    [GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class FindAccessibleUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal FindAccessibleUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((OperationContainer)(this.results[0]));
            }
        }

        /// <remarks/>
        public Person[] Persons {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Person[])(this.results[1]));
            }
        }

        /// <remarks/>
        public long ThePatientId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[2]));
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class DeleteEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal DeleteEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((OperationContainer)(this.results[0]));
            }
        }

        /// <remarks/>
        public long ThePatientId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[1]));
            }
        }
    }
}
