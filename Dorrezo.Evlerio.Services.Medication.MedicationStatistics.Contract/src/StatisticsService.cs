namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Medication.MedicationStatisticsBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class StatisticsServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IStatisticsService {
        
        private System.Threading.SendOrPostCallback GetPatientsByCostOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackagesByFrequencyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContractsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContracts1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCareProvidersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQuartersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAtcPartsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrescriptedPcnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackagesByFrequency1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsCount1OperationCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPackagesByCost", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPackagesByCostResponse GetPackagesByCost(GetPackagesByCostRequest request) {
            return ((GetPackagesByCostResponse)(this.Invoke("GetPackagesByCost", new object[] {
                        request})[0]));
        }
        
        public StatisticsServiceProxy() {
            this.ServiceName = "Medication.MedicationStatistics";
        }
        
        public event GetPatientsByCostCompletedEventHandler GetPatientsByCostCompleted;
        
        public event GetPackagesByFrequencyCompletedEventHandler GetPackagesByFrequencyCompleted;
        
        public event GetContractsCompletedEventHandler GetContractsCompleted;
        
        public event GetContracts1CompletedEventHandler GetContracts1Completed;
        
        public event GetCareProvidersCompletedEventHandler GetCareProvidersCompleted;
        
        public event GetQuartersCompletedEventHandler GetQuartersCompleted;
        
        public event GetSummaryCompletedEventHandler GetSummaryCompleted;
        
        public event GetAtcPartsCompletedEventHandler GetAtcPartsCompleted;
        
        public event GetPrescriptedPcnsCompletedEventHandler GetPrescriptedPcnsCompleted;
        
        public event GetPackagesByFrequency1CompletedEventHandler GetPackagesByFrequency1Completed;
        
        public event GetOptionsCompletedEventHandler GetOptionsCompleted;
        
        public event SaveOptionsCompletedEventHandler SaveOptionsCompleted;
        
        public event GetPatientsCountCompletedEventHandler GetPatientsCountCompleted;
        
        public event GetPatientsCount1CompletedEventHandler GetPatientsCount1Completed;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientsByCost", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientCollection GetPatientsByCost(Settings settings, int topExpensivePatientsCount) {
            object[] results = this.Invoke("GetPatientsByCost", new object[] {
                        settings,
                        topExpensivePatientsCount});
            return ((PatientCollection)(results[0]));
        }
        
        public void GetPatientsByCostAsync(Settings settings, int topExpensivePatientsCount) {
            this.GetPatientsByCostAsync(settings, topExpensivePatientsCount, null);
        }
        
        public void GetPatientsByCostAsync(Settings settings, int topExpensivePatientsCount, object userState) {
            if ((this.GetPatientsByCostOperationCompleted == null)) {
                this.GetPatientsByCostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByCostOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByCost", new object[] {
                        settings,
                        topExpensivePatientsCount}, this.GetPatientsByCostOperationCompleted, userState);
        }
        
        private void OnGetPatientsByCostOperationCompleted(object arg) {
            if ((this.GetPatientsByCostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByCostCompleted(this, new GetPatientsByCostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPackagesByFrequencyBySettings", RequestElementName="GetPackagesByFrequencyBySettings", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetPackagesByFrequencyBySettingsResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPackagesByFrequencyBySettingsResult")]
        public GetPackagesByFrequencyResponse GetPackagesByFrequency(GetPackagesByFrequencyRequest request) {
            return ((GetPackagesByFrequencyResponse)(this.Invoke("GetPackagesByFrequency", new object[] {
                        request})[0]));
        }
        
        public void GetPackagesByFrequencyAsync(Settings settings, int topFrequentPackagesCount) {
            this.GetPackagesByFrequencyAsync(settings, topFrequentPackagesCount, null);
        }
        
        public void GetPackagesByFrequencyAsync(Settings settings, int topFrequentPackagesCount, object userState) {
            if ((this.GetPackagesByFrequencyOperationCompleted == null)) {
                this.GetPackagesByFrequencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPackagesByFrequencyOperationCompleted);
            }
            this.InvokeAsync("GetPackagesByFrequency", new object[] {
                        new GetPackagesByFrequencyRequest { Settings = settings, TopFrequentPackagesCount = topFrequentPackagesCount }}, this.GetPackagesByFrequencyOperationCompleted, userState);
        }
        
        private void OnGetPackagesByFrequencyOperationCompleted(object arg) {
            if ((this.GetPackagesByFrequencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPackagesByFrequencyCompleted(this, new GetPackagesByFrequencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetContractsBySettings", RequestElementName="GetContractsBySettings", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetContractsBySettingsResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetContractsBySettingsResult")]
        public ContractCollection GetContracts(Settings settings) {
            object[] results = this.Invoke("GetContracts", new object[] {
                        settings});
            return ((ContractCollection)(results[0]));
        }
        
        public void GetContractsAsync(Settings settings) {
            this.GetContractsAsync(settings, null);
        }
        
        public void GetContractsAsync(Settings settings, object userState) {
            if ((this.GetContractsOperationCompleted == null)) {
                this.GetContractsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContractsOperationCompleted);
            }
            this.InvokeAsync("GetContracts", new object[] {
                        settings}, this.GetContractsOperationCompleted, userState);
        }
        
        private void OnGetContractsOperationCompleted(object arg) {
            if ((this.GetContractsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContractsCompleted(this, new GetContractsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetContracts1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllContracts", RequestElementName="GetAllContracts", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetAllContractsResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAllContractsResult")]
        public ContractCollection GetContracts(long costCenterID) {
            object[] results = this.Invoke("GetContracts1", new object[] {
                        costCenterID});
            return ((ContractCollection)(results[0]));
        }
        
        public void GetContracts1Async(long costCenterID) {
            this.GetContracts1Async(costCenterID, null);
        }
        
        public void GetContracts1Async(long costCenterID, object userState) {
            if ((this.GetContracts1OperationCompleted == null)) {
                this.GetContracts1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContracts1OperationCompleted);
            }
            this.InvokeAsync("GetContracts1", new object[] {
                        costCenterID}, this.GetContracts1OperationCompleted, userState);
        }
        
        private void OnGetContracts1OperationCompleted(object arg) {
            if ((this.GetContracts1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContracts1Completed(this, new GetContracts1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCareProviders", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CareProviderCollection GetCareProviders(long costCenterID, string[] contractIdentifiers, System.Nullable<System.DateTime> date) {
            object[] results = this.Invoke("GetCareProviders", new object[] {
                        costCenterID,
                        contractIdentifiers,
                        date});
            return ((CareProviderCollection)(results[0]));
        }
        
        public void GetCareProvidersAsync(long costCenterID, string[] contractIdentifiers, System.Nullable<System.DateTime> date) {
            this.GetCareProvidersAsync(costCenterID, contractIdentifiers, date, null);
        }
        
        public void GetCareProvidersAsync(long costCenterID, string[] contractIdentifiers, System.Nullable<System.DateTime> date, object userState) {
            if ((this.GetCareProvidersOperationCompleted == null)) {
                this.GetCareProvidersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCareProvidersOperationCompleted);
            }
            this.InvokeAsync("GetCareProviders", new object[] {
                        costCenterID,
                        contractIdentifiers,
                        date}, this.GetCareProvidersOperationCompleted, userState);
        }
        
        private void OnGetCareProvidersOperationCompleted(object arg) {
            if ((this.GetCareProvidersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCareProvidersCompleted(this, new GetCareProvidersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetQuarters", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QuarterCollection GetQuarters(long costCenterID) {
            object[] results = this.Invoke("GetQuarters", new object[] {
                        costCenterID});
            return ((QuarterCollection)(results[0]));
        }
        
        public void GetQuartersAsync(long costCenterID) {
            this.GetQuartersAsync(costCenterID, null);
        }
        
        public void GetQuartersAsync(long costCenterID, object userState) {
            if ((this.GetQuartersOperationCompleted == null)) {
                this.GetQuartersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQuartersOperationCompleted);
            }
            this.InvokeAsync("GetQuarters", new object[] {
                        costCenterID}, this.GetQuartersOperationCompleted, userState);
        }
        
        private void OnGetQuartersOperationCompleted(object arg) {
            if ((this.GetQuartersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQuartersCompleted(this, new GetQuartersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetSummary", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Summary GetSummary(Settings settings) {
            object[] results = this.Invoke("GetSummary", new object[] {
                        settings});
            return ((Summary)(results[0]));
        }
        
        public void GetSummaryAsync(Settings settings) {
            this.GetSummaryAsync(settings, null);
        }
        
        public void GetSummaryAsync(Settings settings, object userState) {
            if ((this.GetSummaryOperationCompleted == null)) {
                this.GetSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSummaryOperationCompleted);
            }
            this.InvokeAsync("GetSummary", new object[] {
                        settings}, this.GetSummaryOperationCompleted, userState);
        }
        
        private void OnGetSummaryOperationCompleted(object arg) {
            if ((this.GetSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSummaryCompleted(this, new GetSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAtcParts", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AtcPartCollection GetAtcParts(Settings settings) {
            object[] results = this.Invoke("GetAtcParts", new object[] {
                        settings});
            return ((AtcPartCollection)(results[0]));
        }
        
        public void GetAtcPartsAsync(Settings settings) {
            this.GetAtcPartsAsync(settings, null);
        }
        
        public void GetAtcPartsAsync(Settings settings, object userState) {
            if ((this.GetAtcPartsOperationCompleted == null)) {
                this.GetAtcPartsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAtcPartsOperationCompleted);
            }
            this.InvokeAsync("GetAtcParts", new object[] {
                        settings}, this.GetAtcPartsOperationCompleted, userState);
        }
        
        private void OnGetAtcPartsOperationCompleted(object arg) {
            if ((this.GetAtcPartsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAtcPartsCompleted(this, new GetAtcPartsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrescriptedPcns", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetPrescriptedPcns([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> userID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> costCenterID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careProviderID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> patientID) {
            object[] results = this.Invoke("GetPrescriptedPcns", new object[] {
                        userID,
                        costCenterID,
                        careProviderID,
                        patientID});
            return ((string[])(results[0]));
        }
        
        public void GetPrescriptedPcnsAsync(System.Nullable<long> userID, System.Nullable<long> costCenterID, System.Nullable<long> careProviderID, System.Nullable<long> patientID) {
            this.GetPrescriptedPcnsAsync(userID, costCenterID, careProviderID, patientID, null);
        }
        
        public void GetPrescriptedPcnsAsync(System.Nullable<long> userID, System.Nullable<long> costCenterID, System.Nullable<long> careProviderID, System.Nullable<long> patientID, object userState) {
            if ((this.GetPrescriptedPcnsOperationCompleted == null)) {
                this.GetPrescriptedPcnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrescriptedPcnsOperationCompleted);
            }
            this.InvokeAsync("GetPrescriptedPcns", new object[] {
                        userID,
                        costCenterID,
                        careProviderID,
                        patientID}, this.GetPrescriptedPcnsOperationCompleted, userState);
        }
        
        private void OnGetPrescriptedPcnsOperationCompleted(object arg) {
            if ((this.GetPrescriptedPcnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrescriptedPcnsCompleted(this, new GetPrescriptedPcnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetPackagesByFrequency1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPackagesByFrequencyByIds", RequestElementName="GetPackagesByFrequencyByIds", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetPackagesByFrequencyByIdsResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPackagesByFrequencyByIdsResult")]
        public PackageCollection GetPackagesByFrequency([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> userID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> costCenterID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careProviderID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> patientID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> topFrequentPackagesCount) {
            object[] results = this.Invoke("GetPackagesByFrequency1", new object[] {
                        userID,
                        costCenterID,
                        careProviderID,
                        patientID,
                        topFrequentPackagesCount});
            return ((PackageCollection)(results[0]));
        }
        
        public void GetPackagesByFrequency1Async(System.Nullable<long> userID, System.Nullable<long> costCenterID, System.Nullable<long> careProviderID, System.Nullable<long> patientID, System.Nullable<int> topFrequentPackagesCount) {
            this.GetPackagesByFrequency1Async(userID, costCenterID, careProviderID, patientID, topFrequentPackagesCount, null);
        }
        
        public void GetPackagesByFrequency1Async(System.Nullable<long> userID, System.Nullable<long> costCenterID, System.Nullable<long> careProviderID, System.Nullable<long> patientID, System.Nullable<int> topFrequentPackagesCount, object userState) {
            if ((this.GetPackagesByFrequency1OperationCompleted == null)) {
                this.GetPackagesByFrequency1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPackagesByFrequency1OperationCompleted);
            }
            this.InvokeAsync("GetPackagesByFrequency1", new object[] {
                        userID,
                        costCenterID,
                        careProviderID,
                        patientID,
                        topFrequentPackagesCount}, this.GetPackagesByFrequency1OperationCompleted, userState);
        }
        
        private void OnGetPackagesByFrequency1OperationCompleted(object arg) {
            if ((this.GetPackagesByFrequency1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPackagesByFrequency1Completed(this, new GetPackagesByFrequency1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StatisticsOptions GetOptions(long userID) {
            object[] results = this.Invoke("GetOptions", new object[] {
                        userID});
            return ((StatisticsOptions)(results[0]));
        }
        
        public void GetOptionsAsync(long userID) {
            this.GetOptionsAsync(userID, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveOptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveOptions(StatisticsOptions options, long userID) {
            this.Invoke("SaveOptions", new object[] {
                        options,
                        userID});
        }
        
        public void SaveOptionsAsync(StatisticsOptions options, long userID) {
            this.SaveOptionsAsync(options, userID, null);
        }
        
        public void SaveOptionsAsync(StatisticsOptions options, long userID, object userState) {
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientsCountBySettings", RequestElementName="GetPatientsCountBySettings", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetPatientsCountBySettingsResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPatientsCountBySettingsResult")]
        public int GetPatientsCount(Settings settings) {
            object[] results = this.Invoke("GetPatientsCount", new object[] {
                        settings});
            return ((int)(results[0]));
        }
        
        public void GetPatientsCountAsync(Settings settings) {
            this.GetPatientsCountAsync(settings, null);
        }
        
        public void GetPatientsCountAsync(Settings settings, object userState) {
            if ((this.GetPatientsCountOperationCompleted == null)) {
                this.GetPatientsCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsCountOperationCompleted);
            }
            this.InvokeAsync("GetPatientsCount", new object[] {
                        settings}, this.GetPatientsCountOperationCompleted, userState);
        }
        
        private void OnGetPatientsCountOperationCompleted(object arg) {
            if ((this.GetPatientsCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsCountCompleted(this, new GetPatientsCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetPatientsCount1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientsCountBySettingsAndLeistungsziffer", RequestElementName="GetPatientsCountBySettingsAndLeistungsziffer", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetPatientsCountBySettingsAndLeistungszifferResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPatientsCountBySettingsAndLeistungszifferResult")]
        public int GetPatientsCount(Settings settings, string fk5001) {
            object[] results = this.Invoke("GetPatientsCount1", new object[] {
                        settings,
                        fk5001});
            return ((int)(results[0]));
        }
        
        public void GetPatientsCount1Async(Settings settings, string fk5001) {
            this.GetPatientsCount1Async(settings, fk5001, null);
        }
        
        public void GetPatientsCount1Async(Settings settings, string fk5001, object userState) {
            if ((this.GetPatientsCount1OperationCompleted == null)) {
                this.GetPatientsCount1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsCount1OperationCompleted);
            }
            this.InvokeAsync("GetPatientsCount1", new object[] {
                        settings,
                        fk5001}, this.GetPatientsCount1OperationCompleted, userState);
        }
        
        private void OnGetPatientsCount1OperationCompleted(object arg) {
            if ((this.GetPatientsCount1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsCount1Completed(this, new GetPatientsCount1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTopMostFrequentPackages", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PackageCollection GetTopMostFrequentPackages(long costCenterId, long patientId, int maxResults) {
            object[] results = this.Invoke("GetTopMostFrequentPackages", new object[] {
                        costCenterId,
                        patientId,
                        maxResults});
            return ((PackageCollection)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPatientsByCostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByCostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PatientCollection Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PatientCollection)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPackagesByFrequencyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPackagesByFrequencyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PackageCollection Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetPackagesByFrequencyResponse)(this.results[0])).Packages;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetContractsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetContractsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContractCollection Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContractCollection)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetContracts1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetContracts1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContractCollection Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContractCollection)(this.results[0]));
            }
        }
    }
}
