namespace Dorrezo.Evlerio.Services.BackgroundProcess.Contract
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Client;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="JobManagementServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class JobManagementServiceProxy : WebServiceAccessBase, IJobManagementService  {
        
        private System.Threading.SendOrPostCallback ProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListJobsOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryJobStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback TerminateJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkloadOperationCompleted;
        
        public JobManagementServiceProxy() {
            this.ServiceName = "JobManagementService";
        }
        
        public event ProcessCompletedEventHandler ProcessCompleted;
        
        public event ListJobsCompletedEventHandler ListJobsCompleted;
        
        public event QueryJobStatusCompletedEventHandler QueryJobStatusCompleted;
        
        public event TerminateJobCompletedEventHandler TerminateJobCompleted;
        
        public event GetWorkloadCompletedEventHandler GetWorkloadCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/Process", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long Process(Job job) {
            object[] results = this.Invoke("Process", new object[] {
                        job});
            return ((long)(results[0]));
        }
        
        public void ProcessAsync(Job job) {
            this.ProcessAsync(job, null);
        }
        
        public void ProcessAsync(Job job, object userState) {
            if ((this.ProcessOperationCompleted == null)) {
                this.ProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessOperationCompleted);
            }
            this.InvokeAsync("Process", new object[] {
                        job}, this.ProcessOperationCompleted, userState);
        }
        
        private void OnProcessOperationCompleted(object arg) {
            if ((this.ProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessCompleted(this, new ProcessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ListJobs", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Job[] ListJobs(JobStatus status) {
            object[] results = this.Invoke("ListJobs", new object[] {
                        status});
            return ((Job[])(results[0]));
        }
        
        public void ListJobsAsync(JobStatus status) {
            this.ListJobsAsync(status, null);
        }
        
        public void ListJobsAsync(JobStatus status, object userState) {
            if ((this.ListJobsOperationCompleted == null)) {
                this.ListJobsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListJobsOperationCompleted);
            }
            this.InvokeAsync("ListJobs", new object[] {
                        status}, this.ListJobsOperationCompleted, userState);
        }
        
        private void OnListJobsOperationCompleted(object arg) {
            if ((this.ListJobsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListJobsCompleted(this, new ListJobsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/QueryJobStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Job QueryJobStatus(long jobId) {
            object[] results = this.Invoke("QueryJobStatus", new object[] {
                        jobId});
            return ((Job)(results[0]));
        }
        
        public void QueryJobStatusAsync(long jobId) {
            this.QueryJobStatusAsync(jobId, null);
        }
        
        public void QueryJobStatusAsync(long jobId, object userState) {
            if ((this.QueryJobStatusOperationCompleted == null)) {
                this.QueryJobStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryJobStatusOperationCompleted);
            }
            this.InvokeAsync("QueryJobStatus", new object[] {
                        jobId}, this.QueryJobStatusOperationCompleted, userState);
        }
        
        private void OnQueryJobStatusOperationCompleted(object arg) {
            if ((this.QueryJobStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryJobStatusCompleted(this, new QueryJobStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TerminateJob", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TerminateJob(long jobId) {
            object[] results = this.Invoke("TerminateJob", new object[] {
                        jobId});
            return ((bool)(results[0]));
        }
        
        public void TerminateJobAsync(long jobId) {
            this.TerminateJobAsync(jobId, null);
        }
        
        public void TerminateJobAsync(long jobId, object userState) {
            if ((this.TerminateJobOperationCompleted == null)) {
                this.TerminateJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTerminateJobOperationCompleted);
            }
            this.InvokeAsync("TerminateJob", new object[] {
                        jobId}, this.TerminateJobOperationCompleted, userState);
        }
        
        private void OnTerminateJobOperationCompleted(object arg) {
            if ((this.TerminateJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TerminateJobCompleted(this, new TerminateJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetWorkload", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Workload GetWorkload() {
            object[] results = this.Invoke("GetWorkload", new object[0]);
            return ((Workload)(results[0]));
        }
        
        public void GetWorkloadAsync() {
            this.GetWorkloadAsync(null);
        }
        
        public void GetWorkloadAsync(object userState) {
            if ((this.GetWorkloadOperationCompleted == null)) {
                this.GetWorkloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkloadOperationCompleted);
            }
            this.InvokeAsync("GetWorkload", new object[0], this.GetWorkloadOperationCompleted, userState);
        }
        
        private void OnGetWorkloadOperationCompleted(object arg) {
            if ((this.GetWorkloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkloadCompleted(this, new GetWorkloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProcessCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ProcessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListJobsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListJobsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Job[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Job[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QueryJobStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal QueryJobStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Job Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Job)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TerminateJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TerminateJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public class GetWorkloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWorkloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Workload Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Workload)(this.results[0]));
            }
        }
    }
}
