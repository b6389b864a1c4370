/*
 * Declares the SOAP contract for contacts under the ContactServiceBinding binding. It covers
 * reading Contact arrays by patient id or by a ContactListRequest, checking whether a contact is
 * in use, creating, updating, replacing and deleting contacts, adding or removing
 * patient-to-contact associations, fetching an emergency contact and listing countries. The
 * interface extends IDisposable, so every implementing type must also be disposable, and callers
 * should release instances with using or Dispose.
 */
namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;

    
    /// <summary>
    /// The binding name and namespace appear in the published WSDL and in the SOAP messages, so
    /// renaming either breaks existing clients. EmitConformanceClaims writes the WS-I Basic Profile
    /// 1.1 claim into the WSDL, and that profile requires distinct operation names, so no method
    /// here may be overloaded.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="ContactServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IContactService : System.IDisposable
    {
        [System.Web.Services.WebMethodAttribute()]
        Contact[] GetContacts(long patientId);
        
        [System.Web.Services.WebMethodAttribute()]
        Contact[] GetContactsBy(ContactListRequest r);
        
        [System.Web.Services.WebMethodAttribute()]
        bool IsContactInUse(ContactRequest cr);
        
        [System.Web.Services.WebMethodAttribute()]
        Contact CreateContact(Contact contact);

        [System.Web.Services.WebMethodAttribute()]
        Contact CreateContactForPatient(Contact contact, long patientId);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.Contacts.TreatmentRelation CreateContactWithTreatmentAssoc(Dorrezo.Evlerio.Beo.PatientManagement.Contacts.TreatmentRelation treatmentRelation);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Relation CreateContactWithRelationAssoc(Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Relation relation);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeleteContact(long contactId);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeleteContactWithPatientAssoc(long contactId, long patientId);
        
        [System.Web.Services.WebMethodAttribute()]
        void UpdateContact(Contact contact, long patientID);

        [System.Web.Services.WebMethodAttribute()]
        Contact ReplaceContactForPatient(long currentContactId, Contact newContact, long patientId);
        
        /// <summary>
        /// The parameters run contactID then patientID, the reverse of AddPatientContactAssoc
        /// below. Both are long, so swapped arguments compile without error.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void RemovePatientContactAssoc(long contactID, long patientID);
        
        [System.Web.Services.WebMethodAttribute()]
        void AddPatientContactAssoc(long patientId, long contactId);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact GetEmergencyContactByPatientID(long patientID);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Country[] GetCountries();
    }
    
}
