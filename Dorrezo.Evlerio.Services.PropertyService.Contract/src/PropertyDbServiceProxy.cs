namespace Dorrezo.Evlerio.Services.PropertyService.Contract {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PropertyDbServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class PropertyDbServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyDbService {
        
        private System.Threading.SendOrPostCallback SavePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertiesWithPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertiesWithKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertyTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCachedDataObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCachedDataObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCachedDataObjectOperationCompleted;
        
        public PropertyDbServiceProxy() {
            this.ServiceName = "PropertyDbService";
        }
        
        public event SavePropertiesCompletedEventHandler SavePropertiesCompleted;
        
        public event GetPropertiesWithPathCompletedEventHandler GetPropertiesWithPathCompleted;
        
        public event GetPropertiesWithKeyCompletedEventHandler GetPropertiesWithKeyCompleted;
        
        public event GetPropertyTreeCompletedEventHandler GetPropertyTreeCompleted;
        
        public event DeletePropertiesCompletedEventHandler DeletePropertiesCompleted;
        
        public event GetCachedDataObjectsCompletedEventHandler GetCachedDataObjectsCompleted;
        
        public event SaveCachedDataObjectCompletedEventHandler SaveCachedDataObjectCompleted;
        
        public event DeleteCachedDataObjectCompletedEventHandler DeleteCachedDataObjectCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveProperties", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveProperties(Dorrezo.Evlerio.Services.PropertyService.Common.Property[] items) {
            this.Invoke("SaveProperties", new object[] {
                        items});
        }
        
        public void SavePropertiesAsync(Dorrezo.Evlerio.Services.PropertyService.Common.Property[] items) {
            this.SavePropertiesAsync(items, null);
        }
        
        public void SavePropertiesAsync(Dorrezo.Evlerio.Services.PropertyService.Common.Property[] items, object userState) {
            if ((this.SavePropertiesOperationCompleted == null)) {
                this.SavePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePropertiesOperationCompleted);
            }
            this.InvokeAsync("SaveProperties", new object[] {
                        items}, this.SavePropertiesOperationCompleted, userState);
        }
        
        private void OnSavePropertiesOperationCompleted(object arg) {
            if ((this.SavePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPropertiesWithPath", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.PropertyService.Common.Property[] GetPropertiesWithPath(long partyId, string path) {
            object[] results = this.Invoke("GetPropertiesWithPath", new object[] {
                        partyId,
                        path});
            return ((Dorrezo.Evlerio.Services.PropertyService.Common.Property[])(results[0]));
        }
        
        public void GetPropertiesWithPathAsync(long partyId, string path) {
            this.GetPropertiesWithPathAsync(partyId, path, null);
        }
        
        public void GetPropertiesWithPathAsync(long partyId, string path, object userState) {
            if ((this.GetPropertiesWithPathOperationCompleted == null)) {
                this.GetPropertiesWithPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertiesWithPathOperationCompleted);
            }
            this.InvokeAsync("GetPropertiesWithPath", new object[] {
                        partyId,
                        path}, this.GetPropertiesWithPathOperationCompleted, userState);
        }
        
        private void OnGetPropertiesWithPathOperationCompleted(object arg) {
            if ((this.GetPropertiesWithPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertiesWithPathCompleted(this, new GetPropertiesWithPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPropertiesWithKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.PropertyService.Common.Property[] GetPropertiesWithKey(long partyId, string path, string key) {
            object[] results = this.Invoke("GetPropertiesWithKey", new object[] {
                        partyId,
                        path,
                        key});
            return ((Dorrezo.Evlerio.Services.PropertyService.Common.Property[])(results[0]));
        }
        
        public void GetPropertiesWithKeyAsync(long partyId, string path, string key) {
            this.GetPropertiesWithKeyAsync(partyId, path, key, null);
        }
        
        public void GetPropertiesWithKeyAsync(long partyId, string path, string key, object userState) {
            if ((this.GetPropertiesWithKeyOperationCompleted == null)) {
                this.GetPropertiesWithKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertiesWithKeyOperationCompleted);
            }
            this.InvokeAsync("GetPropertiesWithKey", new object[] {
                        partyId,
                        path,
                        key}, this.GetPropertiesWithKeyOperationCompleted, userState);
        }
        
        private void OnGetPropertiesWithKeyOperationCompleted(object arg) {
            if ((this.GetPropertiesWithKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertiesWithKeyCompleted(this, new GetPropertiesWithKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPropertyTree", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.PropertyService.Common.Property[] GetPropertyTree(long partyId, string rootPath) {
            object[] results = this.Invoke("GetPropertyTree", new object[] {
                        partyId,
                        rootPath});
            return ((Dorrezo.Evlerio.Services.PropertyService.Common.Property[])(results[0]));
        }
        
        public void GetPropertyTreeAsync(long partyId, string rootPath) {
            this.GetPropertyTreeAsync(partyId, rootPath, null);
        }
        
        public void GetPropertyTreeAsync(long partyId, string rootPath, object userState) {
            if ((this.GetPropertyTreeOperationCompleted == null)) {
                this.GetPropertyTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertyTreeOperationCompleted);
            }
            this.InvokeAsync("GetPropertyTree", new object[] {
                        partyId,
                        rootPath}, this.GetPropertyTreeOperationCompleted, userState);
        }
        
        private void OnGetPropertyTreeOperationCompleted(object arg) {
            if ((this.GetPropertyTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertyTreeCompleted(this, new GetPropertyTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteProperties", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteProperties(Dorrezo.Evlerio.Services.PropertyService.Common.Property[] items) {
            this.Invoke("DeleteProperties", new object[] {
                        items});
        }
        
        public void DeletePropertiesAsync(Dorrezo.Evlerio.Services.PropertyService.Common.Property[] items) {
            this.DeletePropertiesAsync(items, null);
        }
        
        public void DeletePropertiesAsync(Dorrezo.Evlerio.Services.PropertyService.Common.Property[] items, object userState) {
            if ((this.DeletePropertiesOperationCompleted == null)) {
                this.DeletePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePropertiesOperationCompleted);
            }
            this.InvokeAsync("DeleteProperties", new object[] {
                        items}, this.DeletePropertiesOperationCompleted, userState);
        }
        
        private void OnDeletePropertiesOperationCompleted(object arg) {
            if ((this.DeletePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCachedDataObjects", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.DataContainer.CachedDataObject[] GetCachedDataObjects(Dorrezo.Common.DataContainer.CachedDataObjectRequest getCachedDataRequest) {
            object[] results = this.Invoke("GetCachedDataObjects", new object[] {
                        getCachedDataRequest});
            return ((Dorrezo.Common.DataContainer.CachedDataObject[])(results[0]));
        }
        
        public void GetCachedDataObjectsAsync(Dorrezo.Common.DataContainer.CachedDataObjectRequest getCachedDataRequest) {
            this.GetCachedDataObjectsAsync(getCachedDataRequest, null);
        }
        
        public void GetCachedDataObjectsAsync(Dorrezo.Common.DataContainer.CachedDataObjectRequest getCachedDataRequest, object userState) {
            if ((this.GetCachedDataObjectsOperationCompleted == null)) {
                this.GetCachedDataObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCachedDataObjectsOperationCompleted);
            }
            this.InvokeAsync("GetCachedDataObjects", new object[] {
                        getCachedDataRequest}, this.GetCachedDataObjectsOperationCompleted, userState);
        }
        
        private void OnGetCachedDataObjectsOperationCompleted(object arg) {
            if ((this.GetCachedDataObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCachedDataObjectsCompleted(this, new GetCachedDataObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCachedDataObject", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveCachedDataObject(Dorrezo.Common.DataContainer.CachedDataObject item) {
            object[] results = this.Invoke("SaveCachedDataObject", new object[] {
                        item});
            return ((long)(results[0]));
        }
        
        public void SaveCachedDataObjectAsync(Dorrezo.Common.DataContainer.CachedDataObject item) {
            this.SaveCachedDataObjectAsync(item, null);
        }
        
        public void SaveCachedDataObjectAsync(Dorrezo.Common.DataContainer.CachedDataObject item, object userState) {
            if ((this.SaveCachedDataObjectOperationCompleted == null)) {
                this.SaveCachedDataObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCachedDataObjectOperationCompleted);
            }
            this.InvokeAsync("SaveCachedDataObject", new object[] {
                        item}, this.SaveCachedDataObjectOperationCompleted, userState);
        }
        
        private void OnSaveCachedDataObjectOperationCompleted(object arg) {
            if ((this.SaveCachedDataObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCachedDataObjectCompleted(this, new SaveCachedDataObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCachedDataObject", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCachedDataObject(Dorrezo.Common.DataContainer.CachedDataObject item) {
            object[] results = this.Invoke("DeleteCachedDataObject", new object[] {
                        item});
            return ((bool)(results[0]));
        }
        
        public void DeleteCachedDataObjectAsync(Dorrezo.Common.DataContainer.CachedDataObject item) {
            this.DeleteCachedDataObjectAsync(item, null);
        }
        
        public void DeleteCachedDataObjectAsync(Dorrezo.Common.DataContainer.CachedDataObject item, object userState) {
            if ((this.DeleteCachedDataObjectOperationCompleted == null)) {
                this.DeleteCachedDataObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCachedDataObjectOperationCompleted);
            }
            this.InvokeAsync("DeleteCachedDataObject", new object[] {
                        item}, this.DeleteCachedDataObjectOperationCompleted, userState);
        }
        
        private void OnDeleteCachedDataObjectOperationCompleted(object arg) {
            if ((this.DeleteCachedDataObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCachedDataObjectCompleted(this, new DeleteCachedDataObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPropertiesWithPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal GetPropertiesWithPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Services.PropertyService.Common.Property[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Services.PropertyService.Common.Property[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPropertiesWithKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal GetPropertiesWithKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Services.PropertyService.Common.Property[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Services.PropertyService.Common.Property[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPropertyTreeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal GetPropertyTreeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Services.PropertyService.Common.Property[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Services.PropertyService.Common.Property[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SavePropertiesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPropertiesWithPathCompletedEventHandler(object sender, GetPropertiesWithPathCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPropertiesWithKeyCompletedEventHandler(object sender, GetPropertiesWithKeyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPropertyTreeCompletedEventHandler(object sender, GetPropertyTreeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeletePropertiesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetCachedDataObjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCachedDataObjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Common.DataContainer.CachedDataObject[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Common.DataContainer.CachedDataObject[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class SaveCachedDataObjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveCachedDataObjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DeleteCachedDataObjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteCachedDataObjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void GetCachedDataObjectsCompletedEventHandler(object sender, GetCachedDataObjectsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveCachedDataObjectCompletedEventHandler(object sender, SaveCachedDataObjectCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteCachedDataObjectCompletedEventHandler(object sender, DeleteCachedDataObjectCompletedEventArgs e);
}
