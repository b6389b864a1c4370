using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    // The kinds travel as themselves in the services' XML (ContactService); Parent is left out
    // there, as AddChild makes parent and child name each other.
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(BG)), System.Xml.Serialization.XmlInclude(typeof(Employer)),
     System.Xml.Serialization.XmlInclude(typeof(ExternalDoctor)), System.Xml.Serialization.XmlInclude(typeof(GroupPraxis)),
     System.Xml.Serialization.XmlInclude(typeof(PKV)), System.Xml.Serialization.XmlInclude(typeof(InvoiceRecipient)),
     System.Xml.Serialization.XmlInclude(typeof(OtherContact)), System.Xml.Serialization.XmlInclude(typeof(SecondaryResidence)),
     System.Xml.Serialization.XmlInclude(typeof(Relative))]
    public partial class Contact
    {
        /// <summary>Adds a contact below this one (a person of an institution): Children, its Parent, HasChildren.</summary>
        public void AddChild(Contact child)
        {
            if (child == null)
                return;
            if (Children == null)
                Children = new List<Contact>();
            Children.Add(child);
            child.Parent = this;
            HasChildren = true;
        }
        public string Address { get; set; }
        public string CellPhone { get; set; }
        public string CellPhoneComment { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact> Children { get; set; }
        public string City { get; set; }
        public long ContactID { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes ContactType { get; set; }
        public string Country { get; set; }
        public object CountryZipCity { get; set; }
        /// <summary>The address of a letter, one line each: salutation, title and name, street, zip code and city.</summary>
        public string CreateLetterAddress()
        {
            string[] lines =
            {
                Salutation,
                Join(" ", Title, FirstName, NameAffix, Name),
                Street,
                Join(" ", ZipCode, City),
            };
            return string.Join(Environment.NewLine, lines.Where(l => !string.IsNullOrEmpty(l)));
        }
        /// <summary>
        /// "Sehr geehrte Frau ..." or "Sehr geehrter Herr ..." with title and name where the
        /// salutation names Frau or Herr, else "Sehr geehrte Damen und Herren".
        /// </summary>
        public string CreateLetterSalutation()
        {
            string salutation = (Salutation ?? string.Empty).Trim();
            if (salutation.StartsWith("Frau", StringComparison.OrdinalIgnoreCase))
                return "Sehr geehrte " + Join(" ", "Frau", Title, NameAffix, Name) + ",";
            if (salutation.StartsWith("Herr", StringComparison.OrdinalIgnoreCase))
                return "Sehr geehrter " + Join(" ", "Herr", Title, NameAffix, Name) + ",";
            return "Sehr geehrte Damen und Herren,";
        }
        private static string Join(string separator, params string[] parts)
        {
            return string.Join(separator, parts.Where(p => !string.IsNullOrEmpty(p)));
        }
        public string DataCom { get; set; }
        public string Email { get; set; }
        public string EMailComment { get; set; }
        public string Fax { get; set; }
        public string FaxComment { get; set; }
        public string FirstName { get; set; }
        public string Greetings { get; set; }
        public bool HasChildren { get; set; }
        public bool HasRemovedChildren { get; set; }
        public bool IsEmergencyContact { get; set; }
        public string LetterAddress { get; set; }
        public string LetterSalutation { get; set; }
        public string Name { get; set; }
        public string NameAffix { get; set; }
        public string Note { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact Parent { get; set; }
        public long ParentContactId { get; set; }
        public bool PatientBound { get; set; }
        public string PostBox { get; set; }
        public string PostBoxZipCode { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact> RemovedChildren { get; set; }
        public string Salutation { get; set; }
        public string Street { get; set; }
        public string Telephone { get; set; }
        public string Telephone2 { get; set; }
        public string TelephoneComment { get; set; }
        public string Title { get; set; }
        public char TitleName { get; set; }
        /// <summary>Title and name.</summary>
        public string ToStringShort() { return Join(" ", Title, Name); }
        public string WebSiteURL { get; set; }
        public string ZipCity { get; set; }
        public string ZipCode { get; set; }
    }
}
