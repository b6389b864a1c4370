namespace Dorrezo.Evlerio.Services.Printing.Contract {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PrinterProfileServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class PrinterProfileServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IPrinterProfileService {
        
        private System.Threading.SendOrPostCallback UpdateFormOperationCompleted;
        
        public PrinterProfileServiceProxy() {
            base.ServiceName = "PrinterProfileService";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetProfileDataByClient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData GetProfileDataByClient(long costCenterId, string clientName) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData)(this.Invoke("GetProfileDataByClient", new object[] {
                        costCenterId,
                        clientName})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormProfile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile GetFormProfile(long costCenterId, string clientName, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity uniqueFormName) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile)(this.Invoke("GetFormProfile", new object[] {
                        costCenterId,
                        clientName,
                        uniqueFormName})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormProfilesByUniqueNames", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] GetFormProfilesByUniqueNames(long costCenterId, string clientName, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity[] uniqueFormNames) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[])(this.Invoke("GetFormProfilesByUniqueNames", new object[] {
                        costCenterId,
                        clientName,
                        uniqueFormNames})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrinterProfiles", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile[] GetPrinterProfiles(long costCenterId, string clientName) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile[])(this.Invoke("GetPrinterProfiles", new object[] {
                        costCenterId,
                        clientName})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormProfiles", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] GetFormProfiles(long costCenterId, string clientName) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[])(this.Invoke("GetFormProfiles", new object[] {
                        costCenterId,
                        clientName})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SavePrinterProfiles", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] SavePrinterProfiles(long costCenterId, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile[] profiles) {
            return ((long[])(this.Invoke("SavePrinterProfiles", new object[] {
                        costCenterId,
                        profiles})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RemovePrinterProfiles", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemovePrinterProfiles(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile[] profile) {
            this.Invoke("RemovePrinterProfiles", new object[] {
                        profile});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveFormProfiles", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] SaveFormProfiles(long costCenterId, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] profiles) {
            return ((long[])(this.Invoke("SaveFormProfiles", new object[] {
                        costCenterId,
                        profiles})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RemoveFormProfile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveFormProfile(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] profiles) {
            this.Invoke("RemoveFormProfile", new object[] {
                        profiles});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetProfileSettingsByFormProfile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings GetProfileSettingsByFormProfile(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile profile) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings)(this.Invoke("GetProfileSettingsByFormProfile", new object[] {
                        profile})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetProfileSettingsByPrinterProfile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings GetProfileSettingsByPrinterProfile(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile profile) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings)(this.Invoke("GetProfileSettingsByPrinterProfile", new object[] {
                        profile})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetProfileSettingsByFormUniqueName", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings GetProfileSettingsByFormUniqueName(long costCenterId, string clientName, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity formUniqueName) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings)(this.Invoke("GetProfileSettingsByFormUniqueName", new object[] {
                        costCenterId,
                        clientName,
                        formUniqueName})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetProfileSettingsByFormProfiles", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings[] GetProfileSettingsByFormProfiles(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] profiles) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings[])(this.Invoke("GetProfileSettingsByFormProfiles", new object[] {
                        profiles})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllProfileDataWithoutClientName", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData[] GetAllProfileDataWithoutClientName(long costCenterId, string clientName) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData[])(this.Invoke("GetAllProfileDataWithoutClientName", new object[] {
                        costCenterId,
                        clientName})[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ImportPrintingSettings", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData ImportPrintingSettings(long costCenterId, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile printerProfile, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] formProfiles) {
            return ((Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData)(this.Invoke("ImportPrintingSettings", new object[] {
                        costCenterId,
                        printerProfile,
                        formProfiles})[0]));
        }
        
        public event UpdateFormCompletedEventHandler UpdateFormCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateForm", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateForm(string FormName, System.DateTime ValidFromOrg, System.Nullable<System.DateTime> ValidFromNew, string Locator) {
            return ((bool)(this.Invoke("UpdateForm", new object[] {
                        FormName,
                        ValidFromOrg,
                        ValidFromNew,
                        Locator})[0]));
        }
        
        public void UpdateFormAsync(string FormName, System.DateTime ValidFromOrg, System.Nullable<System.DateTime> ValidFromNew, string Locator) {
            this.UpdateFormAsync(FormName, ValidFromOrg, ValidFromNew, Locator, null);
        }
        
        public void UpdateFormAsync(string FormName, System.DateTime ValidFromOrg, System.Nullable<System.DateTime> ValidFromNew, string Locator, object userState) {
            if ((this.UpdateFormOperationCompleted == null)) {
                this.UpdateFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormOperationCompleted);
            }
            this.InvokeAsync("UpdateForm", new object[] {
                        FormName,
                        ValidFromOrg,
                        ValidFromNew,
                        Locator}, this.UpdateFormOperationCompleted, userState);
        }
        
        private void OnUpdateFormOperationCompleted(object arg) {
            if ((this.UpdateFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormCompleted(this, new UpdateFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateFormCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateFormCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateFormCompletedEventHandler(object sender, UpdateFormCompletedEventArgs e);
}
