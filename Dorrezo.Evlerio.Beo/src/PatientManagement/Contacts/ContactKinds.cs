using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>Berufsgenossenschaft (employers' liability insurance) as a contact.</summary>
    [Serializable]
    public partial class BG : Contact
    {
        public BG() { ContactType = ContactTypes.BG; }

        public long BGID { get; set; }
        public string BG_IK { get; set; }
        public string BGFullName { get; set; }
        public string Domain { get; set; }
        public string Responsible { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime? ValidUntil { get; set; }
        public string IK_UNIDAV { get; set; }
        public string EMail_UNIDAV { get; set; }
        public string D2DID_UNIDAV { get; set; }
        public bool Imported { get; set; }
    }

    /// <summary>Employer of a patient; BG_IK names the employer's Berufsgenossenschaft.</summary>
    [Serializable]
    public partial class Employer : Contact
    {
        public Employer() { ContactType = ContactTypes.Employer; }

        public long EmployerID { get; set; }
        public string Pflegekasse { get; set; }
        public string ContactPerson { get; set; }
        public string Department { get; set; }
        public string BG_IK { get; set; }
    }

    /// <summary>A doctor outside the practice.</summary>
    [Serializable]
    public partial class ExternalDoctor : Contact
    {
        public ExternalDoctor() { ContactType = ContactTypes.ExternalDoctor; }

        public long ExternalDoctorID { get; set; }
        public string DocID { get; set; }
        public string Section { get; set; }
        public bool IsClinician { get; set; }
        public string KVNr { get; set; }
        public string LANR { get; set; }
        public string BSNR { get; set; }
        public string ConsultationHours { get; set; }
        public string Department { get; set; }
        public GenderDef Gender { get; set; }
        public string Kim { get; set; }
        public string KimComment { get; set; }
    }

    /// <summary>A group practice, known by its BSNR.</summary>
    [Serializable]
    public partial class GroupPraxis : Contact
    {
        public GroupPraxis() { ContactType = ContactTypes.GroupPraxis; }

        public long GroupPraxisId { get; set; }
        public string BSNR { get; set; }
        public string ConsultationHours { get; set; }
    }

    /// <summary>A patient's employment at an <see cref="Employer"/>.</summary>
    [Serializable]
    public partial class Employment
    {
        public Employment() { }

        public Employment(Employer employer, long patientContactAssocId, long patientId, DateTime? employedSince, string employedAs, string workingTimeFrom, string workingTimeTo)
        {
            Employer = employer;
            PatientContactAssocID = patientContactAssocId;
            PatientID = patientId;
            EmployedSince = employedSince;
            EmployedAs = employedAs;
            WorkingTimeFrom = workingTimeFrom;
            WorkingTimeTo = workingTimeTo;
        }

        public Employer Employer { get; set; }
        public long PatientContactAssocID { get; set; }
        public long PatientID { get; set; }
        public DateTime? EmployedSince { get; set; }
        public string EmployedAs { get; set; }
        public string WorkingTimeFrom { get; set; }
        public string WorkingTimeTo { get; set; }
    }

    /// <summary>A contact that treats the patient; IsFamilyDoctor marks the family doctor.</summary>
    [Serializable]
    public partial class TreatmentRelation
    {
        public TreatmentRelation() { }

        public TreatmentRelation(long patientContactAssocId, long patientId, Contact contact, bool isFamilyDoctor, DateTime? patientSince)
        {
            PatientContactAssocID = patientContactAssocId;
            PatientID = patientId;
            Contact = contact;
            IsFamilyDoctor = isFamilyDoctor;
            PatientSince = patientSince;
        }

        public long PatientContactAssocID { get; set; }
        public long PatientID { get; set; }
        public Contact Contact { get; set; }
        public bool IsFamilyDoctor { get; set; }
        public DateTime? PatientSince { get; set; }
    }

    /// <summary>A private health insurer (PKV) as a contact.</summary>
    [Serializable]
    public partial class PKV : Contact
    {
        public PKV() { ContactType = ContactTypes.PKV; }

        public string KatasterNr { get; set; }
        public string Regulierungsstelle { get; set; }
    }

    /// <summary>Who receives a patient's invoices, when not the patient.</summary>
    [Serializable]
    public partial class InvoiceRecipient : Contact
    {
        public InvoiceRecipient() { ContactType = ContactTypes.InvoiceRecipient; }
    }

    /// <summary>A contact of no other kind.</summary>
    [Serializable]
    public partial class OtherContact : Contact
    {
        public OtherContact() { ContactType = ContactTypes.Other; }
    }

    /// <summary>A patient's second residential address.</summary>
    [Serializable]
    public partial class SecondaryResidence : Contact
    {
        public SecondaryResidence() { ContactType = ContactTypes.Secondary_Residence; }
    }
}
