namespace Dorrezo.Evlerio.Services.Heilmittel.Contract {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Beo.Heilmittel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="HeilmittelServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class HeilmittelServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IHeilmittelService, System.IDisposable {
        private System.Threading.SendOrPostCallback GetRemedyVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemedyBaseDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemedyFormularDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemedyHzVDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemedyBlankoDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemedyPricelistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOwnPricelistOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteOwnPricelistItemOperationCompleted;

        private System.Threading.SendOrPostCallback CleanUpOwnPricelistOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveOwnPriceInListOperationCompleted;
        
        public HeilmittelServiceProxy() : base() {
            base.ServiceName = "Heilmittel";
        }
        
        public event GetRemedyVersionCompletedEventHandler GetRemedyVersionCompleted;
        
        public event GetRemedyBaseDataCompletedEventHandler GetRemedyBaseDataCompleted;
        
        public event GetRemedyFormularDataCompletedEventHandler GetRemedyFormularDataCompleted;
        
        public event GetRemedyHzVDataCompletedEventHandler GetRemedyHzVDataCompleted;
        
        public event GetRemedyBlankoDataCompletedEventHandler GetRemedyBlankoDataCompleted;
        
        public event GetRemedyPricelistCompletedEventHandler GetRemedyPricelistCompleted;
        
        public event GetOwnPricelistCompletedEventHandler GetOwnPricelistCompleted;
        
        public event DeleteOwnPricelistItemCompletedEventHandler DeleteOwnPricelistItemCompleted;

        public event CleanUpOwnPricelistCompletedEventHandler CleanUpOwnPricelistCompleted;
        
        public event SaveOwnPriceInListCompletedEventHandler SaveOwnPriceInListCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyVersion", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRemedyVersion(string dataType, System.DateTime date) {
            object[] results = this.Invoke("GetRemedyVersion", new object[] {
                        dataType,
                        date});
            return ((string)(results[0]));
        }
        
        public void GetRemedyVersionAsync(string dataType, System.DateTime date) {
            this.GetRemedyVersionAsync(dataType, date, null);
        }
        
        public void GetRemedyVersionAsync(string dataType, System.DateTime date, object userState) {
            if ((this.GetRemedyVersionOperationCompleted == null)) {
                this.GetRemedyVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemedyVersionOperationCompleted);
            }
            this.InvokeAsync("GetRemedyVersion", new object[] {
                        dataType,
                        date}, this.GetRemedyVersionOperationCompleted, userState);
        }
        
        private void OnGetRemedyVersionOperationCompleted(object arg) {
            if ((this.GetRemedyVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemedyVersionCompleted(this, new GetRemedyVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyBaseData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Remedy.sdhm_stammdaten GetRemedyBaseData(System.DateTime date) {
            object[] results = this.Invoke("GetRemedyBaseData", new object[] {
                        date});
            return ((Dorrezo.Evlerio.Beo.Remedy.sdhm_stammdaten)(results[0]));
        }
        
        public void GetRemedyBaseDataAsync(System.DateTime date) {
            this.GetRemedyBaseDataAsync(date, null);
        }
        
        public void GetRemedyBaseDataAsync(System.DateTime date, object userState) {
            if ((this.GetRemedyBaseDataOperationCompleted == null)) {
                this.GetRemedyBaseDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemedyBaseDataOperationCompleted);
            }
            this.InvokeAsync("GetRemedyBaseData", new object[] {
                        date}, this.GetRemedyBaseDataOperationCompleted, userState);
        }
        
        private void OnGetRemedyBaseDataOperationCompleted(object arg) {
            if ((this.GetRemedyBaseDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemedyBaseDataCompleted(this, new GetRemedyBaseDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyBaseDataPrevious", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.RemedyPrevious.sdhm_stammdaten GetRemedyBaseDataPrevious(System.DateTime date) {
            object[] results = this.Invoke("GetRemedyBaseDataPrevious", new object[] {
                        date});
            return ((Dorrezo.Evlerio.Beo.RemedyPrevious.sdhm_stammdaten)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyFormularData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten GetRemedyFormularData(System.DateTime date) {
            object[] results = this.Invoke("GetRemedyFormularData", new object[] {
                        date});
            return ((Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten)(results[0]));
        }
        
        public void GetRemedyFormularDataAsync(System.DateTime date) {
            this.GetRemedyFormularDataAsync(date, null);
        }
        
        public void GetRemedyFormularDataAsync(System.DateTime date, object userState) {
            if ((this.GetRemedyFormularDataOperationCompleted == null)) {
                this.GetRemedyFormularDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemedyFormularDataOperationCompleted);
            }
            this.InvokeAsync("GetRemedyFormularData", new object[] {
                        date}, this.GetRemedyFormularDataOperationCompleted, userState);
        }
        
        private void OnGetRemedyFormularDataOperationCompleted(object arg) {
            if ((this.GetRemedyFormularDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemedyFormularDataCompleted(this, new GetRemedyFormularDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyFormularDataPrevious", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten GetRemedyFormularDataPrevious(System.DateTime date) {
            object[] results = this.Invoke("GetRemedyFormularDataPrevious", new object[] {
                        date});
            return ((Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyHzVData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Remedy.hzvheilmittel_katalog GetRemedyHzVData(System.DateTime date, string type) {
            object[] results = this.Invoke("GetRemedyHzVData", new object[] {
                        date,
                        type});
            return ((Dorrezo.Evlerio.Beo.Remedy.hzvheilmittel_katalog)(results[0]));
        }
        
        public void GetRemedyHzVDataAsync(System.DateTime date, string type) {
            this.GetRemedyHzVDataAsync(date, type, null);
        }
        
        public void GetRemedyHzVDataAsync(System.DateTime date, string type, object userState) {
            if ((this.GetRemedyHzVDataOperationCompleted == null)) {
                this.GetRemedyHzVDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemedyHzVDataOperationCompleted);
            }
            this.InvokeAsync("GetRemedyHzVData", new object[] {
                        date,
                        type}, this.GetRemedyHzVDataOperationCompleted, userState);
        }
        
        private void OnGetRemedyHzVDataOperationCompleted(object arg) {
            if ((this.GetRemedyHzVDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemedyHzVDataCompleted(this, new GetRemedyHzVDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyBlankoData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sdhmbv_stammdaten GetRemedyBlankoData(System.DateTime date) {
            object[] results = this.Invoke("GetRemedyBlankoData", new object[] {
                        date});
            return ((sdhmbv_stammdaten)(results[0]));
        }
        
        public void GetRemedyBlankoDataAsync(System.DateTime date) {
            this.GetRemedyBlankoDataAsync(date, null);
        }
        
        public void GetRemedyBlankoDataAsync(System.DateTime date, object userState) {
            if ((this.GetRemedyBlankoDataOperationCompleted == null)) {
                this.GetRemedyBlankoDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemedyBlankoDataOperationCompleted);
            }
            this.InvokeAsync("GetRemedyBlankoData", new object[] {
                        date}, this.GetRemedyBlankoDataOperationCompleted, userState);
        }
        
        private void OnGetRemedyBlankoDataOperationCompleted(object arg) {
            if ((this.GetRemedyBlankoDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemedyBlankoDataCompleted(this, new GetRemedyBlankoDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRemedyPricelist", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HMPreise GetRemedyPricelist(System.DateTime date) {
            object[] results = this.Invoke("GetRemedyPricelist", new object[] {
                        date});
            return ((HMPreise)(results[0]));
        }
        
        public void GetRemedyPricelistAsync(System.DateTime date) {
            this.GetRemedyPricelistAsync(date, null);
        }
        
        public void GetRemedyPricelistAsync(System.DateTime date, object userState) {
            if ((this.GetRemedyPricelistOperationCompleted == null)) {
                this.GetRemedyPricelistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemedyPricelistOperationCompleted);
            }
            this.InvokeAsync("GetRemedyPricelist", new object[] {
                        date}, this.GetRemedyPricelistOperationCompleted, userState);
        }
        
        private void OnGetRemedyPricelistOperationCompleted(object arg) {
            if ((this.GetRemedyPricelistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemedyPricelistCompleted(this, new GetRemedyPricelistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOwnPricelist", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel> GetOwnPricelist(bool OnlyPermanentPrices) {
            object[] results = this.Invoke("GetOwnPricelist", new object[] {
                        OnlyPermanentPrices});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel>)(results[0]));
        }
        
        public void GetOwnPricelistAsync(bool OnlyPermanentPrices) {
            this.GetOwnPricelistAsync(OnlyPermanentPrices, null);
        }
        
        public void GetOwnPricelistAsync(bool OnlyPermanentPrices, object userState) {
            if ((this.GetOwnPricelistOperationCompleted == null)) {
                this.GetOwnPricelistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOwnPricelistOperationCompleted);
            }
            this.InvokeAsync("GetOwnPricelist", new object[] {
                        OnlyPermanentPrices}, this.GetOwnPricelistOperationCompleted, userState);
        }
        
        private void OnGetOwnPricelistOperationCompleted(object arg) {
            if ((this.GetOwnPricelistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOwnPricelistCompleted(this, new GetOwnPricelistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteOwnPricelistItem", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteOwnPricelistItem(long RemedyPriceId) {
            object[] results = this.Invoke("DeleteOwnPricelistItem", new object[] {
                        RemedyPriceId});
            return ((bool)(results[0]));
        }
        
        public void DeleteOwnPricelistItemAsync(long RemedyPriceId) {
            this.DeleteOwnPricelistItemAsync(RemedyPriceId, null);
        }
        
        public void DeleteOwnPricelistItemAsync(long RemedyPriceId, object userState) {
            if ((this.DeleteOwnPricelistItemOperationCompleted == null)) {
                this.DeleteOwnPricelistItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteOwnPricelistItemOperationCompleted);
            }
            this.InvokeAsync("DeleteOwnPricelistItem", new object[] {
                        RemedyPriceId}, this.DeleteOwnPricelistItemOperationCompleted, userState);
        }
        
        private void OnDeleteOwnPricelistItemOperationCompleted(object arg) {
            if ((this.DeleteOwnPricelistItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteOwnPricelistItemCompleted(this, new DeleteOwnPricelistItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CleanUpOwnPricelist", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CleanUpOwnPricelist(bool  CleanUpAll) {
            object[] results = this.Invoke("CleanUpOwnPricelist", new object[] {
                        CleanUpAll});
            return ((bool)(results[0]));
        }
        
        public void CleanUpOwnPricelistAsync(bool CleanUpAll) {
            this.CleanUpOwnPricelistAsync(CleanUpAll, null);
        }
        
        public void CleanUpOwnPricelistAsync(bool CleanUpAll, object userState) {
            if ((this.CleanUpOwnPricelistOperationCompleted == null)) {
                this.CleanUpOwnPricelistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanUpOwnPricelistOperationCompleted);
            }
            this.InvokeAsync("CleanUpOwnPricelist", new object[] {
                        CleanUpAll}, this.CleanUpOwnPricelistOperationCompleted, userState);
        }
        
        private void OnCleanUpOwnPricelistOperationCompleted(object arg) {
            if ((this.CleanUpOwnPricelistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CleanUpOwnPricelistCompleted(this, new CleanUpOwnPricelistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveOwnPriceInList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveOwnPriceInList(Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel ownPrice) {
            object[] results = this.Invoke("SaveOwnPriceInList", new object[] {
                        ownPrice});
            return ((long)(results[0]));
        }
        
        public void SaveOwnPriceInListAsync(Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel ownPrice) {
            this.SaveOwnPriceInListAsync(ownPrice, null);
        }
        
        public void SaveOwnPriceInListAsync(Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel ownPrice, object userState) {
            if ((this.SaveOwnPriceInListOperationCompleted == null)) {
                this.SaveOwnPriceInListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveOwnPriceInListOperationCompleted);
            }
            this.InvokeAsync("SaveOwnPriceInList", new object[] {
                        ownPrice}, this.SaveOwnPriceInListOperationCompleted, userState);
        }
        
        private void OnSaveOwnPriceInListOperationCompleted(object arg) {
            if ((this.SaveOwnPriceInListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveOwnPriceInListCompleted(this, new SaveOwnPriceInListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetRemedyVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetRemedyVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetRemedyBaseDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetRemedyBaseDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Remedy.sdhm_stammdaten Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Remedy.sdhm_stammdaten)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetRemedyFormularDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetRemedyFormularDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetRemedyHzVDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetRemedyHzVDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Remedy.hzvheilmittel_katalog Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Remedy.hzvheilmittel_katalog)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetRemedyBlankoDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetRemedyBlankoDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public sdhmbv_stammdaten Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sdhmbv_stammdaten)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetRemedyPricelistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetRemedyPricelistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public HMPreise Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((HMPreise)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetOwnPricelistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetOwnPricelistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel>)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DeleteOwnPricelistItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal DeleteOwnPricelistItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class CleanUpOwnPricelistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal CleanUpOwnPricelistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class SaveOwnPriceInListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal SaveOwnPriceInListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetRemedyVersionCompletedEventHandler(object sender, GetRemedyVersionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetRemedyBaseDataCompletedEventHandler(object sender, GetRemedyBaseDataCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetRemedyFormularDataCompletedEventHandler(object sender, GetRemedyFormularDataCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetRemedyHzVDataCompletedEventHandler(object sender, GetRemedyHzVDataCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetRemedyBlankoDataCompletedEventHandler(object sender, GetRemedyBlankoDataCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetRemedyPricelistCompletedEventHandler(object sender, GetRemedyPricelistCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetOwnPricelistCompletedEventHandler(object sender, GetOwnPricelistCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteOwnPricelistItemCompletedEventHandler(object sender, DeleteOwnPricelistItemCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void CleanUpOwnPricelistCompletedEventHandler(object sender, CleanUpOwnPricelistCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveOwnPriceInListCompletedEventHandler(object sender, SaveOwnPriceInListCompletedEventArgs e);
}
