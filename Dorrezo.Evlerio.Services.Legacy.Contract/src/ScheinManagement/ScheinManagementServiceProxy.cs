namespace Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Beo.ContractManagement;
    using Dorrezo.Evlerio.Beo.HausarztPlus;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ScheinManagementServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class ScheinManagementServiceProxy : WebServiceAccessBase, IScheinManagementService, System.IDisposable {
        
        private System.Threading.SendOrPostCallback CreateScheinOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteScheinOperationCompleted;

        private System.Threading.SendOrPostCallback SetScheinPostponedOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllScheineOfPatientOperationCompleted;

        private System.Threading.SendOrPostCallback GetScheinDetailsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateScheinOperationCompleted;

        private System.Threading.SendOrPostCallback GetNonAccountedScheineByPatientOperationCompleted;

        private System.Threading.SendOrPostCallback GetScheinByIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetScheinByIdPatientVisitOperationCompleted;

        private System.Threading.SendOrPostCallback GetScheineByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientHasScheinOfOperationCompleted;

        private System.Threading.SendOrPostCallback ReactivateScheinOperationCompleted;

        private System.Threading.SendOrPostCallback MoveScheinContentToScheinOperationCompleted;

        private System.Threading.SendOrPostCallback CheckRuleComplianceOfScheinOperationCompleted;

        private System.Threading.SendOrPostCallback CheckCompleteScheinRulesOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllActivInsuranceHolderOfPatientOperationCompleted;

        private System.Threading.SendOrPostCallback GetDefaultVariantInvoiceRecipientByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetVariantInvoiceReceipientByScheinIDOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateVariantInvoiceRecipientOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteVariantInvoiveRecipientOperationCompleted;

        private System.Threading.SendOrPostCallback InsertVariantInvoiceRecipientOperationCompleted;

        private System.Threading.SendOrPostCallback GetVariantInvoiceRecipientByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetIvScheineOfPatientAndQuarterOperationCompleted;

        private System.Threading.SendOrPostCallback GetIvScheineOfPatientParticipationOperationCompleted;

        private System.Threading.SendOrPostCallback GetInsuranceHolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCompleteRulesOfIvScheinOperationCompleted;

        private System.Threading.SendOrPostCallback GetCompleteScheinDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetCompleteScheinDatasOperationCompleted;

        private System.Threading.SendOrPostCallback GetFilteredScheinDataListOperationCompleted;
        
        public ScheinManagementServiceProxy() {
            this.ServiceName = "ScheinManagement";
        }

        public event CreateScheinCompletedEventHandler CreateScheinCompleted;

        public event DeleteScheinCompletedEventHandler DeleteScheinCompleted;

        public event SetScheinPostponedCompletedEventHandler SetScheinPostponedCompleted;

        public event GetAllScheineOfPatientCompletedEventHandler GetAllScheineOfPatientCompleted;

        public event GetScheinDetailsCompletedEventHandler GetScheinDetailsCompleted;

        public event UpdateScheinCompletedEventHandler UpdateScheinCompleted;

        public event GetNonAccountedScheineByPatientCompletedEventHandler GetNonAccountedScheineByPatientCompleted;

        public event GetScheinByIdCompletedEventHandler GetScheinByIdCompleted;

        public event GetScheinByIdPatientVisitCompletedEventHandler GetScheinByIdPatientVisitCompleted;

        public event GetScheineByPatientIDCompletedEventHandler GetScheineByPatientIDCompleted;

        public event GetPatientHasScheinOfCompletedEventHandler GetPatientHasScheinOfCompleted;

        public event ReactivateScheinCompletedEventHandler ReactivateScheinCompleted;

        public event MoveScheinContentToScheinCompletedEventHandler MoveScheinContentToScheinCompleted;

        public event CheckRuleComplianceOfScheinCompletedEventHandler CheckRuleComplianceOfScheinCompleted;

        public event CheckCompleteScheinRulesCompletedEventHandler CheckCompleteScheinRulesCompleted;

        public event GetAllActivInsuranceHolderOfPatientCompletedEventHandler GetAllActivInsuranceHolderOfPatientCompleted;

        public event GetDefaultVariantInvoiceRecipientByPatientIDCompletedEventHandler GetDefaultVariantInvoiceRecipientByPatientIDCompleted;

        public event GetVariantInvoiceReceipientByScheinIDCompletedEventHandler GetVariantInvoiceReceipientByScheinIDCompleted;

        public event UpdateVariantInvoiceRecipientCompletedEventHandler UpdateVariantInvoiceRecipientCompleted;

        public event DeleteVariantInvoiveRecipientCompletedEventHandler DeleteVariantInvoiveRecipientCompleted;

        public event InsertVariantInvoiceRecipientCompletedEventHandler InsertVariantInvoiceRecipientCompleted;

        public event GetVariantInvoiceRecipientByIDCompletedEventHandler GetVariantInvoiceRecipientByIDCompleted;

        public event GetIvScheineOfPatientAndQuarterCompletedEventHandler GetIvScheineOfPatientAndQuarterCompleted;

        public event GetIvScheineOfPatientParticipationCompletedEventHandler GetIvScheineOfPatientParticipationCompleted;

        public event GetInsuranceHolderCompletedEventHandler GetInsuranceHolderCompleted;

        public event CheckCompleteRulesOfIvScheinCompletedEventHandler CheckCompleteRulesOfIvScheinCompleted;

        public event GetCompleteScheinDataCompletedEventHandler GetCompleteScheinDataCompleted;

        public event GetCompleteScheinDatasCompletedEventHandler GetCompleteScheinDatasCompleted;

        public event GetFilteredScheinDataListCompletedEventHandler GetFilteredScheinDataListCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateSchein(Schein schein, out long scheinDetailId) {
            object[] results = this.Invoke("CreateSchein", new object[] {
                        schein});
            scheinDetailId = ((long)(results[1]));
            return ((long)(results[0]));
        }
        
        public void CreateScheinAsync(Schein schein) {
            this.CreateScheinAsync(schein, null);
        }
        
        public void CreateScheinAsync(Schein schein, object userState) {
            if ((this.CreateScheinOperationCompleted == null)) {
                this.CreateScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateScheinOperationCompleted);
            }
            this.InvokeAsync("CreateSchein", new object[] {
                        schein}, this.CreateScheinOperationCompleted, userState);
        }
        
        private void OnCreateScheinOperationCompleted(object arg) {
            if ((this.CreateScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateScheinCompleted(this, new CreateScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSchein(long scheinId) {
            this.Invoke("DeleteSchein", new object[] {
                        scheinId});
        }
        
        public void DeleteScheinAsync(long scheinId) {
            this.DeleteScheinAsync(scheinId, null);
        }
        
        public void DeleteScheinAsync(long scheinId, object userState) {
            if ((this.DeleteScheinOperationCompleted == null)) {
                this.DeleteScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteScheinOperationCompleted);
            }
            this.InvokeAsync("DeleteSchein", new object[] {
                        scheinId}, this.DeleteScheinOperationCompleted, userState);
        }
        
        private void OnDeleteScheinOperationCompleted(object arg) {
            if ((this.DeleteScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteScheinCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetScheinPostponed", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetScheinPostponed(long scheinId) {
            this.Invoke("SetScheinPostponed", new object[] {
                        scheinId});
        }
        
        public void SetScheinPostponedAsync(long scheinId) {
            this.SetScheinPostponedAsync(scheinId, null);
        }
        
        public void SetScheinPostponedAsync(long scheinId, object userState) {
            if ((this.SetScheinPostponedOperationCompleted == null)) {
                this.SetScheinPostponedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetScheinPostponedOperationCompleted);
            }
            this.InvokeAsync("SetScheinPostponed", new object[] {
                        scheinId}, this.SetScheinPostponedOperationCompleted, userState);
        }
        
        private void OnSetScheinPostponedOperationCompleted(object arg) {
            if ((this.SetScheinPostponedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetScheinPostponedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllScheineOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Schein[] GetAllScheineOfPatient(long patientId, bool deleted, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            object[] results = this.Invoke("GetAllScheineOfPatient", new object[] {
                        patientId,
                        deleted,
                        sdtl});
            return ((Schein[])(results[0]));
        }
        
        public void GetAllScheineOfPatientAsync(long patientId, bool deleted, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            this.GetAllScheineOfPatientAsync(patientId, deleted, null, sdtl);
        }
        
        public void GetAllScheineOfPatientAsync(long patientId, bool deleted, object userState, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            if ((this.GetAllScheineOfPatientOperationCompleted == null)) {
                this.GetAllScheineOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllScheineOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetAllScheineOfPatient", new object[] {
                        patientId,
                        deleted,
                        sdtl}, this.GetAllScheineOfPatientOperationCompleted, userState);
        }
        
        private void OnGetAllScheineOfPatientOperationCompleted(object arg) {
            if ((this.GetAllScheineOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllScheineOfPatientCompleted(this, new GetAllScheineOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheinDetails", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Schein GetScheinDetails(Schein schein) {
            object[] results = this.Invoke("GetScheinDetails", new object[] {
                        schein});
            return ((Schein)(results[0]));
        }
        
        public void GetScheinDetailsAsync(Schein schein) {
            this.GetScheinDetailsAsync(schein, null);
        }
        
        public void GetScheinDetailsAsync(Schein schein, object userState) {
            if ((this.GetScheinDetailsOperationCompleted == null)) {
                this.GetScheinDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheinDetailsOperationCompleted);
            }
            this.InvokeAsync("GetScheinDetails", new object[] {
                        schein}, this.GetScheinDetailsOperationCompleted, userState);
        }
        
        private void OnGetScheinDetailsOperationCompleted(object arg) {
            if ((this.GetScheinDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheinDetailsCompleted(this, new GetScheinDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateSchein(Schein schein) {
            this.Invoke("UpdateSchein", new object[] {
                        schein});
        }
        
        public void UpdateScheinAsync(Schein schein) {
            this.UpdateScheinAsync(schein, null);
        }
        
        public void UpdateScheinAsync(Schein schein, object userState) {
            if ((this.UpdateScheinOperationCompleted == null)) {
                this.UpdateScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateScheinOperationCompleted);
            }
            this.InvokeAsync("UpdateSchein", new object[] {
                        schein}, this.UpdateScheinOperationCompleted, userState);
        }
        
        private void OnUpdateScheinOperationCompleted(object arg) {
            if ((this.UpdateScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateScheinCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetNonAccountedScheineByPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Schein[] GetNonAccountedScheineByPatient(long patientId) {
            object[] results = this.Invoke("GetNonAccountedScheineByPatient", new object[] {
                        patientId});
            return ((Schein[])(results[0]));
        }
        
        public void GetNonAccountedScheineByPatientAsync(long patientId) {
            this.GetNonAccountedScheineByPatientAsync(patientId, null);
        }
        
        public void GetNonAccountedScheineByPatientAsync(long patientId, object userState) {
            if ((this.GetNonAccountedScheineByPatientOperationCompleted == null)) {
                this.GetNonAccountedScheineByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNonAccountedScheineByPatientOperationCompleted);
            }
            this.InvokeAsync("GetNonAccountedScheineByPatient", new object[] {
                        patientId}, this.GetNonAccountedScheineByPatientOperationCompleted, userState);
        }
        
        private void OnGetNonAccountedScheineByPatientOperationCompleted(object arg) {
            if ((this.GetNonAccountedScheineByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNonAccountedScheineByPatientCompleted(this, new GetNonAccountedScheineByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheinById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Schein GetScheinById(long scheinId) {
            object[] results = this.Invoke("GetScheinById", new object[] {
                        scheinId});
            return ((Schein)(results[0]));
        }
        
        public void GetScheinByIdAsync(long scheinId) {
            this.GetScheinByIdAsync(scheinId, null);
        }
        
        public void GetScheinByIdAsync(long scheinId, object userState) {
            if ((this.GetScheinByIdOperationCompleted == null)) {
                this.GetScheinByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheinByIdOperationCompleted);
            }
            this.InvokeAsync("GetScheinById", new object[] {
                        scheinId}, this.GetScheinByIdOperationCompleted, userState);
        }
        
        private void OnGetScheinByIdOperationCompleted(object arg) {
            if ((this.GetScheinByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheinByIdCompleted(this, new GetScheinByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheinByIdPatientVisit", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Schein GetScheinByIdPatientVisit(long patientVisitId) {
            object[] results = this.Invoke("GetScheinByIdPatientVisit", new object[] {
                        patientVisitId});
            return ((Schein)(results[0]));
        }
        
        public void GetScheinByIdPatientVisitAsync(long patientVisitId) {
            this.GetScheinByIdPatientVisitAsync(patientVisitId, null);
        }
        
        public void GetScheinByIdPatientVisitAsync(long patientVisitId, object userState) {
            if ((this.GetScheinByIdPatientVisitOperationCompleted == null)) {
                this.GetScheinByIdPatientVisitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheinByIdPatientVisitOperationCompleted);
            }
            this.InvokeAsync("GetScheinByIdPatientVisit", new object[] {
                        patientVisitId}, this.GetScheinByIdPatientVisitOperationCompleted, userState);
        }
        
        private void OnGetScheinByIdPatientVisitOperationCompleted(object arg) {
            if ((this.GetScheinByIdPatientVisitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheinByIdPatientVisitCompleted(this, new GetScheinByIdPatientVisitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheineByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Schein[] GetScheineByPatientID(long patientID, int scheinType, System.DateTime date) {
            object[] results = this.Invoke("GetScheineByPatientID", new object[] {
                        patientID,
                        scheinType,
                        date});
            return ((Schein[])(results[0]));
        }
        
        public void GetScheineByPatientIDAsync(long patientID, int scheinType, System.DateTime date) {
            this.GetScheineByPatientIDAsync(patientID, scheinType, date, null);
        }
        
        public void GetScheineByPatientIDAsync(long patientID, int scheinType, System.DateTime date, object userState) {
            if ((this.GetScheineByPatientIDOperationCompleted == null)) {
                this.GetScheineByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheineByPatientIDOperationCompleted);
            }
            this.InvokeAsync("GetScheineByPatientID", new object[] {
                        patientID,
                        scheinType,
                        date}, this.GetScheineByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetScheineByPatientIDOperationCompleted(object arg) {
            if ((this.GetScheineByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheineByPatientIDCompleted(this, new GetScheineByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientHasScheinOf", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPatientHasScheinOf(long patientID, System.DateTime date, ScheinType st) {
            object[] results = this.Invoke("GetPatientHasScheinOf", new object[] {
                        patientID,
                        date,
                        st});
            return ((bool)(results[0]));
        }
        
        public void GetPatientHasScheinOfAsync(long patientID, System.DateTime date, ScheinType st) {
            this.GetPatientHasScheinOfAsync(patientID, date, st, null);
        }
        
        public void GetPatientHasScheinOfAsync(long patientID, System.DateTime date, ScheinType st, object userState) {
            if ((this.GetPatientHasScheinOfOperationCompleted == null)) {
                this.GetPatientHasScheinOfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientHasScheinOfOperationCompleted);
            }
            this.InvokeAsync("GetPatientHasScheinOf", new object[] {
                        patientID,
                        date,
                        st}, this.GetPatientHasScheinOfOperationCompleted, userState);
        }
        
        private void OnGetPatientHasScheinOfOperationCompleted(object arg) {
            if ((this.GetPatientHasScheinOfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientHasScheinOfCompleted(this, new GetPatientHasScheinOfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReactivateSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReactivateSchein(long scheinId) {
            this.Invoke("ReactivateSchein", new object[] {
                        scheinId});
        }
        
        public void ReactivateScheinAsync(long scheinId) {
            this.ReactivateScheinAsync(scheinId, null);
        }
        
        public void ReactivateScheinAsync(long scheinId, object userState) {
            if ((this.ReactivateScheinOperationCompleted == null)) {
                this.ReactivateScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReactivateScheinOperationCompleted);
            }
            this.InvokeAsync("ReactivateSchein", new object[] {
                        scheinId}, this.ReactivateScheinOperationCompleted, userState);
        }
        
        private void OnReactivateScheinOperationCompleted(object arg) {
            if ((this.ReactivateScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReactivateScheinCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MoveScheinContentToSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveScheinContentToSchein(long patientId, long sourceScheinID, long destinationScheinID) {
            this.Invoke("MoveScheinContentToSchein", new object[] {
                        patientId,
                        sourceScheinID,
                        destinationScheinID});
        }
        
        public void MoveScheinContentToScheinAsync(long patientId, long sourceScheinID, long destinationScheinID) {
            this.MoveScheinContentToScheinAsync(patientId, sourceScheinID, destinationScheinID, null);
        }
        
        public void MoveScheinContentToScheinAsync(long patientId, long sourceScheinID, long destinationScheinID, object userState) {
            if ((this.MoveScheinContentToScheinOperationCompleted == null)) {
                this.MoveScheinContentToScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveScheinContentToScheinOperationCompleted);
            }
            this.InvokeAsync("MoveScheinContentToSchein", new object[] {
                        patientId,
                        sourceScheinID,
                        destinationScheinID}, this.MoveScheinContentToScheinOperationCompleted, userState);
        }
        
        private void OnMoveScheinContentToScheinOperationCompleted(object arg) {
            if ((this.MoveScheinContentToScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveScheinContentToScheinCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckRuleComplianceOfSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ErrorMessage[] CheckRuleComplianceOfSchein(Schein scheinToCheck, KVK kvk) {
            object[] results = this.Invoke("CheckRuleComplianceOfSchein", new object[] {
                        scheinToCheck,
                        kvk});
            return ((ErrorMessage[])(results[0]));
        }
        
        public void CheckRuleComplianceOfScheinAsync(Schein scheinToCheck, KVK kvk) {
            this.CheckRuleComplianceOfScheinAsync(scheinToCheck, kvk, null);
        }
        
        public void CheckRuleComplianceOfScheinAsync(Schein scheinToCheck, KVK kvk, object userState) {
            if ((this.CheckRuleComplianceOfScheinOperationCompleted == null)) {
                this.CheckRuleComplianceOfScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckRuleComplianceOfScheinOperationCompleted);
            }
            this.InvokeAsync("CheckRuleComplianceOfSchein", new object[] {
                        scheinToCheck,
                        kvk}, this.CheckRuleComplianceOfScheinOperationCompleted, userState);
        }
        
        private void OnCheckRuleComplianceOfScheinOperationCompleted(object arg) {
            if ((this.CheckRuleComplianceOfScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckRuleComplianceOfScheinCompleted(this, new CheckRuleComplianceOfScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckCompleteScheinRules", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ErrorMessage[] CheckCompleteScheinRules(Schein scheinToCheck, out long scheinId) {
            object[] results = this.Invoke("CheckCompleteScheinRules", new object[] {
                        scheinToCheck});
            scheinId = ((long)(results[1]));
            return ((ErrorMessage[])(results[0]));
        }
        
        public void CheckCompleteScheinRulesAsync(Schein scheinToCheck) {
            this.CheckCompleteScheinRulesAsync(scheinToCheck, null);
        }
        
        public void CheckCompleteScheinRulesAsync(Schein scheinToCheck, object userState) {
            if ((this.CheckCompleteScheinRulesOperationCompleted == null)) {
                this.CheckCompleteScheinRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCompleteScheinRulesOperationCompleted);
            }
            this.InvokeAsync("CheckCompleteScheinRules", new object[] {
                        scheinToCheck}, this.CheckCompleteScheinRulesOperationCompleted, userState);
        }
        
        private void OnCheckCompleteScheinRulesOperationCompleted(object arg) {
            if ((this.CheckCompleteScheinRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCompleteScheinRulesCompleted(this, new CheckCompleteScheinRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllActivInsuranceHolderOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsuranceHolder[] GetAllActivInsuranceHolderOfPatient(long patientId) {
            object[] results = this.Invoke("GetAllActivInsuranceHolderOfPatient", new object[] {
                        patientId});
            return ((InsuranceHolder[])(results[0]));
        }

        public void GetAllActivInsuranceHolderOfPatientAsync(long patientId) {
            this.GetAllActivInsuranceHolderOfPatientAsync(patientId, null);
        }
        
        public void GetAllActivInsuranceHolderOfPatientAsync(long patientId, object userState) {
            if ((this.GetAllActivInsuranceHolderOfPatientOperationCompleted == null)) {
                this.GetAllActivInsuranceHolderOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllActivInsuranceHolderOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetAllActivInsuranceHolderOfPatient", new object[] {
                        patientId}, this.GetAllActivInsuranceHolderOfPatientOperationCompleted, userState);
        }
        
        private void OnGetAllActivInsuranceHolderOfPatientOperationCompleted(object arg) {
            if ((this.GetAllActivInsuranceHolderOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllActivInsuranceHolderOfPatientCompleted(this, new GetAllActivInsuranceHolderOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDefaultVariantInvoiceRecipientByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VariantInvoiceRecipient GetDefaultVariantInvoiceRecipientByPatientID(long patientID) {
            object[] results = this.Invoke("GetDefaultVariantInvoiceRecipientByPatientID", new object[] {
                        patientID});
            return ((VariantInvoiceRecipient)(results[0]));
        }

        public void GetDefaultVariantInvoiceRecipientByPatientIDAsync(long patientID) {
            this.GetDefaultVariantInvoiceRecipientByPatientIDAsync(patientID, null);
        }
        
        public void GetDefaultVariantInvoiceRecipientByPatientIDAsync(long patientID, object userState) {
            if ((this.GetDefaultVariantInvoiceRecipientByPatientIDOperationCompleted == null)) {
                this.GetDefaultVariantInvoiceRecipientByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDefaultVariantInvoiceRecipientByPatientIDOperationCompleted);
            }
            this.InvokeAsync("GetDefaultVariantInvoiceRecipientByPatientID", new object[] {
                        patientID}, this.GetDefaultVariantInvoiceRecipientByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetDefaultVariantInvoiceRecipientByPatientIDOperationCompleted(object arg) {
            if ((this.GetDefaultVariantInvoiceRecipientByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDefaultVariantInvoiceRecipientByPatientIDCompleted(this, new GetDefaultVariantInvoiceRecipientByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetVariantInvoiceReceipientByScheinID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VariantInvoiceRecipient GetVariantInvoiceReceipientByScheinID(long scheinID) {
            object[] results = this.Invoke("GetVariantInvoiceReceipientByScheinID", new object[] {
                        scheinID});
            return ((VariantInvoiceRecipient)(results[0]));
        }
        
        public void GetVariantInvoiceReceipientByScheinIDAsync(long scheinID) {
            this.GetVariantInvoiceReceipientByScheinIDAsync(scheinID, null);
        }
        
        public void GetVariantInvoiceReceipientByScheinIDAsync(long scheinID, object userState) {
            if ((this.GetVariantInvoiceReceipientByScheinIDOperationCompleted == null)) {
                this.GetVariantInvoiceReceipientByScheinIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVariantInvoiceReceipientByScheinIDOperationCompleted);
            }
            this.InvokeAsync("GetVariantInvoiceReceipientByScheinID", new object[] {
                        scheinID}, this.GetVariantInvoiceReceipientByScheinIDOperationCompleted, userState);
        }
        
        private void OnGetVariantInvoiceReceipientByScheinIDOperationCompleted(object arg) {
            if ((this.GetVariantInvoiceReceipientByScheinIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVariantInvoiceReceipientByScheinIDCompleted(this, new GetVariantInvoiceReceipientByScheinIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateVariantInvoiceRecipient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateVariantInvoiceRecipient(VariantInvoiceRecipient recipient) {
            this.Invoke("UpdateVariantInvoiceRecipient", new object[] {
                        recipient});
        }
        
        public void UpdateVariantInvoiceRecipientAsync(VariantInvoiceRecipient recipient) {
            this.UpdateVariantInvoiceRecipientAsync(recipient, null);
        }
        
        public void UpdateVariantInvoiceRecipientAsync(VariantInvoiceRecipient recipient, object userState) {
            if ((this.UpdateVariantInvoiceRecipientOperationCompleted == null)) {
                this.UpdateVariantInvoiceRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVariantInvoiceRecipientOperationCompleted);
            }
            this.InvokeAsync("UpdateVariantInvoiceRecipient", new object[] {
                        recipient}, this.UpdateVariantInvoiceRecipientOperationCompleted, userState);
        }
        
        private void OnUpdateVariantInvoiceRecipientOperationCompleted(object arg) {
            if ((this.UpdateVariantInvoiceRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateVariantInvoiceRecipientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteVariantInvoiveRecipient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteVariantInvoiveRecipient(long recipientID) {
            this.Invoke("DeleteVariantInvoiveRecipient", new object[] {
                        recipientID});
        }

        public void DeleteVariantInvoiveRecipientAsync(long recipientID) {
            this.DeleteVariantInvoiveRecipientAsync(recipientID, null);
        }
        
        public void DeleteVariantInvoiveRecipientAsync(long recipientID, object userState) {
            if ((this.DeleteVariantInvoiveRecipientOperationCompleted == null)) {
                this.DeleteVariantInvoiveRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteVariantInvoiveRecipientOperationCompleted);
            }
            this.InvokeAsync("DeleteVariantInvoiveRecipient", new object[] {
                        recipientID}, this.DeleteVariantInvoiveRecipientOperationCompleted, userState);
        }
        
        private void OnDeleteVariantInvoiveRecipientOperationCompleted(object arg) {
            if ((this.DeleteVariantInvoiveRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteVariantInvoiveRecipientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertVariantInvoiceRecipient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertVariantInvoiceRecipient(VariantInvoiceRecipient recipient) {
            object[] results = this.Invoke("InsertVariantInvoiceRecipient", new object[] {
                        recipient});
            return ((long)(results[0]));
        }
        
        public void InsertVariantInvoiceRecipientAsync(VariantInvoiceRecipient recipient) {
            this.InsertVariantInvoiceRecipientAsync(recipient, null);
        }
        
        public void InsertVariantInvoiceRecipientAsync(VariantInvoiceRecipient recipient, object userState) {
            if ((this.InsertVariantInvoiceRecipientOperationCompleted == null)) {
                this.InsertVariantInvoiceRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertVariantInvoiceRecipientOperationCompleted);
            }
            this.InvokeAsync("InsertVariantInvoiceRecipient", new object[] {
                        recipient}, this.InsertVariantInvoiceRecipientOperationCompleted, userState);
        }
        
        private void OnInsertVariantInvoiceRecipientOperationCompleted(object arg) {
            if ((this.InsertVariantInvoiceRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertVariantInvoiceRecipientCompleted(this, new InsertVariantInvoiceRecipientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetVariantInvoiceRecipientByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VariantInvoiceRecipient GetVariantInvoiceRecipientByID(long recipientID) {
            object[] results = this.Invoke("GetVariantInvoiceRecipientByID", new object[] {
                        recipientID});
            return ((VariantInvoiceRecipient)(results[0]));
        }
        
        public void GetVariantInvoiceRecipientByIDAsync(long recipientID) {
            this.GetVariantInvoiceRecipientByIDAsync(recipientID, null);
        }
        
        public void GetVariantInvoiceRecipientByIDAsync(long recipientID, object userState) {
            if ((this.GetVariantInvoiceRecipientByIDOperationCompleted == null)) {
                this.GetVariantInvoiceRecipientByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVariantInvoiceRecipientByIDOperationCompleted);
            }
            this.InvokeAsync("GetVariantInvoiceRecipientByID", new object[] {
                        recipientID}, this.GetVariantInvoiceRecipientByIDOperationCompleted, userState);
        }
        
        private void OnGetVariantInvoiceRecipientByIDOperationCompleted(object arg) {
            if ((this.GetVariantInvoiceRecipientByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVariantInvoiceRecipientByIDCompleted(this, new GetVariantInvoiceRecipientByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetIvScheineOfPatientAndQuarter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IvSchein[] GetIvScheineOfPatientAndQuarter(long patientId, System.DateTime dateInQuarter, bool withAccounted, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            object[] results = this.Invoke("GetIvScheineOfPatientAndQuarter", new object[] {
                        patientId,
                        dateInQuarter,
                        withAccounted,
                        sdtl});
            return ((IvSchein[])(results[0]));
        }

        public void GetIvScheineOfPatientAndQuarterAsync(long patientId, System.DateTime dateInQuarter, bool withAccounted, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            this.GetIvScheineOfPatientAndQuarterAsync(patientId, dateInQuarter, withAccounted, null, sdtl);
        }
        
        public void GetIvScheineOfPatientAndQuarterAsync(long patientId, System.DateTime dateInQuarter, bool withAccounted, object userState, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            if ((this.GetIvScheineOfPatientAndQuarterOperationCompleted == null)) {
                this.GetIvScheineOfPatientAndQuarterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIvScheineOfPatientAndQuarterOperationCompleted);
            }
            this.InvokeAsync("GetIvScheineOfPatientAndQuarter", new object[] {
                        patientId,
                        dateInQuarter,
                        withAccounted,
                        sdtl}, this.GetIvScheineOfPatientAndQuarterOperationCompleted, userState);
        }
        
        private void OnGetIvScheineOfPatientAndQuarterOperationCompleted(object arg) {
            if ((this.GetIvScheineOfPatientAndQuarterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIvScheineOfPatientAndQuarterCompleted(this, new GetIvScheineOfPatientAndQuarterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetIvScheineOfPatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IvSchein[] GetIvScheineOfPatientParticipation(PatientParticipation patientParticipation, bool withAccounted, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            object[] results = this.Invoke("GetIvScheineOfPatientParticipation", new object[] {
                        patientParticipation,
                        withAccounted,
                        sdtl});
            return ((IvSchein[])(results[0]));
        }
        
        public void GetIvScheineOfPatientParticipationAsync(PatientParticipation patientParticipation, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            this.GetIvScheineOfPatientParticipationAsync(patientParticipation, null, sdtl);
        }
        
        public void GetIvScheineOfPatientParticipationAsync(PatientParticipation patientParticipation, object userState, ScheinDataToLoad sdtl = ScheinDataToLoad.ALL) {
            if ((this.GetIvScheineOfPatientParticipationOperationCompleted == null)) {
                this.GetIvScheineOfPatientParticipationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIvScheineOfPatientParticipationOperationCompleted);
            }
            this.InvokeAsync("GetIvScheineOfPatientParticipation", new object[] {
                        patientParticipation,
                        false,
                        sdtl}, this.GetIvScheineOfPatientParticipationOperationCompleted, userState);
        }
        
        private void OnGetIvScheineOfPatientParticipationOperationCompleted(object arg) {
            if ((this.GetIvScheineOfPatientParticipationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIvScheineOfPatientParticipationCompleted(this, new GetIvScheineOfPatientParticipationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetInsuranceHolder", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsuranceHolder GetInsuranceHolder(long scheinId) {
            object[] results = this.Invoke("GetInsuranceHolder", new object[] {
                        scheinId});
            return ((InsuranceHolder)(results[0]));
        }
        
        public void GetInsuranceHolderAsync(long scheinId) {
            this.GetInsuranceHolderAsync(scheinId, null);
        }
        
        public void GetInsuranceHolderAsync(long scheinId, object userState) {
            if ((this.GetInsuranceHolderOperationCompleted == null)) {
                this.GetInsuranceHolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInsuranceHolderOperationCompleted);
            }
            this.InvokeAsync("GetInsuranceHolder", new object[] {
                        scheinId}, this.GetInsuranceHolderOperationCompleted, userState);
        }
        
        private void OnGetInsuranceHolderOperationCompleted(object arg) {
            if ((this.GetInsuranceHolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInsuranceHolderCompleted(this, new GetInsuranceHolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckCompleteRulesOfIvSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ErrorMessage[] CheckCompleteRulesOfIvSchein(IvSchein schein, out long scheinId) {
            object[] results = this.Invoke("CheckCompleteRulesOfIvSchein", new object[] {
                        schein});
            scheinId = ((long)(results[1]));
            return ((ErrorMessage[])(results[0]));
        }
        
        public void CheckCompleteRulesOfIvScheinAsync(IvSchein schein) {
            this.CheckCompleteRulesOfIvScheinAsync(schein, null);
        }
        
        public void CheckCompleteRulesOfIvScheinAsync(IvSchein schein, object userState) {
            if ((this.CheckCompleteRulesOfIvScheinOperationCompleted == null)) {
                this.CheckCompleteRulesOfIvScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCompleteRulesOfIvScheinOperationCompleted);
            }
            this.InvokeAsync("CheckCompleteRulesOfIvSchein", new object[] {
                        schein}, this.CheckCompleteRulesOfIvScheinOperationCompleted, userState);
        }
        
        private void OnCheckCompleteRulesOfIvScheinOperationCompleted(object arg) {
            if ((this.CheckCompleteRulesOfIvScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCompleteRulesOfIvScheinCompleted(this, new CheckCompleteRulesOfIvScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCompleteScheinData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScheinData GetCompleteScheinData(Schein schein, AuditResultLog[] auditResultLogs) {
            object[] results = this.Invoke("GetCompleteScheinData", new object[] {
                        schein,
                        auditResultLogs});
            return ((ScheinData)(results[0]));
        }
        
        public void GetCompleteScheinDataAsync(Schein schein, AuditResultLog[] auditResultLogs) {
            this.GetCompleteScheinDataAsync(schein, auditResultLogs, null);
        }
        
        public void GetCompleteScheinDataAsync(Schein schein, AuditResultLog[] auditResultLogs, object userState) {
            if ((this.GetCompleteScheinDataOperationCompleted == null)) {
                this.GetCompleteScheinDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompleteScheinDataOperationCompleted);
            }
            this.InvokeAsync("GetCompleteScheinData", new object[] {
                        schein,
                        auditResultLogs}, this.GetCompleteScheinDataOperationCompleted, userState);
        }
        
        private void OnGetCompleteScheinDataOperationCompleted(object arg) {
            if ((this.GetCompleteScheinDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompleteScheinDataCompleted(this, new GetCompleteScheinDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCompleteScheinDatas", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScheinData[] GetCompleteScheinDatas(Schein[] scheine) {
            object[] results = this.Invoke("GetCompleteScheinDatas", new object[] {
                        scheine});
            return ((ScheinData[])(results[0]));
        }
        
        public void GetCompleteScheinDatasAsync(Schein[] scheine) {
            this.GetCompleteScheinDatasAsync(scheine, null);
        }
        
        public void GetCompleteScheinDatasAsync(Schein[] scheine, object userState) {
            if ((this.GetCompleteScheinDatasOperationCompleted == null)) {
                this.GetCompleteScheinDatasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompleteScheinDatasOperationCompleted);
            }
            this.InvokeAsync("GetCompleteScheinDatas", new object[] {
                        scheine}, this.GetCompleteScheinDatasOperationCompleted, userState);
        }
        
        private void OnGetCompleteScheinDatasOperationCompleted(object arg) {
            if ((this.GetCompleteScheinDatasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompleteScheinDatasCompleted(this, new GetCompleteScheinDatasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFilteredScheinDataList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScheinData[] GetFilteredScheinDataList(long patientId, long costCenterId, int filterMode, int accountingMode, System.Nullable<int> quarter, System.Nullable<System.DateTime> minDate, System.Nullable<System.DateTime> maxDate) {
            object[] results = this.Invoke("GetFilteredScheinDataList", new object[] {
                        patientId,
                        costCenterId,
                        filterMode,
                        accountingMode,
                        quarter,
                        minDate,
                        maxDate});
            return ((ScheinData[])(results[0]));
        }
        
        public void GetFilteredScheinDataListAsync(long patientId, long costCenterId, int filterMode, int accountingMode, System.Nullable<int> quarter, System.Nullable<System.DateTime> minDate, System.Nullable<System.DateTime> maxDate) {
            this.GetFilteredScheinDataListAsync(patientId, costCenterId, filterMode, accountingMode, quarter, minDate, maxDate, null);
        }
        
        public void GetFilteredScheinDataListAsync(long patientId, long costCenterId, int filterMode, int accountingMode, System.Nullable<int> quarter, System.Nullable<System.DateTime> minDate, System.Nullable<System.DateTime> maxDate, object userState) {
            if ((this.GetFilteredScheinDataListOperationCompleted == null)) {
                this.GetFilteredScheinDataListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilteredScheinDataListOperationCompleted);
            }
            this.InvokeAsync("GetFilteredScheinDataList", new object[] {
                        patientId,
                        costCenterId,
                        filterMode,
                        accountingMode,
                        quarter,
                        minDate,
                        maxDate}, this.GetFilteredScheinDataListOperationCompleted, userState);
        }
        
        private void OnGetFilteredScheinDataListOperationCompleted(object arg) {
            if ((this.GetFilteredScheinDataListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilteredScheinDataListCompleted(this, new GetFilteredScheinDataListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetScheinAccounted", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetScheinAccounted(long scheinId) {
            object[] results = this.Invoke("SetScheinAccounted", new object[] {
                        scheinId});
            return ((bool)(results[0]));
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
