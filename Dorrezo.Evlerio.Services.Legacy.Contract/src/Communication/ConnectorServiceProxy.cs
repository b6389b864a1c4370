namespace Dorrezo.Evlerio.Services.Legacy.Contract.Communication {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Communication.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConnectorServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class ConnectorServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IConnectorService {
        
        private System.Threading.SendOrPostCallback IsConnectorPresentOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCardPresentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadContractDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadInsurantDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerifyCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback InitCardOperationOperationCompleted;

        private System.Threading.SendOrPostCallback ReadCertificateListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadPrescriptionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadPrescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteOrphansOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadPrescriptionAsHtmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePrescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsValidSignedPrescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback WritePrescriptionOperationCompleted;

        private System.Threading.SendOrPostCallback ReadEmergencyDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback WriteEmergencyDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SignEmergencyDatasetOperationCompleted;
        
        public ConnectorServiceProxy() {
            this.ServiceName = "ConnectorService";
        }
        
        public event IsConnectorPresentCompletedEventHandler IsConnectorPresentCompleted;
        
        public event IsCardPresentCompletedEventHandler IsCardPresentCompleted;
        
        public event ReadContractDataCompletedEventHandler ReadContractDataCompleted;
        
        public event ReadInsurantDataCompletedEventHandler ReadInsurantDataCompleted;
        
        public event VerifyCardCompletedEventHandler VerifyCardCompleted;
        
        public event InitCardOperationCompletedEventHandler InitCardOperationCompleted;

        public event ReadCertificateListCompletedEventHandler ReadCertificateListCompleted;
        
        public event ReadPrescriptionListCompletedEventHandler ReadPrescriptionListCompleted;
        
        public event ReadPrescriptionCompletedEventHandler ReadPrescriptionCompleted;
        
        public event DeleteOrphansCompletedEventHandler DeleteOrphansCompleted;
        
        public event ReadPrescriptionAsHtmlCompletedEventHandler ReadPrescriptionAsHtmlCompleted;
        
        public event DeletePrescriptionCompletedEventHandler DeletePrescriptionCompleted;
        
        public event IsValidSignedPrescriptionCompletedEventHandler IsValidSignedPrescriptionCompleted;
        
        public event WritePrescriptionCompletedEventHandler WritePrescriptionCompleted;

        public event ReadEmergencyDatasetCompletedEventHandler ReadEmergencyDatasetCompleted;
        
        public event WriteEmergencyDatasetCompletedEventHandler WriteEmergencyDatasetCompleted;
        
        public event SignEmergencyDatasetCompletedEventHandler SignEmergencyDatasetCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsConnectorPresent", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer IsConnectorPresent(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp) {
            object[] results = this.Invoke("IsConnectorPresent", new object[] {
                        wp});
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void IsConnectorPresentAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp) {
            this.IsConnectorPresentAsync(wp, null);
        }
        
        public void IsConnectorPresentAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, object userState) {
            if ((this.IsConnectorPresentOperationCompleted == null)) {
                this.IsConnectorPresentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsConnectorPresentOperationCompleted);
            }
            this.InvokeAsync("IsConnectorPresent", new object[] {
                        wp}, this.IsConnectorPresentOperationCompleted, userState);
        }
        
        private void OnIsConnectorPresentOperationCompleted(object arg) {
            if ((this.IsConnectorPresentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsConnectorPresentCompleted(this, new IsConnectorPresentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsCardPresent", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer IsCardPresent(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Communication.Data.CardType type) {
            object[] results = this.Invoke("IsCardPresent", new object[] {
                        wp,
                        type});
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void IsCardPresentAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Communication.Data.CardType type) {
            this.IsCardPresentAsync(wp, type, null);
        }
        
        public void IsCardPresentAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Communication.Data.CardType type, object userState) {
            if ((this.IsCardPresentOperationCompleted == null)) {
                this.IsCardPresentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCardPresentOperationCompleted);
            }
            this.InvokeAsync("IsCardPresent", new object[] {
                        wp,
                        type}, this.IsCardPresentOperationCompleted, userState);
        }
        
        private void OnIsCardPresentOperationCompleted(object arg) {
            if ((this.IsCardPresentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCardPresentCompleted(this, new IsCardPresentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadContractData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer ReadContractData(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, out Dorrezo.Communication.Data.ContractData cd) {
            object[] results = this.Invoke("ReadContractData", new object[] {
                        wp});
            cd = ((Dorrezo.Communication.Data.ContractData)(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void ReadContractDataAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp) {
            this.ReadContractDataAsync(wp, null);
        }
        
        public void ReadContractDataAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, object userState) {
            if ((this.ReadContractDataOperationCompleted == null)) {
                this.ReadContractDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadContractDataOperationCompleted);
            }
            this.InvokeAsync("ReadContractData", new object[] {
                        wp}, this.ReadContractDataOperationCompleted, userState);
        }
        
        private void OnReadContractDataOperationCompleted(object arg) {
            if ((this.ReadContractDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadContractDataCompleted(this, new ReadContractDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadInsurantData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer ReadInsurantData(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, out Dorrezo.Communication.Data.InsurantStatus stat, out bool uptodate) {
            object[] results = this.Invoke("ReadInsurantData", new object[] {
                        wp});
            stat = ((Dorrezo.Communication.Data.InsurantStatus)(results[1]));
            uptodate = ((bool)(results[2]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void ReadInsurantDataAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp) {
            this.ReadInsurantDataAsync(wp, null);
        }
        
        public void ReadInsurantDataAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, object userState) {
            if ((this.ReadInsurantDataOperationCompleted == null)) {
                this.ReadInsurantDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadInsurantDataOperationCompleted);
            }
            this.InvokeAsync("ReadInsurantData", new object[] {
                        wp}, this.ReadInsurantDataOperationCompleted, userState);
        }
        
        private void OnReadInsurantDataOperationCompleted(object arg) {
            if ((this.ReadInsurantDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadInsurantDataCompleted(this, new ReadInsurantDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/VerifyCard", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer VerifyCard(Dorrezo.Communication.Data.ContractData cd, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            object[] results = this.Invoke("VerifyCard", new object[] {
                        cd,
                        kvk});
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void VerifyCardAsync(Dorrezo.Communication.Data.ContractData cd, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            this.VerifyCardAsync(cd, kvk, null);
        }
        
        public void VerifyCardAsync(Dorrezo.Communication.Data.ContractData cd, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, object userState) {
            if ((this.VerifyCardOperationCompleted == null)) {
                this.VerifyCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifyCardOperationCompleted);
            }
            this.InvokeAsync("VerifyCard", new object[] {
                        cd,
                        kvk}, this.VerifyCardOperationCompleted, userState);
        }
        
        private void OnVerifyCardOperationCompleted(object arg) {
            if ((this.VerifyCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifyCardCompleted(this, new VerifyCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InitCardOperation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer InitCardOperation(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Dorrezo.Evlerio.Beo.Communication.CardPresentCheck check, out Dorrezo.Evlerio.Beo.Communication.CardPresentCheck state, out Dorrezo.Evlerio.Beo.Communication.CardHandle ch, out Dorrezo.Communication.Data.ContractData cd) {
            object[] results = this.Invoke("InitCardOperation", new object[] {
                        wp,
                        kvk,
                        check});
            state = ((Dorrezo.Evlerio.Beo.Communication.CardPresentCheck)(results[1]));
            ch = ((Dorrezo.Evlerio.Beo.Communication.CardHandle)(results[2]));
            cd = ((Dorrezo.Communication.Data.ContractData)(results[3]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void InitCardOperationAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Dorrezo.Evlerio.Beo.Communication.CardPresentCheck check) {
            this.InitCardOperationAsync(wp, kvk, check, null);
        }
        
        public void InitCardOperationAsync(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Dorrezo.Evlerio.Beo.Communication.CardPresentCheck check, object userState) {
            if ((this.InitCardOperationOperationCompleted == null)) {
                this.InitCardOperationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInitCardOperationOperationCompleted);
            }
            this.InvokeAsync("InitCardOperation", new object[] {
                        wp,
                        kvk,
                        check}, this.InitCardOperationOperationCompleted, userState);
        }
        
        private void OnInitCardOperationOperationCompleted(object arg) {
            if ((this.InitCardOperationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InitCardOperationCompleted(this, new InitCardOperationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadCertificateList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer ReadCertificateList(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.CardType card, out System.Security.Cryptography.X509Certificates.X509Certificate[] certs) {
            object[] results = this.Invoke("ReadCertificateList", new object[] {
                        handle,
                        card});
            certs = ((System.Security.Cryptography.X509Certificates.X509Certificate[])(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void ReadCertificateListAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.CardType card) {
            this.ReadCertificateListAsync(handle, card, null);
        }
        
        public void ReadCertificateListAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.CardType card, object userState) {
            if ((this.ReadCertificateListOperationCompleted == null)) {
                this.ReadCertificateListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadCertificateListOperationCompleted);
            }
            this.InvokeAsync("ReadCertificateList", new object[] {
                        handle,
                        card}, this.ReadCertificateListOperationCompleted, userState);
        }
        
        private void OnReadCertificateListOperationCompleted(object arg) {
            if ((this.ReadCertificateListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadCertificateListCompleted(this, new ReadCertificateListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadPrescriptionList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer ReadPrescriptionList(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, out Dorrezo.Communication.Data.PrescriptionInfo[] prescriptionlist) {
            object[] results = this.Invoke("ReadPrescriptionList", new object[] {
                        handle});
            prescriptionlist = ((Dorrezo.Communication.Data.PrescriptionInfo[])(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void ReadPrescriptionListAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle) {
            this.ReadPrescriptionListAsync(handle, null);
        }
        
        public void ReadPrescriptionListAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, object userState) {
            if ((this.ReadPrescriptionListOperationCompleted == null)) {
                this.ReadPrescriptionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadPrescriptionListOperationCompleted);
            }
            this.InvokeAsync("ReadPrescriptionList", new object[] {
                        handle}, this.ReadPrescriptionListOperationCompleted, userState);
        }
        
        private void OnReadPrescriptionListOperationCompleted(object arg) {
            if ((this.ReadPrescriptionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadPrescriptionListCompleted(this, new ReadPrescriptionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadPrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer ReadPrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, out Dorrezo.Communication.Data.Prescription prescription) {
            object[] results = this.Invoke("ReadPrescription", new object[] {
                        handle,
                        pi});
            prescription = ((Dorrezo.Communication.Data.Prescription)(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void ReadPrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi) {
            this.ReadPrescriptionAsync(handle, pi, null);
        }
        
        public void ReadPrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, object userState) {
            if ((this.ReadPrescriptionOperationCompleted == null)) {
                this.ReadPrescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadPrescriptionOperationCompleted);
            }
            this.InvokeAsync("ReadPrescription", new object[] {
                        handle,
                        pi}, this.ReadPrescriptionOperationCompleted, userState);
        }
        
        private void OnReadPrescriptionOperationCompleted(object arg) {
            if ((this.ReadPrescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadPrescriptionCompleted(this, new ReadPrescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteOrphans", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer DeleteOrphans(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, out int prescriptionsDeleted) {
            object[] results = this.Invoke("DeleteOrphans", new object[] {
                        handle});
            prescriptionsDeleted = ((int)(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void DeleteOrphansAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle) {
            this.DeleteOrphansAsync(handle, null);
        }
        
        public void DeleteOrphansAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, object userState) {
            if ((this.DeleteOrphansOperationCompleted == null)) {
                this.DeleteOrphansOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteOrphansOperationCompleted);
            }
            this.InvokeAsync("DeleteOrphans", new object[] {
                        handle}, this.DeleteOrphansOperationCompleted, userState);
        }
        
        private void OnDeleteOrphansOperationCompleted(object arg) {
            if ((this.DeleteOrphansCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteOrphansCompleted(this, new DeleteOrphansCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadPrescriptionAsHtml", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer ReadPrescriptionAsHtml(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, out string html) {
            object[] results = this.Invoke("ReadPrescriptionAsHtml", new object[] {
                        handle,
                        pi});
            html = ((string)(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void ReadPrescriptionAsHtmlAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi) {
            this.ReadPrescriptionAsHtmlAsync(handle, pi, null);
        }
        
        public void ReadPrescriptionAsHtmlAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, object userState) {
            if ((this.ReadPrescriptionAsHtmlOperationCompleted == null)) {
                this.ReadPrescriptionAsHtmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadPrescriptionAsHtmlOperationCompleted);
            }
            this.InvokeAsync("ReadPrescriptionAsHtml", new object[] {
                        handle,
                        pi}, this.ReadPrescriptionAsHtmlOperationCompleted, userState);
        }
        
        private void OnReadPrescriptionAsHtmlOperationCompleted(object arg) {
            if ((this.ReadPrescriptionAsHtmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadPrescriptionAsHtmlCompleted(this, new ReadPrescriptionAsHtmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer DeletePrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, bool dispense) {
            object[] results = this.Invoke("DeletePrescription", new object[] {
                        handle,
                        pi,
                        dispense});
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void DeletePrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, bool dispense) {
            this.DeletePrescriptionAsync(handle, pi, dispense, null);
        }
        
        public void DeletePrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, bool dispense, object userState) {
            if ((this.DeletePrescriptionOperationCompleted == null)) {
                this.DeletePrescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePrescriptionOperationCompleted);
            }
            this.InvokeAsync("DeletePrescription", new object[] {
                        handle,
                        pi,
                        dispense}, this.DeletePrescriptionOperationCompleted, userState);
        }
        
        private void OnDeletePrescriptionOperationCompleted(object arg) {
            if ((this.DeletePrescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePrescriptionCompleted(this, new DeletePrescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsValidSignedPrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer IsValidSignedPrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi) {
            object[] results = this.Invoke("IsValidSignedPrescription", new object[] {
                        handle,
                        pi});
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void IsValidSignedPrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi) {
            this.IsValidSignedPrescriptionAsync(handle, pi, null);
        }
        
        public void IsValidSignedPrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, object userState) {
            if ((this.IsValidSignedPrescriptionOperationCompleted == null)) {
                this.IsValidSignedPrescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsValidSignedPrescriptionOperationCompleted);
            }
            this.InvokeAsync("IsValidSignedPrescription", new object[] {
                        handle,
                        pi}, this.IsValidSignedPrescriptionOperationCompleted, userState);
        }
        
        private void OnIsValidSignedPrescriptionOperationCompleted(object arg) {
            if ((this.IsValidSignedPrescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsValidSignedPrescriptionCompleted(this, new IsValidSignedPrescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/WritePrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer WritePrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.Prescription write, out string tan, out string prescriptionXml) {
            object[] results = this.Invoke("WritePrescription", new object[] {
                        handle,
                        write});
            tan = ((string)(results[1]));
            prescriptionXml = ((string)(results[2]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void WritePrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.Prescription write) {
            this.WritePrescriptionAsync(handle, write, null);
        }
        
        public void WritePrescriptionAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.Prescription write, object userState) {
            if ((this.WritePrescriptionOperationCompleted == null)) {
                this.WritePrescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWritePrescriptionOperationCompleted);
            }
            this.InvokeAsync("WritePrescription", new object[] {
                        handle,
                        write}, this.WritePrescriptionOperationCompleted, userState);
        }
        
        private void OnWritePrescriptionOperationCompleted(object arg) {
            if ((this.WritePrescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WritePrescriptionCompleted(this, new WritePrescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadEmergencyDataset", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer ReadEmergencyDataset(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.HpcMode hpcMode, out Dorrezo.Communication.Data.EmergencyDataSet eds) {
            object[] results = this.Invoke("ReadEmergencyDataset", new object[] {
                        handle,
                        hpcMode});
            eds = ((Dorrezo.Communication.Data.EmergencyDataSet)(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void ReadEmergencyDatasetAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.HpcMode hpcMode) {
            this.ReadEmergencyDatasetAsync(handle, hpcMode, null);
        }
        
        public void ReadEmergencyDatasetAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.HpcMode hpcMode, object userState) {
            if ((this.ReadEmergencyDatasetOperationCompleted == null)) {
                this.ReadEmergencyDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadEmergencyDatasetOperationCompleted);
            }
            this.InvokeAsync("ReadEmergencyDataset", new object[] {
                        handle,
                        hpcMode}, this.ReadEmergencyDatasetOperationCompleted, userState);
        }
        
        private void OnReadEmergencyDatasetOperationCompleted(object arg) {
            if ((this.ReadEmergencyDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadEmergencyDatasetCompleted(this, new ReadEmergencyDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/WriteEmergencyDataset", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer WriteEmergencyDataset(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds) {
            object[] results = this.Invoke("WriteEmergencyDataset", new object[] {
                        handle,
                        eds});
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void WriteEmergencyDatasetAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds) {
            this.WriteEmergencyDatasetAsync(handle, eds, null);
        }
        
        public void WriteEmergencyDatasetAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds, object userState) {
            if ((this.WriteEmergencyDatasetOperationCompleted == null)) {
                this.WriteEmergencyDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteEmergencyDatasetOperationCompleted);
            }
            this.InvokeAsync("WriteEmergencyDataset", new object[] {
                        handle,
                        eds}, this.WriteEmergencyDatasetOperationCompleted, userState);
        }
        
        private void OnWriteEmergencyDatasetOperationCompleted(object arg) {
            if ((this.WriteEmergencyDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WriteEmergencyDatasetCompleted(this, new WriteEmergencyDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SignEmergencyDataset", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Communication.Data.OperationContainer SignEmergencyDataset(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds, out Dorrezo.Communication.Data.EmergencyDataSet signedEds) {
            object[] results = this.Invoke("SignEmergencyDataset", new object[] {
                        handle,
                        eds});
            signedEds = ((Dorrezo.Communication.Data.EmergencyDataSet)(results[1]));
            return ((Dorrezo.Communication.Data.OperationContainer)(results[0]));
        }
        
        public void SignEmergencyDatasetAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds) {
            this.SignEmergencyDatasetAsync(handle, eds, null);
        }
        
        public void SignEmergencyDatasetAsync(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds, object userState) {
            if ((this.SignEmergencyDatasetOperationCompleted == null)) {
                this.SignEmergencyDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSignEmergencyDatasetOperationCompleted);
            }
            this.InvokeAsync("SignEmergencyDataset", new object[] {
                        handle,
                        eds}, this.SignEmergencyDatasetOperationCompleted, userState);
        }
        
        private void OnSignEmergencyDatasetOperationCompleted(object arg) {
            if ((this.SignEmergencyDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SignEmergencyDatasetCompleted(this, new SignEmergencyDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
