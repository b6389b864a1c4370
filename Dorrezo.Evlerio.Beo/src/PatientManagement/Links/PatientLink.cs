using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Links
{
    /// <summary>
    /// A link stored with a patient (another record, a program, a document place) with its optional sign-in.
    /// </summary>
    [Serializable]
    public class PatientLink
    {
        public PatientLink()
        {
        }

        public PatientLink(long patientLinkId, long patientId, LinkTypes linkType, string linkValue, string login, string password, string note)
        {
            PatientLinkID = patientLinkId;
            PatientID = patientId;
            LinkType = linkType;
            LinkValue = linkValue;
            Login = login;
            Password = password;
            Note = note;
        }

        public long PatientLinkID { get; set; }

        public long PatientID { get; set; }

        public LinkTypes LinkType { get; set; }

        public string LinkValue { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public string Note { get; set; }
    }
}
