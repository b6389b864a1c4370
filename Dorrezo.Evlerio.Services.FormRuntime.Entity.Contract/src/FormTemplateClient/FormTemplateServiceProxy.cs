namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System.Xml.Serialization;

    /// <summary>
    /// Client of the form template service (the templates the form runtime lists and loads), in
    /// the pattern of the other form service proxies.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FormTemplateService", Namespace="http://dorrezo.de/p4m")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResponse))]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class FormTemplateServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IFormTemplateClient
    {
        private System.Threading.SendOrPostCallback ListAllKnownFormsOperationCompleted;

        private System.Threading.SendOrPostCallback ListAllFormsForVersionOperationCompleted;

        private System.Threading.SendOrPostCallback GetTemplateOperationCompleted;

        public FormTemplateServiceProxy()
        {
            this.ServiceName = "FormTemplateService";
        }

        public event ListAllKnownFormsCompletedEventHandler ListAllKnownFormsCompleted;

        public event ListAllFormsForVersionCompletedEventHandler ListAllFormsForVersionCompleted;

        public event GetTemplateCompletedEventHandler GetTemplateCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ListAllKnownForms", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForListAllKnownForms", IsNullable=true)]
        public ListAllKnownFormsResponse ListAllKnownForms()
        {
            object[] results = this.Invoke("ListAllKnownForms", new object[0]);
            return ((ListAllKnownFormsResponse)(results[0]));
        }
        
        public void ListAllKnownFormsAsync()
        {
            this.ListAllKnownFormsAsync(null);
        }
        
        public void ListAllKnownFormsAsync(object userState)
        {
            if ((this.ListAllKnownFormsOperationCompleted == null))
            {
                this.ListAllKnownFormsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListAllKnownFormsOperationCompleted);
            }
            this.InvokeAsync("ListAllKnownForms", new object[0], this.ListAllKnownFormsOperationCompleted, userState);
        }
        
        private void OnListAllKnownFormsOperationCompleted(object arg)
        {
            if ((this.ListAllKnownFormsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListAllKnownFormsCompleted(this, new ListAllKnownFormsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ListAllFormsForVersion", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForListAllFormsForVersion", IsNullable=true)]
        public ListAllFormsForVersionResponse ListAllFormsForVersion([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ListAllFormsForVersionRequest RequestForListAllFormsForVersion)
        {
            object[] results = this.Invoke("ListAllFormsForVersion", new object[] {
                        RequestForListAllFormsForVersion});
            return ((ListAllFormsForVersionResponse)(results[0]));
        }
        
        public void ListAllFormsForVersionAsync(ListAllFormsForVersionRequest RequestForListAllFormsForVersion)
        {
            this.ListAllFormsForVersionAsync(RequestForListAllFormsForVersion, null);
        }
        
        public void ListAllFormsForVersionAsync(ListAllFormsForVersionRequest RequestForListAllFormsForVersion, object userState)
        {
            if ((this.ListAllFormsForVersionOperationCompleted == null))
            {
                this.ListAllFormsForVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListAllFormsForVersionOperationCompleted);
            }
            this.InvokeAsync("ListAllFormsForVersion", new object[] {
                        RequestForListAllFormsForVersion}, this.ListAllFormsForVersionOperationCompleted, userState);
        }
        
        private void OnListAllFormsForVersionOperationCompleted(object arg)
        {
            if ((this.ListAllFormsForVersionCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListAllFormsForVersionCompleted(this, new ListAllFormsForVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTemplate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForGetTemplate", IsNullable=true)]
        public GetTemplateResponse GetTemplate([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] GetTemplateRequest RequestForGetTemplate)
        {
            object[] results = this.Invoke("GetTemplate", new object[] {
                        RequestForGetTemplate});
            return ((GetTemplateResponse)(results[0]));
        }
        
        public void GetTemplateAsync(GetTemplateRequest RequestForGetTemplate)
        {
            this.GetTemplateAsync(RequestForGetTemplate, null);
        }
        
        public void GetTemplateAsync(GetTemplateRequest RequestForGetTemplate, object userState)
        {
            if ((this.GetTemplateOperationCompleted == null))
            {
                this.GetTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateOperationCompleted);
            }
            this.InvokeAsync("GetTemplate", new object[] {
                        RequestForGetTemplate}, this.GetTemplateOperationCompleted, userState);
        }
        
        private void OnGetTemplateOperationCompleted(object arg)
        {
            if ((this.GetTemplateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplateCompleted(this, new GetTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

    }
}
