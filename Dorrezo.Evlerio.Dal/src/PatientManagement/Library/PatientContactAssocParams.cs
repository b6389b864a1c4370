/*
 * Parameter names for linking a patient to a contact: relation type, employment, working times,
 * patient-since date and family-doctor flag. Each constant has a leading underscore that its value
 * lacks.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    class PatientContactAssocParams
    {
        public const string _PatientID = "PatientID";
        public const string _ContactID = "ContactID";
        public const string _RelationType = "RelationType";
        public const string _EmployedSince = "EmployedSince";
        public const string _EmployedAs = "EmployedAs";
        public const string _WorkingTimeFrom = "WorkingTimeFrom";
        public const string _WorkingTimeTo = "WorkingTimeTo";
        public const string _PatientSince = "PatientSince";
        public const string _IsFamilyDoctor = "IsFamilyDoctor";
    }
}
