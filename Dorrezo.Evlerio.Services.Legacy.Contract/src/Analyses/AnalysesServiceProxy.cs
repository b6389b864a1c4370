namespace Dorrezo.Evlerio.Services.Legacy.Contract.Analyses
{
	using System;
	using System.Web.Services;
	using System.Diagnostics;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Beo.Analyses;
	using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
	
	#pragma warning disable 1591
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="AnalysesServiceBinding", Namespace="http://dorrezo.example/p4m")]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	public class AnalysesServiceProxy : WebServiceAccessBase, IAnalysesService, System.IDisposable
	{
        private System.Threading.SendOrPostCallback GetChroniclerStatisticOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPseudoCypher88192StatisticOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDailyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntryFilesOperationCompleted;
        
        /// <remarks/>
        public AnalysesServiceProxy() {
            this.ServiceName = "AnalysesService";
        }
        
        /// <remarks/>
        public event GetEntryFilesCompletedEventHandler GetEntryFilesCompleted;

        /// <remarks/>
        public event GetDailyListCompletedEventHandler GetDailyListCompleted;
        /// <remarks/>
        public event GetChroniclerStatisticCompletedEventHandler GetChroniclerStatisticCompleted;
        /// <remarks/>
        public event GetPseudoCypher88192StatisticCompletedEventHandler GetPseudoCypher88192StatisticCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetEntryFiles", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NewEntryFiles GetEntryFiles(EntryFilesRequest r) {
            object[] results = this.Invoke("GetEntryFiles", new object[] {
                        r});
            return ((NewEntryFiles)(results[0]));
        }
        
        /// <remarks/>
        public void GetEntryFilesAsync(EntryFilesRequest r) {
            this.GetEntryFilesAsync(r, null);
        }
        
        /// <remarks/>
        public void GetEntryFilesAsync(EntryFilesRequest r, object userState) {
            if ((this.GetEntryFilesOperationCompleted == null)) {
                this.GetEntryFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntryFilesOperationCompleted);
            }
            this.InvokeAsync("GetEntryFiles", new object[] {
                        r}, this.GetEntryFilesOperationCompleted, userState);
        }
        
        private void OnGetEntryFilesOperationCompleted(object arg) {
            if ((this.GetEntryFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntryFilesCompleted(this, new GetEntryFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetDailyList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DailyList GetDailyList(DailyListRequest r) {
            object[] results = this.Invoke("GetDailyList", new object[] {
                        r});
            return ((DailyList)(results[0]));
        }
        
        /// <remarks/>
        public void GetDailyListAsync(DailyListRequest r) {
            this.GetDailyListAsync(r, null);
        }
        
        /// <remarks/>
        public void GetDailyListAsync(DailyListRequest r, object userState) {
            if ((this.GetDailyListOperationCompleted == null)) {
                this.GetDailyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDailyListOperationCompleted);
            }
            this.InvokeAsync("GetDailyList", new object[] {
                        r}, this.GetDailyListOperationCompleted, userState);
        }
        
        private void OnGetDailyListOperationCompleted(object arg) {
            if ((this.GetDailyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDailyListCompleted(this, new GetDailyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetChroniclerStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientList GetChroniclerStatistic(DailyListRequest r) {
            object[] results = this.Invoke("GetChroniclerStatistic", new object[] {
                        r});
            return ((PatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetChroniclerStatisticAsync(DailyListRequest r) {
            this.GetChroniclerStatisticAsync(r, null);
        }
        
        /// <remarks/>
        public void GetChroniclerStatisticAsync(DailyListRequest r, object userState) {
            if ((this.GetChroniclerStatisticOperationCompleted == null)) {
                this.GetChroniclerStatisticOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChroniclerStatisticOperationCompleted);
            }
            this.InvokeAsync("GetChroniclerStatistic", new object[] {
                        r}, this.GetChroniclerStatisticOperationCompleted, userState);
        }
        
        private void OnGetChroniclerStatisticOperationCompleted(object arg) {
            if ((this.GetChroniclerStatisticCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChroniclerStatisticCompleted(this, new GetChroniclerStatisticCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetPseudoCypher88192Statistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientList GetPseudoCypher88192Statistic(DailyListRequest r) {
            object[] results = this.Invoke("GetPseudoCypher88192Statistic", new object[] {
                        r});
            return ((PatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPseudoCypher88192StatisticAsync(DailyListRequest r) {
            this.GetPseudoCypher88192StatisticAsync(r, null);
        }
        
        /// <remarks/>
        public void GetPseudoCypher88192StatisticAsync(DailyListRequest r, object userState) {
            if ((this.GetPseudoCypher88192StatisticOperationCompleted == null)) {
                this.GetPseudoCypher88192StatisticOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPseudoCypher88192StatisticOperationCompleted);
            }
            this.InvokeAsync("GetPseudoCypher88192Statistic", new object[] {
                        r}, this.GetPseudoCypher88192StatisticOperationCompleted, userState);
        }
        
        private void OnGetPseudoCypher88192StatisticOperationCompleted(object arg) {
            if ((this.GetPseudoCypher88192StatisticCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPseudoCypher88192StatisticCompleted(this, new GetPseudoCypher88192StatisticCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SetPatientOpened", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetPatientOpened(PatientOpenedValues r) {
            this.Invoke("SetPatientOpened", new object[] {
                        r});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetScheinListCount", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScheinListCount GetScheinListCount(ScheinListCountRequest r) {
            object[] results = this.Invoke("GetScheinListCount", new object[] {
                        r});
            return ((ScheinListCount)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetPatientListByLeistung", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientListWithSchein GetPatientListByLeistung(PatientListByLeistungRequest r) {
            object[] results = this.Invoke("GetPatientListByLeistung", new object[] {
                        r});
            return ((PatientListWithSchein)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetCypherStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CypherStatistic GetCypherStatistic(CypherStatisticRequest r) {
            object[] results = this.Invoke("GetCypherStatistic", new object[] {
                        r});
            return ((CypherStatistic)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetTimeProfileStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TimeProfileStatistic GetTimeProfileStatistic(TimeProfileStatisticRequest r) {
            object[] results = this.Invoke("GetTimeProfileStatistic", new object[] {
                        r});
            return ((TimeProfileStatistic)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetPrescriptionStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrescriptionStatistic GetPrescriptionStatistic(PrescriptionStatisticRequest r) {
            object[] results = this.Invoke("GetPrescriptionStatistic", new object[] {
                        r});
            return ((PrescriptionStatistic)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetScheinSearchStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScheinSearchStatistic GetScheinSearchStatistic(ScheinSearchStatisticRequest r) {
            object[] results = this.Invoke("GetScheinSearchStatistic", new object[] {
                        r});
            return ((ScheinSearchStatistic)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetDiagnosesStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DiagnosesStatistic GetDiagnosesStatistic(DiagnosesStatisticRequest r) {
            object[] results = this.Invoke("GetDiagnosesStatistic", new object[] {
                        r});
            return ((DiagnosesStatistic)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetPatientCombinedSearchStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientCombinedSearchList GetPatientCombinedSearchStatistic(PatientCombinedSearchStatisticRequest r) {
            object[] results = this.Invoke("GetPatientCombinedSearchStatistic", new object[] {
                        r});
            return ((PatientCombinedSearchList)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetRGVStatistic", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RGVStatistic GetRGVStatistic(RGVStatisticRequest r) {
            object[] results = this.Invoke("GetRGVStatistic", new object[] {
                        r});
            return ((RGVStatistic)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadRGVStatisticOptions", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RGVStatisticOptions LoadRGVStatisticOptions(long costCenterId, long careProviderId, int quarterIndex) {
            object[] results = this.Invoke("LoadRGVStatisticOptions", new object[] {
                        costCenterId,
                        careProviderId,
                        quarterIndex});
            return ((RGVStatisticOptions)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveRGVStatisticOptions", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveRGVStatisticOptions(RGVStatisticOptions rgvo) {
            object[] results = this.Invoke("SaveRGVStatisticOptions", new object[] {
                        rgvo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetVERAHList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DailyList GetVERAHList(DailyListRequest r) {
            object[] results = this.Invoke("GetVERAHList", new object[] {
                        r});
            return ((DailyList)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetOBVINORList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DailyList GetOBVINORList(DailyListRequest r) {
            object[] results = this.Invoke("GetOBVINORList", new object[] {
                        r});
            return ((DailyList)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetKRWList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KRWDiagnosesStatistic GetKRWList(KRWStatisticRequest r) {
            object[] results = this.Invoke("GetKRWList", new object[] {
                        r});
            return ((KRWDiagnosesStatistic)(results[0]));
        }
	} 
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetEntryFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEntryFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Dorrezo.Evlerio.Beo.Analyses.SmartObjects.NewEntryFiles Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Analyses.SmartObjects.NewEntryFiles)(this.results[0]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetDailyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDailyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Dorrezo.Evlerio.Beo.Analyses.SmartObjects.DailyList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Analyses.SmartObjects.DailyList)(this.results[0]));
            }
        }
    }
}
