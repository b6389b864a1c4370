namespace Dorrezo.Evlerio.Services.Printing.Contract {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Web.Services.Protocols;
    using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CentralPrintServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class PrintServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, ICentralPrintItemService {
        public PrintServiceProxy() {
            base.ServiceName = "CentralPrintService";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllCentralPrintObjects4TableView", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] GetAllCentralPrintObjects4TableView(long organisationID) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[])(this.Invoke("GetAllCentralPrintObjects4TableView", new object[] {
                        organisationID})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllCentralPrintObjects4Patient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] GetAllCentralPrintObjects4Patient(long patientId) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[])(this.Invoke("GetAllCentralPrintObjects4Patient", new object[] {
                        patientId})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDefaultPrintSettings", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem GetDefaultPrintSettings(string documentType, string documentVersion) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem)(this.Invoke("GetDefaultPrintSettings", new object[] {
                        documentType,
                        documentVersion})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCentralPrintObject", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] SaveCentralPrintObject(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] centralPrintObject) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[])(this.Invoke("SaveCentralPrintObject", new object[] {
                        centralPrintObject})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveDefaultPrintSettings", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem SaveDefaultPrintSettings(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem printSettings) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem)(this.Invoke("SaveDefaultPrintSettings", new object[] {
                        printSettings})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RemoveCentralPrintObjects", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoveCentralPrintObjects(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] centralPrintObjects) {
            return ((bool)(this.Invoke("RemoveCentralPrintObjects", new object[] {
                        centralPrintObjects})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetContentsForCentralPrintDocuments", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItemContent[] GetContentsForCentralPrintDocuments(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] documents) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItemContent[])(this.Invoke("GetContentsForCentralPrintDocuments", new object[] {
                        documents})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCentralPrintDocumentWithContent", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem SaveCentralPrintDocumentWithContent(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem document, 
                [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem)(this.Invoke("SaveCentralPrintDocumentWithContent", new object[] {
                        document,
                        content})[0]));
        }
    }
}
