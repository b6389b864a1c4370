using System;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web;
using System.Security.Cryptography.X509Certificates;

using Dorrezo.Communication;
using Dorrezo.Communication.Data;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Communication.BaseHealthRecordEntry))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Communication.Data.HealthRecordEntryType))]
    [System.Web.Services.WebServiceBindingAttribute(Name = "RecordContainerStorageServiceSoap", Namespace = "http://health-services.example/p4m")]
    public partial class RecordContainerStorageServiceProxy : WebServiceAccessBase, IRecordContainerStorageService
    {
        private System.Threading.SendOrPostCallback LoadFromLifeSensorOperationCompleted;

        private System.Threading.SendOrPostCallback ReadFromDatabaseOperationCompleted;

        private System.Threading.SendOrPostCallback SaveNewEntriesOperationCompleted;

        private System.Threading.SendOrPostCallback CleanRecordContainerStoragesOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateNewEntriesToReadByPatientOperationCompleted;

        public RecordContainerStorageServiceProxy()
        {
            base.ServiceName = "RecordContainerStorageService";
        }

        public event LoadFromLifeSensorCompletedEventHandler LoadFromLifeSensorCompleted;

        public event ReadFromDatabaseCompletedEventHandler ReadFromDatabaseCompleted;

        public event SaveNewEntriesCompletedEventHandler SaveNewEntriesCompleted;

        public event CleanRecordContainerStoragesCompletedEventHandler CleanRecordContainerStoragesCompleted;

        public event UpdateNewEntriesToReadByPatientCompletedEventHandler UpdateNewEntriesToReadByPatientCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://health-services.example/p4m/LoadFromLifeSensor", RequestNamespace = "http://health-services.example/p4m", ResponseNamespace = "http://health-services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RecordEntriesContainer LoadFromLifeSensor(long patientId, TelematicsContainer teleCont, HealthRecordEntryType[] entryTypes)
        {
            object[] results = this.Invoke("LoadFromLifeSensor", new object[] { patientId, teleCont, entryTypes});
            return ((RecordEntriesContainer)(results[0]));
        }

        public void LoadFromLifeSensorAsync(long patientId, TelematicsContainer teleCont, HealthRecordEntryType[] entryTypes)
        {
            this.LoadFromLifeSensorAsync(patientId, teleCont, entryTypes, null);
        }

        public void LoadFromLifeSensorAsync(long patientId, TelematicsContainer teleCont, HealthRecordEntryType[] entryTypes, object userState)
        {
            if ((this.LoadFromLifeSensorOperationCompleted == null))
            {
                this.LoadFromLifeSensorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadFromLifeSensorOperationCompleted);
            }
            this.InvokeAsync("LoadFromLifeSensor", new object[] { patientId, teleCont, entryTypes}, this.LoadFromLifeSensorOperationCompleted, userState);
        }

        private void OnLoadFromLifeSensorOperationCompleted(object arg)
        {
            if ((this.LoadFromLifeSensorCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadFromLifeSensorCompleted(this, new LoadFromLifeSensorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://health-services.example/p4m/ReadFromDatabase", RequestNamespace = "http://health-services.example/p4m", ResponseNamespace = "http://health-services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RecordEntriesContainer ReadFromDatabase(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes)
        {
            object[] results = this.Invoke("ReadFromDatabase", new object[] {patientId, careProviderID, entryTypes});
            return ((RecordEntriesContainer)(results[0]));
        }

        public void ReadFromDatabaseAsync(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes)
        {
            this.ReadFromDatabaseAsync(patientId, careProviderID, entryTypes, null);
        }

        public void ReadFromDatabaseAsync(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes, object userState)
        {
            if ((this.ReadFromDatabaseOperationCompleted == null))
            {
                this.ReadFromDatabaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadFromDatabaseOperationCompleted);
            }
            this.InvokeAsync("ReadFromDatabase", new object[] {patientId, careProviderID, entryTypes}, this.ReadFromDatabaseOperationCompleted, userState);
        }

        private void OnReadFromDatabaseOperationCompleted(object arg)
        {
            if ((this.ReadFromDatabaseCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadFromDatabaseCompleted(this, new ReadFromDatabaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://health-services.example/p4m/SaveNewEntries", RequestNamespace = "http://health-services.example/p4m", ResponseNamespace = "http://health-services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RecordEntriesContainer SaveNewEntries(TelematicsContainer teleCont, BaseHealthRecordEntry[] entries, long patientId)
        {
            object[] results = this.Invoke("SaveNewEntries", new object[] { teleCont, entries, patientId});
            return ((RecordEntriesContainer)(results[0]));
        }

        public void SaveNewEntriesAsync(TelematicsContainer teleCont, BaseHealthRecordEntry[] entries, long patientId)
        {
            this.SaveNewEntriesAsync(teleCont, entries, patientId, null);
        }

        public void SaveNewEntriesAsync(TelematicsContainer teleCont, BaseHealthRecordEntry[] entries, long patientId, object userState)
        {
            if ((this.SaveNewEntriesOperationCompleted == null))
            {
                this.SaveNewEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveNewEntriesOperationCompleted);
            }
            this.InvokeAsync("SaveNewEntries", new object[] { teleCont, entries, patientId}, this.SaveNewEntriesOperationCompleted, userState);
        }

        private void OnSaveNewEntriesOperationCompleted(object arg)
        {
            if ((this.SaveNewEntriesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveNewEntriesCompleted(this, new SaveNewEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://health-services.example/p4m/CleanRecordContainerStorages", RequestNamespace = "http://health-services.example/p4m", ResponseNamespace = "http://health-services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CleanRecordContainerStorages(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes)
        {
            object[] results = this.Invoke("CleanRecordContainerStorages", new object[] {patientId, careProviderID, entryTypes});
            return ((bool)(results[0]));
        }

        public void CleanRecordContainerStoragesAsync(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes)
        {
            this.CleanRecordContainerStoragesAsync(patientId, careProviderID, entryTypes, null);
        }

        public void CleanRecordContainerStoragesAsync(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes, object userState)
        {
            if ((this.CleanRecordContainerStoragesOperationCompleted == null))
            {
                this.CleanRecordContainerStoragesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanRecordContainerStoragesOperationCompleted);
            }
            this.InvokeAsync("CleanRecordContainerStorages", new object[] {patientId, careProviderID, entryTypes}, this.CleanRecordContainerStoragesOperationCompleted, userState);
        }

        private void OnCleanRecordContainerStoragesOperationCompleted(object arg)
        {
            if ((this.CleanRecordContainerStoragesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CleanRecordContainerStoragesCompleted(this, new CleanRecordContainerStoragesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://health-services.example/p4m/UpdateNewEntriesToReadByPatient", RequestNamespace = "http://health-services.example/p4m", ResponseNamespace = "http://health-services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateNewEntriesToReadByPatient(long patientId, long careProviderID, string[] entryIDs)
        {
            object[] results = this.Invoke("UpdateNewEntriesToReadByPatient", new object[] { patientId, careProviderID, entryIDs});
            return ((bool)(results[0]));
        }

        public void UpdateNewEntriesToReadByPatientAsync(long patientId, long careProviderID, string[] entryIDs)
        {
            this.UpdateNewEntriesToReadByPatientAsync(patientId, careProviderID, entryIDs, null);
        }

        public void UpdateNewEntriesToReadByPatientAsync(long patientId, long careProviderID, string[] entryIDs, object userState)
        {
            if ((this.UpdateNewEntriesToReadByPatientOperationCompleted == null))
            {
                this.UpdateNewEntriesToReadByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateNewEntriesToReadByPatientOperationCompleted);
            }
            this.InvokeAsync("UpdateNewEntriesToReadByPatient", new object[] {patientId, careProviderID, entryIDs}, this.UpdateNewEntriesToReadByPatientOperationCompleted, userState);
        }

        private void OnUpdateNewEntriesToReadByPatientOperationCompleted(object arg)
        {
            if ((this.UpdateNewEntriesToReadByPatientCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateNewEntriesToReadByPatientCompleted(this, new UpdateNewEntriesToReadByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LoadFromLifeSensorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal LoadFromLifeSensorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public RecordEntriesContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((RecordEntriesContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReadFromDatabaseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadFromDatabaseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public RecordEntriesContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((RecordEntriesContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveNewEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SaveNewEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public RecordEntriesContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((RecordEntriesContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CleanRecordContainerStoragesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CleanRecordContainerStoragesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateNewEntriesToReadByPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal UpdateNewEntriesToReadByPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    public enum RecordStorageState
    {
        New = 1,

        Current = 2,

        Deleted = 3
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void LoadFromLifeSensorCompletedEventHandler(object sender, LoadFromLifeSensorCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadFromDatabaseCompletedEventHandler(object sender, ReadFromDatabaseCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveNewEntriesCompletedEventHandler(object sender, SaveNewEntriesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CleanRecordContainerStoragesCompletedEventHandler(object sender, CleanRecordContainerStoragesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateNewEntriesToReadByPatientCompletedEventHandler(object sender, UpdateNewEntriesToReadByPatientCompletedEventArgs e);

    public interface IRecordContainerStorageService : IDisposable
    {
        RecordEntriesContainer LoadFromLifeSensor(long patientId, TelematicsContainer teleCont, HealthRecordEntryType[] entryTypes);
        RecordEntriesContainer SaveNewEntries(TelematicsContainer teleCont, BaseHealthRecordEntry[] entries, long patientId);
        RecordEntriesContainer ReadFromDatabase(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes);
        bool CleanRecordContainerStorages(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes);
        bool UpdateNewEntriesToReadByPatient(long patientId, long careProviderID, string[] entryIDs);
    }

    public interface IRecordContainerStorageServiceComFx : IDisposable
    {
        RecordEntriesContainer LoadFromLifeSensorByComFx(Dorrezo.Evlerio.Services.Communications.ICommunication ComFx, long PatientId, TelematicsContainer TeleCont, HealthRecordEntryType[] EntryTypes);
        RecordEntriesContainer SaveNewEntriesByComFx(Dorrezo.Evlerio.Services.Communications.ICommunication ComFx, TelematicsContainer teleCont, BaseHealthRecordEntry[] entries, long PatientId);
    }

    public class RecordStorageEntriesPackage
    {
        #region Private Members
        private RecordContainerStorage[] _RecordStorage;
        private NewRecordEntryCounts _RecordEntryCounts;
        #endregion

        #region Public Properties
        public RecordContainerStorage[] RecordStorageContainer
        {
            get
            {
                return _RecordStorage;
            }
            set
            {
                _RecordStorage = value;
            }

        }
        public NewRecordEntryCounts RecordEntryCounts
        {
            get
            {
                return _RecordEntryCounts;
            }
            set
            {
                _RecordEntryCounts = value;
            }
        }
        #endregion
    }

    
}
