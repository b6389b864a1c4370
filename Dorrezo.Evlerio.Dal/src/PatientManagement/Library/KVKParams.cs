/*
 * Collects the string names used as parameters and columns for KVK records, together with the
 * ModeEnum values passed in the mode parameter. Each value equals its member name, except Mode,
 * whose value is the lower-case "mode".
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    public class KVKParams
    {
        /// <summary>The search mode passed in the Mode parameter (as its number); DEFAULT is the plain search.</summary>
        public enum ModeEnum
        {
            /// <summary>
            /// Zero, so a ModeEnum left at its default value is DEFAULT.
            /// </summary>
            DEFAULT = 0
        }

        /// <summary>
        /// Unlike most members, this is a static field, not a const. It is read at run time, can be
        /// reassigned, and cannot appear where C# needs a constant, such as a case label or an
        /// attribute argument.
        /// </summary>
        public static string Mode = "mode";
        public const string KVKID = "KVKID";
        public const string PatientID = "PatientID";
        public const string CostCenterID = "CostCenterID";
        public const string CardType = "CardType";
        public const string MembershipID = "MembershipID";
        public const string HistoricalKVKNumber = "HistoricalKVKNumber";
        public const string Versichertenstatus = "Versichertenstatus";
        public const string Statusergaenzung = "Statusergaenzung";
        public const string IK = "IK";
        /// <summary>
        /// Also a static field rather than a const. Its value "IKs" differs from IK's value only by
        /// the final s.
        /// </summary>
        public static string IKs = "IKs";
        public const string ValidUntil = "ValidUntil";
        public const string LastRead = "LastRead";
        public const string Quarter = "Quarter";
        public const string Gender = "Gender";
        public const string Name = "Name";
        public const string FirstName = "FirstName";
        public const string NameAffix = "NameAffix";
        public const string VKNR = "VKNR";
        public const string WOP = "WOP";
        public const string DateOfBirth = "DateOfBirth";
        public const string Street = "Street";
        public const string City = "City";
        public const string ZipCode = "ZipCode";
        public const string ZipCodeSubstitute = "ZipCodeSubstitute";
        public const string Country = "Country";
        public const string IsApproved = "IsApproved";
        public const string ApprovalDate = "ApprovalDate"; 
        public const string ReaderApprovalNumber = "ReaderApprovalNumber";
        public const string WLC = "WLC";
        public const string KVName = "KVName";
        public const string Title = "Title";
        public const string IsIntercepted = "IsIntercepted";
        public const string CDMVersion = "CDMVersion";
        public const string Fuzzy = "Fuzzy";
        public const string ShowDeleted = "ShowDeleted";
        public const string InsuranceType = "InsuranceType";
        public const string InsurantType = "InsurantType";
        public const string ImportDate = "ImportDate";
        public const string Vorsatzwort = "Vorsatzwort";
        public const string AnschriftZusatz = "AnschriftZusatz";
        public const string Hausnummer = "Hausnummer";
        public const string Postfach = "Postfach";
        public const string PostfachZipCode = "PostfachZipCode";
        public const string PostfachCity = "PostfachCity";
        public const string PostfachWLC = "PostfachWLC";
        public const string BesPersonengruppe = "BesPersonengruppe";
        public const string DmpKennzeichen = "DmpKennzeichen";
        public const string ValidFrom = "ValidFrom";
        public const string OriginalKVName = "OriginalKVName";
        public const string Visible = "Visible";
        public const string HaseEB = "HaseEB";
    }
}
