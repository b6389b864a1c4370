using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPatientFromAdtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetPatientFromAdtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.DataExchange.Xdt.Adt.AdtImportInformation Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.DataExchange.Xdt.Adt.AdtImportInformation)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPatientFromBdtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetPatientFromBdtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public Dorrezo.Common.Collections.DictionaryWrapper<long, string> missingFileData {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Common.Collections.DictionaryWrapper<long, string>)(this.results[1]));
            }
        }
        
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient unmappedPatient {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient)(this.results[2]));
            }
        }
        
        public long[] mappedIds {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long[])(this.results[3]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertPatientDataFromBdtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal InsertPatientDataFromBdtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public Dorrezo.Common.Collections.DictionaryWrapper<long, string> missingFileData {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Common.Collections.DictionaryWrapper<long, string>)(this.results[1]));
            }
        }
        
        public long[] mappedIds {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long[])(this.results[2]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertTreatmentPackageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal InsertTreatmentPackageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Common.Collections.DictionaryWrapper<long, string> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Common.Collections.DictionaryWrapper<long, string>)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertUeberweisungDataFromPdfCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal InsertUeberweisungDataFromPdfCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertRezeptDataFromPdfCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal InsertRezeptDataFromPdfCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertKHEinweisungDataFromPdfCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal InsertKHEinweisungDataFromPdfCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetDataExchangeImportRecordByHashValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetDataExchangeImportRecordByHashValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.DataExchange.DataExchangeImportRecord Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.DataExchange.DataExchangeImportRecord)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetDataExchangeImportRecordByReferenceObjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetDataExchangeImportRecordByReferenceObjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.DataExchange.DataExchangeImportRecord[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.DataExchange.DataExchangeImportRecord[])(this.results[0]));
            }
        }
    }
}

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Allergy
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AllergyServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class AllergyServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IAllergyService {
        
        private System.Threading.SendOrPostCallback InsertAllergyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAllergyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAllergyOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllergyByIdOperationCompleted;
        
        public AllergyServiceProxy() {
            this.ServiceName = "Allergy";
        }
        
        public event InsertAllergyCompletedEventHandler InsertAllergyCompleted;
        
        public event UpdateAllergyCompletedEventHandler UpdateAllergyCompleted;
        
        public event DeleteAllergyCompletedEventHandler DeleteAllergyCompleted;

        public event GetAllergyByIdCompletedEventHandler GetAllergyByIdCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertAllergy", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry InsertAllergy(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("InsertAllergy", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        public void InsertAllergyAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.InsertAllergyAsync(entry, null);
        }
        
        public void InsertAllergyAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.InsertAllergyOperationCompleted == null)) {
                this.InsertAllergyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertAllergyOperationCompleted);
            }
            this.InvokeAsync("InsertAllergy", new object[] {
                        entry}, this.InsertAllergyOperationCompleted, userState);
        }
        
        private void OnInsertAllergyOperationCompleted(object arg) {
            if ((this.InsertAllergyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertAllergyCompleted(this, new InsertAllergyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateAllergy", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry UpdateAllergy(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("UpdateAllergy", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        public void UpdateAllergyAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.UpdateAllergyAsync(entry, null);
        }
        
        public void UpdateAllergyAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.UpdateAllergyOperationCompleted == null)) {
                this.UpdateAllergyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAllergyOperationCompleted);
            }
            this.InvokeAsync("UpdateAllergy", new object[] {
                        entry}, this.UpdateAllergyOperationCompleted, userState);
        }
        
        private void OnUpdateAllergyOperationCompleted(object arg) {
            if ((this.UpdateAllergyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAllergyCompleted(this, new UpdateAllergyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAllergy", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAllergy(long allergyId) {
            this.Invoke("DeleteAllergy", new object[] {
                        allergyId});
        }
        
        public void DeleteAllergyAsync(long allergyId) {
            this.DeleteAllergyAsync(allergyId, null);
        }
        
        public void DeleteAllergyAsync(long allergyId, object userState) {
            if ((this.DeleteAllergyOperationCompleted == null)) {
                this.DeleteAllergyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAllergyOperationCompleted);
            }
            this.InvokeAsync("DeleteAllergy", new object[] {
                        allergyId}, this.DeleteAllergyOperationCompleted, userState);
        }
        
        private void OnDeleteAllergyOperationCompleted(object arg) {
            if ((this.DeleteAllergyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAllergyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllergyById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Allergy.Allergy GetAllergyById(long allergyId) {
            object[] results = this.Invoke("GetAllergyById", new object[] {
                        allergyId});
            return ((Dorrezo.Evlerio.Beo.Allergy.Allergy)(results[0]));
        }
        
        public void GetAllergyByIdAsync(long allergyId) {
            this.GetAllergyByIdAsync(allergyId, null);
        }
        
        public void GetAllergyByIdAsync(long allergyId, object userState) {
            if ((this.GetAllergyByIdOperationCompleted == null)) {
                this.GetAllergyByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllergyByIdOperationCompleted);
            }
            this.InvokeAsync("GetAllergyById", new object[] {
                        allergyId}, this.GetAllergyByIdOperationCompleted, userState);
        }
        
        private void OnGetAllergyByIdOperationCompleted(object arg) {
            if ((this.GetAllergyByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllergyByIdCompleted(this, new GetAllergyByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertAllergyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertAllergyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateAllergyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateAllergyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAllergyByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllergyByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Allergy.Allergy Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Allergy.Allergy)(this.results[0]));
            }
        }
    }
}

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DailyStatisticServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DailyStatisticServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IDailyStatisticService {
        
        private System.Threading.SendOrPostCallback GetDailyStatisticOperationCompleted;

        private System.Threading.SendOrPostCallback GetIvDailyStatisticOperationCompleted;
        
        public DailyStatisticServiceProxy() {
            this.ServiceName = "DailyStatisticService";
        }
        
        public event GetDailyStatisticCompletedEventHandler GetDailyStatisticCompleted;

        public event GetIvDailyStatisticCompletedEventHandler GetIvDailyStatisticCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDailyStatistic", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.DailyStatisticResult[] GetDailyStatistic(Dorrezo.Evlerio.Security.AccountingMode gebOrd, long[] surgeries, long[] careProviders, System.DateTime startDate, System.DateTime endDate, string patientSearchString, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[] scheinType, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe[] scheinUnterGrp, string ik, bool searchPatientId, Dorrezo.Evlerio.Beo.PatientManagement.GenderDef[] gender, string birthDate, bool ascendingSortOrder, bool UseLeistungenInsteadOfPatientVisit) {
            object[] results = this.Invoke("GetDailyStatistic", new object[] {
                        gebOrd,
                        surgeries,
                        careProviders,
                        startDate,
                        endDate,
                        patientSearchString,
                        scheinType,
                        scheinUnterGrp,
                        ik,
                        searchPatientId,
                        gender,
                        birthDate,
                        ascendingSortOrder,
                        UseLeistungenInsteadOfPatientVisit});
            return ((Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.DailyStatisticResult[])(results[0]));
        }
        
        public void GetDailyStatisticAsync(Dorrezo.Evlerio.Security.AccountingMode gebOrd, long[] surgeries, long[] careProviders, System.DateTime startDate, System.DateTime endDate, string patientSearchString, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[] scheinType, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe[] scheinUnterGrp, string ik, bool searchPatientId, Dorrezo.Evlerio.Beo.PatientManagement.GenderDef[] gender, string birthDate, bool ascendingSortOrder, bool UseLeistungenInsteadOfPatientVisit) {
            this.GetDailyStatisticAsync(gebOrd, surgeries, careProviders, startDate, endDate, patientSearchString, scheinType, scheinUnterGrp, ik, searchPatientId, gender, birthDate, ascendingSortOrder, UseLeistungenInsteadOfPatientVisit, null);
        }
        
        public void GetDailyStatisticAsync(Dorrezo.Evlerio.Security.AccountingMode gebOrd, long[] surgeries, long[] careProviders, System.DateTime startDate, System.DateTime endDate, string patientSearchString, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[] scheinType, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe[] scheinUnterGrp, string ik, bool searchPatientId, Dorrezo.Evlerio.Beo.PatientManagement.GenderDef[] gender, string birthDate, bool ascendingSortOrder, bool UseLeistungenInsteadOfPatientVisit, object userState) {
            if ((this.GetDailyStatisticOperationCompleted == null)) {
                this.GetDailyStatisticOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDailyStatisticOperationCompleted);
            }
            this.InvokeAsync("GetDailyStatistic", new object[] {
                        gebOrd,
                        surgeries,
                        careProviders,
                        startDate,
                        endDate,
                        patientSearchString,
                        scheinType,
                        scheinUnterGrp,
                        ik,
                        searchPatientId,
                        gender,
                        birthDate,
                        ascendingSortOrder,
                        UseLeistungenInsteadOfPatientVisit}, this.GetDailyStatisticOperationCompleted, userState);
        }
        
        private void OnGetDailyStatisticOperationCompleted(object arg) {
            if ((this.GetDailyStatisticCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDailyStatisticCompleted(this, new GetDailyStatisticCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetIvDailyStatistic", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.DailyStatisticResult[] GetIvDailyStatistic(long costCenterId, long[] careProviders, Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.IVDailyStatisticType type, System.DateTime startDate, System.DateTime endDate, string identifyingName, Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer ziffer, string ik, Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.ScheinAccountingState accountingState, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> oustandingItems, bool ascendingSortOrder, bool filterLeistungen, int pageSize, int pageNum) {
            object[] results = this.Invoke("GetIvDailyStatistic", new object[] {
                        costCenterId,
                        careProviders,
                        type,
                        startDate,
                        endDate,
                        identifyingName,
                        ziffer,
                        ik,
                        accountingState,
                        oustandingItems,
                        ascendingSortOrder,
                        filterLeistungen,
                        pageSize,
                        pageNum});
            return ((Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.DailyStatisticResult[])(results[0]));
        }
        
        public void GetIvDailyStatisticAsync(Dorrezo.Evlerio.Security.Wrapper.DispatchType dispatchType, long costCenterId, long[] careProviders, Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.IVDailyStatisticType type, System.DateTime startDate, System.DateTime endDate, string identifyingName, Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer ziffer, string ik, Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.ScheinAccountingState accountingState, System.Nullable<bool> oustandingItems, bool ascendingSortOrder, bool filterLeistungen, int pageSize, int pageNum) {
            this.GetIvDailyStatisticAsync(dispatchType, costCenterId, careProviders, type, startDate, endDate, identifyingName, ziffer, ik, accountingState, oustandingItems, ascendingSortOrder, filterLeistungen, pageSize, pageNum, null);
        }
        
        public void GetIvDailyStatisticAsync(Dorrezo.Evlerio.Security.Wrapper.DispatchType dispatchType, long costCenterId, long[] careProviders, Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.IVDailyStatisticType type, System.DateTime startDate, System.DateTime endDate, string identifyingName, Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer ziffer, string ik, Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.ScheinAccountingState accountingState, System.Nullable<bool> oustandingItems, bool ascendingSortOrder, bool filterLeistungen, int pageSize, int pageNum, object userState) {
            if ((this.GetIvDailyStatisticOperationCompleted == null)) {
                this.GetIvDailyStatisticOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIvDailyStatisticOperationCompleted);
            }
            this.InvokeAsync("GetIvDailyStatistic", new object[] {
                        costCenterId,
                        careProviders,
                        type,
                        startDate,
                        endDate,
                        identifyingName,
                        ziffer,
                        ik,
                        accountingState,
                        oustandingItems,
                        ascendingSortOrder,
                        filterLeistungen,
                        pageSize,
                        pageNum}, this.GetIvDailyStatisticOperationCompleted, userState);
        }
        
        private void OnGetIvDailyStatisticOperationCompleted(object arg) {
            if ((this.GetIvDailyStatisticCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIvDailyStatisticCompleted(this, new GetIvDailyStatisticCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetIvDailyStatisticCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetIvDailyStatisticCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.DailyStatisticResult[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.DailyStatisticResult[])(this.results[0]));
            }
        }
    }
}
