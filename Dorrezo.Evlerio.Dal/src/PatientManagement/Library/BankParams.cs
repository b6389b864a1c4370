/*
 * Names of the parameters for a patient's bank connection records; each string equals its
 * constant's name.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    public class BankParams
    {
        public const string PatientID = "PatientID";
        public const string BankConnectionID = "BankConnectionID";
        public const string BankID = "BankID";
        public const string BankName = "BankName";
        public const string AccountNumber = "AccountNumber";
        public const string AccountHolder = "AccountHolder";
    }
}
