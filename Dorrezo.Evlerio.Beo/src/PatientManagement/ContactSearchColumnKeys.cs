/*
 * Collects the string constants used as column keys for contact searches, so code that names these
 * columns shares one spelling.
 */
namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Provides ColumnKeys for the SearchHelper_SearchContact method
    /// </summary>
    public class ContactSearchColumnKeys
    {
        public const string ContactId = "ContactId";
        public const string Section = "Section";
        public const string Name = "Name";
        public const string FirstName = "FirstName";
        public const string Street = "Street";
        public const string ZipCode = "ZipCode";
        public const string City = "City";
        public const string Telephone = "Telephone";
        public const string Telephone2 = "Telephone2";
        public const string Fax = "Fax";
        /// <summary>
        /// The value is upper-case "KIM", unlike the member name, so a case-sensitive match needs
        /// that spelling.
        /// </summary>
        public const string Kim = "KIM";
        public const string LANR = "LANR";
        public const string BSNR = "BSNR";
        public const string ContactPerson = "ContactPerson";
        public const string Department = "Department";
        /// <summary>
        /// The value has no underscore, unlike the member name.
        /// </summary>
        public const string BG_IK = "BGIK";
    }
}
