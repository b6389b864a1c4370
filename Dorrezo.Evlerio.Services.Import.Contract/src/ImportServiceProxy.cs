using System.Web.Services;
using Dorrezo.Evlerio.Client;
using System.Threading;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;


namespace Dorrezo.Evlerio.Services.Import.Contract
{
    [System.CodeDom.Compiler.GeneratedCode("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBinding(Name = "ImportServiceBinding", Namespace = "http://dorrezo.de/p4m")]
    public class ImportServiceProxy : WebServiceAccessBase, IImportService
    {
        private System.Threading.SendOrPostCallback ImportPatientDataOperationCompleted;

        private System.Threading.SendOrPostCallback ImportParticipantDataOperationCompleted;

        public ImportServiceProxy()
        {
            ServiceName = "Import";
        }

        public event ImportPatientDataCompletedEventHandler ImportPatientDataCompleted;

        public event ImportParticipantDataCompletedEventHandler ImportParticipantDataCompleted;

        #region IImportService

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ImportPatientData", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImportResponse ImportPatientData(ImportRequest request)
        {
            return ((ImportResponse)(this.Invoke("ImportPatientData", new object[] {
                        request})[0]));
        }

        public void ImportPatientDataAsync(ImportRequest request)
        {
            this.ImportPatientDataAsync(request, null);
        }

        public void ImportPatientDataAsync(ImportRequest request, object userState)
        {
            if ((this.ImportPatientDataOperationCompleted == null))
            {
                this.ImportPatientDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportPatientDataOperationCompleted);
            }
            this.InvokeAsync("ImportPatientData", new object[] {
                        request}, this.ImportPatientDataOperationCompleted, userState);
        }

        private void OnImportPatientDataOperationCompleted(object arg)
        {
            if ((this.ImportPatientDataCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportPatientDataCompleted(this, new ImportPatientDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ImportParticipantData", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ParticipantImportResponse ImportParticipantData(ParticipantImportRequest request)
        {
            return ((ParticipantImportResponse)(this.Invoke("ImportParticipantData", new object[] {
                        request})[0]));
        }

        public void ImportParticipantDataAsync(ParticipantImportRequest request)
        {
            this.ImportParticipantDataAsync(request, null);
        }

        public void ImportParticipantDataAsync(ParticipantImportRequest request, object userState)
        {
            if ((this.ImportParticipantDataOperationCompleted == null))
            {
                this.ImportParticipantDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportParticipantDataOperationCompleted);
            }
            this.InvokeAsync("ImportParticipantData", new object[] {
                        request}, this.ImportParticipantDataOperationCompleted, userState);
        }

        private void OnImportParticipantDataOperationCompleted(object arg)
        {
            if ((this.ImportParticipantDataCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportParticipantDataCompleted(this, new ImportParticipantDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
