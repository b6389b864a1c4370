namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FormEntityService", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class FormEntityServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IFormEntityClient
    {
        private System.Threading.SendOrPostCallback MarkRecordPrintedOperationCompleted;

        private System.Threading.SendOrPostCallback LoadRecordByIdentityOperationCompleted;

        private System.Threading.SendOrPostCallback PersistRecordOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteRecordOperationCompleted;

        public FormEntityServiceProxy()
        {
            this.ServiceName = "FormEntityService";
        }

        public event MarkRecordPrintedCompletedEventHandler MarkRecordPrintedCompleted;

        public event LoadRecordByIdentityCompletedEventHandler LoadRecordByIdentityCompleted;

        public event PersistRecordCompletedEventHandler PersistRecordCompleted;

        public event DeleteRecordCompletedEventHandler DeleteRecordCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MarkRecordPrinted", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForMarkRecordPrinted", IsNullable=true)]
        public MarkRecordPrintedResponse MarkRecordPrinted([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] MarkRecordPrintedRequest RequestForMarkRecordPrinted)
        {
            object[] results = this.Invoke("MarkRecordPrinted", new object[] {
                        RequestForMarkRecordPrinted});
            return ((MarkRecordPrintedResponse)(results[0]));
        }
        
        public void MarkRecordPrintedAsync(MarkRecordPrintedRequest RequestForMarkRecordPrinted)
        {
            this.MarkRecordPrintedAsync(RequestForMarkRecordPrinted, null);
        }
        
        public void MarkRecordPrintedAsync(MarkRecordPrintedRequest RequestForMarkRecordPrinted, object userState)
        {
            if ((this.MarkRecordPrintedOperationCompleted == null))
            {
                this.MarkRecordPrintedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkRecordPrintedOperationCompleted);
            }
            this.InvokeAsync("MarkRecordPrinted", new object[] {
                        RequestForMarkRecordPrinted}, this.MarkRecordPrintedOperationCompleted, userState);
        }
        
        private void OnMarkRecordPrintedOperationCompleted(object arg)
        {
            if ((this.MarkRecordPrintedCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MarkRecordPrintedCompleted(this, new MarkRecordPrintedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadRecordByIdentity", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForLoadRecordByIdentity", IsNullable=true)]
        public LoadRecordByIdentityResponse LoadRecordByIdentity([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] LoadRecordByIdentityRequest RequestForLoadRecordByIdentity)
        {
            object[] results = this.Invoke("LoadRecordByIdentity", new object[] {
                        RequestForLoadRecordByIdentity});
            return ((LoadRecordByIdentityResponse)(results[0]));
        }
        
        public void LoadRecordByIdentityAsync(LoadRecordByIdentityRequest RequestForLoadRecordByIdentity)
        {
            this.LoadRecordByIdentityAsync(RequestForLoadRecordByIdentity, null);
        }
        
        public void LoadRecordByIdentityAsync(LoadRecordByIdentityRequest RequestForLoadRecordByIdentity, object userState)
        {
            if ((this.LoadRecordByIdentityOperationCompleted == null))
            {
                this.LoadRecordByIdentityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadRecordByIdentityOperationCompleted);
            }
            this.InvokeAsync("LoadRecordByIdentity", new object[] {
                        RequestForLoadRecordByIdentity}, this.LoadRecordByIdentityOperationCompleted, userState);
        }
        
        private void OnLoadRecordByIdentityOperationCompleted(object arg)
        {
            if ((this.LoadRecordByIdentityCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadRecordByIdentityCompleted(this, new LoadRecordByIdentityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PersistRecord", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForPersist", IsNullable=true)]
        public PersistRecordResponse PersistRecord([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PersistRecordRequest RequestForPersist)
        {
            object[] results = this.Invoke("PersistRecord", new object[] {
                        RequestForPersist});
            return ((PersistRecordResponse)(results[0]));
        }
        
        public void PersistRecordAsync(PersistRecordRequest RequestForPersist)
        {
            this.PersistRecordAsync(RequestForPersist, null);
        }
        
        public void PersistRecordAsync(PersistRecordRequest RequestForPersist, object userState)
        {
            if ((this.PersistRecordOperationCompleted == null))
            {
                this.PersistRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPersistRecordOperationCompleted);
            }
            this.InvokeAsync("PersistRecord", new object[] {
                        RequestForPersist}, this.PersistRecordOperationCompleted, userState);
        }
        
        private void OnPersistRecordOperationCompleted(object arg)
        {
            if ((this.PersistRecordCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PersistRecordCompleted(this, new PersistRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteRecord", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForDelete", IsNullable=true)]
        public DeleteRecordResponse DeleteRecord([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DeleteRecordRequest RequestForDelete)
        {
            object[] results = this.Invoke("DeleteRecord", new object[] {
                        RequestForDelete});
            return ((DeleteRecordResponse)(results[0]));
        }
        
        public void DeleteRecordAsync(DeleteRecordRequest RequestForDelete)
        {
            this.DeleteRecordAsync(RequestForDelete, null);
        }
        
        public void DeleteRecordAsync(DeleteRecordRequest RequestForDelete, object userState)
        {
            if ((this.DeleteRecordOperationCompleted == null))
            {
                this.DeleteRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRecordOperationCompleted);
            }
            this.InvokeAsync("DeleteRecord", new object[] {
                        RequestForDelete}, this.DeleteRecordOperationCompleted, userState);
        }
        
        private void OnDeleteRecordOperationCompleted(object arg)
        {
            if ((this.DeleteRecordCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRecordCompleted(this, new DeleteRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
