using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    // The contact kinds' positional constructors, in the order 049's contact dialogs pass their
    // fields (ID, enabled, names, address, phones, mail, kind, note; then the kind's own fields),
    // and the parent/child helpers its doctor dialog uses.
    public partial class Contact
    {
        public Contact() { }

        public Contact(long contactId, bool enabled, string salutation, string dataCom, string title, string nameAffix,
            string name, string firstName, string street, string postBox, string postBoxZipCode, string zipCode,
            string city, string country, string telephone, string telephone2, string cellPhone, string fax,
            string email, string webSiteURL, ContactTypes contactType, string note)
        {
            ContactID = contactId;
            Enabled = enabled;
            Salutation = salutation;
            DataCom = dataCom;
            Title = title;
            NameAffix = nameAffix;
            Name = name;
            FirstName = firstName;
            Street = street;
            PostBox = postBox;
            PostBoxZipCode = postBoxZipCode;
            ZipCode = zipCode;
            City = city;
            Country = country;
            Telephone = telephone;
            Telephone2 = telephone2;
            CellPhone = cellPhone;
            Fax = fax;
            Email = email;
            WebSiteURL = webSiteURL;
            ContactType = contactType;
            Note = note;
        }

        /// <summary>Whether the contact is offered for selection.</summary>
        public bool Enabled { get; set; }

        /// <summary>Title, first name and name, each where given.</summary>
        public string TitleFullName
        {
            get { return string.Join(" ", Array.FindAll(new[] { Title, FirstName, Name }, s => !string.IsNullOrEmpty(s))); }
        }

        /// <summary>The title and names: how 049's contact lists and dialogs caption the contact.</summary>
        public override string ToString()
        {
            return TitleFullName;
        }

        /// <summary>First name and name, each where given (the common name 049's messaging addresses).</summary>
        public string FullName
        {
            get { return string.Join(" ", Array.FindAll(new[] { FirstName, Name }, s => !string.IsNullOrEmpty(s))); }
        }

        /// <summary>Whether the contact stands below another (a doctor of a group practice).</summary>
        public bool HasParent
        {
            get { return Parent != null || ParentContactId > 0; }
        }

        /// <summary>Moves the child with the ID from Children to RemovedChildren, so a save drops the link.</summary>
        public void RemoveChild(long contactId)
        {
            if (Children == null)
                return;
            Contact child = Children.Find(c => c.ContactID == contactId);
            if (child == null)
                return;
            Children.Remove(child);
            if (RemovedChildren == null)
                RemovedChildren = new List<Contact>();
            RemovedChildren.Add(child);
            HasRemovedChildren = true;
            HasChildren = Children.Count > 0;
        }
    }

    public partial class Employer
    {
        public Employer(long contactId, bool enabled, string salutation, string dataCom, string title, string nameAffix,
            string name, string firstName, string street, string postBox, string postBoxZipCode, string zipCode,
            string city, string country, string telephone, string telephone2, string cellPhone, string fax,
            string email, string webSiteURL, ContactTypes contactType, string note,
            string pflegekasse, string contactPerson, string department, string bgIk)
            : base(contactId, enabled, salutation, dataCom, title, nameAffix, name, firstName, street, postBox, postBoxZipCode, zipCode, city, country, telephone, telephone2, cellPhone, fax, email, webSiteURL, contactType, note)
        {
            Pflegekasse = pflegekasse;
            ContactPerson = contactPerson;
            Department = department;
            BG_IK = bgIk;
        }
    }

    public partial class OtherContact
    {
        public OtherContact(long contactId, bool enabled, string salutation, string dataCom, string title, string nameAffix,
            string name, string firstName, string street, string postBox, string postBoxZipCode, string zipCode,
            string city, string country, string telephone, string telephone2, string cellPhone, string fax,
            string email, string webSiteURL, ContactTypes contactType, string note)
            : base(contactId, enabled, salutation, dataCom, title, nameAffix, name, firstName, street, postBox, postBoxZipCode, zipCode, city, country, telephone, telephone2, cellPhone, fax, email, webSiteURL, contactType, note)
        {
        }
    }

    public partial class SecondaryResidence
    {
        public SecondaryResidence(long contactId, bool enabled, string salutation, string dataCom, string title, string nameAffix,
            string name, string firstName, string street, string postBox, string postBoxZipCode, string zipCode,
            string city, string country, string telephone, string telephone2, string cellPhone, string fax,
            string email, string webSiteURL, ContactTypes contactType, string note)
            : base(contactId, enabled, salutation, dataCom, title, nameAffix, name, firstName, street, postBox, postBoxZipCode, zipCode, city, country, telephone, telephone2, cellPhone, fax, email, webSiteURL, contactType, note)
        {
        }
    }

    public partial class Relative
    {
        public Relative(long contactId, bool enabled, string salutation, string dataCom, string title, string nameAffix,
            string name, string firstName, string street, string postBox, string postBoxZipCode, string zipCode,
            string city, string country, string telephone, string telephone2, string cellPhone, string fax,
            string email, string webSiteURL, ContactTypes contactType, string note,
            bool isEmergencyContact)
            : base(contactId, enabled, salutation, dataCom, title, nameAffix, name, firstName, street, postBox, postBoxZipCode, zipCode, city, country, telephone, telephone2, cellPhone, fax, email, webSiteURL, contactType, note)
        {
            IsEmergencyContact = isEmergencyContact;
            // A relative is of its own kind whatever kind the caller names (049's contact dialog
            // passes Unspecified), as 103 reads it back and get_relations selects it by that kind.
            ContactType = ContactTypes.Relative;
        }
    }

    public partial class ExternalDoctor
    {
        public ExternalDoctor(long contactId, bool enabled, string salutation, string dataCom, string title, string nameAffix,
            string name, string firstName, string street, string postBox, string postBoxZipCode, string zipCode,
            string city, string country, string telephone, string telephone2, string cellPhone, string fax,
            string email, string webSiteURL, ContactTypes contactType, string note,
            string telephoneComment, string cellPhoneComment, string faxComment, string eMailComment,
            string greetings, string letterSalutation, string letterAddress, bool isClinician, string docId,
            string section, string kvNr, long externalDoctorId, string lanr, string bsnr,
            string consultationHours, string department, string kim, string kimComment)
            : base(contactId, enabled, salutation, dataCom, title, nameAffix, name, firstName, street, postBox, postBoxZipCode, zipCode, city, country, telephone, telephone2, cellPhone, fax, email, webSiteURL, contactType, note)
        {
            TelephoneComment = telephoneComment;
            CellPhoneComment = cellPhoneComment;
            FaxComment = faxComment;
            EMailComment = eMailComment;
            Greetings = greetings;
            LetterSalutation = letterSalutation;
            LetterAddress = letterAddress;
            IsClinician = isClinician;
            DocID = docId;
            Section = section;
            KVNr = kvNr;
            ExternalDoctorID = externalDoctorId;
            LANR = lanr;
            BSNR = bsnr;
            ConsultationHours = consultationHours;
            Department = department;
            Kim = kim;
            KimComment = kimComment;
        }
    }

    public partial class GroupPraxis
    {
        public GroupPraxis(long contactId, bool enabled, string salutation, string dataCom, string title, string nameAffix,
            string name, string firstName, string street, string postBox, string postBoxZipCode, string zipCode,
            string city, string country, string telephone, string telephone2, string cellPhone, string fax,
            string email, string webSiteURL, ContactTypes contactType, string note,
            string telephoneComment, string cellPhoneComment, string faxComment, string eMailComment,
            string greetings, bool patientBound, string letterSalutation, string letterAddress,
            string consultationHours, long groupPraxisId, string bsnr, string zipCity)
            : base(contactId, enabled, salutation, dataCom, title, nameAffix, name, firstName, street, postBox, postBoxZipCode, zipCode, city, country, telephone, telephone2, cellPhone, fax, email, webSiteURL, contactType, note)
        {
            TelephoneComment = telephoneComment;
            CellPhoneComment = cellPhoneComment;
            FaxComment = faxComment;
            EMailComment = eMailComment;
            Greetings = greetings;
            PatientBound = patientBound;
            LetterSalutation = letterSalutation;
            LetterAddress = letterAddress;
            ConsultationHours = consultationHours;
            GroupPraxisId = groupPraxisId;
            BSNR = bsnr;
            ZipCity = zipCity;
        }
    }
}
