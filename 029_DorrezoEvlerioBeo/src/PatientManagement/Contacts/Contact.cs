using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    [Serializable]
    public partial class Contact
    {
        public void AddChild(Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact p0) { throw new NotImplementedException(); }
        public string Address { get; set; }
        public string CellPhone { get; set; }
        public string CellPhoneComment { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact> Children { get; set; }
        public string City { get; set; }
        public long ContactID { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes ContactType { get; set; }
        public string Country { get; set; }
        public object CountryZipCity { get; set; }
        public string CreateLetterAddress() { throw new NotImplementedException(); }
        public string CreateLetterSalutation() { throw new NotImplementedException(); }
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
        public string ToStringShort() { throw new NotImplementedException(); }
        public string WebSiteURL { get; set; }
        public string ZipCity { get; set; }
        public string ZipCode { get; set; }
    }
}
