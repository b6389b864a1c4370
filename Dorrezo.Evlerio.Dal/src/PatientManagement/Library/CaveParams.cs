/*
 * Names of the three parameters PatientID, Text and SensitiveText used for cave records.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    class CaveParams
    {
        public const string PatientID = "PatientID";
        public const string Text = "Text";
        public const string SensitiveText = "SensitiveText";
    }
}
