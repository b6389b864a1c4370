namespace Dorrezo.Evlerio.Services.Legacy.Contract.Appointments {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AppointmentServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class AppointmentServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IAppointmentService {
        
        private System.Threading.SendOrPostCallback GetAllAppointmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAppointment_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSpecialAppointment_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAppointmentTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAppointmentForPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAppointment_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSpecialAppointment_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAppointmentsByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAppointmentsByWaitingRoomIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentsByWaitingRoomIDInTimeFrameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentsByPatientIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecialAppointmentsByTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAppointmentTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentsTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSchedulePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSchedulePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveScheduleWorkingHoursOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScheduleWorkingHoursOperationCompleted;
        
        public AppointmentServiceProxy() {
            this.ServiceName = "AppointmentService";
        }
        
        public event GetAllAppointmentsCompletedEventHandler GetAllAppointmentsCompleted;
        
        public event DeleteAppointmentCompletedEventHandler DeleteAppointmentCompleted;
        
        public event DeleteAppointment_NewCompletedEventHandler DeleteAppointment_NewCompleted;
        
        public event DeleteSpecialAppointment_NewCompletedEventHandler DeleteSpecialAppointment_NewCompleted;
        
        public event DeleteAppointmentTypeCompletedEventHandler DeleteAppointmentTypeCompleted;
        
        public event DeleteAppointmentForPatientCompletedEventHandler DeleteAppointmentForPatientCompleted;
        
        public event UpdateAppointmentCompletedEventHandler UpdateAppointmentCompleted;
        
        public event CreateAppointmentCompletedEventHandler CreateAppointmentCompleted;
        
        public event CreateAppointment_NewCompletedEventHandler CreateAppointment_NewCompleted;
        
        public event CreateSpecialAppointment_NewCompletedEventHandler CreateSpecialAppointment_NewCompleted;
        
        public event GetAllAppointmentsByUserCompletedEventHandler GetAllAppointmentsByUserCompleted;
        
        public event GetAllAppointmentsByWaitingRoomIDCompletedEventHandler GetAllAppointmentsByWaitingRoomIDCompleted;
        
        public event GetAppointmentsByWaitingRoomIDInTimeFrameCompletedEventHandler GetAppointmentsByWaitingRoomIDInTimeFrameCompleted;
        
        public event GetAppointmentsByPatientIDCompletedEventHandler GetAppointmentsByPatientIDCompleted;
        
        public event GetSpecialAppointmentsByTimeCompletedEventHandler GetSpecialAppointmentsByTimeCompleted;
        
        public event CreateAppointmentTypeCompletedEventHandler CreateAppointmentTypeCompleted;
        
        public event GetAppointmentsTypesCompletedEventHandler GetAppointmentsTypesCompleted;

        public event GetSchedulePropertiesCompletedEventHandler GetSchedulePropertiesCompleted;

        public event SaveSchedulePropertiesCompletedEventHandler SaveSchedulePropertiesCompleted;

        public event SaveScheduleWorkingHoursCompletedEventHandler SaveScheduleWorkingHoursCompleted;

        public event GetScheduleWorkingHoursCompletedEventHandler GetScheduleWorkingHoursCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllAppointments", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.Appointment[] GetAllAppointments() {
            object[] results = this.Invoke("GetAllAppointments", new object[0]);
            return ((Dorrezo.Evlerio.Beo.Appointments.Appointment[])(results[0]));
        }
        
        public void GetAllAppointmentsAsync() {
            this.GetAllAppointmentsAsync(null);
        }
        
        public void GetAllAppointmentsAsync(object userState) {
            if ((this.GetAllAppointmentsOperationCompleted == null)) {
                this.GetAllAppointmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAppointmentsOperationCompleted);
            }
            this.InvokeAsync("GetAllAppointments", new object[0], this.GetAllAppointmentsOperationCompleted, userState);
        }
        
        private void OnGetAllAppointmentsOperationCompleted(object arg) {
            if ((this.GetAllAppointmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllAppointmentsCompleted(this, new GetAllAppointmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAppointment", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAppointment(long appointmentID) {
            this.Invoke("DeleteAppointment", new object[] {
                        appointmentID});
        }
        
        public void DeleteAppointmentAsync(long appointmentID) {
            this.DeleteAppointmentAsync(appointmentID, null);
        }
        
        public void DeleteAppointmentAsync(long appointmentID, object userState) {
            if ((this.DeleteAppointmentOperationCompleted == null)) {
                this.DeleteAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAppointmentOperationCompleted);
            }
            this.InvokeAsync("DeleteAppointment", new object[] {
                        appointmentID}, this.DeleteAppointmentOperationCompleted, userState);
        }
        
        private void OnDeleteAppointmentOperationCompleted(object arg) {
            if ((this.DeleteAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAppointmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAppointment_New", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAppointment_New(long appointmentID) {
            this.Invoke("DeleteAppointment_New", new object[] {
                        appointmentID});
        }
        
        public void DeleteAppointment_NewAsync(long appointmentID) {
            this.DeleteAppointment_NewAsync(appointmentID, null);
        }
        
        public void DeleteAppointment_NewAsync(long appointmentID, object userState) {
            if ((this.DeleteAppointment_NewOperationCompleted == null)) {
                this.DeleteAppointment_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAppointment_NewOperationCompleted);
            }
            this.InvokeAsync("DeleteAppointment_New", new object[] {
                        appointmentID}, this.DeleteAppointment_NewOperationCompleted, userState);
        }
        
        private void OnDeleteAppointment_NewOperationCompleted(object arg) {
            if ((this.DeleteAppointment_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAppointment_NewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteSpecialAppointment_New", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSpecialAppointment_New(long appointmentID) {
            this.Invoke("DeleteSpecialAppointment_New", new object[] {
                        appointmentID});
        }
        
        public void DeleteSpecialAppointment_NewAsync(long appointmentID) {
            this.DeleteSpecialAppointment_NewAsync(appointmentID, null);
        }
        
        public void DeleteSpecialAppointment_NewAsync(long appointmentID, object userState) {
            if ((this.DeleteSpecialAppointment_NewOperationCompleted == null)) {
                this.DeleteSpecialAppointment_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSpecialAppointment_NewOperationCompleted);
            }
            this.InvokeAsync("DeleteSpecialAppointment_New", new object[] {
                        appointmentID}, this.DeleteSpecialAppointment_NewOperationCompleted, userState);
        }
        
        private void OnDeleteSpecialAppointment_NewOperationCompleted(object arg) {
            if ((this.DeleteSpecialAppointment_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSpecialAppointment_NewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAppointmentType", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAppointmentType(long appointmentTypeID) {
            this.Invoke("DeleteAppointmentType", new object[] {
                        appointmentTypeID});
        }
        
        public void DeleteAppointmentTypeAsync(long appointmentTypeID) {
            this.DeleteAppointmentTypeAsync(appointmentTypeID, null);
        }
        
        public void DeleteAppointmentTypeAsync(long appointmentTypeID, object userState) {
            if ((this.DeleteAppointmentTypeOperationCompleted == null)) {
                this.DeleteAppointmentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAppointmentTypeOperationCompleted);
            }
            this.InvokeAsync("DeleteAppointmentType", new object[] {
                        appointmentTypeID}, this.DeleteAppointmentTypeOperationCompleted, userState);
        }
        
        private void OnDeleteAppointmentTypeOperationCompleted(object arg) {
            if ((this.DeleteAppointmentTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAppointmentTypeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAppointmentForPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAppointmentForPatient(long patientID) {
            this.Invoke("DeleteAppointmentForPatient", new object[] {
                        patientID});
        }
        
        public void DeleteAppointmentForPatientAsync(long patientID) {
            this.DeleteAppointmentForPatientAsync(patientID, null);
        }
        
        public void DeleteAppointmentForPatientAsync(long patientID, object userState) {
            if ((this.DeleteAppointmentForPatientOperationCompleted == null)) {
                this.DeleteAppointmentForPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAppointmentForPatientOperationCompleted);
            }
            this.InvokeAsync("DeleteAppointmentForPatient", new object[] {
                        patientID}, this.DeleteAppointmentForPatientOperationCompleted, userState);
        }
        
        private void OnDeleteAppointmentForPatientOperationCompleted(object arg) {
            if ((this.DeleteAppointmentForPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAppointmentForPatientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateAppointment", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateAppointment(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment) {
            this.Invoke("UpdateAppointment", new object[] {
                        appointment});
        }
        
        public void UpdateAppointmentAsync(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment) {
            this.UpdateAppointmentAsync(appointment, null);
        }
        
        public void UpdateAppointmentAsync(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment, object userState) {
            if ((this.UpdateAppointmentOperationCompleted == null)) {
                this.UpdateAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAppointmentOperationCompleted);
            }
            this.InvokeAsync("UpdateAppointment", new object[] {
                        appointment}, this.UpdateAppointmentOperationCompleted, userState);
        }
        
        private void OnUpdateAppointmentOperationCompleted(object arg) {
            if ((this.UpdateAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAppointmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateAppointment", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateAppointment(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment) {
            object[] results = this.Invoke("CreateAppointment", new object[] {
                        appointment});
            return ((long)(results[0]));
        }
        
        public void CreateAppointmentAsync(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment) {
            this.CreateAppointmentAsync(appointment, null);
        }
        
        public void CreateAppointmentAsync(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment, object userState) {
            if ((this.CreateAppointmentOperationCompleted == null)) {
                this.CreateAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAppointmentOperationCompleted);
            }
            this.InvokeAsync("CreateAppointment", new object[] {
                        appointment}, this.CreateAppointmentOperationCompleted, userState);
        }
        
        private void OnCreateAppointmentOperationCompleted(object arg) {
            if ((this.CreateAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAppointmentCompleted(this, new CreateAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateAppointment_New", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateAppointment_New(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment) {
            object[] results = this.Invoke("CreateAppointment_New", new object[] {
                        appointment});
            return ((long)(results[0]));
        }
        
        public void CreateAppointment_NewAsync(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment) {
            this.CreateAppointment_NewAsync(appointment, null);
        }
        
        public void CreateAppointment_NewAsync(Dorrezo.Evlerio.Beo.Appointments.Appointment appointment, object userState) {
            if ((this.CreateAppointment_NewOperationCompleted == null)) {
                this.CreateAppointment_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAppointment_NewOperationCompleted);
            }
            this.InvokeAsync("CreateAppointment_New", new object[] {
                        appointment}, this.CreateAppointment_NewOperationCompleted, userState);
        }
        
        private void OnCreateAppointment_NewOperationCompleted(object arg) {
            if ((this.CreateAppointment_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAppointment_NewCompleted(this, new CreateAppointment_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateSpecialAppointment_New", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateSpecialAppointment_New(Dorrezo.Evlerio.Beo.Appointments.SpecialAppointment appointment) {
            object[] results = this.Invoke("CreateSpecialAppointment_New", new object[] {
                        appointment});
            return ((long)(results[0]));
        }
        
        public void CreateSpecialAppointment_NewAsync(Dorrezo.Evlerio.Beo.Appointments.SpecialAppointment appointment) {
            this.CreateSpecialAppointment_NewAsync(appointment, null);
        }
        
        public void CreateSpecialAppointment_NewAsync(Dorrezo.Evlerio.Beo.Appointments.SpecialAppointment appointment, object userState) {
            if ((this.CreateSpecialAppointment_NewOperationCompleted == null)) {
                this.CreateSpecialAppointment_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSpecialAppointment_NewOperationCompleted);
            }
            this.InvokeAsync("CreateSpecialAppointment_New", new object[] {
                        appointment}, this.CreateSpecialAppointment_NewOperationCompleted, userState);
        }
        
        private void OnCreateSpecialAppointment_NewOperationCompleted(object arg) {
            if ((this.CreateSpecialAppointment_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSpecialAppointment_NewCompleted(this, new CreateSpecialAppointment_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllAppointmentsByUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentUserResult GetAllAppointmentsByUser(long partyId, System.DateTime from, System.DateTime until) {
            object[] results = this.Invoke("GetAllAppointmentsByUser", new object[] {
                        partyId,
                        from,
                        until});
            return ((Dorrezo.Evlerio.Beo.Appointments.AppointmentUserResult)(results[0]));
        }
        
        public void GetAllAppointmentsByUserAsync(long partyId, System.DateTime from, System.DateTime until) {
            this.GetAllAppointmentsByUserAsync(partyId, from, until, null);
        }
        
        public void GetAllAppointmentsByUserAsync(long partyId, System.DateTime from, System.DateTime until, object userState) {
            if ((this.GetAllAppointmentsByUserOperationCompleted == null)) {
                this.GetAllAppointmentsByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAppointmentsByUserOperationCompleted);
            }
            this.InvokeAsync("GetAllAppointmentsByUser", new object[] {
                        partyId,
                        from,
                        until}, this.GetAllAppointmentsByUserOperationCompleted, userState);
        }
        
        private void OnGetAllAppointmentsByUserOperationCompleted(object arg) {
            if ((this.GetAllAppointmentsByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllAppointmentsByUserCompleted(this, new GetAllAppointmentsByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllAppointmentsByWaitingRoomID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.Appointment[] GetAllAppointmentsByWaitingRoomID(long waitingRoomID) {
            object[] results = this.Invoke("GetAllAppointmentsByWaitingRoomID", new object[] {
                        waitingRoomID});
            return ((Dorrezo.Evlerio.Beo.Appointments.Appointment[])(results[0]));
        }
        
        public void GetAllAppointmentsByWaitingRoomIDAsync(long waitingRoomID) {
            this.GetAllAppointmentsByWaitingRoomIDAsync(waitingRoomID, null);
        }
        
        public void GetAllAppointmentsByWaitingRoomIDAsync(long waitingRoomID, object userState) {
            if ((this.GetAllAppointmentsByWaitingRoomIDOperationCompleted == null)) {
                this.GetAllAppointmentsByWaitingRoomIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAppointmentsByWaitingRoomIDOperationCompleted);
            }
            this.InvokeAsync("GetAllAppointmentsByWaitingRoomID", new object[] {
                        waitingRoomID}, this.GetAllAppointmentsByWaitingRoomIDOperationCompleted, userState);
        }
        
        private void OnGetAllAppointmentsByWaitingRoomIDOperationCompleted(object arg) {
            if ((this.GetAllAppointmentsByWaitingRoomIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllAppointmentsByWaitingRoomIDCompleted(this, new GetAllAppointmentsByWaitingRoomIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAppointmentsByWaitingRoomIDInTimeFrame", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.Appointment[] GetAppointmentsByWaitingRoomIDInTimeFrame(long costCenterId, long waitingRoomID, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetAppointmentsByWaitingRoomIDInTimeFrame", new object[] {
                        costCenterId,
                        waitingRoomID,
                        startDate,
                        endDate});
            return ((Dorrezo.Evlerio.Beo.Appointments.Appointment[])(results[0]));
        }
        
        public void GetAppointmentsByWaitingRoomIDInTimeFrameAsync(long costCenterId, long waitingRoomID, System.DateTime startDate, System.DateTime endDate) {
            this.GetAppointmentsByWaitingRoomIDInTimeFrameAsync(costCenterId, waitingRoomID, startDate, endDate, null);
        }
        
        public void GetAppointmentsByWaitingRoomIDInTimeFrameAsync(long costCenterId, long waitingRoomID, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetAppointmentsByWaitingRoomIDInTimeFrameOperationCompleted == null)) {
                this.GetAppointmentsByWaitingRoomIDInTimeFrameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentsByWaitingRoomIDInTimeFrameOperationCompleted);
            }
            this.InvokeAsync("GetAppointmentsByWaitingRoomIDInTimeFrame", new object[] {
                        costCenterId,
                        waitingRoomID,
                        startDate,
                        endDate}, this.GetAppointmentsByWaitingRoomIDInTimeFrameOperationCompleted, userState);
        }
        
        private void OnGetAppointmentsByWaitingRoomIDInTimeFrameOperationCompleted(object arg) {
            if ((this.GetAppointmentsByWaitingRoomIDInTimeFrameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentsByWaitingRoomIDInTimeFrameCompleted(this, new GetAppointmentsByWaitingRoomIDInTimeFrameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAppointmentsByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.Appointment[] GetAppointmentsByPatientID(long patientID) {
            object[] results = this.Invoke("GetAppointmentsByPatientID", new object[] {
                        patientID});
            return ((Dorrezo.Evlerio.Beo.Appointments.Appointment[])(results[0]));
        }
        
        public void GetAppointmentsByPatientIDAsync(long patientID) {
            this.GetAppointmentsByPatientIDAsync(patientID, null);
        }
        
        public void GetAppointmentsByPatientIDAsync(long patientID, object userState) {
            if ((this.GetAppointmentsByPatientIDOperationCompleted == null)) {
                this.GetAppointmentsByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentsByPatientIDOperationCompleted);
            }
            this.InvokeAsync("GetAppointmentsByPatientID", new object[] {
                        patientID}, this.GetAppointmentsByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetAppointmentsByPatientIDOperationCompleted(object arg) {
            if ((this.GetAppointmentsByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentsByPatientIDCompleted(this, new GetAppointmentsByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetSpecialAppointmentsByTime", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.SpecialAppointment[] GetSpecialAppointmentsByTime(Dorrezo.Evlerio.Beo.Appointments.AppointmentRequest appRequest) {
            object[] results = this.Invoke("GetSpecialAppointmentsByTime", new object[] {
                        appRequest});
            return ((Dorrezo.Evlerio.Beo.Appointments.SpecialAppointment[])(results[0]));
        }
        
        public void GetSpecialAppointmentsByTimeAsync(Dorrezo.Evlerio.Beo.Appointments.AppointmentRequest appRequest) {
            this.GetSpecialAppointmentsByTimeAsync(appRequest, null);
        }
        
        public void GetSpecialAppointmentsByTimeAsync(Dorrezo.Evlerio.Beo.Appointments.AppointmentRequest appRequest, object userState) {
            if ((this.GetSpecialAppointmentsByTimeOperationCompleted == null)) {
                this.GetSpecialAppointmentsByTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecialAppointmentsByTimeOperationCompleted);
            }
            this.InvokeAsync("GetSpecialAppointmentsByTime", new object[] {
                        appRequest}, this.GetSpecialAppointmentsByTimeOperationCompleted, userState);
        }
        
        private void OnGetSpecialAppointmentsByTimeOperationCompleted(object arg) {
            if ((this.GetSpecialAppointmentsByTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSpecialAppointmentsByTimeCompleted(this, new GetSpecialAppointmentsByTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateAppointmentType", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateAppointmentType(Dorrezo.Evlerio.Beo.Appointments.AppointmentsType appointmentType) {
            object[] results = this.Invoke("CreateAppointmentType", new object[] {
                        appointmentType});
            return ((long)(results[0]));
        }
        
        public void CreateAppointmentTypeAsync(Dorrezo.Evlerio.Beo.Appointments.AppointmentsType appointmentType) {
            this.CreateAppointmentTypeAsync(appointmentType, null);
        }
        
        public void CreateAppointmentTypeAsync(Dorrezo.Evlerio.Beo.Appointments.AppointmentsType appointmentType, object userState) {
            if ((this.CreateAppointmentTypeOperationCompleted == null)) {
                this.CreateAppointmentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAppointmentTypeOperationCompleted);
            }
            this.InvokeAsync("CreateAppointmentType", new object[] {
                        appointmentType}, this.CreateAppointmentTypeOperationCompleted, userState);
        }
        
        private void OnCreateAppointmentTypeOperationCompleted(object arg) {
            if ((this.CreateAppointmentTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAppointmentTypeCompleted(this, new CreateAppointmentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAppointmentsTypes", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentsType[] GetAppointmentsTypes() {
            object[] results = this.Invoke("GetAppointmentsTypes", new object[0]);
            return ((Dorrezo.Evlerio.Beo.Appointments.AppointmentsType[])(results[0]));
        }
        
        public void GetAppointmentsTypesAsync() {
            this.GetAppointmentsTypesAsync(null);
        }
        
        public void GetAppointmentsTypesAsync(object userState) {
            if ((this.GetAppointmentsTypesOperationCompleted == null)) {
                this.GetAppointmentsTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentsTypesOperationCompleted);
            }
            this.InvokeAsync("GetAppointmentsTypes", new object[0], this.GetAppointmentsTypesOperationCompleted, userState);
        }
        
        private void OnGetAppointmentsTypesOperationCompleted(object arg) {
            if ((this.GetAppointmentsTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentsTypesCompleted(this, new GetAppointmentsTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute( "http://dorrezo.de/p4m/GetScheduleProperties", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.Schedule GetScheduleProperties( long partyId)
        {
            object[] results = this.Invoke("GetScheduleProperties", new object[] { partyId});
            return ((Dorrezo.Evlerio.Beo.Appointments.Schedule)( results[0] ));
        }

        public void GetSchedulePropertiesAsync(long partyId)
        {
            this.GetSchedulePropertiesAsync(partyId, null);
        }

        public void GetSchedulePropertiesAsync(long partyId, object userState)
        {
            if ((this.GetSchedulePropertiesOperationCompleted == null))
            {
                this.GetSchedulePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSchedulePropertiesOperationCompleted);
            }
            this.InvokeAsync("GetScheduleProperties", new object[] { partyId}, this.GetSchedulePropertiesOperationCompleted, userState);
        }

        private void OnGetSchedulePropertiesOperationCompleted(object arg)
        {
            if ((this.GetSchedulePropertiesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSchedulePropertiesCompleted(this, new GetSchedulePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveScheduleProperties", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveScheduleProperties( Dorrezo.Evlerio.Beo.Appointments.Schedule schedule, long partyId)
        {
            object[] results = this.Invoke("SaveScheduleProperties", new object[] { schedule, partyId});
            return ((long)(results[0]));
        }

        public void SaveSchedulePropertiesAsync( Dorrezo.Evlerio.Beo.Appointments.Schedule schedule, long partyId)
        {
            this.SaveSchedulePropertiesAsync( schedule, partyId, null);
        }

        public void SaveSchedulePropertiesAsync( Dorrezo.Evlerio.Beo.Appointments.Schedule schedule, long partyId, object userState)
        {
            if ((this.SaveSchedulePropertiesOperationCompleted == null))
            {
                this.SaveSchedulePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSchedulePropertiesOperationCompleted);
            }
            this.InvokeAsync("SaveScheduleProperties", new object[] { schedule, partyId}, this.SaveSchedulePropertiesOperationCompleted, userState);
        }

        private void OnSaveSchedulePropertiesOperationCompleted(object arg)
        {
            if ((this.SaveSchedulePropertiesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSchedulePropertiesCompleted(this, new SaveSchedulePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveScheduleWorkingHours", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveScheduleWorkingHours( Dorrezo.Evlerio.Beo.Appointments.WorkingHoursSegment[] workingHours, long scheduleID)
        {
            this.Invoke("SaveScheduleWorkingHours", new object[] { workingHours, scheduleID});
        }

        public void SaveScheduleWorkingHoursAsync( Dorrezo.Evlerio.Beo.Appointments.WorkingHoursSegment[] workingHours, long scheduleID)
        {
            this.SaveScheduleWorkingHoursAsync( workingHours, scheduleID, null);
        }

        public void SaveScheduleWorkingHoursAsync( Dorrezo.Evlerio.Beo.Appointments.WorkingHoursSegment[] workingHours, long scheduleID, object userState)
        {
            if ((this.SaveScheduleWorkingHoursOperationCompleted == null))
            {
                this.SaveScheduleWorkingHoursOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveScheduleWorkingHoursOperationCompleted);
            }
            this.InvokeAsync("SaveScheduleWorkingHours", new object[] { workingHours, scheduleID}, this.SaveScheduleWorkingHoursOperationCompleted, userState);
        }

        private void OnSaveScheduleWorkingHoursOperationCompleted(object arg)
        {
            if ((this.SaveScheduleWorkingHoursCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveScheduleWorkingHoursCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheduleWorkingHours", RequestNamespace = "http://dorrezo.de/p4m", ResponseNamespace = "http://dorrezo.de/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Appointments.WorkingHoursSegment[] GetScheduleWorkingHours( long scheduleID)
        {
            object[] results = this.Invoke("GetScheduleWorkingHours", new object[] { scheduleID});
            return ((Dorrezo.Evlerio.Beo.Appointments.WorkingHoursSegment[])(results[0]));
        }

        public void GetScheduleWorkingHoursAsync( long scheduleID)
        {
            this.GetScheduleWorkingHoursAsync( scheduleID, null);
        }

        public void GetScheduleWorkingHoursAsync( long scheduleID, object userState)
        {
            if ((this.GetScheduleWorkingHoursOperationCompleted == null))
            {
                this.GetScheduleWorkingHoursOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheduleWorkingHoursOperationCompleted);
            }
            this.InvokeAsync("GetScheduleWorkingHours", new object[] { scheduleID }, this.GetScheduleWorkingHoursOperationCompleted, userState);
        }

        private void OnGetScheduleWorkingHoursOperationCompleted(object arg)
        {
            if ((this.GetScheduleWorkingHoursCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheduleWorkingHoursCompleted(this, new GetScheduleWorkingHoursCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
