/*
 * Declares the SOAP contract for central print items and default print settings. PrintServiceProxy
 * implements it by passing each method name and its arguments to Invoke, then casting the first
 * returned value to the declared type. Callers release the service through IDisposable once they
 * are done with it.
 */
namespace Dorrezo.Evlerio.Services.Printing.Contract {
    using System.Web.Services;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
    
    
    /// <summary>
    /// The binding name and namespace are repeated on PrintServiceProxy, and all of its SOAP
    /// actions are built under this same namespace.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="CentralPrintServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface ICentralPrintItemService : System.IDisposable {
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] GetAllCentralPrintObjects4TableView(long organisationID);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] GetAllCentralPrintObjects4Patient(long patientId);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem GetDefaultPrintSettings(string documentType, string documentVersion);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] SaveCentralPrintObject(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] centralPrintObject);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem SaveDefaultPrintSettings(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.PrintSettingsItem printSettings);     

        /// <summary>
        /// Returns the service's bool answer unchanged. The proxy unboxes the first response value,
        /// so a response with no result value would throw.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        bool RemoveCentralPrintObjects(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] centralPrintObjects);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItemContent[] GetContentsForCentralPrintDocuments(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem[] documents);
        
        /// <summary>
        /// In the proxy, content is serialized as a base64Binary XML element next to the item, and
        /// the item the service sends back is returned.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem SaveCentralPrintDocumentWithContent(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem document, byte[] content);
    }
}
