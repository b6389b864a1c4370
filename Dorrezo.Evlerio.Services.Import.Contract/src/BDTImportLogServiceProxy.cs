using System.Web.Services;
using Dorrezo.Evlerio.Beo.BDT;
using Dorrezo.Evlerio.Client;
using System.Xml.Serialization;
using System.ComponentModel;


namespace Dorrezo.Evlerio.Services.Import.Contract
{
    [System.CodeDom.Compiler.GeneratedCode("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebServiceBinding(Name = "BDTImportLogServiceBinding", Namespace = "http://dorrezo.de/p4m")]
    public class BDTImportLogServiceProxy : WebServiceAccessBase, IBDTImportLogService
    {
        public BDTImportLogServiceProxy()
        {
            ServiceName = "BDTImportLogService";
        }


        #region IBDTImportLogService Members

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteSingleLogEntry", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSingleLogEntry(long LogId)
        {
            this.Invoke("DeleteSingleLogEntry", new object[] { LogId });
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetImportLog", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.BDT.BDTImportLogEntry[] GetImportLog(bool ShowOnlyOpenLogEntries)
        {
            return ((Dorrezo.Evlerio.Beo.BDT.BDTImportLogEntry[])(this.Invoke("GetImportLog", new object[] { ShowOnlyOpenLogEntries })[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetLogEntryById", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.BDT.BDTImportLogEntry GetLogEntryById(long LogId)
        {
            return ((Dorrezo.Evlerio.Beo.BDT.BDTImportLogEntry)(this.Invoke("GetLogEntryById", new object[] { LogId })[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateLogEntryState", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateLogEntryState(long LogId, bool Status)
        {
            this.Invoke("UpdateLogEntryState", new object[] { LogId, Status });
        }
        #endregion
    }
}
