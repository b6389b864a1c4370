using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    [GeneratedCode("icwwsdl", "1.2.0.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ContactServiceBinding", Namespace = "http://dorrezo.de/p4m")]
    [DebuggerStepThrough]
    [ToolboxItem(false)]
    public class ContactServiceProxy : WebServiceAccessBase, IContactService, IDisposable
    {
        private SendOrPostCallback GetContactsOperationCompleted;
        private SendOrPostCallback CreateContactForPatientOperationCompleted;
        private SendOrPostCallback CreateContactWithTreatmentAssocOperationCompleted;
        private SendOrPostCallback CreateContactWithRelationAssocOperationCompleted;
        private SendOrPostCallback DeleteContactOperationCompleted;
        private SendOrPostCallback DeleteContactWithPatientAssocOperationCompleted;
        private SendOrPostCallback UpdateContactOperationCompleted;
        private SendOrPostCallback ReplaceContactForPatientOperationCompleted;
        private SendOrPostCallback RemovePatientContactAssocOperationCompleted;
        private SendOrPostCallback GetEmergencyContactByPatientIDOperationCompleted;

        public ContactServiceProxy()
        {
            ServiceName = "ContactService";
        }

        public event GetContactsCompletedEventHandler GetContactsCompleted;
        public event CreateContactForPatientCompletedEventHandler CreateContactForPatientCompleted;
        public event CreateContactWithTreatmentAssocCompletedEventHandler CreateContactWithTreatmentAssocCompleted;
        public event CreateContactWithRelationAssocCompletedEventHandler CreateContactWithRelationAssocCompleted;
        public event DeleteContactCompletedEventHandler DeleteContactCompleted;
        public event DeleteContactWithPatientAssocCompletedEventHandler DeleteContactWithPatientAssocCompleted;
        public event UpdateContactCompletedEventHandler UpdateContactCompleted;
        public event ReplaceContactForPatientCompletedEventHandler ReplaceContactForPatientCompleted;
        public event RemovePatientContactAssocCompletedEventHandler RemovePatientContactAssocCompleted;
        public event GetEmergencyContactByPatientIDCompletedEventHandler GetEmergencyContactByPatientIDCompleted;

        [SoapDocumentMethod("http://dorrezo.de/p4m/GetContacts", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Contact[] GetContacts(long patientId)
        {
            object[] results = Invoke("GetContacts", new object[] {
                    patientId});
            return ((Contact[])(results[0]));
        }
        
        public void GetContactsAsync(long patientId)
        {
            GetContactsAsync(patientId, null);
        }
        
        public void GetContactsAsync(long patientId, object userState)
        {
            if ((GetContactsOperationCompleted == null))
            {
                GetContactsOperationCompleted = new SendOrPostCallback(OnGetContactsOperationCompleted);
            }
            InvokeAsync("GetContacts", new object[] {
                    patientId}, GetContactsOperationCompleted, userState);
        }
        
        private void OnGetContactsOperationCompleted(object arg)
        {
            if ((GetContactsCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetContactsCompleted(this, new GetContactsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethod("http://dorrezo.de/p4m/GetContactsBy", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Contact[] GetContactsBy(ContactListRequest r)
        {
            object[] results = Invoke("GetContactsBy", new object[] {
                    r});
            return ((Contact[])(results[0]));
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/IsContactInUse", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool IsContactInUse(ContactRequest cr)
        {
            object[] results = Invoke("IsContactInUse", new object[] {
                    cr});
            return ((bool)(results[0]));
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/CreateContact", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Contact CreateContact(Contact contact)
        {
            object[] results = Invoke("CreateContact", new object[] {
                    contact});
            return ((Contact)(results[0]));
        }
        
        [SoapDocumentMethod("http://dorrezo.de/p4m/CreateContactForPatient", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Contact CreateContactForPatient(Contact contact, long patientId)
        {
            object[] results = Invoke("CreateContactForPatient", new object[] {
                    contact,
                    patientId});
            return ((Contact)(results[0]));
        }
        
        public void CreateContactForPatientAsync(Contact contact, long patientId)
        {
            CreateContactForPatientAsync(contact, patientId, null);
        }
        
        public void CreateContactForPatientAsync(Contact contact, long patientId, object userState)
        {
            if ((CreateContactForPatientOperationCompleted == null))
            {
                CreateContactForPatientOperationCompleted = new SendOrPostCallback(OnCreateContactForPatientOperationCompleted);
            }
            InvokeAsync("CreateContactForPatient", new object[] {
                    contact,
                    patientId}, CreateContactForPatientOperationCompleted, userState);
        }
        
        private void OnCreateContactForPatientOperationCompleted(object arg)
        {
            if ((CreateContactForPatientCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                CreateContactForPatientCompleted(this, new CreateContactForPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/CreateContactWithTreatmentAssoc", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public TreatmentRelation CreateContactWithTreatmentAssoc(TreatmentRelation treatmentRelation)
        {
            object[] results = Invoke("CreateContactWithTreatmentAssoc", new object[] {
                    treatmentRelation});
            return ((TreatmentRelation)(results[0]));
        }
        
        public void CreateContactWithTreatmentAssocAsync(TreatmentRelation treatmentRelation)
        {
            CreateContactWithTreatmentAssocAsync(treatmentRelation, null);
        }
        
        public void CreateContactWithTreatmentAssocAsync(TreatmentRelation treatmentRelation, object userState)
        {
            if ((CreateContactWithTreatmentAssocOperationCompleted == null))
            {
                CreateContactWithTreatmentAssocOperationCompleted = new SendOrPostCallback(OnCreateContactWithTreatmentAssocOperationCompleted);
            }
            InvokeAsync("CreateContactWithTreatmentAssoc", new object[] {
                    treatmentRelation}, CreateContactWithTreatmentAssocOperationCompleted, userState);
        }
        
        private void OnCreateContactWithTreatmentAssocOperationCompleted(object arg)
        {
            if ((CreateContactWithTreatmentAssocCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                CreateContactWithTreatmentAssocCompleted(this, new CreateContactWithTreatmentAssocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/CreateContactWithRelationAssoc", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Relation CreateContactWithRelationAssoc(Relation relation)
        {
            object[] results = Invoke("CreateContactWithRelationAssoc", new object[] {
                    relation});
            return ((Relation)(results[0]));
        }
        
        public void CreateContactWithRelationAssocAsync(Relation relation)
        {
            CreateContactWithRelationAssocAsync(relation, null);
        }
        
        public void CreateContactWithRelationAssocAsync(Relation relation, object userState)
        {
            if ((CreateContactWithRelationAssocOperationCompleted == null))
            {
                CreateContactWithRelationAssocOperationCompleted = new SendOrPostCallback(OnCreateContactWithRelationAssocOperationCompleted);
            }
            InvokeAsync("CreateContactWithRelationAssoc", new object[] {
                    relation}, CreateContactWithRelationAssocOperationCompleted, userState);
        }
        
        private void OnCreateContactWithRelationAssocOperationCompleted(object arg)
        {
            if ((CreateContactWithRelationAssocCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                CreateContactWithRelationAssocCompleted(this, new CreateContactWithRelationAssocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/DeleteContact", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void DeleteContact(long contactId)
        {
            Invoke("DeleteContact", new object[] {
                    contactId});
        }
        
        public void DeleteContactAsync(long contactId)
        {
            DeleteContactAsync(contactId, null);
        }
        
        public void DeleteContactAsync(long contactId, object userState)
        {
            if ((DeleteContactOperationCompleted == null))
            {
                DeleteContactOperationCompleted = new SendOrPostCallback(OnDeleteContactOperationCompleted);
            }
            InvokeAsync("DeleteContact", new object[] {
                    contactId}, DeleteContactOperationCompleted, userState);
        }
        
        private void OnDeleteContactOperationCompleted(object arg)
        {
            if ((DeleteContactCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                DeleteContactCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethod("http://dorrezo.de/p4m/DeleteContactWithPatientAssoc", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void DeleteContactWithPatientAssoc(long contactId, long patientId)
        {
            Invoke("DeleteContactWithPatientAssoc", new object[] {
                    contactId,
                    patientId});
        }
        
        public void DeleteContactWithPatientAssocAsync(long contactId, long patientId)
        {
            DeleteContactWithPatientAssocAsync(contactId, patientId, null);
        }
        
        public void DeleteContactWithPatientAssocAsync(long contactId, long patientId, object userState)
        {
            if ((DeleteContactWithPatientAssocOperationCompleted == null))
            {
                DeleteContactWithPatientAssocOperationCompleted = new SendOrPostCallback(OnDeleteContactWithPatientAssocOperationCompleted);
            }
            InvokeAsync("DeleteContactWithPatientAssoc", new object[] {
                    contactId,
                    patientId}, DeleteContactWithPatientAssocOperationCompleted, userState);
        }
        
        private void OnDeleteContactWithPatientAssocOperationCompleted(object arg)
        {
            if ((DeleteContactWithPatientAssocCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                DeleteContactWithPatientAssocCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethod("http://dorrezo.de/p4m/UpdateContact", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void UpdateContact(Contact contact, long patientID)
        {
            Invoke("UpdateContact", new object[] {
                    contact,
                    patientID});
        }
        
        public void UpdateContactAsync(Contact contact, long patientID)
        {
            UpdateContactAsync(contact, patientID, null);
        }
        
        public void UpdateContactAsync(Contact contact, long patientID, object userState)
        {
            if ((UpdateContactOperationCompleted == null))
            {
                UpdateContactOperationCompleted = new SendOrPostCallback(OnUpdateContactOperationCompleted);
            }
            InvokeAsync("UpdateContact", new object[] {
                    contact,
                    patientID}, UpdateContactOperationCompleted, userState);
        }
        
        private void OnUpdateContactOperationCompleted(object arg)
        {
            if ((UpdateContactCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                UpdateContactCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/ReplaceContactForPatient", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Contact ReplaceContactForPatient(long currentContactId, Contact newContact, long patientId)
        {
            object[] results = Invoke("ReplaceContactForPatient", new object[] {
                    currentContactId,
                    newContact,
                    patientId});
            return ((Contact)(results[0]));
        }
        
        public void ReplaceContactForPatientAsync(long currentContactId, Contact newContact, long patientId)
        {
            ReplaceContactForPatientAsync(currentContactId, newContact, patientId, null);
        }
        
        public void ReplaceContactForPatientAsync(long currentContactId, Contact newContact, long patientId, object userState)
        {
            if ((ReplaceContactForPatientOperationCompleted == null))
            {
                ReplaceContactForPatientOperationCompleted = new SendOrPostCallback(OnReplaceContactForPatientOperationCompleted);
            }
            InvokeAsync("ReplaceContactForPatient", new object[] {
                    currentContactId,
                    newContact,
                    patientId}, ReplaceContactForPatientOperationCompleted, userState);
        }
        
        private void OnReplaceContactForPatientOperationCompleted(object arg)
        {
            if ((ReplaceContactForPatientCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                ReplaceContactForPatientCompleted(this, new ReplaceContactForPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/RemovePatientContactAssoc", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void RemovePatientContactAssoc(long contactID, long patientID)
        {
            Invoke("RemovePatientContactAssoc", new object[] {
                    contactID,
                    patientID});
        }
        
        public void RemovePatientContactAssocAsync(long contactID, long patientID)
        {
            RemovePatientContactAssocAsync(contactID, patientID, null);
        }
        
        public void RemovePatientContactAssocAsync(long contactID, long patientID, object userState)
        {
            if ((RemovePatientContactAssocOperationCompleted == null))
            {
                RemovePatientContactAssocOperationCompleted = new SendOrPostCallback(OnRemovePatientContactAssocOperationCompleted);
            }
            InvokeAsync("RemovePatientContactAssoc", new object[] {
                    contactID,
                    patientID}, RemovePatientContactAssocOperationCompleted, userState);
        }
        
        private void OnRemovePatientContactAssocOperationCompleted(object arg)
        {
            if ((RemovePatientContactAssocCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                RemovePatientContactAssocCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethod("http://dorrezo.de/p4m/AddPatientContactAssoc", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void AddPatientContactAssoc(long patientId, long contactId)
        {
            Invoke("AddPatientContactAssoc", new object[] {
                    patientId,
                    contactId});
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/GetEmergencyContactByPatientID", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Contact GetEmergencyContactByPatientID(long patientID)
        {
            object[] results = Invoke("GetEmergencyContactByPatientID", new object[] {
                    patientID});
            return ((Contact)(results[0]));
        }
        
        public void GetEmergencyContactByPatientIDAsync(long patientID)
        {
            GetEmergencyContactByPatientIDAsync(patientID, null);
        }
        
        public void GetEmergencyContactByPatientIDAsync(long patientID, object userState)
        {
            if ((GetEmergencyContactByPatientIDOperationCompleted == null))
            {
                GetEmergencyContactByPatientIDOperationCompleted = new SendOrPostCallback(OnGetEmergencyContactByPatientIDOperationCompleted);
            }
            InvokeAsync("GetEmergencyContactByPatientID", new object[] {
                    patientID}, GetEmergencyContactByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetEmergencyContactByPatientIDOperationCompleted(object arg)
        {
            if ((GetEmergencyContactByPatientIDCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetEmergencyContactByPatientIDCompleted(this, new GetEmergencyContactByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        [SoapDocumentMethod("http://dorrezo.de/p4m/GetCountries", RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Country[] GetCountries()
        {
            object[] results = Invoke("GetCountries", new object[0]);
            return ((Country[])(results[0]));
        }
    }
}
