namespace Dorrezo.Evlerio.Services.Legacy.Contract.ExternalDevices {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using Dorrezo.Evlerio.Beo.ExternalDevices;
    using Dorrezo.Evlerio.Client;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExternalDeviceServiceBinding", Namespace="http://webservices.example/p4m")]
    public class ExternalDeviceServiceProxy : WebServiceAccessBase, IExternalDeviceService {
        
        public ExternalDeviceServiceProxy() {
            this.ServiceName = "ExternalDeviceService";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.example/p4m/DeleteDeviceConfiguration", RequestNamespace="http://webservices.example/p4m", ResponseNamespace="http://webservices.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDeviceConfiguration(long DeviceId, Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceType DeviceType) {
            object[] results = this.Invoke("DeleteDeviceConfiguration", new object[] {
                        DeviceId,
                        DeviceType});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.example/p4m/GetAllConfigurations", RequestNamespace="http://webservices.example/p4m", ResponseNamespace="http://webservices.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceConfigurationBase[] GetAllConfigurations(Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceType DeviceType) {
            object[] results = this.Invoke("GetAllConfigurations", new object[] {
                        DeviceType});
            return ((Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceConfigurationBase[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.example/p4m/GetDeviceConfigurationById", RequestNamespace="http://webservices.example/p4m", ResponseNamespace="http://webservices.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceConfigurationBase GetDeviceConfigurationById(long DeviceId, Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceType DeviceType) {
            object[] results = this.Invoke("GetDeviceConfigurationById", new object[] {
                        DeviceId,
                        DeviceType});
            return ((Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceConfigurationBase)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.example/p4m/SaveDeviceConfiguration", RequestNamespace="http://webservices.example/p4m", ResponseNamespace="http://webservices.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveDeviceConfiguration(Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceConfigurationBase config2Save) {
            object[] results = this.Invoke("SaveDeviceConfiguration", new object[] {
                        config2Save});
            return ((long)(results[0]));
        }
    }
}
