namespace Dorrezo.Evlerio.Services.Legacy.Contract.SDKV {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SdkvServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class SdkvServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, ISdkvService, System.IDisposable {
        
        private System.Threading.SendOrPostCallback CatalogForQuartalInsertedOperationCompleted;
        
        private System.Threading.SendOrPostCallback CatalogInsertedOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimeStampRequiredForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimeStampRequiredOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDkmBmaeUsageForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDkmBmaeUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDkmEgoUsageForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDkmEgoUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback UsePseudoGNRForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback UsePseudoGNROperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPseudoGnrListForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPseudoGnrListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValidKtabsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValidKtabsForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValidScheinUnterGruppeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValidScheinUnterGruppeForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdditionalData4123OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdditionalData4124OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdditionalData4125ForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdditionalDataGroupForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdditionalData4125OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNonValidDataPackagesForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNonValidDataPackagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNonValidMfrTypesforQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNonValidMfrTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllowedKtabsForQuartalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllowedKtabsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UkvValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsOkvOrUkvValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUkvValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsOkvValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUkv2OkvOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllUkvForOkvOperationCompleted;
        
        public SdkvServiceProxy() {
            base.ServiceName = "Sdkv";
        }
        
        public event CatalogForQuartalInsertedCompletedEventHandler CatalogForQuartalInsertedCompleted;
        
        public event CatalogInsertedCompletedEventHandler CatalogInsertedCompleted;
        
        public event TimeStampRequiredForQuartalCompletedEventHandler TimeStampRequiredForQuartalCompleted;
        
        public event TimeStampRequiredCompletedEventHandler TimeStampRequiredCompleted;
        
        public event GetDkmBmaeUsageForQuartalCompletedEventHandler GetDkmBmaeUsageForQuartalCompleted;
        
        public event GetDkmBmaeUsageCompletedEventHandler GetDkmBmaeUsageCompleted;
        
        public event GetDkmEgoUsageForQuartalCompletedEventHandler GetDkmEgoUsageForQuartalCompleted;
        
        public event GetDkmEgoUsageCompletedEventHandler GetDkmEgoUsageCompleted;
        
        public event UsePseudoGNRForQuartalCompletedEventHandler UsePseudoGNRForQuartalCompleted;
        
        public event UsePseudoGNRCompletedEventHandler UsePseudoGNRCompleted;
        
        public event GetPseudoGnrListForQuartalCompletedEventHandler GetPseudoGnrListForQuartalCompleted;
        
        public event GetPseudoGnrListCompletedEventHandler GetPseudoGnrListCompleted;
        
        public event GetValidKtabsCompletedEventHandler GetValidKtabsCompleted;
        
        public event GetValidKtabsForQuartalCompletedEventHandler GetValidKtabsForQuartalCompleted;
        
        public event GetValidScheinUnterGruppeCompletedEventHandler GetValidScheinUnterGruppeCompleted;
        
        public event GetValidScheinUnterGruppeForQuartalCompletedEventHandler GetValidScheinUnterGruppeForQuartalCompleted;
        
        public event GetAdditionalData4123CompletedEventHandler GetAdditionalData4123Completed;
        
        public event GetAdditionalData4124CompletedEventHandler GetAdditionalData4124Completed;
        
        public event GetAdditionalData4125ForQuartalCompletedEventHandler GetAdditionalData4125ForQuartalCompleted;
        
        public event GetAdditionalDataGroupForQuartalCompletedEventHandler GetAdditionalDataGroupForQuartalCompleted;
        
        public event GetAdditionalData4125CompletedEventHandler GetAdditionalData4125Completed;
        
        public event GetNonValidDataPackagesForQuartalCompletedEventHandler GetNonValidDataPackagesForQuartalCompleted;
        
        public event GetNonValidDataPackagesCompletedEventHandler GetNonValidDataPackagesCompleted;
        
        public event GetNonValidMfrTypesforQuartalCompletedEventHandler GetNonValidMfrTypesforQuartalCompleted;
        
        public event GetNonValidMfrTypesCompletedEventHandler GetNonValidMfrTypesCompleted;
        
        public event GetAllowedKtabsForQuartalCompletedEventHandler GetAllowedKtabsForQuartalCompleted;
        
        public event GetAllowedKtabsCompletedEventHandler GetAllowedKtabsCompleted;
        
        public event UkvValidCompletedEventHandler UkvValidCompleted;
        
        public event IsOkvOrUkvValidCompletedEventHandler IsOkvOrUkvValidCompleted;
        
        public event IsUkvValidCompletedEventHandler IsUkvValidCompleted;
        
        public event IsOkvValidCompletedEventHandler IsOkvValidCompleted;
        
        public event GetUkv2OkvCompletedEventHandler GetUkv2OkvCompleted;
        
        public event GetAllUkvForOkvCompletedEventHandler GetAllUkvForOkvCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CatalogForQuartalInserted", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CatalogForQuartalInserted(string kv, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("CatalogForQuartalInserted", new object[] {
                        kv,
                        dateInQuartal});
            return ((bool)(results[0]));
        }
        
        public void CatalogForQuartalInsertedAsync(string kv, System.DateTime dateInQuartal) {
            this.CatalogForQuartalInsertedAsync(kv, dateInQuartal, null);
        }
        
        public void CatalogForQuartalInsertedAsync(string kv, System.DateTime dateInQuartal, object userState) {
            if ((this.CatalogForQuartalInsertedOperationCompleted == null)) {
                this.CatalogForQuartalInsertedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCatalogForQuartalInsertedOperationCompleted);
            }
            this.InvokeAsync("CatalogForQuartalInserted", new object[] {
                        kv,
                        dateInQuartal}, this.CatalogForQuartalInsertedOperationCompleted, userState);
        }
        
        private void OnCatalogForQuartalInsertedOperationCompleted(object arg) {
            if ((this.CatalogForQuartalInsertedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CatalogForQuartalInsertedCompleted(this, new CatalogForQuartalInsertedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CatalogInserted", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CatalogInserted(string kv) {
            object[] results = this.Invoke("CatalogInserted", new object[] {
                        kv});
            return ((bool)(results[0]));
        }
        
        public void CatalogInsertedAsync(string kv) {
            this.CatalogInsertedAsync(kv, null);
        }
        
        public void CatalogInsertedAsync(string kv, object userState) {
            if ((this.CatalogInsertedOperationCompleted == null)) {
                this.CatalogInsertedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCatalogInsertedOperationCompleted);
            }
            this.InvokeAsync("CatalogInserted", new object[] {
                        kv}, this.CatalogInsertedOperationCompleted, userState);
        }
        
        private void OnCatalogInsertedOperationCompleted(object arg) {
            if ((this.CatalogInsertedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CatalogInsertedCompleted(this, new CatalogInsertedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TimeStampRequiredForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TimeStampRequiredForQuartal(string kv, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("TimeStampRequiredForQuartal", new object[] {
                        kv,
                        dateInQuartal});
            return ((bool)(results[0]));
        }
        
        public void TimeStampRequiredForQuartalAsync(string kv, System.DateTime dateInQuartal) {
            this.TimeStampRequiredForQuartalAsync(kv, dateInQuartal, null);
        }
        
        public void TimeStampRequiredForQuartalAsync(string kv, System.DateTime dateInQuartal, object userState) {
            if ((this.TimeStampRequiredForQuartalOperationCompleted == null)) {
                this.TimeStampRequiredForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimeStampRequiredForQuartalOperationCompleted);
            }
            this.InvokeAsync("TimeStampRequiredForQuartal", new object[] {
                        kv,
                        dateInQuartal}, this.TimeStampRequiredForQuartalOperationCompleted, userState);
        }
        
        private void OnTimeStampRequiredForQuartalOperationCompleted(object arg) {
            if ((this.TimeStampRequiredForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimeStampRequiredForQuartalCompleted(this, new TimeStampRequiredForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TimeStampRequired", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TimeStampRequired(string kv) {
            object[] results = this.Invoke("TimeStampRequired", new object[] {
                        kv});
            return ((bool)(results[0]));
        }
        
        public void TimeStampRequiredAsync(string kv) {
            this.TimeStampRequiredAsync(kv, null);
        }
        
        public void TimeStampRequiredAsync(string kv, object userState) {
            if ((this.TimeStampRequiredOperationCompleted == null)) {
                this.TimeStampRequiredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimeStampRequiredOperationCompleted);
            }
            this.InvokeAsync("TimeStampRequired", new object[] {
                        kv}, this.TimeStampRequiredOperationCompleted, userState);
        }
        
        private void OnTimeStampRequiredOperationCompleted(object arg) {
            if ((this.TimeStampRequiredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimeStampRequiredCompleted(this, new TimeStampRequiredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDkmBmaeUsageForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.DkmBmaeUsage GetDkmBmaeUsageForQuartal(string kv, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("GetDkmBmaeUsageForQuartal", new object[] {
                        kv,
                        dateInQuartal});
            return ((Dorrezo.Evlerio.Beo.Sdkv.DkmBmaeUsage)(results[0]));
        }
        
        public void GetDkmBmaeUsageForQuartalAsync(string kv, System.DateTime dateInQuartal) {
            this.GetDkmBmaeUsageForQuartalAsync(kv, dateInQuartal, null);
        }
        
        public void GetDkmBmaeUsageForQuartalAsync(string kv, System.DateTime dateInQuartal, object userState) {
            if ((this.GetDkmBmaeUsageForQuartalOperationCompleted == null)) {
                this.GetDkmBmaeUsageForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDkmBmaeUsageForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetDkmBmaeUsageForQuartal", new object[] {
                        kv,
                        dateInQuartal}, this.GetDkmBmaeUsageForQuartalOperationCompleted, userState);
        }
        
        private void OnGetDkmBmaeUsageForQuartalOperationCompleted(object arg) {
            if ((this.GetDkmBmaeUsageForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDkmBmaeUsageForQuartalCompleted(this, new GetDkmBmaeUsageForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDkmBmaeUsage", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.DkmBmaeUsage GetDkmBmaeUsage(string kv) {
            object[] results = this.Invoke("GetDkmBmaeUsage", new object[] {
                        kv});
            return ((Dorrezo.Evlerio.Beo.Sdkv.DkmBmaeUsage)(results[0]));
        }
        
        public void GetDkmBmaeUsageAsync(string kv) {
            this.GetDkmBmaeUsageAsync(kv, null);
        }
        
        public void GetDkmBmaeUsageAsync(string kv, object userState) {
            if ((this.GetDkmBmaeUsageOperationCompleted == null)) {
                this.GetDkmBmaeUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDkmBmaeUsageOperationCompleted);
            }
            this.InvokeAsync("GetDkmBmaeUsage", new object[] {
                        kv}, this.GetDkmBmaeUsageOperationCompleted, userState);
        }
        
        private void OnGetDkmBmaeUsageOperationCompleted(object arg) {
            if ((this.GetDkmBmaeUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDkmBmaeUsageCompleted(this, new GetDkmBmaeUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDkmEgoUsageForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.DkmEgoUsage GetDkmEgoUsageForQuartal(string kv, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("GetDkmEgoUsageForQuartal", new object[] {
                        kv,
                        dateInQuartal});
            return ((Dorrezo.Evlerio.Beo.Sdkv.DkmEgoUsage)(results[0]));
        }
        
        public void GetDkmEgoUsageForQuartalAsync(string kv, System.DateTime dateInQuartal) {
            this.GetDkmEgoUsageForQuartalAsync(kv, dateInQuartal, null);
        }
        
        public void GetDkmEgoUsageForQuartalAsync(string kv, System.DateTime dateInQuartal, object userState) {
            if ((this.GetDkmEgoUsageForQuartalOperationCompleted == null)) {
                this.GetDkmEgoUsageForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDkmEgoUsageForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetDkmEgoUsageForQuartal", new object[] {
                        kv,
                        dateInQuartal}, this.GetDkmEgoUsageForQuartalOperationCompleted, userState);
        }
        
        private void OnGetDkmEgoUsageForQuartalOperationCompleted(object arg) {
            if ((this.GetDkmEgoUsageForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDkmEgoUsageForQuartalCompleted(this, new GetDkmEgoUsageForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDkmEgoUsage", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.DkmEgoUsage GetDkmEgoUsage(string kv) {
            object[] results = this.Invoke("GetDkmEgoUsage", new object[] {
                        kv});
            return ((Dorrezo.Evlerio.Beo.Sdkv.DkmEgoUsage)(results[0]));
        }
        
        public void GetDkmEgoUsageAsync(string kv) {
            this.GetDkmEgoUsageAsync(kv, null);
        }
        
        public void GetDkmEgoUsageAsync(string kv, object userState) {
            if ((this.GetDkmEgoUsageOperationCompleted == null)) {
                this.GetDkmEgoUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDkmEgoUsageOperationCompleted);
            }
            this.InvokeAsync("GetDkmEgoUsage", new object[] {
                        kv}, this.GetDkmEgoUsageOperationCompleted, userState);
        }
        
        private void OnGetDkmEgoUsageOperationCompleted(object arg) {
            if ((this.GetDkmEgoUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDkmEgoUsageCompleted(this, new GetDkmEgoUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UsePseudoGNRForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UsePseudoGNRForQuartal(string kv, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("UsePseudoGNRForQuartal", new object[] {
                        kv,
                        dateInQuartal});
            return ((bool)(results[0]));
        }
        
        public void UsePseudoGNRForQuartalAsync(string kv, System.DateTime dateInQuartal) {
            this.UsePseudoGNRForQuartalAsync(kv, dateInQuartal, null);
        }
        
        public void UsePseudoGNRForQuartalAsync(string kv, System.DateTime dateInQuartal, object userState) {
            if ((this.UsePseudoGNRForQuartalOperationCompleted == null)) {
                this.UsePseudoGNRForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUsePseudoGNRForQuartalOperationCompleted);
            }
            this.InvokeAsync("UsePseudoGNRForQuartal", new object[] {
                        kv,
                        dateInQuartal}, this.UsePseudoGNRForQuartalOperationCompleted, userState);
        }
        
        private void OnUsePseudoGNRForQuartalOperationCompleted(object arg) {
            if ((this.UsePseudoGNRForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UsePseudoGNRForQuartalCompleted(this, new UsePseudoGNRForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UsePseudoGNR", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UsePseudoGNR(string kv) {
            object[] results = this.Invoke("UsePseudoGNR", new object[] {
                        kv});
            return ((bool)(results[0]));
        }
        
        public void UsePseudoGNRAsync(string kv) {
            this.UsePseudoGNRAsync(kv, null);
        }
        
        public void UsePseudoGNRAsync(string kv, object userState) {
            if ((this.UsePseudoGNROperationCompleted == null)) {
                this.UsePseudoGNROperationCompleted = new System.Threading.SendOrPostCallback(this.OnUsePseudoGNROperationCompleted);
            }
            this.InvokeAsync("UsePseudoGNR", new object[] {
                        kv}, this.UsePseudoGNROperationCompleted, userState);
        }
        
        private void OnUsePseudoGNROperationCompleted(object arg) {
            if ((this.UsePseudoGNRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UsePseudoGNRCompleted(this, new UsePseudoGNRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPseudoGnrListForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.Collections.DictionaryWrapper<string, string> GetPseudoGnrListForQuartal(string kv, System.DateTime dateInquartal) {
            object[] results = this.Invoke("GetPseudoGnrListForQuartal", new object[] {
                        kv,
                        dateInquartal});
            return ((Dorrezo.Common.Collections.DictionaryWrapper<string, string>)(results[0]));
        }
        
        public void GetPseudoGnrListForQuartalAsync(string kv, System.DateTime dateInquartal) {
            this.GetPseudoGnrListForQuartalAsync(kv, dateInquartal, null);
        }
        
        public void GetPseudoGnrListForQuartalAsync(string kv, System.DateTime dateInquartal, object userState) {
            if ((this.GetPseudoGnrListForQuartalOperationCompleted == null)) {
                this.GetPseudoGnrListForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPseudoGnrListForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetPseudoGnrListForQuartal", new object[] {
                        kv,
                        dateInquartal}, this.GetPseudoGnrListForQuartalOperationCompleted, userState);
        }
        
        private void OnGetPseudoGnrListForQuartalOperationCompleted(object arg) {
            if ((this.GetPseudoGnrListForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPseudoGnrListForQuartalCompleted(this, new GetPseudoGnrListForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPseudoGnrList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.Collections.DictionaryWrapper<string, string> GetPseudoGnrList(string kv) {
            object[] results = this.Invoke("GetPseudoGnrList", new object[] {
                        kv});
            return ((Dorrezo.Common.Collections.DictionaryWrapper<string, string>)(results[0]));
        }
        
        public void GetPseudoGnrListAsync(string kv) {
            this.GetPseudoGnrListAsync(kv, null);
        }
        
        public void GetPseudoGnrListAsync(string kv, object userState) {
            if ((this.GetPseudoGnrListOperationCompleted == null)) {
                this.GetPseudoGnrListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPseudoGnrListOperationCompleted);
            }
            this.InvokeAsync("GetPseudoGnrList", new object[] {
                        kv}, this.GetPseudoGnrListOperationCompleted, userState);
        }
        
        private void OnGetPseudoGnrListOperationCompleted(object arg) {
            if ((this.GetPseudoGnrListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPseudoGnrListCompleted(this, new GetPseudoGnrListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetValidKtabs", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[] GetValidKtabs(string kv) {
            object[] results = this.Invoke("GetValidKtabs", new object[] {
                        kv});
            return ((Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[])(results[0]));
        }
        
        public void GetValidKtabsAsync(string kv) {
            this.GetValidKtabsAsync(kv, null);
        }
        
        public void GetValidKtabsAsync(string kv, object userState) {
            if ((this.GetValidKtabsOperationCompleted == null)) {
                this.GetValidKtabsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetValidKtabsOperationCompleted);
            }
            this.InvokeAsync("GetValidKtabs", new object[] {
                        kv}, this.GetValidKtabsOperationCompleted, userState);
        }
        
        private void OnGetValidKtabsOperationCompleted(object arg) {
            if ((this.GetValidKtabsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetValidKtabsCompleted(this, new GetValidKtabsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetValidKtabsForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[] GetValidKtabsForQuartal(string kv, System.DateTime dateInQartal) {
            object[] results = this.Invoke("GetValidKtabsForQuartal", new object[] {
                        kv,
                        dateInQartal});
            return ((Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[])(results[0]));
        }
        
        public void GetValidKtabsForQuartalAsync(string kv, System.DateTime dateInQartal) {
            this.GetValidKtabsForQuartalAsync(kv, dateInQartal, null);
        }
        
        public void GetValidKtabsForQuartalAsync(string kv, System.DateTime dateInQartal, object userState) {
            if ((this.GetValidKtabsForQuartalOperationCompleted == null)) {
                this.GetValidKtabsForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetValidKtabsForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetValidKtabsForQuartal", new object[] {
                        kv,
                        dateInQartal}, this.GetValidKtabsForQuartalOperationCompleted, userState);
        }
        
        private void OnGetValidKtabsForQuartalOperationCompleted(object arg) {
            if ((this.GetValidKtabsForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetValidKtabsForQuartalCompleted(this, new GetValidKtabsForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetValidScheinUnterGruppe", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.Collections.DictionaryWrapper<Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe, System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ScheinManagement.AbrechnungsGebiet>> GetValidScheinUnterGruppe(string kv) {
            object[] results = this.Invoke("GetValidScheinUnterGruppe", new object[] {
                        kv});
            return ((Dorrezo.Common.Collections.DictionaryWrapper<Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe, System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ScheinManagement.AbrechnungsGebiet>>)(results[0]));
        }
        
        public void GetValidScheinUnterGruppeAsync(string kv) {
            this.GetValidScheinUnterGruppeAsync(kv, null);
        }
        
        public void GetValidScheinUnterGruppeAsync(string kv, object userState) {
            if ((this.GetValidScheinUnterGruppeOperationCompleted == null)) {
                this.GetValidScheinUnterGruppeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetValidScheinUnterGruppeOperationCompleted);
            }
            this.InvokeAsync("GetValidScheinUnterGruppe", new object[] {
                        kv}, this.GetValidScheinUnterGruppeOperationCompleted, userState);
        }
        
        private void OnGetValidScheinUnterGruppeOperationCompleted(object arg) {
            if ((this.GetValidScheinUnterGruppeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetValidScheinUnterGruppeCompleted(this, new GetValidScheinUnterGruppeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetValidScheinUnterGruppeForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.Collections.DictionaryWrapper<Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe, System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ScheinManagement.AbrechnungsGebiet>> GetValidScheinUnterGruppeForQuartal(string kv, System.DateTime dateInquartal) {
            object[] results = this.Invoke("GetValidScheinUnterGruppeForQuartal", new object[] {
                        kv,
                        dateInquartal});
            return ((Dorrezo.Common.Collections.DictionaryWrapper<Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe, System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ScheinManagement.AbrechnungsGebiet>>)(results[0]));
        }
        
        public void GetValidScheinUnterGruppeForQuartalAsync(string kv, System.DateTime dateInquartal) {
            this.GetValidScheinUnterGruppeForQuartalAsync(kv, dateInquartal, null);
        }
        
        public void GetValidScheinUnterGruppeForQuartalAsync(string kv, System.DateTime dateInquartal, object userState) {
            if ((this.GetValidScheinUnterGruppeForQuartalOperationCompleted == null)) {
                this.GetValidScheinUnterGruppeForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetValidScheinUnterGruppeForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetValidScheinUnterGruppeForQuartal", new object[] {
                        kv,
                        dateInquartal}, this.GetValidScheinUnterGruppeForQuartalOperationCompleted, userState);
        }
        
        private void OnGetValidScheinUnterGruppeForQuartalOperationCompleted(object arg) {
            if ((this.GetValidScheinUnterGruppeForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetValidScheinUnterGruppeForQuartalCompleted(this, new GetValidScheinUnterGruppeForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAdditionalData4123", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ScheinManagement.PersonenKreis[] GetAdditionalData4123(string kv, string ktGroup, string ktab) {
            object[] results = this.Invoke("GetAdditionalData4123", new object[] {
                        kv,
                        ktGroup,
                        ktab});
            return ((Dorrezo.Evlerio.Beo.ScheinManagement.PersonenKreis[])(results[0]));
        }
        
        public void GetAdditionalData4123Async(string kv, string ktGroup, string ktab) {
            this.GetAdditionalData4123Async(kv, ktGroup, ktab, null);
        }
        
        public void GetAdditionalData4123Async(string kv, string ktGroup, string ktab, object userState) {
            if ((this.GetAdditionalData4123OperationCompleted == null)) {
                this.GetAdditionalData4123OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdditionalData4123OperationCompleted);
            }
            this.InvokeAsync("GetAdditionalData4123", new object[] {
                        kv,
                        ktGroup,
                        ktab}, this.GetAdditionalData4123OperationCompleted, userState);
        }
        
        private void OnGetAdditionalData4123OperationCompleted(object arg) {
            if ((this.GetAdditionalData4123Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAdditionalData4123Completed(this, new GetAdditionalData4123CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAdditionalData4124", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.AdditionalData4124Spec GetAdditionalData4124(string kv, string ktGroup, string ktab) {
            object[] results = this.Invoke("GetAdditionalData4124", new object[] {
                        kv,
                        ktGroup,
                        ktab});
            return ((Dorrezo.Evlerio.Beo.Sdkv.AdditionalData4124Spec)(results[0]));
        }
        
        public void GetAdditionalData4124Async(string kv, string ktGroup, string ktab) {
            this.GetAdditionalData4124Async(kv, ktGroup, ktab, null);
        }
        
        public void GetAdditionalData4124Async(string kv, string ktGroup, string ktab, object userState) {
            if ((this.GetAdditionalData4124OperationCompleted == null)) {
                this.GetAdditionalData4124OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdditionalData4124OperationCompleted);
            }
            this.InvokeAsync("GetAdditionalData4124", new object[] {
                        kv,
                        ktGroup,
                        ktab}, this.GetAdditionalData4124OperationCompleted, userState);
        }
        
        private void OnGetAdditionalData4124OperationCompleted(object arg) {
            if ((this.GetAdditionalData4124Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAdditionalData4124Completed(this, new GetAdditionalData4124CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAdditionalData4125ForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.AdditionalData4125Spec GetAdditionalData4125ForQuartal(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("GetAdditionalData4125ForQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal});
            return ((Dorrezo.Evlerio.Beo.Sdkv.AdditionalData4125Spec)(results[0]));
        }
        
        public void GetAdditionalData4125ForQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            this.GetAdditionalData4125ForQuartalAsync(kv, ktGroup, ktab, dateInQuartal, null);
        }
        
        public void GetAdditionalData4125ForQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal, object userState) {
            if ((this.GetAdditionalData4125ForQuartalOperationCompleted == null)) {
                this.GetAdditionalData4125ForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdditionalData4125ForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetAdditionalData4125ForQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal}, this.GetAdditionalData4125ForQuartalOperationCompleted, userState);
        }
        
        private void OnGetAdditionalData4125ForQuartalOperationCompleted(object arg) {
            if ((this.GetAdditionalData4125ForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAdditionalData4125ForQuartalCompleted(this, new GetAdditionalData4125ForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAdditionalDataGroupForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.AdditionalDataGroup GetAdditionalDataGroupForQuartal(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("GetAdditionalDataGroupForQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.AdditionalDataGroup)(results[0]));
        }
        
        public void GetAdditionalDataGroupForQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            this.GetAdditionalDataGroupForQuartalAsync(kv, ktGroup, ktab, dateInQuartal, null);
        }
        
        public void GetAdditionalDataGroupForQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal, object userState) {
            if ((this.GetAdditionalDataGroupForQuartalOperationCompleted == null)) {
                this.GetAdditionalDataGroupForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdditionalDataGroupForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetAdditionalDataGroupForQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal}, this.GetAdditionalDataGroupForQuartalOperationCompleted, userState);
        }
        
        private void OnGetAdditionalDataGroupForQuartalOperationCompleted(object arg) {
            if ((this.GetAdditionalDataGroupForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAdditionalDataGroupForQuartalCompleted(this, new GetAdditionalDataGroupForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAdditionalData4125", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.AdditionalData4125Spec GetAdditionalData4125(string kv, string ktGroup, string ktab) {
            object[] results = this.Invoke("GetAdditionalData4125", new object[] {
                        kv,
                        ktGroup,
                        ktab});
            return ((Dorrezo.Evlerio.Beo.Sdkv.AdditionalData4125Spec)(results[0]));
        }
        
        public void GetAdditionalData4125Async(string kv, string ktGroup, string ktab) {
            this.GetAdditionalData4125Async(kv, ktGroup, ktab, null);
        }
        
        public void GetAdditionalData4125Async(string kv, string ktGroup, string ktab, object userState) {
            if ((this.GetAdditionalData4125OperationCompleted == null)) {
                this.GetAdditionalData4125OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdditionalData4125OperationCompleted);
            }
            this.InvokeAsync("GetAdditionalData4125", new object[] {
                        kv,
                        ktGroup,
                        ktab}, this.GetAdditionalData4125OperationCompleted, userState);
        }
        
        private void OnGetAdditionalData4125OperationCompleted(object arg) {
            if ((this.GetAdditionalData4125Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAdditionalData4125Completed(this, new GetAdditionalData4125CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetNonValidDataPackagesForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[] GetNonValidDataPackagesForQuartal(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("GetNonValidDataPackagesForQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal});
            return ((Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[])(results[0]));
        }
        
        public void GetNonValidDataPackagesForQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            this.GetNonValidDataPackagesForQuartalAsync(kv, ktGroup, ktab, dateInQuartal, null);
        }
        
        public void GetNonValidDataPackagesForQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal, object userState) {
            if ((this.GetNonValidDataPackagesForQuartalOperationCompleted == null)) {
                this.GetNonValidDataPackagesForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNonValidDataPackagesForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetNonValidDataPackagesForQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal}, this.GetNonValidDataPackagesForQuartalOperationCompleted, userState);
        }
        
        private void OnGetNonValidDataPackagesForQuartalOperationCompleted(object arg) {
            if ((this.GetNonValidDataPackagesForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNonValidDataPackagesForQuartalCompleted(this, new GetNonValidDataPackagesForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetNonValidDataPackages", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[] GetNonValidDataPackages(string kv, string ktGroup, string ktab) {
            object[] results = this.Invoke("GetNonValidDataPackages", new object[] {
                        kv,
                        ktGroup,
                        ktab});
            return ((Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[])(results[0]));
        }
        
        public void GetNonValidDataPackagesAsync(string kv, string ktGroup, string ktab) {
            this.GetNonValidDataPackagesAsync(kv, ktGroup, ktab, null);
        }
        
        public void GetNonValidDataPackagesAsync(string kv, string ktGroup, string ktab, object userState) {
            if ((this.GetNonValidDataPackagesOperationCompleted == null)) {
                this.GetNonValidDataPackagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNonValidDataPackagesOperationCompleted);
            }
            this.InvokeAsync("GetNonValidDataPackages", new object[] {
                        kv,
                        ktGroup,
                        ktab}, this.GetNonValidDataPackagesOperationCompleted, userState);
        }
        
        private void OnGetNonValidDataPackagesOperationCompleted(object arg) {
            if ((this.GetNonValidDataPackagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNonValidDataPackagesCompleted(this, new GetNonValidDataPackagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetNonValidMfrTypesforQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes[] GetNonValidMfrTypesforQuartal(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("GetNonValidMfrTypesforQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes[])(results[0]));
        }
        
        public void GetNonValidMfrTypesforQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal) {
            this.GetNonValidMfrTypesforQuartalAsync(kv, ktGroup, ktab, dateInQuartal, null);
        }
        
        public void GetNonValidMfrTypesforQuartalAsync(string kv, string ktGroup, string ktab, System.DateTime dateInQuartal, object userState) {
            if ((this.GetNonValidMfrTypesforQuartalOperationCompleted == null)) {
                this.GetNonValidMfrTypesforQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNonValidMfrTypesforQuartalOperationCompleted);
            }
            this.InvokeAsync("GetNonValidMfrTypesforQuartal", new object[] {
                        kv,
                        ktGroup,
                        ktab,
                        dateInQuartal}, this.GetNonValidMfrTypesforQuartalOperationCompleted, userState);
        }
        
        private void OnGetNonValidMfrTypesforQuartalOperationCompleted(object arg) {
            if ((this.GetNonValidMfrTypesforQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNonValidMfrTypesforQuartalCompleted(this, new GetNonValidMfrTypesforQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetNonValidMfrTypes", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes[] GetNonValidMfrTypes(string kv, string ktGroup, string ktab) {
            object[] results = this.Invoke("GetNonValidMfrTypes", new object[] {
                        kv,
                        ktGroup,
                        ktab});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes[])(results[0]));
        }
        
        public void GetNonValidMfrTypesAsync(string kv, string ktGroup, string ktab) {
            this.GetNonValidMfrTypesAsync(kv, ktGroup, ktab, null);
        }
        
        public void GetNonValidMfrTypesAsync(string kv, string ktGroup, string ktab, object userState) {
            if ((this.GetNonValidMfrTypesOperationCompleted == null)) {
                this.GetNonValidMfrTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNonValidMfrTypesOperationCompleted);
            }
            this.InvokeAsync("GetNonValidMfrTypes", new object[] {
                        kv,
                        ktGroup,
                        ktab}, this.GetNonValidMfrTypesOperationCompleted, userState);
        }
        
        private void OnGetNonValidMfrTypesOperationCompleted(object arg) {
            if ((this.GetNonValidMfrTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNonValidMfrTypesCompleted(this, new GetNonValidMfrTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllowedKtabsForQuartal", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[] GetAllowedKtabsForQuartal(string kv, string ktGroup, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType scheinType, Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes insurantType, System.DateTime dateInQuartal) {
            object[] results = this.Invoke("GetAllowedKtabsForQuartal", new object[] {
                        kv,
                        ktGroup,
                        scheinType,
                        insurantType,
                        dateInQuartal});
            return ((Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[])(results[0]));
        }
        
        public void GetAllowedKtabsForQuartalAsync(string kv, string ktGroup, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType scheinType, Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes insurantType, System.DateTime dateInQuartal) {
            this.GetAllowedKtabsForQuartalAsync(kv, ktGroup, scheinType, insurantType, dateInQuartal, null);
        }
        
        public void GetAllowedKtabsForQuartalAsync(string kv, string ktGroup, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType scheinType, Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes insurantType, System.DateTime dateInQuartal, object userState) {
            if ((this.GetAllowedKtabsForQuartalOperationCompleted == null)) {
                this.GetAllowedKtabsForQuartalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllowedKtabsForQuartalOperationCompleted);
            }
            this.InvokeAsync("GetAllowedKtabsForQuartal", new object[] {
                        kv,
                        ktGroup,
                        scheinType,
                        insurantType,
                        dateInQuartal}, this.GetAllowedKtabsForQuartalOperationCompleted, userState);
        }
        
        private void OnGetAllowedKtabsForQuartalOperationCompleted(object arg) {
            if ((this.GetAllowedKtabsForQuartalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllowedKtabsForQuartalCompleted(this, new GetAllowedKtabsForQuartalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllowedKtabs", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[] GetAllowedKtabs(string kv, string ktGroup, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType scheinType, Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes insurantType) {
            object[] results = this.Invoke("GetAllowedKtabs", new object[] {
                        kv,
                        ktGroup,
                        scheinType,
                        insurantType});
            return ((Dorrezo.Evlerio.Beo.ScheinManagement.Ktab[])(results[0]));
        }
        
        public void GetAllowedKtabsAsync(string kv, string ktGroup, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType scheinType, Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes insurantType) {
            this.GetAllowedKtabsAsync(kv, ktGroup, scheinType, insurantType, null);
        }
        
        public void GetAllowedKtabsAsync(string kv, string ktGroup, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType scheinType, Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes insurantType, object userState) {
            if ((this.GetAllowedKtabsOperationCompleted == null)) {
                this.GetAllowedKtabsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllowedKtabsOperationCompleted);
            }
            this.InvokeAsync("GetAllowedKtabs", new object[] {
                        kv,
                        ktGroup,
                        scheinType,
                        insurantType}, this.GetAllowedKtabsOperationCompleted, userState);
        }
        
        private void OnGetAllowedKtabsOperationCompleted(object arg) {
            if ((this.GetAllowedKtabsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllowedKtabsCompleted(this, new GetAllowedKtabsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UkvValid", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UkvValid(string kv, System.DateTime dateTime) {
            object[] results = this.Invoke("UkvValid", new object[] {
                        kv,
                        dateTime});
            return ((bool)(results[0]));
        }
        
        public void UkvValidAsync(string kv, System.DateTime dateTime) {
            this.UkvValidAsync(kv, dateTime, null);
        }
        
        public void UkvValidAsync(string kv, System.DateTime dateTime, object userState) {
            if ((this.UkvValidOperationCompleted == null)) {
                this.UkvValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUkvValidOperationCompleted);
            }
            this.InvokeAsync("UkvValid", new object[] {
                        kv,
                        dateTime}, this.UkvValidOperationCompleted, userState);
        }
        
        private void OnUkvValidOperationCompleted(object arg) {
            if ((this.UkvValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UkvValidCompleted(this, new UkvValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsOkvOrUkvValid", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsOkvOrUkvValid(string kv, System.DateTime dateTime) {
            object[] results = this.Invoke("IsOkvOrUkvValid", new object[] {
                        kv,
                        dateTime});
            return ((bool)(results[0]));
        }
        
        public void IsOkvOrUkvValidAsync(string kv, System.DateTime dateTime) {
            this.IsOkvOrUkvValidAsync(kv, dateTime, null);
        }
        
        public void IsOkvOrUkvValidAsync(string kv, System.DateTime dateTime, object userState) {
            if ((this.IsOkvOrUkvValidOperationCompleted == null)) {
                this.IsOkvOrUkvValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsOkvOrUkvValidOperationCompleted);
            }
            this.InvokeAsync("IsOkvOrUkvValid", new object[] {
                        kv,
                        dateTime}, this.IsOkvOrUkvValidOperationCompleted, userState);
        }
        
        private void OnIsOkvOrUkvValidOperationCompleted(object arg) {
            if ((this.IsOkvOrUkvValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsOkvOrUkvValidCompleted(this, new IsOkvOrUkvValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsUkvValid", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUkvValid(string kv, System.DateTime dateTime) {
            object[] results = this.Invoke("IsUkvValid", new object[] {
                        kv,
                        dateTime});
            return ((bool)(results[0]));
        }
        
        public void IsUkvValidAsync(string kv, System.DateTime dateTime) {
            this.IsUkvValidAsync(kv, dateTime, null);
        }
        
        public void IsUkvValidAsync(string kv, System.DateTime dateTime, object userState) {
            if ((this.IsUkvValidOperationCompleted == null)) {
                this.IsUkvValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUkvValidOperationCompleted);
            }
            this.InvokeAsync("IsUkvValid", new object[] {
                        kv,
                        dateTime}, this.IsUkvValidOperationCompleted, userState);
        }
        
        private void OnIsUkvValidOperationCompleted(object arg) {
            if ((this.IsUkvValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsUkvValidCompleted(this, new IsUkvValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsOkvValid", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsOkvValid(string kv, System.DateTime dateTime) {
            object[] results = this.Invoke("IsOkvValid", new object[] {
                        kv,
                        dateTime});
            return ((bool)(results[0]));
        }
        
        public void IsOkvValidAsync(string kv, System.DateTime dateTime) {
            this.IsOkvValidAsync(kv, dateTime, null);
        }
        
        public void IsOkvValidAsync(string kv, System.DateTime dateTime, object userState) {
            if ((this.IsOkvValidOperationCompleted == null)) {
                this.IsOkvValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsOkvValidOperationCompleted);
            }
            this.InvokeAsync("IsOkvValid", new object[] {
                        kv,
                        dateTime}, this.IsOkvValidOperationCompleted, userState);
        }
        
        private void OnIsOkvValidOperationCompleted(object arg) {
            if ((this.IsOkvValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsOkvValidCompleted(this, new IsOkvValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetUkv2Okv", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.UKV2OKV GetUkv2Okv(int kvNr, System.DateTime dateTime) {
            object[] results = this.Invoke("GetUkv2Okv", new object[] {
                        kvNr,
                        dateTime});
            return ((Dorrezo.Evlerio.Beo.Sdkv.UKV2OKV)(results[0]));
        }
        
        public void GetUkv2OkvAsync(int kvNr, System.DateTime dateTime) {
            this.GetUkv2OkvAsync(kvNr, dateTime, null);
        }
        
        public void GetUkv2OkvAsync(int kvNr, System.DateTime dateTime, object userState) {
            if ((this.GetUkv2OkvOperationCompleted == null)) {
                this.GetUkv2OkvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUkv2OkvOperationCompleted);
            }
            this.InvokeAsync("GetUkv2Okv", new object[] {
                        kvNr,
                        dateTime}, this.GetUkv2OkvOperationCompleted, userState);
        }
        
        private void OnGetUkv2OkvOperationCompleted(object arg) {
            if ((this.GetUkv2OkvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUkv2OkvCompleted(this, new GetUkv2OkvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllUkvForOkv", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Sdkv.UKV2OKV[] GetAllUkvForOkv(string okv, System.DateTime dateTime) {
            object[] results = this.Invoke("GetAllUkvForOkv", new object[] {
                        okv,
                        dateTime});
            return ((Dorrezo.Evlerio.Beo.Sdkv.UKV2OKV[])(results[0]));
        }
        
        public void GetAllUkvForOkvAsync(string okv, System.DateTime dateTime) {
            this.GetAllUkvForOkvAsync(okv, dateTime, null);
        }
        
        public void GetAllUkvForOkvAsync(string okv, System.DateTime dateTime, object userState) {
            if ((this.GetAllUkvForOkvOperationCompleted == null)) {
                this.GetAllUkvForOkvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllUkvForOkvOperationCompleted);
            }
            this.InvokeAsync("GetAllUkvForOkv", new object[] {
                        okv,
                        dateTime}, this.GetAllUkvForOkvOperationCompleted, userState);
        }
        
        private void OnGetAllUkvForOkvOperationCompleted(object arg) {
            if ((this.GetAllUkvForOkvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllUkvForOkvCompleted(this, new GetAllUkvForOkvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
