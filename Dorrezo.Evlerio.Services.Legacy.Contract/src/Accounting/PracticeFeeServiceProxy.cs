using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting
{
    /// <summary>
    /// <para>dorrezo web service header file, created from 'PracticeFeeService' , provides a proxy for consuming the PracticeFeeService webservice</para>
    /// <remarks>Wizard Class</remarks>
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.ComponentModel.ToolboxItemAttribute(false)] 
    [System.Web.Services.WebServiceBindingAttribute(Name="PracticeFeeServiceBinding", Namespace="http://dorrezo.de/p4m")] 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public class PracticeFeeServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IPracticeFeeService, IDisposable 
    {
        /// <summary>
        /// Response notification for CreateNewPracticeFee.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateNewPracticeFeeOperationCompleted;

        /// <summary>
        /// Response notification for CreatePracticeFeeLeistung.
        /// </summary>
        private System.Threading.SendOrPostCallback CreatePracticeFeeLeistungOperationCompleted;

        /// <summary>
        /// Response notification for UpdatePracticeFee.
        /// </summary>
        private System.Threading.SendOrPostCallback UpdatePracticeFeeOperationCompleted;

        /// <summary>
        /// Response notification for GetPracticeFeeById.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPracticeFeeByIdOperationCompleted;

        /// <summary>
        /// Response notification for GetPracticeFeeForPatientAndQuarter.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPracticeFeeForPatientAndQuarterOperationCompleted;

        /// <summary>
        /// Response notification for GetAllPracticeFeesForPatient.
        /// </summary>
        private System.Threading.SendOrPostCallback GetAllPracticeFeesForPatientOperationCompleted;

        /// <summary>
        /// Response notification for GetPracticeFeeState.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPracticeFeeStateOperationCompleted;

        /// <summary>
        /// Response notification for GetPracticeFeeForSchein.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPracticeFeeForScheinOperationCompleted;

        /// <summary>
        /// Response notification for GetPracticeFeeForScheine.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPracticeFeeForScheineOperationCompleted;

        /// <summary>
        /// Response notification for GetScheinUebersichtAktuell.
        /// </summary>
        private System.Threading.SendOrPostCallback GetScheinUebersichtAktuellOperationCompleted;

        /// <summary>
        /// Response notification for GetScheinUebersichtGesamt.
        /// </summary>
        private System.Threading.SendOrPostCallback GetScheinUebersichtGesamtOperationCompleted;

        /// <summary>
        /// Response notification for DeletePracticeFee.
        /// </summary>
        private System.Threading.SendOrPostCallback DeletePracticeFeeOperationCompleted;

        /// <summary>
        /// Response notification for DeletePracticeFeeLeistungByLeistungId.
        /// </summary>
        private System.Threading.SendOrPostCallback DeletePracticeFeeLeistungByLeistungIdOperationCompleted;

        /// <summary>
        /// Response notification for SetDirectDebit.
        /// </summary>
        private System.Threading.SendOrPostCallback SetDirectDebitOperationCompleted;

        /// <summary>
        /// Response notification for GetDirectDebit.
        /// </summary>
        private System.Threading.SendOrPostCallback GetDirectDebitOperationCompleted;

        /// <summary>
        /// Response notification for PracticeFeeHasLeistung.
        /// </summary>
        private System.Threading.SendOrPostCallback PracticeFeeHasLeistungOperationCompleted;

        /// <summary>
        /// <para>dorrezo web service header file, created from 'PracticeFeeService' , provides a proxy for consuming the PracticeFeeService webservice</para>
        /// <remarks>Wizard Class</remarks>
        /// </summary>
        public PracticeFeeServiceProxy()
        {
            this.ServiceName = "PracticeFeeService";
        }

        /// <summary>
        /// Event notification for CreateNewPracticeFee operation.
        /// </summary>
        public event CreateNewPracticeFeeCompletedEventHandler CreateNewPracticeFeeCompleted;

        /// <summary>
        /// Event notification for CreatePracticeFeeLeistung operation.
        /// </summary>
        public event CreatePracticeFeeLeistungCompletedEventHandler CreatePracticeFeeLeistungCompleted;

        /// <summary>
        /// Event notification for UpdatePracticeFee operation.
        /// </summary>
        public event UpdatePracticeFeeCompletedEventHandler UpdatePracticeFeeCompleted;

        /// <summary>
        /// Event notification for GetPracticeFeeById operation.
        /// </summary>
        public event GetPracticeFeeByIdCompletedEventHandler GetPracticeFeeByIdCompleted;

        /// <summary>
        /// Event notification for GetPracticeFeeForPatientAndQuarter operation.
        /// </summary>
        public event GetPracticeFeeForPatientAndQuarterCompletedEventHandler GetPracticeFeeForPatientAndQuarterCompleted;

        /// <summary>
        /// Event notification for GetPracticeFeeState operation.
        /// </summary>
        public event GetPracticeFeeStateCompletedEventHandler GetPracticeFeeStateCompleted;

        /// <summary>
        /// Event notification for GetAllPracticeFeesForPatient operation.
        /// </summary>
        public event GetAllPracticeFeesForPatientCompletedEventHandler GetAllPracticeFeesForPatientCompleted;

        /// <summary>
        /// Event notification for GetPracticeFeeForSchein operation.
        /// </summary>
        public event GetPracticeFeeForScheinCompletedEventHandler GetPracticeFeeForScheinCompleted;

        /// <summary>
        /// Event notification for GetPracticeFeeForScheine operation.
        /// </summary>
        public event GetPracticeFeeForScheineCompletedEventHandler GetPracticeFeeForScheineCompleted;

        /// <summary>
        /// Event notification for GetScheinUebersichtAktuell operation.
        /// </summary>
        public event GetScheinUebersichtAktuellCompletedEventHandler GetScheinUebersichtAktuellCompleted;

        /// <summary>
        /// Event notification for GetScheinUebersichtGesamt operation.
        /// </summary>
        public event GetScheinUebersichtGesamtCompletedEventHandler GetScheinUebersichtGesamtCompleted;

        /// <summary>
        /// Event notification for DeletePracticeFee operation.
        /// </summary>
        public event DeletePracticeFeeCompletedEventHandler DeletePracticeFeeCompleted;

        /// <summary>
        /// Event notification for DeletePracticeFeeLeistungByLeistungId operation.
        /// </summary>
        public event DeletePracticeFeeLeistungByLeistungIdCompletedEventHandler DeletePracticeFeeLeistungByLeistungIdCompleted;

        /// <summary>
        /// Event notification for SetDirectDebit operation.
        /// </summary>
        public event SetDirectDebitCompletedEventHandler SetDirectDebitCompleted;

        /// <summary>
        /// Event notification for GetDirectDebit operation.
        /// </summary>
        public event GetDirectDebitCompletedEventHandler GetDirectDebitCompleted;

        /// <summary>
        /// Event notification for GetPracticeFeePaidCash operation.
        /// </summary>
        public event GetPracticeFeePaidCashCompletedEventHandler GetPracticeFeePaidCashCompleted;

        /// <summary>
        /// Event notification for PracticeFeeHasLeistung operation.
        /// </summary>
        public event PracticeFeeHasLeistungCompletedEventHandler PracticeFeeHasLeistungCompleted;

        /// <summary>
        /// <para>Creates a new PracticeFee and returnes it</para>
        /// </summary>
        /// <returns>
        /// <para>PracticeFee</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateNewPracticeFee", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PracticeFee CreateNewPracticeFee(PracticeFee practiceFee)
        {
            object[] results = this.Invoke("CreateNewPracticeFee", new object[] {
                        practiceFee});
            return ((PracticeFee)(results[0]));
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of CreateNewPracticeFee.</para>
        /// </summary>
        /// <param name="practiceFee">
        /// <para>PracticeFee</para>
        /// </param>
        public void CreateNewPracticeFeeAsync(PracticeFee practiceFee)
        {
            this.CreateNewPracticeFeeAsync(practiceFee, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of CreateNewPracticeFee.</para>
        /// </summary>
        /// <param name="practiceFee">
        /// <para>PracticeFee</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void CreateNewPracticeFeeAsync(PracticeFee practiceFee, object userState)
        {
            if ((this.CreateNewPracticeFeeOperationCompleted == null))
            {
                this.CreateNewPracticeFeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNewPracticeFeeOperationCompleted);
            }
            this.InvokeAsync("CreateNewPracticeFee", new object[] {
                        practiceFee}, this.CreateNewPracticeFeeOperationCompleted, userState);
        }
        
        private void OnCreateNewPracticeFeeOperationCompleted(object arg)
        {
            if ((this.CreateNewPracticeFeeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateNewPracticeFeeCompleted(this, new CreateNewPracticeFeeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Creates a new   PracticeFeeLeistung.&lt;br /&gt;</para>
        /// <para>returnes nix</para>
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreatePracticeFeeLeistung", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreatePracticeFeeLeistung(long practiceFeeID, long leistungID)
        {
            this.Invoke("CreatePracticeFeeLeistung", new object[] {
                        practiceFeeID,
                        leistungID});
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of CreatePracticeFeeLeistung.&lt;br /&gt;</para>
        /// </summary>
        /// <param name="practiceFeeID">
        /// <para>long</para>
        /// </param>
        /// <param name="leistungID">
        /// <para>long</para>
        /// </param>
        public void CreatePracticeFeeLeistungAsync(long practiceFeeID, long leistungID)
        {
            this.CreatePracticeFeeLeistungAsync(practiceFeeID, leistungID, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of CreatePracticeFeeLeistung.&lt;br /&gt;</para>
        /// </summary>
        /// <param name="practiceFeeID">
        /// <para>long</para>
        /// </param>
        /// <param name="leistungID">
        /// <para>long</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void CreatePracticeFeeLeistungAsync(long practiceFeeID, long leistungID, object userState)
        {
            if ((this.CreatePracticeFeeLeistungOperationCompleted == null))
            {
                this.CreatePracticeFeeLeistungOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePracticeFeeLeistungOperationCompleted);
            }
            this.InvokeAsync("CreatePracticeFeeLeistung", new object[] {
                        practiceFeeID,
                        leistungID}, this.CreatePracticeFeeLeistungOperationCompleted, userState);
        }
        
        private void OnCreatePracticeFeeLeistungOperationCompleted(object arg)
        {
            if ((this.CreatePracticeFeeLeistungCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePracticeFeeLeistungCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Updates the PracticeFee.&lt;br /&gt;</para>
        /// <para>Returns nix</para>
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePracticeFee", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePracticeFee(PracticeFee practiceFee)
        {
            this.Invoke("UpdatePracticeFee", new object[] {
                        practiceFee});
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of UpdatePracticeFee.&lt;br /&gt;</para>
        /// </summary>
        /// <param name="practiceFee">
        /// <para>PracticeFee</para>
        /// </param>
        public void UpdatePracticeFeeAsync(PracticeFee practiceFee)
        {
            this.UpdatePracticeFeeAsync(practiceFee, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of UpdatePracticeFee.&lt;br /&gt;</para>
        /// </summary>
        /// <param name="practiceFee">
        /// <para>PracticeFee</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void UpdatePracticeFeeAsync(PracticeFee practiceFee, object userState)
        {
            if ((this.UpdatePracticeFeeOperationCompleted == null))
            {
                this.UpdatePracticeFeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePracticeFeeOperationCompleted);
            }
            this.InvokeAsync("UpdatePracticeFee", new object[] {
                        practiceFee}, this.UpdatePracticeFeeOperationCompleted, userState);
        }
        
        private void OnUpdatePracticeFeeOperationCompleted(object arg)
        {
            if ((this.UpdatePracticeFeeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePracticeFeeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Gets a PF</para>
        /// </summary>
        /// <returns>
        /// <para>PracticeFee</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPracticeFeeById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PracticeFee GetPracticeFeeById(long practiceFeeId)
        {
            object[] results = this.Invoke("GetPracticeFeeById", new object[] {
                        practiceFeeId});
            return ((PracticeFee)(results[0]));
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeById.</para>
        /// </summary>
        /// <param name="practiceFeeId">
        /// <para>long</para>
        /// </param>
        public void GetPracticeFeeByIdAsync(long practiceFeeId)
        {
            this.GetPracticeFeeByIdAsync(practiceFeeId, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeById.</para>
        /// </summary>
        /// <param name="practiceFeeId">
        /// <para>long</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void GetPracticeFeeByIdAsync(long practiceFeeId, object userState)
        {
            if ((this.GetPracticeFeeByIdOperationCompleted == null))
            {
                this.GetPracticeFeeByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPracticeFeeByIdOperationCompleted);
            }
            this.InvokeAsync("GetPracticeFeeById", new object[] {
                        practiceFeeId}, this.GetPracticeFeeByIdOperationCompleted, userState);
        }
        
        private void OnGetPracticeFeeByIdOperationCompleted(object arg)
        {
            if ((this.GetPracticeFeeByIdCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPracticeFeeByIdCompleted(this, new GetPracticeFeeByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Get an active PracticeFee for a certain quarter for a specified Patient, if none available a new one is created and returned. returns null if none could be loaded or created.&lt;br/&gt;</para>
        /// </summary>
        /// <returns>
        /// <para>PracticeFee[]</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPracticeFeeForPatientAndQuarter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PracticeFee[] GetPracticeFeeForPatientAndQuarter(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, System.DateTime date)
        {
            object[] results = this.Invoke("GetPracticeFeeForPatientAndQuarter", new object[] {
                        patient,
                        date});
            return ((PracticeFee[])(results[0]));
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeForPatientAndQuarter.&lt;br/&gt;</para>
        /// </summary>
        /// <param name="patient">
        /// <para>Patient</para>
        /// </param>
        /// <param name="date">
        /// <para>DateTime</para>
        /// </param>
        public void GetPracticeFeeForPatientAndQuarterAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, System.DateTime date)
        {
            this.GetPracticeFeeForPatientAndQuarterAsync(patient, date, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeForPatientAndQuarter.&lt;br/&gt;</para>
        /// </summary>
        /// <param name="patient">
        /// <para>Patient</para>
        /// </param>
        /// <param name="date">
        /// <para>DateTime</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void GetPracticeFeeForPatientAndQuarterAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, System.DateTime date, object userState)
        {
            if ((this.GetPracticeFeeForPatientAndQuarterOperationCompleted == null))
            {
                this.GetPracticeFeeForPatientAndQuarterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPracticeFeeForPatientAndQuarterOperationCompleted);
            }
            this.InvokeAsync("GetPracticeFeeForPatientAndQuarter", new object[] {
                        patient,
                        date}, this.GetPracticeFeeForPatientAndQuarterOperationCompleted, userState);
        }
        
        private void OnGetPracticeFeeForPatientAndQuarterOperationCompleted(object arg)
        {
            if ((this.GetPracticeFeeForPatientAndQuarterCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPracticeFeeForPatientAndQuarterCompleted(this, new GetPracticeFeeForPatientAndQuarterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>returns the PracticeFees for the Patient</para>
        /// </summary>
        /// <returns>
        /// <para>PracticeFee[]</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllPracticeFeesForPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PracticeFee[] GetAllPracticeFeesForPatient(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            object[] results = this.Invoke("GetAllPracticeFeesForPatient", new object[] {
                        patient});
            return ((PracticeFee[])(results[0]));
        }
        
        /// <summary>
        /// <para>Get the Practice Fee-state</para>
        /// </summary>
        /// <returns>
        /// <para>dorrezo.Accounting.PracticeFeeManagement.PracticeFee.PracticeFeeStateOverView[]</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPracticeFeeState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PracticeFeeStateOverView[] GetPracticeFeeState(System.DateTime fromDate, System.DateTime untilDate, string accountingType, string practiceFeeState, string kvArea, long costCenterId)
        {
            object[] results = this.Invoke("GetPracticeFeeState", new object[] {
                        fromDate,
                        untilDate,
                        accountingType,
                        practiceFeeState,
                        kvArea,
                        costCenterId});
            return ((PracticeFeeStateOverView[])(results[0]));
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetAllPracticeFeesForPatient.</para>
        /// </summary>
        /// <param name="patient">
        /// <para>Patient</para>
        /// </param>
        public void GetAllPracticeFeesForPatientAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            this.GetAllPracticeFeesForPatientAsync(patient, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetAllPracticeFeesForPatient.</para>
        /// </summary>
        /// <param name="patient">
        /// <para>Patient</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void GetAllPracticeFeesForPatientAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, object userState)
        {
            if ((this.GetAllPracticeFeesForPatientOperationCompleted == null))
            {
                this.GetAllPracticeFeesForPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllPracticeFeesForPatientOperationCompleted);
            }
            this.InvokeAsync("GetAllPracticeFeesForPatient", new object[] {
                        patient}, this.GetAllPracticeFeesForPatientOperationCompleted, userState);
        }
        
        private void OnGetAllPracticeFeesForPatientOperationCompleted(object arg)
        {
            if ((this.GetAllPracticeFeesForPatientCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllPracticeFeesForPatientCompleted(this, new GetAllPracticeFeesForPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeState.</para>
        /// </summary>
        /// <param name="fromDate">
        /// <para>DateTime</para>
        /// </param>
        /// <param name="untilDate">
        /// <para>DateTime</para>
        /// </param>
        /// <param name="accountingType">
        /// <para>string</para>
        /// </param>
        /// <param name="practiceFeeState">
        /// <para>string</para>
        /// </param>
        /// <param name="kvArea">
        /// <para>string</para>
        /// </param>
        /// <param name="costCenterId">
        /// <para>long</para>
        /// </param>
        public void GetPracticeFeeStateAsync(System.DateTime fromDate, System.DateTime untilDate, string accountingType, string practiceFeeState, string kvArea, long costCenterId)
        {
            this.GetPracticeFeeStateAsync(fromDate, untilDate, accountingType, practiceFeeState, kvArea, costCenterId, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeState.</para>
        /// </summary>
        /// <param name="fromDate">
        /// <para>DateTime</para>
        /// </param>
        /// <param name="untilDate">
        /// <para>DateTime</para>
        /// </param>
        /// <param name="accountingType">
        /// <para>string</para>
        /// </param>
        /// <param name="practiceFeeState">
        /// <para>string</para>
        /// </param>
        /// <param name="kvArea">
        /// <para>string</para>
        /// </param>
        /// <param name="costCenterId">
        /// <para>long</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void GetPracticeFeeStateAsync(System.DateTime fromDate, System.DateTime untilDate, string accountingType, string practiceFeeState, string kvArea, long costCenterId, object userState)
        {
            if ((this.GetPracticeFeeStateOperationCompleted == null))
            {
                this.GetPracticeFeeStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPracticeFeeStateOperationCompleted);
            }
            this.InvokeAsync("GetPracticeFeeState", new object[] {
                        fromDate,
                        untilDate,
                        accountingType,
                        practiceFeeState,
                        kvArea,
                        costCenterId}, this.GetPracticeFeeStateOperationCompleted, userState);
        }
        
        private void OnGetPracticeFeeStateOperationCompleted(object arg)
        {
            if ((this.GetPracticeFeeStateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPracticeFeeStateCompleted(this, new GetPracticeFeeStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Gets the PF for a schein, if none exists a new one is created</para>
        /// </summary>
        /// <returns>
        /// <para>PracticeFee</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPracticeFeeForSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PracticeFee GetPracticeFeeForSchein(long scheinId)
        {
            object[] results = this.Invoke("GetPracticeFeeForSchein", new object[] {
                        scheinId});
            return ((PracticeFee)(results[0]));
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeForSchein.</para>
        /// </summary>
        /// <param name="scheinId">
        /// <para>long</para>
        /// </param>
        public void GetPracticeFeeForScheinAsync(long scheinId)
        {
            this.GetPracticeFeeForScheinAsync(scheinId, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeForSchein.</para>
        /// </summary>
        /// <param name="scheinId">
        /// <para>long</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void GetPracticeFeeForScheinAsync(long scheinId, object userState)
        {
            if ((this.GetPracticeFeeForScheinOperationCompleted == null))
            {
                this.GetPracticeFeeForScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPracticeFeeForScheinOperationCompleted);
            }
            this.InvokeAsync("GetPracticeFeeForSchein", new object[] {
                        scheinId}, this.GetPracticeFeeForScheinOperationCompleted, userState);
        }
        
        private void OnGetPracticeFeeForScheinOperationCompleted(object arg)
        {
            if ((this.GetPracticeFeeForScheinCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPracticeFeeForScheinCompleted(this, new GetPracticeFeeForScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Gets the PF for a connected schein, the scheinIds are the isLast scheinId</para>
        /// </summary>
        /// <returns>
        /// <para>PracticeFee[]</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPracticeFeeForScheine", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PracticeFee[] GetPracticeFeeForScheine(long[] scheinIds)
        {
            object[] results = this.Invoke("GetPracticeFeeForScheine", new object[] {
                        scheinIds});
            return ((PracticeFee[])(results[0]));
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeForScheine.</para>
        /// </summary>
        /// <param name="scheinIds">
        /// <para>dorrezo.Accounting.PracticeFeeManagement.PracticeFeeService.GetPracticeFeeForScheine.scheinIds[]</para>
        /// </param>
        public void GetPracticeFeeForScheineAsync(long[] scheinIds)
        {
            this.GetPracticeFeeForScheineAsync(scheinIds, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of GetPracticeFeeForScheine.</para>
        /// </summary>
        /// <param name="scheinIds">
        /// <para>dorrezo.Accounting.PracticeFeeManagement.PracticeFeeService.GetPracticeFeeForScheine.scheinIds[]</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void GetPracticeFeeForScheineAsync(long[] scheinIds, object userState)
        {
            if ((this.GetPracticeFeeForScheineOperationCompleted == null))
            {
                this.GetPracticeFeeForScheineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPracticeFeeForScheineOperationCompleted);
            }
            this.InvokeAsync("GetPracticeFeeForScheine", new object[] {
                        scheinIds}, this.GetPracticeFeeForScheineOperationCompleted, userState);
        }
        
        private void OnGetPracticeFeeForScheineOperationCompleted(object arg)
        {
            if ((this.GetPracticeFeeForScheineCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPracticeFeeForScheineCompleted(this, new GetPracticeFeeForScheineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheinUebersichtAktuell", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScheinUebersicht[] GetScheinUebersichtAktuell(long patientId, int quarter)
        {
            object[] results = this.Invoke("GetScheinUebersichtAktuell", new object[] {
                        patientId,
                        quarter});
            return ((ScheinUebersicht[])(results[0]));
        }
        
        public void GetScheinUebersichtAktuellAsync(long patientId, int quarter)
        {
            this.GetScheinUebersichtAktuellAsync(patientId, quarter, null);
        }
        
        public void GetScheinUebersichtAktuellAsync(long patientId, int quarter, object userState)
        {
            if ((this.GetScheinUebersichtAktuellOperationCompleted == null))
            {
                this.GetScheinUebersichtAktuellOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheinUebersichtAktuellOperationCompleted);
            }
            this.InvokeAsync("GetScheinUebersichtAktuell", new object[] {
                        patientId,
                        quarter}, this.GetScheinUebersichtAktuellOperationCompleted, userState);
        }
        
        private void OnGetScheinUebersichtAktuellOperationCompleted(object arg)
        {
            if ((this.GetScheinUebersichtAktuellCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheinUebersichtAktuellCompleted(this, new GetScheinUebersichtAktuellCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheinUebersichtGesamt", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScheinUebersicht[] GetScheinUebersichtGesamt(long patientId)
        {
            object[] results = this.Invoke("GetScheinUebersichtGesamt", new object[] {
                        patientId});
            return ((ScheinUebersicht[])(results[0]));
        }
        
        public void GetScheinUebersichtGesamtAsync(long patientId)
        {
            this.GetScheinUebersichtGesamtAsync(patientId, null);
        }
        
        public void GetScheinUebersichtGesamtAsync(long patientId, object userState)
        {
            if ((this.GetScheinUebersichtGesamtOperationCompleted == null))
            {
                this.GetScheinUebersichtGesamtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheinUebersichtGesamtOperationCompleted);
            }
            this.InvokeAsync("GetScheinUebersichtGesamt", new object[] {
                        patientId}, this.GetScheinUebersichtGesamtOperationCompleted, userState);
        }
        
        private void OnGetScheinUebersichtGesamtOperationCompleted(object arg)
        {
            if ((this.GetScheinUebersichtGesamtCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheinUebersichtGesamtCompleted(this, new GetScheinUebersichtGesamtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Delete a practicefee and all its items</para>
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePracticeFee", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePracticeFee(long practiceFeeId)
        {
            this.Invoke("DeletePracticeFee", new object[] {
                        practiceFeeId});
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of DeletePracticeFee.</para>
        /// </summary>
        /// <param name="practiceFeeId">
        /// <para>long</para>
        /// </param>
        public void DeletePracticeFeeAsync(long practiceFeeId)
        {
            this.DeletePracticeFeeAsync(practiceFeeId, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of DeletePracticeFee.</para>
        /// </summary>
        /// <param name="practiceFeeId">
        /// <para>long</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void DeletePracticeFeeAsync(long practiceFeeId, object userState)
        {
            if ((this.DeletePracticeFeeOperationCompleted == null))
            {
                this.DeletePracticeFeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePracticeFeeOperationCompleted);
            }
            this.InvokeAsync("DeletePracticeFee", new object[] {
                        practiceFeeId}, this.DeletePracticeFeeOperationCompleted, userState);
        }
        
        private void OnDeletePracticeFeeOperationCompleted(object arg)
        {
            if ((this.DeletePracticeFeeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePracticeFeeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Deletes all PracticeFeeLeistungs for a specified Leistung.</para>
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePracticeFeeLeistungByLeistungId", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePracticeFeeLeistungByLeistungId(long leistungID)
        {
            this.Invoke("DeletePracticeFeeLeistungByLeistungId", new object[] {
                        leistungID});
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of DeletePracticeFeeLeistungByLeistungId.&lt;br /&gt;</para>
        /// </summary>
        /// <param name="leistungID">
        /// <para>long</para>
        /// </param>
        public void DeletePracticeFeeLeistungByLeistungIdAsync(long leistungID)
        {
            this.DeletePracticeFeeLeistungByLeistungIdAsync(leistungID, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of DeletePracticeFeeLeistungByLeistungId.&lt;br /&gt;</para>
        /// </summary>
        /// <param name="leistungID">
        /// <para>long</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void DeletePracticeFeeLeistungByLeistungIdAsync(long leistungID, object userState)
        {
            if ((this.DeletePracticeFeeLeistungByLeistungIdOperationCompleted == null))
            {
                this.DeletePracticeFeeLeistungByLeistungIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePracticeFeeLeistungByLeistungIdOperationCompleted);
            }
            this.InvokeAsync("DeletePracticeFeeLeistungByLeistungId", new object[] {
                        leistungID}, this.DeletePracticeFeeLeistungByLeistungIdOperationCompleted, userState);
        }
        
        private void OnDeletePracticeFeeLeistungByLeistungIdOperationCompleted(object arg)
        {
            if ((this.DeletePracticeFeeLeistungByLeistungIdCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePracticeFeeLeistungByLeistungIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetDirectDebit", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDirectDebit(DirectDebit directDebit)
        {
            this.Invoke("SetDirectDebit", new object[] {
                        directDebit});
        }
        
        public void SetDirectDebitAsync(DirectDebit directDebit)
        {
            this.SetDirectDebitAsync(directDebit, null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of SetDirectDebit.</para>
        /// </summary>
        /// <param name="directDebit">
        /// <para>dorrezo.Accounting.PracticeFeeManagement.PracticeFeeService.SetDirectDebit.directDebit</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void SetDirectDebitAsync(DirectDebit directDebit, object userState)
        {
            if ((this.SetDirectDebitOperationCompleted == null))
            {
                this.SetDirectDebitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDirectDebitOperationCompleted);
            }
            this.InvokeAsync("SetDirectDebit", new object[] {
                        directDebit}, this.SetDirectDebitOperationCompleted, userState);
        }
        
        private void OnSetDirectDebitOperationCompleted(object arg)
        {
            if ((this.SetDirectDebitCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDirectDebitCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>returns the DirectDebit for the Patient</para>
        /// </summary>
        /// <returns>
        /// <para>dorrezo.Accounting.PracticeFeeManagement.PracticeFeeService.GetDirectDebit.DirectDebit</para>
        /// </returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDirectDebit", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DirectDebit GetDirectDebit(long patientId)
        {
            object[] results = this.Invoke("GetDirectDebit", new object[] {
                        patientId});
            return ((DirectDebit)(results[0]));
        }
        
        public void GetDirectDebitAsync(long patientId)
        {
            this.GetDirectDebitAsync(patientId, null);
        }
        
        public void GetDirectDebitAsync(long patientId, object userState)
        {
            if ((this.GetDirectDebitOperationCompleted == null))
            {
                this.GetDirectDebitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDirectDebitOperationCompleted);
            }
            this.InvokeAsync("GetDirectDebit", new object[] {
                        patientId}, this.GetDirectDebitOperationCompleted, userState);
        }
        
        private void OnGetDirectDebitOperationCompleted(object arg)
        {
            if ((this.GetDirectDebitCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDirectDebitCompleted(this, new GetDirectDebitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPracticeFeePaidCash", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetPracticeFeePaidCash(System.DateTime fromDate, System.DateTime untilDate, string accountingType, long costCenterId)
        {
            object[] results = this.Invoke("GetPracticeFeePaidCash", new object[] {
                        fromDate,
                        untilDate,
                        accountingType,
                        costCenterId});
            return System.Convert.ToInt32(results[0]);
        }

        public void GetPracticeFeePaidCashAsync(System.DateTime fromDate, System.DateTime untilDate, string accountingType, long costCenterId)
        {
            this.InvokeAsync("GetPracticeFeePaidCash", new object[] {
                        fromDate,
                        untilDate,
                        accountingType,
                        costCenterId}, new System.Threading.SendOrPostCallback(this.OnGetPracticeFeePaidCashOperationCompleted), null);
        }

        private void OnGetPracticeFeePaidCashOperationCompleted(object arg)
        {
            if ((this.GetPracticeFeePaidCashCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPracticeFeePaidCashCompleted(this, new GetPracticeFeePaidCashCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// <para>checks if any practice fee has the leistung attached</para>
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PracticeFeeHasLeistung", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PracticeFeeHasLeistung(long leistungId)
        {
            object[] results = this.Invoke("PracticeFeeHasLeistung", new object[] {
                        leistungId});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of PracticeFeeHasLeistung.</para>
        /// </summary>
        /// <param name="leistungId">
        /// <para>long</para>
        /// </param>
        public void PracticeFeeHasLeistungAsync(long leistungId)
        {
            this.PracticeFeeHasLeistungAsync(leistungId, (object)null);
        }
        
        /// <summary>
        /// <para>Begins asynchronous invocation of PracticeFeeHasLeistung.</para>
        /// </summary>
        /// <param name="leistungId">
        /// <para>long</para>
        /// </param>
        /// <param name="userState">
        /// <para>The userState.</para>
        /// </param>
        public void PracticeFeeHasLeistungAsync(long leistungId, object userState)
        {
            if ((this.PracticeFeeHasLeistungOperationCompleted == null))
            {
                this.PracticeFeeHasLeistungOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPracticeFeeHasLeistungOperationCompleted);
            }
            this.InvokeAsync("PracticeFeeHasLeistung", new object[] {
                        leistungId}, this.PracticeFeeHasLeistungOperationCompleted, userState);
        }
        
        private void OnPracticeFeeHasLeistungOperationCompleted(object arg)
        {
            if ((this.PracticeFeeHasLeistungCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PracticeFeeHasLeistungCompleted(this, new PracticeFeeHasLeistungCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// <para>Cancels the async operation.</para>
        /// </summary>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
