namespace Dorrezo.Evlerio.Services.Legacy.Contract.Medication
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorrezo.Common;
    using Dorrezo.Common.Collections;

    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Beo.Medication;
    using Dorrezo.Evlerio.Beo.Phr;

    using Dorrezo.Evlerio.Beo.Forms;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MedicationServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class MedicationServiceProxy : WebServiceAccessBase, IMedicationService
    {

        private System.Threading.SendOrPostCallback CheckContinuousMedicationExistsForPatientOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMedicationCategoryOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteContinousMedicationOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMedicationCategoryEntryOperationCompleted;

        private System.Threading.SendOrPostCallback FindContinuousMedicationByIDOperationCompleted;

        private System.Threading.SendOrPostCallback FindContinuousMedicationsByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback FindContinuousMedicationsByPatientID1OperationCompleted;

        private System.Threading.SendOrPostCallback FindMedicationCategoriesByEvlerioUserIDOperationCompleted;

        private System.Threading.SendOrPostCallback FindMedicationCategoryEntriesByCategoryIDOperationCompleted;

        private System.Threading.SendOrPostCallback CreateMedicationCategoryOperationCompleted;

        private System.Threading.SendOrPostCallback CreateMedicationCategoryEntryOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateContinuousMedicationOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateMedicationCategoryOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateMedicationCategoryEntryOperationCompleted;

        private System.Threading.SendOrPostCallback CreateContinuousMedicationForPatientOperationCompleted;

        private System.Threading.SendOrPostCallback FindPrescriptionsByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback FindMedicationCategoryEntryOperationCompleted;

        private System.Threading.SendOrPostCallback CheckMedicationCategoryEntryExistsOperationCompleted;

        /// <remarks/>
        public MedicationServiceProxy()
        {
            this.ServiceName = "Medication";
        }

        /// <remarks/>
        public event CheckContinuousMedicationExistsForPatientCompletedEventHandler CheckContinuousMedicationExistsForPatientCompleted;

        /// <remarks/>
        public event DeleteMedicationCategoryCompletedEventHandler DeleteMedicationCategoryCompleted;

        /// <remarks/>
        public event DeleteContinousMedicationCompletedEventHandler DeleteContinousMedicationCompleted;

        /// <remarks/>
        public event DeleteMedicationCategoryEntryCompletedEventHandler DeleteMedicationCategoryEntryCompleted;

        /// <remarks/>
        public event FindContinuousMedicationByIDCompletedEventHandler FindContinuousMedicationByIDCompleted;

        /// <remarks/>
        public event FindContinuousMedicationsByPatientIDCompletedEventHandler FindContinuousMedicationsByPatientIDCompleted;

        /// <remarks/>
        public event FindContinuousMedicationsByPatientID1CompletedEventHandler FindContinuousMedicationsByPatientID1Completed;

        /// <remarks/>
        public event FindMedicationCategoriesByEvlerioUserIDCompletedEventHandler FindMedicationCategoriesByEvlerioUserIDCompleted;

        /// <remarks/>
        public event FindMedicationCategoryEntriesByCategoryIDCompletedEventHandler FindMedicationCategoryEntriesByCategoryIDCompleted;

        /// <remarks/>
        public event CreateMedicationCategoryCompletedEventHandler CreateMedicationCategoryCompleted;

        /// <remarks/>
        public event CreateMedicationCategoryEntryCompletedEventHandler CreateMedicationCategoryEntryCompleted;

        /// <remarks/>
        public event UpdateContinuousMedicationCompletedEventHandler UpdateContinuousMedicationCompleted;

        /// <remarks/>
        public event UpdateMedicationCategoryCompletedEventHandler UpdateMedicationCategoryCompleted;

        /// <remarks/>
        public event UpdateMedicationCategoryEntryCompletedEventHandler UpdateMedicationCategoryEntryCompleted;

        /// <remarks/>
        public event CreateContinuousMedicationForPatientCompletedEventHandler CreateContinuousMedicationForPatientCompleted;

        /// <remarks/>
        public event FindPrescriptionsByPatientIDCompletedEventHandler FindPrescriptionsByPatientIDCompleted;

        /// <remarks/>
        public event FindMedicationCategoryEntryCompletedEventHandler FindMedicationCategoryEntryCompleted;

        /// <remarks/>
        public event CheckMedicationCategoryEntryExistsCompletedEventHandler CheckMedicationCategoryEntryExistsCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckContinuousMedicationExistsForPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication CheckContinuousMedicationExistsForPatient(string pharmaceuticalCentralNumber, long patientID) {
            object[] results = this.Invoke("CheckContinuousMedicationExistsForPatient", new object[] {
                        pharmaceuticalCentralNumber,
                        patientID});
            return ((Dorrezo.Evlerio.Beo.Medication.ContinuousMedication)(results[0]));
        }

        /// <remarks/>
        public void CheckContinuousMedicationExistsForPatientAsync(string pharmaceuticalCentralNumber, long patientID) {
            this.CheckContinuousMedicationExistsForPatientAsync(pharmaceuticalCentralNumber, patientID, null);
        }

        /// <remarks/>
        public void CheckContinuousMedicationExistsForPatientAsync(string pharmaceuticalCentralNumber, long patientID, object userState) {
            if ((this.CheckContinuousMedicationExistsForPatientOperationCompleted == null)) {
                this.CheckContinuousMedicationExistsForPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckContinuousMedicationExistsForPatientOperationCompleted);
            }
            this.InvokeAsync("CheckContinuousMedicationExistsForPatient", new object[] {
                        pharmaceuticalCentralNumber,
                        patientID}, this.CheckContinuousMedicationExistsForPatientOperationCompleted, userState);
        }

        private void OnCheckContinuousMedicationExistsForPatientOperationCompleted(object arg) {
            if ((this.CheckContinuousMedicationExistsForPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckContinuousMedicationExistsForPatientCompleted(this, new CheckContinuousMedicationExistsForPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteMedicationCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMedicationCategory(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory, bool deep) {
            this.Invoke("DeleteMedicationCategory", new object[] {
                        medicationCategory,
                        deep});
        }

        /// <remarks/>
        public void DeleteMedicationCategoryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory, bool deep) {
            this.DeleteMedicationCategoryAsync(medicationCategory, deep, null);
        }

        /// <remarks/>
        public void DeleteMedicationCategoryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory, bool deep, object userState) {
            if ((this.DeleteMedicationCategoryOperationCompleted == null)) {
                this.DeleteMedicationCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMedicationCategoryOperationCompleted);
            }
            this.InvokeAsync("DeleteMedicationCategory", new object[] {
                        medicationCategory,
                        deep}, this.DeleteMedicationCategoryOperationCompleted, userState);
        }

        private void OnDeleteMedicationCategoryOperationCompleted(object arg) {
            if ((this.DeleteMedicationCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMedicationCategoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteContinousMedication", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteContinousMedication(long continousMedicationID) {
            this.Invoke("DeleteContinousMedication", new object[] {
                        continousMedicationID});
        }

        /// <remarks/>
        public void DeleteContinousMedicationAsync(long continousMedicationID) {
            this.DeleteContinousMedicationAsync(continousMedicationID, null);
        }

        /// <remarks/>
        public void DeleteContinousMedicationAsync(long continousMedicationID, object userState) {
            if ((this.DeleteContinousMedicationOperationCompleted == null)) {
                this.DeleteContinousMedicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteContinousMedicationOperationCompleted);
            }
            this.InvokeAsync("DeleteContinousMedication", new object[] {
                        continousMedicationID}, this.DeleteContinousMedicationOperationCompleted, userState);
        }

        private void OnDeleteContinousMedicationOperationCompleted(object arg) {
            if ((this.DeleteContinousMedicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteContinousMedicationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteMedicationCategoryEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMedicationCategoryEntry(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry entry) {
            this.Invoke("DeleteMedicationCategoryEntry", new object[] {
                        entry});
        }

        /// <remarks/>
        public void DeleteMedicationCategoryEntryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry entry) {
            this.DeleteMedicationCategoryEntryAsync(entry, null);
        }

        /// <remarks/>
        public void DeleteMedicationCategoryEntryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry entry, object userState) {
            if ((this.DeleteMedicationCategoryEntryOperationCompleted == null)) {
                this.DeleteMedicationCategoryEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMedicationCategoryEntryOperationCompleted);
            }
            this.InvokeAsync("DeleteMedicationCategoryEntry", new object[] {
                        entry}, this.DeleteMedicationCategoryEntryOperationCompleted, userState);
        }

        private void OnDeleteMedicationCategoryEntryOperationCompleted(object arg) {
            if ((this.DeleteMedicationCategoryEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMedicationCategoryEntryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindContinuousMedicationByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication FindContinuousMedicationByID(long continuousMedicationID) {
            object[] results = this.Invoke("FindContinuousMedicationByID", new object[] {
                        continuousMedicationID});
            return ((Dorrezo.Evlerio.Beo.Medication.ContinuousMedication)(results[0]));
        }

        /// <remarks/>
        public void FindContinuousMedicationByIDAsync(long continuousMedicationID) {
            this.FindContinuousMedicationByIDAsync(continuousMedicationID, null);
        }

        /// <remarks/>
        public void FindContinuousMedicationByIDAsync(long continuousMedicationID, object userState) {
            if ((this.FindContinuousMedicationByIDOperationCompleted == null)) {
                this.FindContinuousMedicationByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindContinuousMedicationByIDOperationCompleted);
            }
            this.InvokeAsync("FindContinuousMedicationByID", new object[] {
                        continuousMedicationID}, this.FindContinuousMedicationByIDOperationCompleted, userState);
        }

        private void OnFindContinuousMedicationByIDOperationCompleted(object arg) {
            if ((this.FindContinuousMedicationByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindContinuousMedicationByIDCompleted(this, new FindContinuousMedicationByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindContinuousMedicationsByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication[] FindContinuousMedicationsByPatientID(long patientID) {
            object[] results = this.Invoke("FindContinuousMedicationsByPatientID", new object[] {
                        patientID});
            return ((Dorrezo.Evlerio.Beo.Medication.ContinuousMedication[])(results[0]));
        }

        /// <remarks/>
        public void FindContinuousMedicationsByPatientIDAsync(long patientID) {
            this.FindContinuousMedicationsByPatientIDAsync(patientID, null);
        }

        /// <remarks/>
        public void FindContinuousMedicationsByPatientIDAsync(long patientID, object userState) {
            if ((this.FindContinuousMedicationsByPatientIDOperationCompleted == null)) {
                this.FindContinuousMedicationsByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindContinuousMedicationsByPatientIDOperationCompleted);
            }
            this.InvokeAsync("FindContinuousMedicationsByPatientID", new object[] {
                        patientID}, this.FindContinuousMedicationsByPatientIDOperationCompleted, userState);
        }

        private void OnFindContinuousMedicationsByPatientIDOperationCompleted(object arg) {
            if ((this.FindContinuousMedicationsByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindContinuousMedicationsByPatientIDCompleted(this, new FindContinuousMedicationsByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="FindContinuousMedicationsByPatientID1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindContinuousMedicationsByPatientIdExt", RequestElementName="FindContinuousMedicationsByPatientIdExt", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="FindContinuousMedicationsByPatientIdExtResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindContinuousMedicationsByPatientIdExtResult")]
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication[] FindContinuousMedicationsByPatientID(long patientID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> minIntakeStartDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> maxIntakeStartDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> minIntakeEndDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> maxIntakeEndDate) {
            object[] results = this.Invoke("FindContinuousMedicationsByPatientID1", new object[] {
                        patientID,
                        minIntakeStartDate,
                        maxIntakeStartDate,
                        minIntakeEndDate,
                        maxIntakeEndDate});
            return ((Dorrezo.Evlerio.Beo.Medication.ContinuousMedication[])(results[0]));
        }

        /// <remarks/>
        public void FindContinuousMedicationsByPatientID1Async(long patientID, System.Nullable<System.DateTime> minIntakeStartDate, System.Nullable<System.DateTime> maxIntakeStartDate, System.Nullable<System.DateTime> minIntakeEndDate, System.Nullable<System.DateTime> maxIntakeEndDate) {
            this.FindContinuousMedicationsByPatientID1Async(patientID, minIntakeStartDate, maxIntakeStartDate, minIntakeEndDate, maxIntakeEndDate, null);
        }

        /// <remarks/>
        public void FindContinuousMedicationsByPatientID1Async(long patientID, System.Nullable<System.DateTime> minIntakeStartDate, System.Nullable<System.DateTime> maxIntakeStartDate, System.Nullable<System.DateTime> minIntakeEndDate, System.Nullable<System.DateTime> maxIntakeEndDate, object userState) {
            if ((this.FindContinuousMedicationsByPatientID1OperationCompleted == null)) {
                this.FindContinuousMedicationsByPatientID1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindContinuousMedicationsByPatientID1OperationCompleted);
            }
            this.InvokeAsync("FindContinuousMedicationsByPatientID1", new object[] {
                        patientID,
                        minIntakeStartDate,
                        maxIntakeStartDate,
                        minIntakeEndDate,
                        maxIntakeEndDate}, this.FindContinuousMedicationsByPatientID1OperationCompleted, userState);
        }

        private void OnFindContinuousMedicationsByPatientID1OperationCompleted(object arg) {
            if ((this.FindContinuousMedicationsByPatientID1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindContinuousMedicationsByPatientID1Completed(this, new FindContinuousMedicationsByPatientID1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindMedicationCategoriesByEvlerioUserID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategory[] FindMedicationCategoriesByEvlerioUserID(long evlerioUserID) {
            object[] results = this.Invoke("FindMedicationCategoriesByEvlerioUserID", new object[] {
                        evlerioUserID});
            return ((Dorrezo.Evlerio.Beo.Medication.MedicationCategory[])(results[0]));
        }

        /// <remarks/>
        public void FindMedicationCategoriesByEvlerioUserIDAsync(long evlerioUserID) {
            this.FindMedicationCategoriesByEvlerioUserIDAsync(evlerioUserID, null);
        }

        /// <remarks/>
        public void FindMedicationCategoriesByEvlerioUserIDAsync(long evlerioUserID, object userState) {
            if ((this.FindMedicationCategoriesByEvlerioUserIDOperationCompleted == null)) {
                this.FindMedicationCategoriesByEvlerioUserIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMedicationCategoriesByEvlerioUserIDOperationCompleted);
            }
            this.InvokeAsync("FindMedicationCategoriesByEvlerioUserID", new object[] {
                        evlerioUserID}, this.FindMedicationCategoriesByEvlerioUserIDOperationCompleted, userState);
        }

        private void OnFindMedicationCategoriesByEvlerioUserIDOperationCompleted(object arg) {
            if ((this.FindMedicationCategoriesByEvlerioUserIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMedicationCategoriesByEvlerioUserIDCompleted(this, new FindMedicationCategoriesByEvlerioUserIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindMedicationCategoryEntriesByCategoryID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry[] FindMedicationCategoryEntriesByCategoryID(long medicationCategoryID) {
            object[] results = this.Invoke("FindMedicationCategoryEntriesByCategoryID", new object[] {
                        medicationCategoryID});
            return ((Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry[])(results[0]));
        }

        /// <remarks/>
        public void FindMedicationCategoryEntriesByCategoryIDAsync(long medicationCategoryID) {
            this.FindMedicationCategoryEntriesByCategoryIDAsync(medicationCategoryID, null);
        }

        /// <remarks/>
        public void FindMedicationCategoryEntriesByCategoryIDAsync(long medicationCategoryID, object userState) {
            if ((this.FindMedicationCategoryEntriesByCategoryIDOperationCompleted == null)) {
                this.FindMedicationCategoryEntriesByCategoryIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMedicationCategoryEntriesByCategoryIDOperationCompleted);
            }
            this.InvokeAsync("FindMedicationCategoryEntriesByCategoryID", new object[] {
                        medicationCategoryID}, this.FindMedicationCategoryEntriesByCategoryIDOperationCompleted, userState);
        }

        private void OnFindMedicationCategoryEntriesByCategoryIDOperationCompleted(object arg) {
            if ((this.FindMedicationCategoryEntriesByCategoryIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMedicationCategoryEntriesByCategoryIDCompleted(this, new FindMedicationCategoryEntriesByCategoryIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateMedicationCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategory CreateMedicationCategory(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory) {
            object[] results = this.Invoke("CreateMedicationCategory", new object[] {
                        medicationCategory});
            return ((Dorrezo.Evlerio.Beo.Medication.MedicationCategory)(results[0]));
        }

        /// <remarks/>
        public void CreateMedicationCategoryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory) {
            this.CreateMedicationCategoryAsync(medicationCategory, null);
        }

        /// <remarks/>
        public void CreateMedicationCategoryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory, object userState) {
            if ((this.CreateMedicationCategoryOperationCompleted == null)) {
                this.CreateMedicationCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateMedicationCategoryOperationCompleted);
            }
            this.InvokeAsync("CreateMedicationCategory", new object[] {
                        medicationCategory}, this.CreateMedicationCategoryOperationCompleted, userState);
        }

        private void OnCreateMedicationCategoryOperationCompleted(object arg) {
            if ((this.CreateMedicationCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateMedicationCategoryCompleted(this, new CreateMedicationCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateMedicationCategoryEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry CreateMedicationCategoryEntry(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry entry) {
            object[] results = this.Invoke("CreateMedicationCategoryEntry", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry)(results[0]));
        }

        /// <remarks/>
        public void CreateMedicationCategoryEntryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry entry) {
            this.CreateMedicationCategoryEntryAsync(entry, null);
        }

        /// <remarks/>
        public void CreateMedicationCategoryEntryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry entry, object userState) {
            if ((this.CreateMedicationCategoryEntryOperationCompleted == null)) {
                this.CreateMedicationCategoryEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateMedicationCategoryEntryOperationCompleted);
            }
            this.InvokeAsync("CreateMedicationCategoryEntry", new object[] {
                        entry}, this.CreateMedicationCategoryEntryOperationCompleted, userState);
        }

        private void OnCreateMedicationCategoryEntryOperationCompleted(object arg) {
            if ((this.CreateMedicationCategoryEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateMedicationCategoryEntryCompleted(this, new CreateMedicationCategoryEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateContinuousMedication", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateContinuousMedication(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.Invoke("UpdateContinuousMedication", new object[] {
                        entry});
        }

        /// <remarks/>
        public void UpdateContinuousMedicationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.UpdateContinuousMedicationAsync(entry, null);
        }

        /// <remarks/>
        public void UpdateContinuousMedicationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.UpdateContinuousMedicationOperationCompleted == null)) {
                this.UpdateContinuousMedicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateContinuousMedicationOperationCompleted);
            }
            this.InvokeAsync("UpdateContinuousMedication", new object[] {
                        entry}, this.UpdateContinuousMedicationOperationCompleted, userState);
        }

        private void OnUpdateContinuousMedicationOperationCompleted(object arg) {
            if ((this.UpdateContinuousMedicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateContinuousMedicationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateMedicationCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMedicationCategory(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory) {
            this.Invoke("UpdateMedicationCategory", new object[] {
                        medicationCategory});
        }

        /// <remarks/>
        public void UpdateMedicationCategoryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory) {
            this.UpdateMedicationCategoryAsync(medicationCategory, null);
        }

        /// <remarks/>
        public void UpdateMedicationCategoryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategory medicationCategory, object userState) {
            if ((this.UpdateMedicationCategoryOperationCompleted == null)) {
                this.UpdateMedicationCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMedicationCategoryOperationCompleted);
            }
            this.InvokeAsync("UpdateMedicationCategory", new object[] {
                        medicationCategory}, this.UpdateMedicationCategoryOperationCompleted, userState);
        }

        private void OnUpdateMedicationCategoryOperationCompleted(object arg) {
            if ((this.UpdateMedicationCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMedicationCategoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateMedicationCategoryEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMedicationCategoryEntry(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry medicationCategoryEntry) {
            this.Invoke("UpdateMedicationCategoryEntry", new object[] {
                        medicationCategoryEntry});
        }

        /// <remarks/>
        public void UpdateMedicationCategoryEntryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry medicationCategoryEntry) {
            this.UpdateMedicationCategoryEntryAsync(medicationCategoryEntry, null);
        }

        /// <remarks/>
        public void UpdateMedicationCategoryEntryAsync(Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry medicationCategoryEntry, object userState) {
            if ((this.UpdateMedicationCategoryEntryOperationCompleted == null)) {
                this.UpdateMedicationCategoryEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMedicationCategoryEntryOperationCompleted);
            }
            this.InvokeAsync("UpdateMedicationCategoryEntry", new object[] {
                        medicationCategoryEntry}, this.UpdateMedicationCategoryEntryOperationCompleted, userState);
        }

        private void OnUpdateMedicationCategoryEntryOperationCompleted(object arg) {
            if ((this.UpdateMedicationCategoryEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMedicationCategoryEntryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateContinuousMedicationForPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry CreateContinuousMedicationForPatient(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("CreateContinuousMedicationForPatient", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }

        /// <remarks/>
        public void CreateContinuousMedicationForPatientAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.CreateContinuousMedicationForPatientAsync(entry, null);
        }

        /// <remarks/>
        public void CreateContinuousMedicationForPatientAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.CreateContinuousMedicationForPatientOperationCompleted == null)) {
                this.CreateContinuousMedicationForPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateContinuousMedicationForPatientOperationCompleted);
            }
            this.InvokeAsync("CreateContinuousMedicationForPatient", new object[] {
                        entry}, this.CreateContinuousMedicationForPatientOperationCompleted, userState);
        }

        private void OnCreateContinuousMedicationForPatientOperationCompleted(object arg) {
            if ((this.CreateContinuousMedicationForPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateContinuousMedicationForPatientCompleted(this, new CreateContinuousMedicationForPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindPrescriptionsByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Forms.FormularContainer> FindPrescriptionsByPatientID(long patientID) {
            object[] results = this.Invoke("FindPrescriptionsByPatientID", new object[] {
                        patientID});
            return ((Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Forms.FormularContainer>)(results[0]));
        }

        /// <remarks/>
        public void FindPrescriptionsByPatientIDAsync(long patientID) {
            this.FindPrescriptionsByPatientIDAsync(patientID, null);
        }

        /// <remarks/>
        public void FindPrescriptionsByPatientIDAsync(long patientID, object userState) {
            if ((this.FindPrescriptionsByPatientIDOperationCompleted == null)) {
                this.FindPrescriptionsByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPrescriptionsByPatientIDOperationCompleted);
            }
            this.InvokeAsync("FindPrescriptionsByPatientID", new object[] {
                        patientID}, this.FindPrescriptionsByPatientIDOperationCompleted, userState);
        }

        private void OnFindPrescriptionsByPatientIDOperationCompleted(object arg) {
            if ((this.FindPrescriptionsByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindPrescriptionsByPatientIDCompleted(this, new FindPrescriptionsByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindMedicationCategoryEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry FindMedicationCategoryEntry(long medicationCategoryID, string pharmaceuticalCentralNumber) {
            object[] results = this.Invoke("FindMedicationCategoryEntry", new object[] {
                        medicationCategoryID,
                        pharmaceuticalCentralNumber});
            return ((Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry)(results[0]));
        }

        /// <remarks/>
        public void FindMedicationCategoryEntryAsync(long medicationCategoryID, string pharmaceuticalCentralNumber) {
            this.FindMedicationCategoryEntryAsync(medicationCategoryID, pharmaceuticalCentralNumber, null);
        }

        /// <remarks/>
        public void FindMedicationCategoryEntryAsync(long medicationCategoryID, string pharmaceuticalCentralNumber, object userState) {
            if ((this.FindMedicationCategoryEntryOperationCompleted == null)) {
                this.FindMedicationCategoryEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMedicationCategoryEntryOperationCompleted);
            }
            this.InvokeAsync("FindMedicationCategoryEntry", new object[] {
                        medicationCategoryID,
                        pharmaceuticalCentralNumber}, this.FindMedicationCategoryEntryOperationCompleted, userState);
        }

        private void OnFindMedicationCategoryEntryOperationCompleted(object arg) {
            if ((this.FindMedicationCategoryEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMedicationCategoryEntryCompleted(this, new FindMedicationCategoryEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckMedicationCategoryEntryExists", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckMedicationCategoryEntryExists(long medicationCategoryID, string pharmaceuticalCentralNumber) {
            object[] results = this.Invoke("CheckMedicationCategoryEntryExists", new object[] {
                        medicationCategoryID,
                        pharmaceuticalCentralNumber});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void CheckMedicationCategoryEntryExistsAsync(long medicationCategoryID, string pharmaceuticalCentralNumber) {
            this.CheckMedicationCategoryEntryExistsAsync(medicationCategoryID, pharmaceuticalCentralNumber, null);
        }

        /// <remarks/>
        public void CheckMedicationCategoryEntryExistsAsync(long medicationCategoryID, string pharmaceuticalCentralNumber, object userState) {
            if ((this.CheckMedicationCategoryEntryExistsOperationCompleted == null)) {
                this.CheckMedicationCategoryEntryExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckMedicationCategoryEntryExistsOperationCompleted);
            }
            this.InvokeAsync("CheckMedicationCategoryEntryExists", new object[] {
                        medicationCategoryID,
                        pharmaceuticalCentralNumber}, this.CheckMedicationCategoryEntryExistsOperationCompleted, userState);
        }

        private void OnCheckMedicationCategoryEntryExistsOperationCompleted(object arg) {
            if ((this.CheckMedicationCategoryEntryExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckMedicationCategoryEntryExistsCompleted(this, new CheckMedicationCategoryEntryExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
