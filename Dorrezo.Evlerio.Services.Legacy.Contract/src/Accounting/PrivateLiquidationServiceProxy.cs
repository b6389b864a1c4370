namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PrivateLiquidationServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class PrivateLiquidationServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IPrivateLiquidationService, System.IDisposable {
        
        private System.Threading.SendOrPostCallback GetDunningStatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInvoiceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInvoiceOPLListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInvoiceDunningListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback DunningStateToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback DunningStateDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback InvoiceToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback InvoiceFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetInvoiceDunningStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetInvoiceStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetInvoiceStateAutomaticallyOperationCompleted;
        
        private System.Threading.SendOrPostCallback InvoiceDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback InvoiceAndPhrDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback InvoicePositionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback PaymentToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback PaymentFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPaymentStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPaymentStateAutomaticallyOperationCompleted;
        
        private System.Threading.SendOrPostCallback PaymentDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback PaymentDetailDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPaymentDetailStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountingDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateInvoiceOperationCompleted;

        /// <remarks/>
        public PrivateLiquidationServiceProxy() {
            this.ServiceName = "PrivateLiquidationService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateDunning", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateDunning(long invoiceId, long dunningStateId, double charges) {
            object[] results = this.Invoke("CreateDunning", new object[] {
                        invoiceId,
                        dunningStateId,
                        charges});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateDunningAutomaticState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Invoice CreateDunningAutomaticState(Invoice inv, bool CreateCentralPrintEntry) {
            object[] results = this.Invoke("CreateDunningAutomaticState", new object[] {
                        inv,
                        CreateCentralPrintEntry});
            return ((Invoice)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteDunningAutomaticState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Invoice DeleteDunningAutomaticState(Invoice inv) {
            object[] results = this.Invoke("DeleteDunningAutomaticState", new object[] {
                        inv});
            return ((Invoice)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GoaeGetAccountingStateForLeistung", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountingState GoaeGetAccountingStateForLeistung(long leistungId) {
            object[] results = this.Invoke("GoaeGetAccountingStateForLeistung", new object[] {
                        leistungId});
            return ((AccountingState)(results[0]));
        }
        
        /// <remarks/>
        public event GetDunningStatesCompletedEventHandler GetDunningStatesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDunningStates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DunningState[] GetDunningStates() {
            object[] results = this.Invoke("GetDunningStates", new object[0]);
            return ((DunningState[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDunningStatesAsync() {
            this.GetDunningStatesAsync(null);
        }
        
        /// <remarks/>
        public void GetDunningStatesAsync(object userState) {
            if ((this.GetDunningStatesOperationCompleted == null)) {
                this.GetDunningStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDunningStatesOperationCompleted);
            }
            this.InvokeAsync("GetDunningStates", new object[0], this.GetDunningStatesOperationCompleted, userState);
        }
        
        private void OnGetDunningStatesOperationCompleted(object arg) {
            if ((this.GetDunningStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDunningStatesCompleted(this, new GetDunningStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetInvoiceListCompletedEventHandler GetInvoiceListCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetInvoiceList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Invoice[] GetInvoiceList(System.Nullable<long> invoiceID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<long> dunningStateID, string invoiceNr, string patientName, System.Nullable<long> patientNumber, System.Nullable<InvoiceState> state) {
            object[] results = this.Invoke("GetInvoiceList", new object[] {
                        invoiceID,
                        costCenterID,
                        patientID,
                        date,
                        dunningStateID,
                        invoiceNr,
                        patientName,
                        patientNumber,
                        state});
            return ((Invoice[])(results[0]));
        }
        
        /// <remarks/>
        public void GetInvoiceListAsync(System.Nullable<long> invoiceID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<long> dunningStateID, string invoiceNr, string patientName, System.Nullable<long> patientNumber, System.Nullable<InvoiceState> state) {
            this.GetInvoiceListAsync(invoiceID, costCenterID, patientID, date, dunningStateID, invoiceNr, patientName, patientNumber, state, null);
        }
        
        /// <remarks/>
        public void GetInvoiceListAsync(System.Nullable<long> invoiceID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<long> dunningStateID, string invoiceNr, string patientName, System.Nullable<long> patientNumber, System.Nullable<InvoiceState> state, object userState) {
            if ((this.GetInvoiceListOperationCompleted == null)) {
                this.GetInvoiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInvoiceListOperationCompleted);
            }
            this.InvokeAsync("GetInvoiceList", new object[] {
                        invoiceID,
                        costCenterID,
                        patientID,
                        date,
                        dunningStateID,
                        invoiceNr,
                        patientName,
                        patientNumber,
                        state}, this.GetInvoiceListOperationCompleted, userState);
        }
        
        private void OnGetInvoiceListOperationCompleted(object arg) {
            if ((this.GetInvoiceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInvoiceListCompleted(this, new GetInvoiceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetInvoiceOPLListCompletedEventHandler GetInvoiceOPLListCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetInvoiceOPLList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Invoice[] GetInvoiceOPLList(OpenInvoiceRequest oir) {
            object[] results = this.Invoke("GetInvoiceOPLList", new object[] {
                        oir});
            return ((Invoice[])(results[0]));
        }
        
        /// <remarks/>
        public void GetInvoiceOPLListAsync(OpenInvoiceRequest oir) {
            this.GetInvoiceOPLListAsync(oir, null);
        }
        
        /// <remarks/>
        public void GetInvoiceOPLListAsync(OpenInvoiceRequest oir, object userState) {
            if ((this.GetInvoiceOPLListOperationCompleted == null)) {
                this.GetInvoiceOPLListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInvoiceOPLListOperationCompleted);
            }
            this.InvokeAsync("GetInvoiceOPLList", new object[] {
                        oir}, this.GetInvoiceOPLListOperationCompleted, userState);
        }
        
        private void OnGetInvoiceOPLListOperationCompleted(object arg) {
            if ((this.GetInvoiceOPLListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInvoiceOPLListCompleted(this, new GetInvoiceOPLListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetInvoiceDunningListCompletedEventHandler GetInvoiceDunningListCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetInvoiceDunningList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InvoiceDunningList[] GetInvoiceDunningList(DunningRequest dr) {
            object[] results = this.Invoke("GetInvoiceDunningList", new object[] {
                        dr});
            return ((InvoiceDunningList[])(results[0]));
        }
        
        /// <remarks/>
        public void GetInvoiceDunningListAsync(DunningRequest dr) {
            this.GetInvoiceDunningListAsync(dr, null);
        }
        
        /// <remarks/>
        public void GetInvoiceDunningListAsync(DunningRequest dr, object userState) {
            if ((this.GetInvoiceDunningListOperationCompleted == null)) {
                this.GetInvoiceDunningListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInvoiceDunningListOperationCompleted);
            }
            this.InvokeAsync("GetInvoiceDunningList", new object[] {
                        dr}, this.GetInvoiceDunningListOperationCompleted, userState);
        }
        
        private void OnGetInvoiceDunningListOperationCompleted(object arg) {
            if ((this.GetInvoiceDunningListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInvoiceDunningListCompleted(this, new GetInvoiceDunningListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetPaymentListCompletedEventHandler GetPaymentListCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPaymentList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment[] GetPaymentList(System.Nullable<long> paymentID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<PaymentState> state, string invoiceNr, string patientName, System.Nullable<long> patientNumber) {
            object[] results = this.Invoke("GetPaymentList", new object[] {
                        paymentID,
                        costCenterID,
                        patientID,
                        date,
                        state,
                        invoiceNr,
                        patientName,
                        patientNumber});
            return ((Payment[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPaymentListAsync(System.Nullable<long> paymentID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<PaymentState> state, string invoiceNr, string patientName, System.Nullable<long> patientNumber) {
            this.GetPaymentListAsync(paymentID, costCenterID, patientID, date, state, invoiceNr, patientName, patientNumber, null);
        }
        
        /// <remarks/>
        public void GetPaymentListAsync(System.Nullable<long> paymentID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<PaymentState> state, string invoiceNr, string patientName, System.Nullable<long> patientNumber, object userState) {
            if ((this.GetPaymentListOperationCompleted == null)) {
                this.GetPaymentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentListOperationCompleted);
            }
            this.InvokeAsync("GetPaymentList", new object[] {
                        paymentID,
                        costCenterID,
                        patientID,
                        date,
                        state,
                        invoiceNr,
                        patientName,
                        patientNumber}, this.GetPaymentListOperationCompleted, userState);
        }
        
        private void OnGetPaymentListOperationCompleted(object arg) {
            if ((this.GetPaymentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPaymentListCompleted(this, new GetPaymentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event DunningStateToDBCompletedEventHandler DunningStateToDBCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DunningStateToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DunningState DunningStateToDB(DunningState dunningState) {
            object[] results = this.Invoke("DunningStateToDB", new object[] {
                        dunningState});
            return ((DunningState)(results[0]));
        }
        
        /// <remarks/>
        public void DunningStateToDBAsync(DunningState dunningState) {
            this.DunningStateToDBAsync(dunningState, null);
        }
        
        /// <remarks/>
        public void DunningStateToDBAsync(DunningState dunningState, object userState) {
            if ((this.DunningStateToDBOperationCompleted == null)) {
                this.DunningStateToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDunningStateToDBOperationCompleted);
            }
            this.InvokeAsync("DunningStateToDB", new object[] {
                        dunningState}, this.DunningStateToDBOperationCompleted, userState);
        }
        
        private void OnDunningStateToDBOperationCompleted(object arg) {
            if ((this.DunningStateToDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DunningStateToDBCompleted(this, new DunningStateToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event InvoiceToDBCompletedEventHandler InvoiceToDBCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InvoiceToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InvoiceExtended InvoiceToDB(InvoiceExtended invoice, System.Nullable<InvoiceDataTo> idt) {
            object[] results = this.Invoke("InvoiceToDB", new object[] {
                        invoice,
                        idt});
            return ((InvoiceExtended)(results[0]));
        }
        
        /// <remarks/>
        public void InvoiceToDBAsync(InvoiceExtended invoice, System.Nullable<InvoiceDataTo> idt) {
            this.InvoiceToDBAsync(invoice, idt, null);
        }
        
        /// <remarks/>
        public void InvoiceToDBAsync(InvoiceExtended invoice, System.Nullable<InvoiceDataTo> idt, object userState) {
            if ((this.InvoiceToDBOperationCompleted == null)) {
                this.InvoiceToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInvoiceToDBOperationCompleted);
            }
            this.InvokeAsync("InvoiceToDB", new object[] {
                        invoice,
                        idt}, this.InvoiceToDBOperationCompleted, userState);
        }
        
        private void OnInvoiceToDBOperationCompleted(object arg) {
            if ((this.InvoiceToDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InvoiceToDBCompleted(this, new InvoiceToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event InvoiceFromDBCompletedEventHandler InvoiceFromDBCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InvoiceFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InvoiceExtended InvoiceFromDB(long invoiceID, System.Nullable<InvoiceDataTo> idt) {
            object[] results = this.Invoke("InvoiceFromDB", new object[] {
                        invoiceID,
                        idt});
            return ((InvoiceExtended)(results[0]));
        }
        
        /// <remarks/>
        public void InvoiceFromDBAsync(long invoiceID, System.Nullable<InvoiceDataTo> idt) {
            this.InvoiceFromDBAsync(invoiceID, idt, null);
        }
        
        /// <remarks/>
        public void InvoiceFromDBAsync(long invoiceID, System.Nullable<InvoiceDataTo> idt, object userState) {
            if ((this.InvoiceFromDBOperationCompleted == null)) {
                this.InvoiceFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInvoiceFromDBOperationCompleted);
            }
            this.InvokeAsync("InvoiceFromDB", new object[] {
                        invoiceID,
                        idt}, this.InvoiceFromDBOperationCompleted, userState);
        }
        
        private void OnInvoiceFromDBOperationCompleted(object arg) {
            if ((this.InvoiceFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InvoiceFromDBCompleted(this, new InvoiceFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event PaymentToDBCompletedEventHandler PaymentToDBCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PaymentToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PaymentExtended PaymentToDB(PaymentExtended payment, System.Nullable<PaymentDataTo> pdt) {
            object[] results = this.Invoke("PaymentToDB", new object[] {
                        payment,
                        pdt});
            return ((PaymentExtended)(results[0]));
        }
        
        /// <remarks/>
        public void PaymentToDBAsync(PaymentExtended payment, System.Nullable<PaymentDataTo> pdt) {
            this.PaymentToDBAsync(payment, pdt, null);
        }
        
        /// <remarks/>
        public void PaymentToDBAsync(PaymentExtended payment, System.Nullable<PaymentDataTo> pdt, object userState) {
            if ((this.PaymentToDBOperationCompleted == null)) {
                this.PaymentToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPaymentToDBOperationCompleted);
            }
            this.InvokeAsync("PaymentToDB", new object[] {
                        payment,
                        pdt}, this.PaymentToDBOperationCompleted, userState);
        }
        
        private void OnPaymentToDBOperationCompleted(object arg) {
            if ((this.PaymentToDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PaymentToDBCompleted(this, new PaymentToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event PaymentFromDBCompletedEventHandler PaymentFromDBCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PaymentFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PaymentExtended PaymentFromDB(long paymentID, System.Nullable<PaymentDataTo> pdt) {
            object[] results = this.Invoke("PaymentFromDB", new object[] {
                        paymentID,
                        pdt});
            return ((PaymentExtended)(results[0]));
        }
        
        /// <remarks/>
        public void PaymentFromDBAsync(long paymentID, System.Nullable<PaymentDataTo> pdt) {
            this.PaymentFromDBAsync(paymentID, pdt, null);
        }
        
        /// <remarks/>
        public void PaymentFromDBAsync(long paymentID, System.Nullable<PaymentDataTo> pdt, object userState) {
            if ((this.PaymentFromDBOperationCompleted == null)) {
                this.PaymentFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPaymentFromDBOperationCompleted);
            }
            this.InvokeAsync("PaymentFromDB", new object[] {
                        paymentID,
                        pdt}, this.PaymentFromDBOperationCompleted, userState);
        }
        
        private void OnPaymentFromDBOperationCompleted(object arg) {
            if ((this.PaymentFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PaymentFromDBCompleted(this, new PaymentFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event SetInvoiceDunningStateCompletedEventHandler SetInvoiceDunningStateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetInvoiceDunningState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetInvoiceDunningState(long invoiceID, long dunningStateID, System.DateTime dunningDate, double charges) {
            object[] results = this.Invoke("SetInvoiceDunningState", new object[] {
                        invoiceID,
                        dunningStateID,
                        dunningDate,
                        charges});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetInvoiceDunningStateAsync(long invoiceID, long dunningStateID, System.DateTime dunningDate, double charges) {
            this.SetInvoiceDunningStateAsync(invoiceID, dunningStateID, dunningDate, charges, null);
        }
        
        /// <remarks/>
        public void SetInvoiceDunningStateAsync(long invoiceID, long dunningStateID, System.DateTime dunningDate, double charges, object userState) {
            if ((this.SetInvoiceDunningStateOperationCompleted == null)) {
                this.SetInvoiceDunningStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetInvoiceDunningStateOperationCompleted);
            }
            this.InvokeAsync("SetInvoiceDunningState", new object[] {
                        invoiceID,
                        dunningStateID,
                        dunningDate,
                        charges}, this.SetInvoiceDunningStateOperationCompleted, userState);
        }
        
        private void OnSetInvoiceDunningStateOperationCompleted(object arg) {
            if ((this.SetInvoiceDunningStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetInvoiceDunningStateCompleted(this, new SetInvoiceDunningStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event SetInvoiceStateCompletedEventHandler SetInvoiceStateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetInvoiceState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetInvoiceState(long invoiceID, int state, System.DateTime stateChanged) {
            object[] results = this.Invoke("SetInvoiceState", new object[] {
                        invoiceID,
                        state,
                        stateChanged});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetInvoiceStateAsync(long invoiceID, int state, System.DateTime stateChanged) {
            this.SetInvoiceStateAsync(invoiceID, state, stateChanged, null);
        }
        
        /// <remarks/>
        public void SetInvoiceStateAsync(long invoiceID, int state, System.DateTime stateChanged, object userState) {
            if ((this.SetInvoiceStateOperationCompleted == null)) {
                this.SetInvoiceStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetInvoiceStateOperationCompleted);
            }
            this.InvokeAsync("SetInvoiceState", new object[] {
                        invoiceID,
                        state,
                        stateChanged}, this.SetInvoiceStateOperationCompleted, userState);
        }
        
        private void OnSetInvoiceStateOperationCompleted(object arg) {
            if ((this.SetInvoiceStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetInvoiceStateCompleted(this, new SetInvoiceStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event SetInvoiceStateAutomaticallyCompletedEventHandler SetInvoiceStateAutomaticallyCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetInvoiceStateAutomatically", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetInvoiceStateAutomatically(long invoiceID) {
            object[] results = this.Invoke("SetInvoiceStateAutomatically", new object[] {
                        invoiceID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetInvoiceStateAutomaticallyAsync(long invoiceID) {
            this.SetInvoiceStateAutomaticallyAsync(invoiceID, null);
        }
        
        /// <remarks/>
        public void SetInvoiceStateAutomaticallyAsync(long invoiceID, object userState) {
            if ((this.SetInvoiceStateAutomaticallyOperationCompleted == null)) {
                this.SetInvoiceStateAutomaticallyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetInvoiceStateAutomaticallyOperationCompleted);
            }
            this.InvokeAsync("SetInvoiceStateAutomatically", new object[] {
                        invoiceID}, this.SetInvoiceStateAutomaticallyOperationCompleted, userState);
        }
        
        private void OnSetInvoiceStateAutomaticallyOperationCompleted(object arg) {
            if ((this.SetInvoiceStateAutomaticallyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetInvoiceStateAutomaticallyCompleted(this, new SetInvoiceStateAutomaticallyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event SetPaymentStateAutomaticallyCompletedEventHandler SetPaymentStateAutomaticallyCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetPaymentStateAutomatically", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetPaymentStateAutomatically(long paymentID) {
            object[] results = this.Invoke("SetPaymentStateAutomatically", new object[] {
                        paymentID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetPaymentStateAutomaticallyAsync(long paymentID) {
            this.SetPaymentStateAutomaticallyAsync(paymentID, null);
        }
        
        /// <remarks/>
        public void SetPaymentStateAutomaticallyAsync(long paymentID, object userState) {
            if ((this.SetPaymentStateAutomaticallyOperationCompleted == null)) {
                this.SetPaymentStateAutomaticallyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPaymentStateAutomaticallyOperationCompleted);
            }
            this.InvokeAsync("SetPaymentStateAutomatically", new object[] {
                        paymentID}, this.SetPaymentStateAutomaticallyOperationCompleted, userState);
        }
        
        private void OnSetPaymentStateAutomaticallyOperationCompleted(object arg) {
            if ((this.SetPaymentStateAutomaticallyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPaymentStateAutomaticallyCompleted(this, new SetPaymentStateAutomaticallyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event SetPaymentStateCompletedEventHandler SetPaymentStateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetPaymentState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetPaymentState(long paymentID, int state, System.DateTime stateChanged) {
            object[] results = this.Invoke("SetPaymentState", new object[] {
                        paymentID,
                        state,
                        stateChanged});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetPaymentStateAsync(long paymentID, int state, System.DateTime stateChanged) {
            this.SetPaymentStateAsync(paymentID, state, stateChanged, null);
        }
        
        /// <remarks/>
        public void SetPaymentStateAsync(long paymentID, int state, System.DateTime stateChanged, object userState) {
            if ((this.SetPaymentStateOperationCompleted == null)) {
                this.SetPaymentStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPaymentStateOperationCompleted);
            }
            this.InvokeAsync("SetPaymentState", new object[] {
                        paymentID,
                        state,
                        stateChanged}, this.SetPaymentStateOperationCompleted, userState);
        }
        
        private void OnSetPaymentStateOperationCompleted(object arg) {
            if ((this.SetPaymentStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPaymentStateCompleted(this, new SetPaymentStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event SetPaymentDetailStateCompletedEventHandler SetPaymentDetailStateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetPaymentDetailState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetPaymentDetailState(long paymentDetailID, int state, System.DateTime stateChanged) {
            object[] results = this.Invoke("SetPaymentDetailState", new object[] {
                        paymentDetailID,
                        state,
                        stateChanged});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetPaymentDetailStateAsync(long paymentDetailID, int state, System.DateTime stateChanged) {
            this.SetPaymentDetailStateAsync(paymentDetailID, state, stateChanged, null);
        }
        
        /// <remarks/>
        public void SetPaymentDetailStateAsync(long paymentDetailID, int state, System.DateTime stateChanged, object userState) {
            if ((this.SetPaymentDetailStateOperationCompleted == null)) {
                this.SetPaymentDetailStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPaymentDetailStateOperationCompleted);
            }
            this.InvokeAsync("SetPaymentDetailState", new object[] {
                        paymentDetailID,
                        state,
                        stateChanged}, this.SetPaymentDetailStateOperationCompleted, userState);
        }
        
        private void OnSetPaymentDetailStateOperationCompleted(object arg) {
            if ((this.SetPaymentDetailStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPaymentDetailStateCompleted(this, new SetPaymentDetailStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetAccountingDataCompletedEventHandler GetAccountingDataCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountingData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountingDataCacheResponse GetAccountingData(AccountingDataCacheRequest adcr) {
            object[] results = this.Invoke("GetAccountingData", new object[] {
                        adcr});
            return ((AccountingDataCacheResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountingDataAsync(AccountingDataCacheRequest adcr) {
            this.GetAccountingDataAsync(adcr, null);
        }
        
        /// <remarks/>
        public void GetAccountingDataAsync(AccountingDataCacheRequest adcr, object userState) {
            if ((this.GetAccountingDataOperationCompleted == null)) {
                this.GetAccountingDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountingDataOperationCompleted);
            }
            this.InvokeAsync("GetAccountingData", new object[] {
                        adcr}, this.GetAccountingDataOperationCompleted, userState);
        }
        
        private void OnGetAccountingDataOperationCompleted(object arg) {
            if ((this.GetAccountingDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountingDataCompleted(this, new GetAccountingDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public event CreateInvoiceCompletedEventHandler CreateInvoiceCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateInvoice", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateInvoice(InvoiceRequest ir) {
            object[] results = this.Invoke("CreateInvoice", new object[] {
                        ir});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void CreateInvoiceAsync(InvoiceRequest ir) {
            this.CreateInvoiceAsync(ir, null);
        }
        
        /// <remarks/>
        public void CreateInvoiceAsync(InvoiceRequest ir, object userState) {
            if ((this.CreateInvoiceOperationCompleted == null)) {
                this.CreateInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateInvoiceOperationCompleted);
            }
            this.InvokeAsync("CreateInvoice", new object[] {
                        ir}, this.CreateInvoiceOperationCompleted, userState);
        }
        
        private void OnCreateInvoiceOperationCompleted(object arg) {
            if ((this.CreateInvoiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateInvoiceCompleted(this, new CreateInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event DunningStateDeleteCompletedEventHandler DunningStateDeleteCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DunningStateDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DunningStateDelete(long dunningStateID) {
            this.Invoke("DunningStateDelete", new object[] {
                        dunningStateID});
        }
        
        /// <remarks/>
        public void DunningStateDeleteAsync(long dunningStateID) {
            this.DunningStateDeleteAsync(dunningStateID, null);
        }
        
        /// <remarks/>
        public void DunningStateDeleteAsync(long dunningStateID, object userState) {
            if ((this.DunningStateDeleteOperationCompleted == null)) {
                this.DunningStateDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDunningStateDeleteOperationCompleted);
            }
            this.InvokeAsync("DunningStateDelete", new object[] {
                        dunningStateID}, this.DunningStateDeleteOperationCompleted, userState);
        }
        
        private void OnDunningStateDeleteOperationCompleted(object arg) {
            if ((this.DunningStateDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DunningStateDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event InvoiceDeleteCompletedEventHandler InvoiceDeleteCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InvoiceDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InvoiceDelete(long invoiceID) {
            this.Invoke("InvoiceDelete", new object[] {
                        invoiceID});
        }
        
        /// <remarks/>
        public void InvoiceDeleteAsync(long invoiceID) {
            this.InvoiceDeleteAsync(invoiceID, null);
        }
        
        /// <remarks/>
        public void InvoiceDeleteAsync(long invoiceID, object userState) {
            if ((this.InvoiceDeleteOperationCompleted == null)) {
                this.InvoiceDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInvoiceDeleteOperationCompleted);
            }
            this.InvokeAsync("InvoiceDelete", new object[] {
                        invoiceID}, this.InvoiceDeleteOperationCompleted, userState);
        }
        
        private void OnInvoiceDeleteOperationCompleted(object arg) {
            if ((this.InvoiceDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InvoiceDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event InvoiceAndPhrDeleteCompletedEventHandler InvoiceAndPhrDeleteCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InvoiceAndPhrDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InvoiceAndPhrDelete(long invoiceID) {
            this.Invoke("InvoiceAndPhrDelete", new object[] {
                        invoiceID});
        }
        
        /// <remarks/>
        public void InvoiceAndPhrDeleteAsync(long invoiceID) {
            this.InvoiceAndPhrDeleteAsync(invoiceID, null);
        }
        
        /// <remarks/>
        public void InvoiceAndPhrDeleteAsync(long invoiceID, object userState) {
            if ((this.InvoiceAndPhrDeleteOperationCompleted == null)) {
                this.InvoiceAndPhrDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInvoiceAndPhrDeleteOperationCompleted);
            }
            this.InvokeAsync("InvoiceAndPhrDelete", new object[] {
                        invoiceID}, this.InvoiceAndPhrDeleteOperationCompleted, userState);
        }
        
        private void OnInvoiceAndPhrDeleteOperationCompleted(object arg) {
            if ((this.InvoiceAndPhrDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InvoiceAndPhrDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event InvoicePositionDeleteCompletedEventHandler InvoicePositionDeleteCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InvoicePositionDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InvoicePositionDelete(System.Nullable<long> invPositionID, System.Nullable<long> invoiceID, System.Nullable<bool> logical) {
            this.Invoke("InvoicePositionDelete", new object[] {
                        invPositionID,
                        invoiceID,
                        logical});
        }
        
        /// <remarks/>
        public void InvoicePositionDeleteAsync(System.Nullable<long> invPositionID, System.Nullable<long> invoiceID, System.Nullable<bool> logical) {
            this.InvoicePositionDeleteAsync(invPositionID, invoiceID, logical, null);
        }
        
        /// <remarks/>
        public void InvoicePositionDeleteAsync(System.Nullable<long> invPositionID, System.Nullable<long> invoiceID, System.Nullable<bool> logical, object userState) {
            if ((this.InvoicePositionDeleteOperationCompleted == null)) {
                this.InvoicePositionDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInvoicePositionDeleteOperationCompleted);
            }
            this.InvokeAsync("InvoicePositionDelete", new object[] {
                        invPositionID,
                        invoiceID,
                        logical}, this.InvoicePositionDeleteOperationCompleted, userState);
        }
        
        private void OnInvoicePositionDeleteOperationCompleted(object arg) {
            if ((this.InvoicePositionDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InvoicePositionDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event PaymentDeleteCompletedEventHandler PaymentDeleteCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PaymentDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PaymentDelete(long paymentID) {
            this.Invoke("PaymentDelete", new object[] {
                        paymentID});
        }
        
        /// <remarks/>
        public void PaymentDeleteAsync(long paymentID) {
            this.PaymentDeleteAsync(paymentID, null);
        }
        
        /// <remarks/>
        public void PaymentDeleteAsync(long paymentID, object userState) {
            if ((this.PaymentDeleteOperationCompleted == null)) {
                this.PaymentDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPaymentDeleteOperationCompleted);
            }
            this.InvokeAsync("PaymentDelete", new object[] {
                        paymentID}, this.PaymentDeleteOperationCompleted, userState);
        }
        
        private void OnPaymentDeleteOperationCompleted(object arg) {
            if ((this.PaymentDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PaymentDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event PaymentDetailDeleteCompletedEventHandler PaymentDetailDeleteCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PaymentDetailDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PaymentDetailDelete(System.Nullable<long> paymentDetailID, System.Nullable<long> paymentID, System.Nullable<long> invoiceID, System.Nullable<bool> logical) {
            this.Invoke("PaymentDetailDelete", new object[] {
                        paymentDetailID,
                        paymentID,
                        invoiceID,
                        logical});
        }
        
        /// <remarks/>
        public void PaymentDetailDeleteAsync(System.Nullable<long> paymentDetailID, System.Nullable<long> paymentID, System.Nullable<long> invoiceID, System.Nullable<bool> logical) {
            this.PaymentDetailDeleteAsync(paymentDetailID, paymentID, invoiceID, logical, null);
        }
        
        /// <remarks/>
        public void PaymentDetailDeleteAsync(System.Nullable<long> paymentDetailID, System.Nullable<long> paymentID, System.Nullable<long> invoiceID, System.Nullable<bool> logical, object userState) {
            if ((this.PaymentDetailDeleteOperationCompleted == null)) {
                this.PaymentDetailDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPaymentDetailDeleteOperationCompleted);
            }
            this.InvokeAsync("PaymentDetailDelete", new object[] {
                        paymentDetailID,
                        paymentID,
                        invoiceID,
                        logical}, this.PaymentDetailDeleteOperationCompleted, userState);
        }
        
        private void OnPaymentDetailDeleteOperationCompleted(object arg) {
            if ((this.PaymentDetailDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PaymentDetailDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPVSData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetPVSData(PVSDataRequest r) {
            object[] results = this.Invoke("GetPVSData", new object[] {
                        r});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPVSPrintAccompanyingDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPrintAccompanyingDocumentResponse GetPVSPrintAccompanyingDocument(PVSDataRequest r) {
            object[] results = this.Invoke("GetPVSPrintAccompanyingDocument", new object[] {
                        r});
            return ((PVSPrintAccompanyingDocumentResponse)(results[0]));
        }
    }
}
