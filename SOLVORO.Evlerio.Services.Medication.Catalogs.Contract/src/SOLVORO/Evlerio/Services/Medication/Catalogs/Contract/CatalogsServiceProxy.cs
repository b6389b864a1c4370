#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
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
    [System.Web.Services.WebServiceBindingAttribute(Name="CatalogsServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class CatalogsServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, ICatalogsService, System.IDisposable  {
        
        private System.Threading.SendOrPostCallback GetOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUninstalledVOSOnlineupdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVOSOnlineupdateByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveVOSOnlineupdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAllVOSOnlineupdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteOnlineupdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAllButMostRecentOnlineupdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDrugClassificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDrugClassificationFromNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackageDataFromRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubstitutionDataFromRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlternativeDataFromRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARVDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIWWIndicationTreeAsyncOperationCompleted;
        
        /// <remarks/>
        public event GetOptionsCompletedEventHandler GetOptionsCompleted;
        
        /// <remarks/>
        public event SaveOptionsCompletedEventHandler SaveOptionsCompleted;
        
        /// <remarks/>
        public event GetAllVOSOnlineupdatesCompletedEventHandler GetAllVOSOnlineupdatesCompleted;
        
        /// <remarks/>
        public event GetUninstalledVOSOnlineupdatesCompletedEventHandler GetUninstalledVOSOnlineupdatesCompleted;
        
        /// <remarks/>
        public event GetVOSOnlineupdateByIDCompletedEventHandler GetVOSOnlineupdateByIDCompleted;
        
        /// <remarks/>
        public event SaveVOSOnlineupdateCompletedEventHandler SaveVOSOnlineupdateCompleted;

        /// <remarks/>
        public CatalogsServiceProxy() : base()
        {
            ServiceName = "Catalogs";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetGALRAVIOVersion", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetGALRAVIOVersion()
        {
            object[] results = Invoke("GetGALRAVIOVersion", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetGALRAVIOMetaData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSourceInformation GetGALRAVIOMetaData()
        {
            object[] results = Invoke("GetGALRAVIOMetaData", new object[0]);
            return ((DataSourceInformation)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMMIAMTSVersion", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMMIAMTSVersion()
        {
            object[] results = Invoke("GetMMIAMTSVersion", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckMMIAMTSAvailability", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckMMIAMTSAvailability()
        {
            object[] results = Invoke("CheckMMIAMTSAvailability", new object[0]);
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMMIAMTSMetaData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSourceInformation GetMMIAMTSMetaData()
        {
            object[] results = Invoke("GetMMIAMTSMetaData", new object[0]);
            return ((DataSourceInformation)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMMIAMTSData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AMTSResult GetMMIAMTSData(
                    Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient, 
                    System.Collections.Generic.List<PackageData> Packages)
        {
            object[] results = Invoke("GetMMIAMTSData", new object[] {
                        Patient,
                        Packages});
            return ((AMTSResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAVWGMetaData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AVWGVersionInfo GetAVWGMetaData()
        {
            object[] results = Invoke("GetAVWGMetaData", new object[0]);
            return ((AVWGVersionInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchOptions GetOptions(long userID)
        {
            object[] results = Invoke("GetOptions", new object[] {
                        userID});
            return ((SearchOptions)(results[0]));
        }
        
        /// <remarks/>
        public void GetOptionsAsync(long userID) {
            this.GetOptionsAsync(userID, null);
        }
        
        /// <remarks/>
        public void GetOptionsAsync(long userID, object userState) {
            if ((this.GetOptionsOperationCompleted == null)) {
                this.GetOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOptionsOperationCompleted);
            }
            this.InvokeAsync("GetOptions", new object[] {
                        userID}, this.GetOptionsOperationCompleted, userState);
        }
        
        private void OnGetOptionsOperationCompleted(object arg) {
            if ((this.GetOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOptionsCompleted(this, new GetOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveOptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveOptions(SearchOptions options, long userID)
        {
            Invoke("SaveOptions", new object[] {
                        options,
                        userID});
        }

        /// <remarks/>
        public void SaveOptionsAsync(SearchOptions options, long userID) {
            this.SaveOptionsAsync(options, userID, null);
        }
        
        /// <remarks/>
        public void SaveOptionsAsync(SearchOptions options, long userID, object userState) {
            if ((this.SaveOptionsOperationCompleted == null)) {
                this.SaveOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveOptionsOperationCompleted);
            }
            this.InvokeAsync("SaveOptions", new object[] {
                        options,
                        userID}, this.SaveOptionsOperationCompleted, userState);
        }
        
        private void OnSaveOptionsOperationCompleted(object arg) {
            if ((this.SaveOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveOptionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public event GetDrugClassificationCompletedEventHandler GetDrugClassificationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDrugClassification", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AtcDataResult GetDrugClassification(AtcDataRequest request) {
            try
            {
                object[] results = Invoke("GetDrugClassification", new object[] {
                        request});
                return ((AtcDataResult)(results[0]));
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                return null;
            }
            
        }
        
        /// <remarks/>
        public void GetDrugClassificationAsync(AtcDataRequest request) {
            this.GetDrugClassificationAsync(request, null);
        }
        
        /// <remarks/>
        public void GetDrugClassificationAsync(AtcDataRequest request, object userState) {
            if ((this.GetDrugClassificationOperationCompleted == null)) {
                this.GetDrugClassificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrugClassificationOperationCompleted);
            }
            this.InvokeAsync("GetDrugClassification", new object[] {
                        request}, this.GetDrugClassificationOperationCompleted, userState);
        }
        
        private void OnGetDrugClassificationOperationCompleted(object arg) {
            if ((this.GetDrugClassificationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrugClassificationCompleted(this, new GetDrugClassificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetDrugClassificationFromNameCompletedEventHandler GetDrugClassificationFromNameCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDrugClassificationFromName", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AtcDataResult GetDrugClassificationFromName(string name) {
            object[] results = Invoke("GetDrugClassificationFromName", new object[] {
                        name});
            return ((AtcDataResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetDrugClassificationFromNameAsync(string name) {
            this.GetDrugClassificationFromNameAsync(name, null);
        }
        
        /// <remarks/>
        public void GetDrugClassificationFromNameAsync(string name, object userState) {
            if ((this.GetDrugClassificationFromNameOperationCompleted == null)) {
                this.GetDrugClassificationFromNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrugClassificationFromNameOperationCompleted);
            }
            this.InvokeAsync("GetDrugClassificationFromName", new object[] {
                        name}, this.GetDrugClassificationFromNameOperationCompleted, userState);
        }
        
        private void OnGetDrugClassificationFromNameOperationCompleted(object arg) {
            if ((this.GetDrugClassificationFromNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrugClassificationFromNameCompleted(this, new GetDrugClassificationFromNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetPackageDataFromRequestCompletedEventHandler GetPackageDataFromRequestCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPackageDataFromRequest", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PackageDataResult GetPackageDataFromRequest(PackageDataRequest r) {
            object[] results = Invoke("GetPackageDataFromRequest", new object[] {
                        r});
            return ((PackageDataResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetPackageDataFromRequestAsync(PackageDataRequest r) {
            this.GetPackageDataFromRequestAsync(r, null);
        }
        
        /// <remarks/>
        public void GetPackageDataFromRequestAsync(PackageDataRequest r, object userState) {
            if ((this.GetPackageDataFromRequestOperationCompleted == null)) {
                this.GetPackageDataFromRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPackageDataFromRequestOperationCompleted);
            }
            this.InvokeAsync("GetPackageDataFromRequest", new object[] {
                        r}, this.GetPackageDataFromRequestOperationCompleted, userState);
        }
        
        private void OnGetPackageDataFromRequestOperationCompleted(object arg) {
            if ((this.GetPackageDataFromRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPackageDataFromRequestCompleted(this, new GetPackageDataFromRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetSubstitutionDataFromRequestCompletedEventHandler GetSubstitutionDataFromRequestCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetSubstitutionDataFromRequest", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubstitutionResult[] GetSubstitutionDataFromRequest(SubstitutionRequest r) {
            object[] results = Invoke("GetSubstitutionDataFromRequest", new object[] {
                        r});
            return ((SubstitutionResult[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSubstitutionDataFromRequestAsync(SubstitutionRequest r) {
            this.GetSubstitutionDataFromRequestAsync(r, null);
        }
        
        /// <remarks/>
        public void GetSubstitutionDataFromRequestAsync(SubstitutionRequest r, object userState) {
            if ((this.GetSubstitutionDataFromRequestOperationCompleted == null)) {
                this.GetSubstitutionDataFromRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubstitutionDataFromRequestOperationCompleted);
            }
            this.InvokeAsync("GetSubstitutionDataFromRequest", new object[] {
                        r}, this.GetSubstitutionDataFromRequestOperationCompleted, userState);
        }
        
        private void OnGetSubstitutionDataFromRequestOperationCompleted(object arg) {
            if ((this.GetSubstitutionDataFromRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubstitutionDataFromRequestCompleted(this, new GetSubstitutionDataFromRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event GetAlternativeDataFromRequestCompletedEventHandler GetAlternativeDataFromRequestCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAlternativeDataFromRequest", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubstitutionResult[] GetAlternativeDataFromRequest(SubstitutionRequest r) {
            object[] results = Invoke("GetAlternativeDataFromRequest", new object[] {
                        r});
            return ((SubstitutionResult[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAlternativeDataFromRequestAsync(SubstitutionRequest r) {
            this.GetAlternativeDataFromRequestAsync(r, null);
        }
        
        /// <remarks/>
        public void GetAlternativeDataFromRequestAsync(SubstitutionRequest r, object userState) {
            if ((this.GetAlternativeDataFromRequestOperationCompleted == null)) {
                this.GetAlternativeDataFromRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlternativeDataFromRequestOperationCompleted);
            }
            this.InvokeAsync("GetAlternativeDataFromRequest", new object[] {
                        r}, this.GetAlternativeDataFromRequestOperationCompleted, userState);
        }
        
        private void OnGetAlternativeDataFromRequestOperationCompleted(object arg) {
            if ((this.GetAlternativeDataFromRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAlternativeDataFromRequestCompleted(this, new GetAlternativeDataFromRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public event GetARVDocumentCompletedEventHandler GetARVDocumentCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetARVDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARVDocumentResult GetARVDocument(ARVDocument d, string BSNR) {
            object[] results = Invoke("GetARVDocument", new object[] {
                        d,
                        BSNR});
            return ((ARVDocumentResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetARVDocumentAsync(ARVDocument d, string BSNR)
        {
            this.GetARVDocumentAsync(d, BSNR, null);
        }
        
        /// <remarks/>
        public void GetARVDocumentAsync(ARVDocument d, string BSNR, object userState) {
            if ((this.GetARVDocumentOperationCompleted == null)) {
                this.GetARVDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARVDocumentOperationCompleted);
            }
            this.InvokeAsync("GetARVDocument", new object[] { d, BSNR }, this.GetARVDocumentOperationCompleted, userState);
        }
        
        private void OnGetARVDocumentOperationCompleted(object arg) {
            if ((this.GetARVDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetARVDocumentCompleted(this, new GetARVDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentResult GetDocument(string documentId, string pcn, string documentTypeCode) {
            object[] results = Invoke("GetDocument", new object[] {
                        documentId,
                        pcn,
                        documentTypeCode});
            return ((DocumentResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTherapyHintDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentResult GetTherapyHintDocument(string fileName) {
            object[] results = Invoke("GetTherapyHintDocument", new object[] {
                        fileName});
            return ((DocumentResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAMRDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentResult GetAMRDocument(AMRMessage amrMsg) {
            object[] results = Invoke("GetAMRDocument", new object[] {
                        amrMsg});
            return ((DocumentResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetBHRHBrief", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetBHRHBrief(string documentUUId, SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.BriefType typeOfBrief) {
            object[] results = Invoke("GetBHRHBrief", new object[] {
                        documentUUId,
                        typeOfBrief});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public byte[] GetBMPBinary(string XmlCarrierBlock)
        {
            return new byte[] {};
        }

        /// <remarks/>
        public event GetIWWIndicationTreeCompletedEventHandler GetIWWIndicationTreeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetIWWIndicationTree", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.IWWIndication> GetIWWIndicationTree(string bsnr, string atc, System.Nullable<int> indicationID, System.Nullable<int> moleculeID) {
            object[] results = Invoke("GetIWWIndicationTree", new object[] {
                        bsnr,
                        atc,
                        indicationID,
                        moleculeID});
            return ((System.Collections.Generic.List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.IWWIndication>)(results[0]));
        }
        
        /// <remarks/>
        public void GetIWWIndicationTreeAsync(string bsnr, string atc, System.Nullable<int> indicationID, System.Nullable<int> moleculeID) {
            this.GetIWWIndicationTreeAsync(bsnr, atc, indicationID, moleculeID, null);
        }
        
        /// <remarks/>
        public void GetIWWIndicationTreeAsync(string bsnr, string atc, System.Nullable<int> indicationID, System.Nullable<int> moleculeID, object userState) {
            if ((this.GetIWWIndicationTreeAsyncOperationCompleted == null)) {
                this.GetIWWIndicationTreeAsyncOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIWWIndicationTreeAsyncOperationCompleted);
            }
            this.InvokeAsync("GetIWWIndicationTree", new object[] {
                        bsnr,
                        atc,
                        indicationID,
                        moleculeID}, this.GetIWWIndicationTreeAsyncOperationCompleted, userState);
        }
        
        private void OnGetIWWIndicationTreeAsyncOperationCompleted(object arg) {
            if ((this.GetIWWIndicationTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIWWIndicationTreeCompleted(this, new GetIWWIndicationTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllVOSOnlineupdates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VOSOnlineUpdate[] GetAllVOSOnlineupdates() {
            object[] results = Invoke("GetAllVOSOnlineupdates", new object[0]);
            return ((VOSOnlineUpdate[])(results[0]));
        }
        
        private void OnGetAllVOSOnlineupdatesOperationCompleted(object arg) {
            if ((this.GetAllVOSOnlineupdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllVOSOnlineupdatesCompleted(this, new GetAllVOSOnlineupdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetUninstalledVOSOnlineupdates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VOSOnlineUpdate[] GetUninstalledVOSOnlineupdates() {
            object[] results = Invoke("GetUninstalledVOSOnlineupdates", new object[0]);
            return ((VOSOnlineUpdate[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUninstalledVOSOnlineupdatesAsync() {
            this.GetUninstalledVOSOnlineupdatesAsync(null);
        }
        
        /// <remarks/>
        public void GetUninstalledVOSOnlineupdatesAsync(object userState) {
            if ((this.GetUninstalledVOSOnlineupdatesOperationCompleted == null)) {
                this.GetUninstalledVOSOnlineupdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUninstalledVOSOnlineupdatesOperationCompleted);
            }
            this.InvokeAsync("GetUninstalledVOSOnlineupdates", new object[0], this.GetUninstalledVOSOnlineupdatesOperationCompleted, userState);
        }
        
        private void OnGetUninstalledVOSOnlineupdatesOperationCompleted(object arg) {
            if ((this.GetUninstalledVOSOnlineupdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUninstalledVOSOnlineupdatesCompleted(this, new GetUninstalledVOSOnlineupdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetVOSOnlineupdateByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VOSOnlineUpdate GetVOSOnlineupdateByID(long VOSOnlineUpdateID) {
            object[] results = Invoke("GetVOSOnlineupdateByID", new object[] {
                        VOSOnlineUpdateID});
            return ((VOSOnlineUpdate)(results[0]));
        }
        
        /// <remarks/>
        public void GetVOSOnlineupdateByIDAsync(long VOSOnlineUpdateID) {
            this.GetVOSOnlineupdateByIDAsync(VOSOnlineUpdateID, null);
        }
        
        /// <remarks/>
        public void GetVOSOnlineupdateByIDAsync(long VOSOnlineUpdateID, object userState) {
            if ((this.GetVOSOnlineupdateByIDOperationCompleted == null)) {
                this.GetVOSOnlineupdateByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVOSOnlineupdateByIDOperationCompleted);
            }
            this.InvokeAsync("GetVOSOnlineupdateByID", new object[] {
                        VOSOnlineUpdateID}, this.GetVOSOnlineupdateByIDOperationCompleted, userState);
        }
        
        private void OnGetVOSOnlineupdateByIDOperationCompleted(object arg) {
            if ((this.GetVOSOnlineupdateByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVOSOnlineupdateByIDCompleted(this, new GetVOSOnlineupdateByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveVOSOnlineupdate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveVOSOnlineupdate(VOSOnlineUpdate onlineUpdateToSave) {
            object[] results = Invoke("SaveVOSOnlineupdate", new object[] {
                        onlineUpdateToSave});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SaveVOSOnlineupdateAsync(VOSOnlineUpdate onlineUpdateToSave) {
            this.SaveVOSOnlineupdateAsync(onlineUpdateToSave, null);
        }
        
        /// <remarks/>
        public void SaveVOSOnlineupdateAsync(VOSOnlineUpdate onlineUpdateToSave, object userState) {
            if ((this.SaveVOSOnlineupdateOperationCompleted == null)) {
                this.SaveVOSOnlineupdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveVOSOnlineupdateOperationCompleted);
            }
            this.InvokeAsync("SaveVOSOnlineupdate", new object[] {
                        onlineUpdateToSave}, this.SaveVOSOnlineupdateOperationCompleted, userState);
        }
        
        private void OnSaveVOSOnlineupdateOperationCompleted(object arg) {
            if ((this.SaveVOSOnlineupdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveVOSOnlineupdateCompleted(this, new SaveVOSOnlineupdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAllVOSOnlineupdates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAllVOSOnlineupdates() {
            object[] results = Invoke("DeleteAllVOSOnlineupdates", new object[0]);
        }
        
        /// <remarks/>
        public void DeleteAllVOSOnlineupdatesAsync() {
            this.DeleteAllVOSOnlineupdatesAsync(null);
        }
        
        /// <remarks/>
        public void DeleteAllVOSOnlineupdatesAsync(object userState) {
            if ((this.DeleteAllVOSOnlineupdatesOperationCompleted == null)) {
                this.DeleteAllVOSOnlineupdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteOperationCompleted);
            }
            this.InvokeAsync("DeleteAllVOSOnlineupdates", new object[0], this.DeleteAllVOSOnlineupdatesOperationCompleted, userState);
        }
        
        private void OnDeleteOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteOnlineupdate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteOnlineupdate(long VOSOnlineUpdateID) {
            object[] results = Invoke("DeleteOnlineupdate", new object[] {
                        VOSOnlineUpdateID});
        }
        
        /// <remarks/>
        public void DeleteOnlineupdateAsync(long VOSOnlineUpdateID) {
            this.DeleteOnlineupdateAsync(VOSOnlineUpdateID, null);
        }
        
        /// <remarks/>
        public void DeleteOnlineupdateAsync(long VOSOnlineUpdateID, object userState) {
            if ((this.DeleteOnlineupdateOperationCompleted == null)) {
                this.DeleteOnlineupdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteOperationCompleted);
            }
            this.InvokeAsync("DeleteOnlineupdate", new object[] {
                        VOSOnlineUpdateID}, this.DeleteOnlineupdateOperationCompleted, userState);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAllButMostRecentOnlineupdates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAllButMostRecentOnlineupdates() {
            object[] results = Invoke("DeleteAllButMostRecentOnlineupdates", new object[0]);
        }
        
        /// <remarks/>
        public void DeleteAllButMostRecentOnlineupdatesAsync() {
            this.DeleteAllButMostRecentOnlineupdatesAsync(null);
        }
        
        /// <remarks/>
        public void DeleteAllButMostRecentOnlineupdatesAsync(object userState) {
            if ((this.DeleteAllButMostRecentOnlineupdatesOperationCompleted == null)) {
                this.DeleteAllButMostRecentOnlineupdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteOperationCompleted);
            }
            this.InvokeAsync("DeleteAllButMostRecentOnlineupdates", new object[0], this.DeleteAllButMostRecentOnlineupdatesOperationCompleted, userState);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateVOSDatabase", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateVOSDatabase(VOSOnlineUpdate updateToUse) {
            object[] results = Invoke("UpdateVOSDatabase", new object[] {
                        updateToUse});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class GetIWWIndicationTreeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;

            internal GetIWWIndicationTreeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public System.Collections.Generic.List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.IWWIndication> Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((System.Collections.Generic.List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.IWWIndication>)(this.results[0]));
                }
            }
        }
        
        /// <remarks/>
        public delegate void GetIWWIndicationTreeCompletedEventHandler(object sender, GetIWWIndicationTreeCompletedEventArgs e);
    }
}

#pragma warning restore 1591
