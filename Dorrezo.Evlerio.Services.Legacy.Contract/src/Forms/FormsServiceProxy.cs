namespace Dorrezo.Evlerio.Services.Legacy.Contract.Forms {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FormsServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class FormsServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IFormsService, IDisposable {
        
        private System.Threading.SendOrPostCallback CreateFormularInstanceFromTemplateNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormularInstanceFromIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveFormularInstanceHistoricOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormularInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormularPrintJobFromIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormularTemplateElementMappingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveFormularInstancePrintJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFormularInstancePrintJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFormularTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFormularTemplateElementMappingsByNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormularInstancePrintJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveUnusedFormTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveFormularTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFormularInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFormularInstanceFromTemplateName1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormularInstanceFromID1OperationCompleted;
        
        public FormsServiceProxy() : 
                base() {
            this.ServiceName = "Forms";
        }
        
        public event CreateFormularInstanceFromTemplateNameCompletedEventHandler CreateFormularInstanceFromTemplateNameCompleted;
        
        public event GetFormularInstanceFromIDCompletedEventHandler GetFormularInstanceFromIDCompleted;
        
        public event SaveFormularInstanceHistoricCompletedEventHandler SaveFormularInstanceHistoricCompleted;
        
        public event DeleteFormularInstanceCompletedEventHandler DeleteFormularInstanceCompleted;
        
        public event GetFormularPrintJobFromIDCompletedEventHandler GetFormularPrintJobFromIDCompleted;
        
        public event GetFormularTemplateElementMappingsCompletedEventHandler GetFormularTemplateElementMappingsCompleted;
        
        public event SaveFormularInstancePrintJobCompletedEventHandler SaveFormularInstancePrintJobCompleted;
        
        public event UpdateFormularInstancePrintJobCompletedEventHandler UpdateFormularInstancePrintJobCompleted;
        
        public event UpdateFormularTemplateCompletedEventHandler UpdateFormularTemplateCompleted;
        
        public event CreateFormularTemplateElementMappingsByNamesCompletedEventHandler CreateFormularTemplateElementMappingsByNamesCompleted;
        
        public event DeleteFormularInstancePrintJobCompletedEventHandler DeleteFormularInstancePrintJobCompleted;
        
        public event RemoveUnusedFormTemplatesCompletedEventHandler RemoveUnusedFormTemplatesCompleted;
        
        public event SaveFormularTemplateCompletedEventHandler SaveFormularTemplateCompleted;
        
        public event UpdateFormularInstanceCompletedEventHandler UpdateFormularInstanceCompleted;
        
        public event CreateFormularInstanceFromTemplateName1CompletedEventHandler CreateFormularInstanceFromTemplateName1Completed;
        
        public event GetFormularInstanceFromID1CompletedEventHandler GetFormularInstanceFromID1Completed;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateFormularInstanceFromTemplateName", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Forms.FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID) {
            object[] results = this.Invoke("CreateFormularInstanceFromTemplateName", new object[] {
                        formularTemplateName,
                        patientID});
            return ((Dorrezo.Evlerio.Beo.Forms.FormularContainer)(results[0]));
        }
        
        public void CreateFormularInstanceFromTemplateNameAsync(string formularTemplateName, long patientID) {
            this.CreateFormularInstanceFromTemplateNameAsync(formularTemplateName, patientID, null);
        }
        
        public void CreateFormularInstanceFromTemplateNameAsync(string formularTemplateName, long patientID, object userState) {
            if ((this.CreateFormularInstanceFromTemplateNameOperationCompleted == null)) {
                this.CreateFormularInstanceFromTemplateNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormularInstanceFromTemplateNameOperationCompleted);
            }
            this.InvokeAsync("CreateFormularInstanceFromTemplateName", new object[] {
                        formularTemplateName,
                        patientID}, this.CreateFormularInstanceFromTemplateNameOperationCompleted, userState);
        }
        
        private void OnCreateFormularInstanceFromTemplateNameOperationCompleted(object arg) {
            if ((this.CreateFormularInstanceFromTemplateNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormularInstanceFromTemplateNameCompleted(this, new CreateFormularInstanceFromTemplateNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormularInstanceFromID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Forms.FormularContainer GetFormularInstanceFromID(long formularInstanceID) {
            object[] results = this.Invoke("GetFormularInstanceFromID", new object[] {
                        formularInstanceID});
            return ((Dorrezo.Evlerio.Beo.Forms.FormularContainer)(results[0]));
        }
        
        public void GetFormularInstanceFromIDAsync(long formularInstanceID) {
            this.GetFormularInstanceFromIDAsync(formularInstanceID, null);
        }
        
        public void GetFormularInstanceFromIDAsync(long formularInstanceID, object userState) {
            if ((this.GetFormularInstanceFromIDOperationCompleted == null)) {
                this.GetFormularInstanceFromIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormularInstanceFromIDOperationCompleted);
            }
            this.InvokeAsync("GetFormularInstanceFromID", new object[] {
                        formularInstanceID}, this.GetFormularInstanceFromIDOperationCompleted, userState);
        }
        
        private void OnGetFormularInstanceFromIDOperationCompleted(object arg) {
            if ((this.GetFormularInstanceFromIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormularInstanceFromIDCompleted(this, new GetFormularInstanceFromIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveFormularInstanceHistoric", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry SaveFormularInstanceHistoric(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("SaveFormularInstanceHistoric", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        public void SaveFormularInstanceHistoricAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.SaveFormularInstanceHistoricAsync(entry, null);
        }
        
        public void SaveFormularInstanceHistoricAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.SaveFormularInstanceHistoricOperationCompleted == null)) {
                this.SaveFormularInstanceHistoricOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveFormularInstanceHistoricOperationCompleted);
            }
            this.InvokeAsync("SaveFormularInstanceHistoric", new object[] {
                        entry}, this.SaveFormularInstanceHistoricOperationCompleted, userState);
        }
        
        private void OnSaveFormularInstanceHistoricOperationCompleted(object arg) {
            if ((this.SaveFormularInstanceHistoricCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveFormularInstanceHistoricCompleted(this, new SaveFormularInstanceHistoricCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteFormularInstance", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFormularInstance(long formularInstanceID) {
            this.Invoke("DeleteFormularInstance", new object[] {
                        formularInstanceID});
        }
        
        public void DeleteFormularInstanceAsync(long formularInstanceID) {
            this.DeleteFormularInstanceAsync(formularInstanceID, null);
        }
        
        public void DeleteFormularInstanceAsync(long formularInstanceID, object userState) {
            if ((this.DeleteFormularInstanceOperationCompleted == null)) {
                this.DeleteFormularInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormularInstanceOperationCompleted);
            }
            this.InvokeAsync("DeleteFormularInstance", new object[] {
                        formularInstanceID}, this.DeleteFormularInstanceOperationCompleted, userState);
        }
        
        private void OnDeleteFormularInstanceOperationCompleted(object arg) {
            if ((this.DeleteFormularInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormularInstanceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormularPrintJobFromID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Forms.FormularPrintJob GetFormularPrintJobFromID(long formularPrintJobID) {
            object[] results = this.Invoke("GetFormularPrintJobFromID", new object[] {
                        formularPrintJobID});
            return ((Dorrezo.Evlerio.Beo.Forms.FormularPrintJob)(results[0]));
        }
        
        public void GetFormularPrintJobFromIDAsync(long formularPrintJobID) {
            this.GetFormularPrintJobFromIDAsync(formularPrintJobID, null);
        }
        
        public void GetFormularPrintJobFromIDAsync(long formularPrintJobID, object userState) {
            if ((this.GetFormularPrintJobFromIDOperationCompleted == null)) {
                this.GetFormularPrintJobFromIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormularPrintJobFromIDOperationCompleted);
            }
            this.InvokeAsync("GetFormularPrintJobFromID", new object[] {
                        formularPrintJobID}, this.GetFormularPrintJobFromIDOperationCompleted, userState);
        }
        
        private void OnGetFormularPrintJobFromIDOperationCompleted(object arg) {
            if ((this.GetFormularPrintJobFromIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormularPrintJobFromIDCompleted(this, new GetFormularPrintJobFromIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormularTemplateElementMappings", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Forms.FormularElementMappingRule[] GetFormularTemplateElementMappings(long sourceFormularTemplateID, long destinationFormularTemplateID) {
            object[] results = this.Invoke("GetFormularTemplateElementMappings", new object[] {
                        sourceFormularTemplateID,
                        destinationFormularTemplateID});
            return ((Dorrezo.Evlerio.Beo.Forms.FormularElementMappingRule[])(results[0]));
        }
        
        public void GetFormularTemplateElementMappingsAsync(long sourceFormularTemplateID, long destinationFormularTemplateID) {
            this.GetFormularTemplateElementMappingsAsync(sourceFormularTemplateID, destinationFormularTemplateID, null);
        }
        
        public void GetFormularTemplateElementMappingsAsync(long sourceFormularTemplateID, long destinationFormularTemplateID, object userState) {
            if ((this.GetFormularTemplateElementMappingsOperationCompleted == null)) {
                this.GetFormularTemplateElementMappingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormularTemplateElementMappingsOperationCompleted);
            }
            this.InvokeAsync("GetFormularTemplateElementMappings", new object[] {
                        sourceFormularTemplateID,
                        destinationFormularTemplateID}, this.GetFormularTemplateElementMappingsOperationCompleted, userState);
        }
        
        private void OnGetFormularTemplateElementMappingsOperationCompleted(object arg) {
            if ((this.GetFormularTemplateElementMappingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormularTemplateElementMappingsCompleted(this, new GetFormularTemplateElementMappingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveFormularInstancePrintJob", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveFormularInstancePrintJob(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob) {
            object[] results = this.Invoke("SaveFormularInstancePrintJob", new object[] {
                        printJob});
            return ((long)(results[0]));
        }
        
        public void SaveFormularInstancePrintJobAsync(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob) {
            this.SaveFormularInstancePrintJobAsync(printJob, null);
        }
        
        public void SaveFormularInstancePrintJobAsync(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob, object userState) {
            if ((this.SaveFormularInstancePrintJobOperationCompleted == null)) {
                this.SaveFormularInstancePrintJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveFormularInstancePrintJobOperationCompleted);
            }
            this.InvokeAsync("SaveFormularInstancePrintJob", new object[] {
                        printJob}, this.SaveFormularInstancePrintJobOperationCompleted, userState);
        }
        
        private void OnSaveFormularInstancePrintJobOperationCompleted(object arg) {
            if ((this.SaveFormularInstancePrintJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveFormularInstancePrintJobCompleted(this, new SaveFormularInstancePrintJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateFormularInstancePrintJob", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateFormularInstancePrintJob(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob) {
            this.Invoke("UpdateFormularInstancePrintJob", new object[] {
                        printJob});
        }
        
        public void UpdateFormularInstancePrintJobAsync(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob) {
            this.UpdateFormularInstancePrintJobAsync(printJob, null);
        }
        
        public void UpdateFormularInstancePrintJobAsync(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob, object userState) {
            if ((this.UpdateFormularInstancePrintJobOperationCompleted == null)) {
                this.UpdateFormularInstancePrintJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormularInstancePrintJobOperationCompleted);
            }
            this.InvokeAsync("UpdateFormularInstancePrintJob", new object[] {
                        printJob}, this.UpdateFormularInstancePrintJobOperationCompleted, userState);
        }
        
        private void OnUpdateFormularInstancePrintJobOperationCompleted(object arg) {
            if ((this.UpdateFormularInstancePrintJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormularInstancePrintJobCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateFormularTemplate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateFormularTemplate(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularTemplate, bool deep) {
            this.Invoke("UpdateFormularTemplate", new object[] {
                        formularTemplate,
                        deep});
        }
        
        public void UpdateFormularTemplateAsync(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularTemplate, bool deep) {
            this.UpdateFormularTemplateAsync(formularTemplate, deep, null);
        }
        
        public void UpdateFormularTemplateAsync(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularTemplate, bool deep, object userState) {
            if ((this.UpdateFormularTemplateOperationCompleted == null)) {
                this.UpdateFormularTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormularTemplateOperationCompleted);
            }
            this.InvokeAsync("UpdateFormularTemplate", new object[] {
                        formularTemplate,
                        deep}, this.UpdateFormularTemplateOperationCompleted, userState);
        }
        
        private void OnUpdateFormularTemplateOperationCompleted(object arg) {
            if ((this.UpdateFormularTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormularTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateFormularTemplateElementMappingsByNames", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateFormularTemplateElementMappingsByNames(long sourceFormularTemplateID, long destinationFormularTemplateID) {
            this.Invoke("CreateFormularTemplateElementMappingsByNames", new object[] {
                        sourceFormularTemplateID,
                        destinationFormularTemplateID});
        }
        
        public void CreateFormularTemplateElementMappingsByNamesAsync(long sourceFormularTemplateID, long destinationFormularTemplateID) {
            this.CreateFormularTemplateElementMappingsByNamesAsync(sourceFormularTemplateID, destinationFormularTemplateID, null);
        }
        
        public void CreateFormularTemplateElementMappingsByNamesAsync(long sourceFormularTemplateID, long destinationFormularTemplateID, object userState) {
            if ((this.CreateFormularTemplateElementMappingsByNamesOperationCompleted == null)) {
                this.CreateFormularTemplateElementMappingsByNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormularTemplateElementMappingsByNamesOperationCompleted);
            }
            this.InvokeAsync("CreateFormularTemplateElementMappingsByNames", new object[] {
                        sourceFormularTemplateID,
                        destinationFormularTemplateID}, this.CreateFormularTemplateElementMappingsByNamesOperationCompleted, userState);
        }
        
        private void OnCreateFormularTemplateElementMappingsByNamesOperationCompleted(object arg) {
            if ((this.CreateFormularTemplateElementMappingsByNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormularTemplateElementMappingsByNamesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteFormularInstancePrintJob", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteFormularInstancePrintJob(long formInstancePrintJobID) {
            object[] results = this.Invoke("DeleteFormularInstancePrintJob", new object[] {
                        formInstancePrintJobID});
            return ((bool)(results[0]));
        }
        
        public void DeleteFormularInstancePrintJobAsync(long formInstancePrintJobID) {
            this.DeleteFormularInstancePrintJobAsync(formInstancePrintJobID, null);
        }
        
        public void DeleteFormularInstancePrintJobAsync(long formInstancePrintJobID, object userState) {
            if ((this.DeleteFormularInstancePrintJobOperationCompleted == null)) {
                this.DeleteFormularInstancePrintJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormularInstancePrintJobOperationCompleted);
            }
            this.InvokeAsync("DeleteFormularInstancePrintJob", new object[] {
                        formInstancePrintJobID}, this.DeleteFormularInstancePrintJobOperationCompleted, userState);
        }
        
        private void OnDeleteFormularInstancePrintJobOperationCompleted(object arg) {
            if ((this.DeleteFormularInstancePrintJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormularInstancePrintJobCompleted(this, new DeleteFormularInstancePrintJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RemoveUnusedFormTemplates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveUnusedFormTemplates() {
            this.Invoke("RemoveUnusedFormTemplates", new object[0]);
        }
        
        public void RemoveUnusedFormTemplatesAsync() {
            this.RemoveUnusedFormTemplatesAsync(null);
        }
        
        public void RemoveUnusedFormTemplatesAsync(object userState) {
            if ((this.RemoveUnusedFormTemplatesOperationCompleted == null)) {
                this.RemoveUnusedFormTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveUnusedFormTemplatesOperationCompleted);
            }
            this.InvokeAsync("RemoveUnusedFormTemplates", new object[0], this.RemoveUnusedFormTemplatesOperationCompleted, userState);
        }
        
        private void OnRemoveUnusedFormTemplatesOperationCompleted(object arg) {
            if ((this.RemoveUnusedFormTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveUnusedFormTemplatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveFormularTemplate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveFormularTemplate(Dorrezo.Evlerio.Beo.Forms.FormularTemplateDefiniton formularTemplateDef) {
            object[] results = this.Invoke("SaveFormularTemplate", new object[] {
                        formularTemplateDef});
            return ((long)(results[0]));
        }
        
        public void SaveFormularTemplateAsync(Dorrezo.Evlerio.Beo.Forms.FormularTemplateDefiniton formularTemplateDef) {
            this.SaveFormularTemplateAsync(formularTemplateDef, null);
        }
        
        public void SaveFormularTemplateAsync(Dorrezo.Evlerio.Beo.Forms.FormularTemplateDefiniton formularTemplateDef, object userState) {
            if ((this.SaveFormularTemplateOperationCompleted == null)) {
                this.SaveFormularTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveFormularTemplateOperationCompleted);
            }
            this.InvokeAsync("SaveFormularTemplate", new object[] {
                        formularTemplateDef}, this.SaveFormularTemplateOperationCompleted, userState);
        }
        
        private void OnSaveFormularTemplateOperationCompleted(object arg) {
            if ((this.SaveFormularTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveFormularTemplateCompleted(this, new SaveFormularTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateFormularInstance", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateFormularInstance(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularInstanceData, bool deep) {
            this.Invoke("UpdateFormularInstance", new object[] {
                        formularInstanceData,
                        deep});
        }
        
        public void UpdateFormularInstanceAsync(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularInstanceData, bool deep) {
            this.UpdateFormularInstanceAsync(formularInstanceData, deep, null);
        }
        
        public void UpdateFormularInstanceAsync(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularInstanceData, bool deep, object userState) {
            if ((this.UpdateFormularInstanceOperationCompleted == null)) {
                this.UpdateFormularInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormularInstanceOperationCompleted);
            }
            this.InvokeAsync("UpdateFormularInstance", new object[] {
                        formularInstanceData,
                        deep}, this.UpdateFormularInstanceOperationCompleted, userState);
        }
        
        private void OnUpdateFormularInstanceOperationCompleted(object arg) {
            if ((this.UpdateFormularInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormularInstanceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="CreateFormularInstanceFromTemplateName1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateFormularInstanceFromTemplateNameConfigurable", RequestElementName="CreateFormularInstanceFromTemplateNameConfigurable", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="CreateFormularInstanceFromTemplateNameConfigurableResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateFormularInstanceFromTemplateNameConfigurableResult")]
        public Dorrezo.Evlerio.Beo.Forms.FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired) {
            object[] results = this.Invoke("CreateFormularInstanceFromTemplateName1", new object[] {
                        formularTemplateName,
                        patientID,
                        fullContentRequired,
                        backgroundImageRequired,
                        printSettingsRequired});
            return ((Dorrezo.Evlerio.Beo.Forms.FormularContainer)(results[0]));
        }
        
        public void CreateFormularInstanceFromTemplateName1Async(string formularTemplateName, long patientID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired) {
            this.CreateFormularInstanceFromTemplateName1Async(formularTemplateName, patientID, fullContentRequired, backgroundImageRequired, printSettingsRequired, null);
        }
        
        public void CreateFormularInstanceFromTemplateName1Async(string formularTemplateName, long patientID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired, object userState) {
            if ((this.CreateFormularInstanceFromTemplateName1OperationCompleted == null)) {
                this.CreateFormularInstanceFromTemplateName1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormularInstanceFromTemplateName1OperationCompleted);
            }
            this.InvokeAsync("CreateFormularInstanceFromTemplateName1", new object[] {
                        formularTemplateName,
                        patientID,
                        fullContentRequired,
                        backgroundImageRequired,
                        printSettingsRequired}, this.CreateFormularInstanceFromTemplateName1OperationCompleted, userState);
        }
        
        private void OnCreateFormularInstanceFromTemplateName1OperationCompleted(object arg) {
            if ((this.CreateFormularInstanceFromTemplateName1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormularInstanceFromTemplateName1Completed(this, new CreateFormularInstanceFromTemplateName1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetFormularInstanceFromID1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormularInstanceFromIDConfigurable", RequestElementName="GetFormularInstanceFromIDConfigurable", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetFormularInstanceFromIDConfigurableResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetFormularInstanceFromIDConfigurableResult")]
        public Dorrezo.Evlerio.Beo.Forms.FormularContainer GetFormularInstanceFromID(long formularInstanceID, bool fullContentRequired, bool templateDataRequired, bool backgroundImageRequired, bool printSettingsRequired) {
            object[] results = this.Invoke("GetFormularInstanceFromID1", new object[] {
                        formularInstanceID,
                        fullContentRequired,
                        templateDataRequired,
                        backgroundImageRequired,
                        printSettingsRequired});
            return ((Dorrezo.Evlerio.Beo.Forms.FormularContainer)(results[0]));
        }
        
        public void GetFormularInstanceFromID1Async(long formularInstanceID, bool fullContentRequired, bool templateDataRequired, bool backgroundImageRequired, bool printSettingsRequired) {
            this.GetFormularInstanceFromID1Async(formularInstanceID, fullContentRequired, templateDataRequired, backgroundImageRequired, printSettingsRequired, null);
        }
        
        public void GetFormularInstanceFromID1Async(long formularInstanceID, bool fullContentRequired, bool templateDataRequired, bool backgroundImageRequired, bool printSettingsRequired, object userState) {
            if ((this.GetFormularInstanceFromID1OperationCompleted == null)) {
                this.GetFormularInstanceFromID1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormularInstanceFromID1OperationCompleted);
            }
            this.InvokeAsync("GetFormularInstanceFromID1", new object[] {
                        formularInstanceID,
                        fullContentRequired,
                        templateDataRequired,
                        backgroundImageRequired,
                        printSettingsRequired}, this.GetFormularInstanceFromID1OperationCompleted, userState);
        }
        
        private void OnGetFormularInstanceFromID1OperationCompleted(object arg) {
            if ((this.GetFormularInstanceFromID1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormularInstanceFromID1Completed(this, new GetFormularInstanceFromID1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
