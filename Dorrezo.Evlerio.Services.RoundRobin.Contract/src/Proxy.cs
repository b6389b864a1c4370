namespace Dorrezo.Evlerio.Services.RoundRobin.Contract {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RoundRobinServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public partial class RoundRobinServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IRoundRobinService, IDisposable {
        
        private System.Threading.SendOrPostCallback GetMaterialsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveRVCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRVCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRVCertificatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRVCertificateByIDOperationCompleted;
        
        /// <remarks/>
        public RoundRobinServiceProxy() {
            this.ServiceName = "RoundRobin";
        }

        /// <remarks/>
        public event GetMaterialsCompletedEventHandler GetMaterialsCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMaterials", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.RoundRobin.Material[] GetMaterials() {
            return ((Dorrezo.Evlerio.Beo.RoundRobin.Material[])(this.Invoke("GetMaterials", new object[0])[0]));
        }

        /// <remarks/>
        public void GetMaterialsAsync() {
            this.GetMaterialsAsync(null);
        }

        /// <remarks/>
        public void GetMaterialsAsync(object userState) {
            if ((this.GetMaterialsOperationCompleted == null)) {
                this.GetMaterialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaterialsOperationCompleted);
            }
            this.InvokeAsync("GetMaterials", new object[0], this.GetMaterialsOperationCompleted, userState);
        }
        
        private void OnGetMaterialsOperationCompleted(object arg) {
            if ((this.GetMaterialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaterialsCompleted(this, new GetMaterialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public event SaveRVCertificateCompletedEventHandler SaveRVCertificateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveRVCertificate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveRVCertificate(Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate rvcertificate) {
            return ((long)(this.Invoke("SaveRVCertificate", new object[] {
                        rvcertificate})[0]));
        }

        /// <remarks/>
        public void SaveRVCertificateAsync(Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate rvcertificate) {
            this.SaveRVCertificateAsync(rvcertificate, null);
        }

        /// <remarks/>
        public void SaveRVCertificateAsync(Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate rvcertificate, object userState) {
            if ((this.SaveRVCertificateOperationCompleted == null)) {
                this.SaveRVCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveRVCertificateOperationCompleted);
            }
            this.InvokeAsync("SaveRVCertificate", new object[] {
                        rvcertificate}, this.SaveRVCertificateOperationCompleted, userState);
        }
        
        private void OnSaveRVCertificateOperationCompleted(object arg) {
            if ((this.SaveRVCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveRVCertificateCompleted(this, new SaveRVCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public event DeleteRVCertificateCompletedEventHandler DeleteRVCertificateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteRVCertificate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteRVCertificate(long rvCertificateID) {
            return ((bool)(this.Invoke("DeleteRVCertificate", new object[] {
                        rvCertificateID})[0]));
        }

        /// <remarks/>
        public void DeleteRVCertificateAsync(long rvCertificateID) {
            this.DeleteRVCertificateAsync(rvCertificateID, null);
        }

        /// <remarks/>
        public void DeleteRVCertificateAsync(long rvCertificateID, object userState) {
            if ((this.DeleteRVCertificateOperationCompleted == null)) {
                this.DeleteRVCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRVCertificateOperationCompleted);
            }
            this.InvokeAsync("DeleteRVCertificate", new object[] {
                        rvCertificateID}, this.DeleteRVCertificateOperationCompleted, userState);
        }
        
        private void OnDeleteRVCertificateOperationCompleted(object arg) {
            if ((this.DeleteRVCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRVCertificateCompleted(this, new DeleteRVCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public event GetRVCertificatesCompletedEventHandler GetRVCertificatesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRVCertificates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate[] GetRVCertificates(long CostCenterID, string GOP, long[] MaterialID, System.DateTime Date) {
            return ((Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate[])(this.Invoke("GetRVCertificates", new object[] {
                        CostCenterID,
                        GOP,
                        MaterialID,
                        Date})[0]));
        }

        /// <remarks/>
        public void GetRVCertificatesAsync(long CostCenterID, string GOP, long[] MaterialID, System.DateTime Date) {
            this.GetRVCertificatesAsync(CostCenterID, GOP, MaterialID, Date, null);
        }

        /// <remarks/>
        public void GetRVCertificatesAsync(long CostCenterID, string GOP, long[] MaterialID, System.DateTime Date, object userState) {
            if ((this.GetRVCertificatesOperationCompleted == null)) {
                this.GetRVCertificatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRVCertificatesOperationCompleted);
            }
            this.InvokeAsync("GetRVCertificates", new object[] {
                        CostCenterID,
                        GOP,
                        MaterialID,
                        Date}, this.GetRVCertificatesOperationCompleted, userState);
        }
        
        private void OnGetRVCertificatesOperationCompleted(object arg) {
            if ((this.GetRVCertificatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRVCertificatesCompleted(this, new GetRVCertificatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public event GetRVCertificateByIDCompletedEventHandler GetRVCertificateByIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRVCertificateByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate GetRVCertificateByID(long rvCertificateId) {
            return ((Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate)(this.Invoke("GetRVCertificateByID", new object[] {
                        rvCertificateId})[0]));
        }

        /// <remarks/>
        public void GetRVCertificateByIDAsync(long rvCertificateId) {
            this.GetRVCertificateByIDAsync(rvCertificateId, null);
        }

        /// <remarks/>
        public void GetRVCertificateByIDAsync(long rvCertificateId, object userState) {
            if ((this.GetRVCertificateByIDOperationCompleted == null)) {
                this.GetRVCertificateByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRVCertificateByIDOperationCompleted);
            }
            this.InvokeAsync("GetRVCertificateByID", new object[] {
                        rvCertificateId}, this.GetRVCertificateByIDOperationCompleted, userState);
        }
        
        private void OnGetRVCertificateByIDOperationCompleted(object arg) {
            if ((this.GetRVCertificateByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRVCertificateByIDCompleted(this, new GetRVCertificateByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetMaterialsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        internal GetMaterialsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Dorrezo.Evlerio.Beo.RoundRobin.Material[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.RoundRobin.Material[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveRVCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        internal SaveRVCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteRVCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        internal DeleteRVCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRVCertificatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        internal GetRVCertificatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRVCertificateByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        internal GetRVCertificateByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteRVCertificateCompletedEventHandler(object sender, DeleteRVCertificateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetMaterialsCompletedEventHandler(object sender, GetMaterialsCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetRVCertificateByIDCompletedEventHandler(object sender, GetRVCertificateByIDCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetRVCertificatesCompletedEventHandler(object sender, GetRVCertificatesCompletedEventArgs e);

    [System.Web.Services.WebServiceBindingAttribute(Name="RoundRobinServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IRoundRobinService : System.IDisposable {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.RoundRobin.Material[] GetMaterials();
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long SaveRVCertificate(Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate rvcertificate);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool DeleteRVCertificate(long rvCertificateID);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate[] GetRVCertificates(long CostCenterID, string GOP, long[] MaterialID, System.DateTime Date);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate GetRVCertificateByID(long rvCertificateId);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveRVCertificateCompletedEventHandler(object sender, SaveRVCertificateCompletedEventArgs e);
}
