/*
 * Names of the parameters for patient exemption records. Unlike most parameter classes in this
 * library, the values start with a lower-case letter.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    class ExemptionParams
    {
        public const string ExemptionID = "exemptionID";
        public const string PatientID = "patientID";
        public const string CostCenterID = "costCenterID";
        public const string FreeOfChargeUntilDate = "freeOfChargeUntilDate";
        public const string FeeExemptionUntilDate = "feeExemptionUntilDate";
        public const string HasFeeExemption = "hasFeeExemption";
        public const string ExemptionCreateDate = "exemptionCreateDate";
        public const string ExemptionDate = "exemptionDate";
    }
}
