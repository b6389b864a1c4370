namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AutoCompleteEntriesService", Namespace="http://dorrezo.de/p4m")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResponse))]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class AutoCompleteEntriesServiceProxy: Dorrezo.Evlerio.Client.WebServiceAccessBase, IAutoCompleteEntriesClient
    {

        public AutoCompleteEntriesServiceProxy()
        {
            this.ServiceName = "AutoCompleteEntriesService";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseForAllAutoCompleteEntries", IsNullable=true)]
        public AutoCompleteEntriesResponce GetAllEntries([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AutoCompleteEntriesRequest RequestForLoadAutoCompleteEntries)
        {
            object[] results = this.Invoke("GetAllEntries", new object[] {
                        RequestForLoadAutoCompleteEntries});
            return ((AutoCompleteEntriesResponce)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RemoveEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveEntries(string removingXml)
        {
            this.Invoke("RemoveEntries", new object[] {
                        removingXml});
        }
    }
}
