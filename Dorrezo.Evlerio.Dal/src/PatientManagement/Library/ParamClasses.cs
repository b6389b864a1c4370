/*
 * Holds groups of string name constants for patient search, patient history, patient links,
 * patient master data, contacts and waiting rooms. None of the classes has instance members or
 * methods; each exposes only const strings, read as FindPatientParams.Name and the like. Because
 * they are const, the C# compiler copies each value into every place that uses it. Code in other
 * assemblies therefore keeps an old value until it is rebuilt. The classes are independent: the
 * same constant name in two classes may carry different strings, as PatientID and CostCenterId
 * show.
 */
using System;
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    /// <summary>
    /// Values here mostly use lower case with underscores, unlike PatientParams, so a constant from
    /// one class cannot stand in for the same-named one in the other.
    /// </summary>
    public class FindPatientParams
    {
        /// <summary>
        /// The value is "id", not "PatientID" as in PatientHistoryParams, PatientLinkParams and
        /// PatientParams.
        /// </summary>
        public const String PatientID = "id";
        public const String Name = "name";
        public const String FirstName = "firstname";
        public const String Address = "address";
        public const String LastSeen = "last_seen";
        public const String PatientSince = "patient_since";
        public const String Country = "country";
        public const String City = "city";
        public const String ZipCode = "zip_code";
        public const String EmailPrivate = "email_private";
        public const String Mode = "mode";
        public const String BirthDate = "birthdate";
        /// <summary>
        /// The constant name and its value differ. The string "InsuranceNo" is what any comparison
        /// sees, so renaming the constant changes nothing at run time, but changing the value does.
        /// </summary>
        public const String VersichertenID = "InsuranceNo";
        public const String ColumnList = "ColumnList";
        public const String SearchString = "SearchString";
        public const String StartTime = "StartTime";
        public const String EndTime = "EndTime";
        /// <summary>
        /// OrganisationId and CostCenterId end in "Id" in their names but "ID" in their values.
        /// PatientParams.CostCenterId holds "CostCenterId" instead, and a case-sensitive comparison
        /// treats the two as different strings.
        /// </summary>
        public const String OrganisationId = "OrganisationID";
        public const String CostCenterId = "CostCenterID";
        public const String CareProviderId = "CareProviderID";
        public const String IK = "IK";
        public const String Gender = "Gender";
        /// <summary>
        /// The value shortens the end of the name to "PatVisit", so a text search for the full
        /// constant name will not find the string.
        /// </summary>
        public const String UseLeistungInsteadOfPatientVisit = "UseLeistungInsteadOfPatVisit";
        /// <summary>
        /// This constant and ZipCode above carry different strings, "ZipCode" here and "zip_code"
        /// there, so they are not interchangeable.
        /// </summary>
        public const String ExistingZipCode = "ZipCode";
    }


    /// <summary>
    /// Internal, so only code in this assembly can use these names. Several values repeat
    /// same-named PatientParams constants, such as Height, Weight and SerumCreatinineLevel, but the
    /// classes are separate and a change to one does not reach the other.
    /// </summary>
    internal class PatientHistoryParams
    {
        public const String PatientID = "PatientID";
        /// <summary>
        /// BPDiast and BPSyst are short forms; PatientParams uses "BloodPressureDiastolic" and
        /// "BloodPressureSystolic", so the two classes do not share these strings.
        /// </summary>
        public const String BPDiast = "BPDiast";
        public const String BPSyst = "BPSyst";
        public const String Height = "Height";
        public const String HipMeasurement = "HipMeasurement";
        public const String WaistMeasurement = "WaistMeasurement";
        public const String Note = "Note";
        /// <summary>
        /// SmokerStatusNote differs from PatientParams.SmokerNote, whose value is "SmokerNote".
        /// </summary>
        public const String SmokerStatusNote = "SmokerStatusNote";
        public const String Weight = "Weight";
        public const String SerumCreatinineLevel = "SerumCreatinineLevel";
        public const String SerumCreatinineLevelUnit = "SerumCreatinineLevelUnit";
        public const String LaboratoryDate = "LaboratoryDate";
    }


    /// <summary>
    /// Internal like PatientHistoryParams; every value here is identical to its constant name.
    /// </summary>
    internal class PatientLinkParams
    {
        public const String PatientLinkID = "PatientLinkID";
        public const String PatientID = "PatientID";
        public const String LinkType = "LinkType";
        public const String LinkValue = "LinkValue";
        public const String Login = "Login";
        public const String Password = "Password";
        public const String Note = "Note";
    }


    /// <summary>
    /// The largest group. Most values equal their constant names, but several do not, so match
    /// other code against the value rather than the name; the exceptions are marked below.
    /// </summary>
    public class PatientParams
    {
        /// <summary>
        /// The value matches FindPatientParams.OrganisationId, but CostCenterId below differs from
        /// FindPatientParams.CostCenterId in the case of its last letter.
        /// </summary>
        public const String OrganisationID = "OrganisationID";
        public const String CostCenterId = "CostCenterId";
        public const String ExternalPatientKey = "ExternalPatientKey";
        /// <summary>
        /// The name and the value differ entirely; the string stored is
        /// "IsDefaultForXDTConnection".
        /// </summary>
        public const String ExternalPatientKeyIsDefault = "IsDefaultForXDTConnection";
        /// <summary>
        /// Declared with string rather than String; both spell the same System.String type, so the
        /// mixed spellings in this file have no effect.
        /// </summary>
        public const string ExternalPatientKeyID = "ExternalPatientKeyID";

        public const String PatientID = "PatientID";
        public const String Name = "Name";
        public const String FirstName = "FirstName";
        public const String Salutation = "Salutation";
        public const String BirthDate = "BirthDate";
        public const String Street = "Street";
        public const String Country = "Country";
        public const String ZipCode = "ZipCode";
        public const String City = "City";
        public const String Gender = "Gender";
        public const String Title = "Title";
        public const String NameAffix = "NameAffix";
        public const String Note = "Note";
        public const String Photo = "Photo";
        public const String EmailPrivate = "EmailPrivate";
        public const String EmailWork = "EmailWork";
        public const String FaxWork = "FaxWork";
        public const String FaxPrivate = "FaxPrivate";
        public const String DistanceToPractice = "DistanceToPractice";
        public const String PatientSince = "PatientSince";
        public const String LastSeen = "LastSeen";
        /// <summary>
        /// InsuranceType and InsurantType differ by only a few letters but are two separate keys
        /// with different values.
        /// </summary>
        public const String InsuranceType = "InsuranceType";
        public const String InsurantType = "InsurantType";
        public const String NumberOfBirths = "NumberOfBirths";
        public const String NumberOfChildren = "NumberOfChildren";
        public const String BloodPressureSystolic = "BloodPressureSystolic";
        public const String BloodPressureDiastolic = "BloodPressureDiastolic";
        public const String Language = "Language";
        public const String Pregnant = "Pregnant";
        public const String SmokerStatus = "SmokerStatus";
        public const String SmokingAnamnesis = "SmokingAnamnesis";
        public const String BirthName = "BirthName";
        public const String Height = "Height";
        public const String Weight = "Weight";
        public const String Nationality = "Nationality";
        public const String EastWest = "EastWest";
        public const String SMSConfirmation = "SMSConfirmation";
        public const String XRayNumber = "XRayNumber";
        public const String AddressCode = "AddressCode";
        public const String Cave = "Cave";
        public const String DayOfDelivery = "DayOfDelivery";
        public const String NumberOfPregnancies = "NumberOfPregnancies";
        /// <summary>
        /// Each Alt constant prefixes "Alt" to the value of an existing constant; AltHausnummer
        /// further down follows the same pattern.
        /// </summary>
        public const String AltName = "AltName";
        public const String AltFirstName = "AltFirstName";
        public const String AltCity = "AltCity";
        public const String AltZipCode = "AltZipCode";
        public const String AltStreet = "AltStreet";
        public const String AltAddressCode = "AltAddressCode";
        public const String VIP = "VIP";
        public const String PlaceOfBirth = "PlaceOfBirth";
        public const String SmokerNote = "SmokerNote";
        public const String HipMeasurement = "HipMeasurement";
        public const String WaistMeasurement = "WaistMeasurement";

        /// <summary>
        /// The value here and in the next two constants, up to FreeOfChargeUntil, is a German word
        /// that does not match the English constant name. Searching other code for the name will
        /// not find the string.
        /// </summary>
        public const String FeeExemption = "Praxisgebuehrbefreiung";
        public const String FeeExemptionUntil = "PraxisgebuehrbefreiungBis";
        public const String FreeOfChargeUntil = "ZuzahlungsbefreiungBis";
        public const String BeginOfCycle = "BeginOfCycle";
        public const String VarianceInDays = "VarianceInDays";
        public const String IsDmpParticipant = "IsDmpParticipant";
        public const String DefaultPhoneType = "DefaultPhoneType";
        public const String DefaultPhoneID = "DefaultPhoneID";
        public const String PatientGuid = "PatientGuid";
        public const String HasChronicDisease = "HasChronicDisease";
        public const String IsRefund = "IsRefund";
        public const String ImportDate = "ImportDate";
        public const String HzVFAPState = "HzVFAPState";
        public const String HzVFAPStateChecked = "HzVFAPStateChecked";

        public const string HistoricalKVKNumber = "HistoricalKVKNumber";
        public const string Color = "Color";
        public const string Tag = "Tag";
        public const string Deceased = "Deceased";
        public const string PatientSignature = "PatientSignature";

        /// <summary>
        /// The constants from here to PostfachWLC use the same German text for both name and value.
        /// </summary>
        public const string Vorsatzwort = "Vorsatzwort";
        public const string AnschriftZusatz = "AnschriftZusatz";
        public const string Hausnummer = "Hausnummer";
        public const string AltHausnummer = "AltHausnummer";
        public const string Postfach = "Postfach";
        public const string PostfachZipCode = "PostfachZipCode";
        public const string PostfachCity = "PostfachCity";
        public const string PostfachWLC = "PostfachWLC";
        public const string SerumCreatinineLevel = "SerumCreatinineLevel";
        public const string SerumCreatinineLevelUnit = "SerumCreatinineLevelUnit";

        public const string PrivateAccountingInformation = "PrivateAccountingInformation";

        public const string OBVINORParticipation = "OBVINORParticipation";
        public const string OBVINORParticipationChecked = "OBVINORParticipationChecked";
        public const string OrganDonorCard = "OrganDonorCard";
        public const string PatientsProvision = "PatientsProvision";
        public const string FiktiverPatient = "FiktiverPatient";
        public const String Inactive = "Inactive";

         /// <summary>
         /// This last block switches to lower camel case and, for ContactMechanismValue and
         /// SequentialNumber, to values unlike the names. Default string equality is ordinal and
         /// case-sensitive, so "partyID" would not equal "PartyID".
         /// </summary>
         public const String PartyID = "partyID";
         public const String ContactMechanismID = "contactMechanismID";
         public const String ContactMechanismValue = "value";
         public const String ContactMechanismGroupingID = "contactMechanismGroupingID";
         public const String Description = "description";
         public const string SequentialNumber = "sequentialNumberForMultiple";
    }


    /// <summary>
    /// Each constant name here is its value with a leading underscore added; for example,
    /// _ContactID holds "ContactID".
    /// </summary>
    internal class ContactParams
    {
        public const string _ContactID = "ContactID";
        public const string _PatientBound = "PatientBound";
        public const string _Salutation = "Salutation";
        public const string _LetterSalutation = "LetterSalutation";
        public const string _DataCom = "DataCom";
        public const string _Title = "Title";
        public const string _Name = "Name";
        public const string _FirstName = "FirstName";
        public const string _Street = "Street";
        public const string _PostBox = "PostBox";
        public const string _PostBoxZipCode = "PostBoxZipCode";
        public const string _ZipCode = "ZipCode";
        public const string _City = "City";
        public const string _Country = "Country";
        public const string _Telephone = "Telephone";
        public const string _Telephone2 = "Telephone2";
        public const string _CellPhone = "CellPhone";
        public const string _Fax = "Fax";
        public const string _Email = "Email";
        public const string _Note = "Note";
        public const string _ContactType = "ContactType";
        public const string _WebSiteURL = "WebSiteURL";
        public const string _PatientSpecific = "PatientSpecific";
        public const string _IsEmergencyContact = "IsEmergencyContact";
        public const string _Greetings = "Greetings";
        public const string _ParentContactId = "ParentContactId";
        public const string _NameAffix = "NameAffix";
        public const string _TelephoneComment = "TelephoneComment";
        public const string _CellPhoneComment = "CellPhoneComment";
        public const string _FaxComment = "FaxComment";
        public const string _EMailComment = "EMailComment";
        public const string _LetterAddress = "LetterAddress";
        public const string _RelationType = "RelationType";
        public const string _PatientSince = "PatientSince";
        public const string _DocID = "DocID";
        public const string _Section = "Section";
        public const string _IsClinician = "IsClinician";
        public const string _KVNr = "KVNr";
        public const string _LANR = "LANR";
        public const string _BSNR = "BSNR";
        public const string _ConsultationHours = "ConsultationHours";
        public const string _Gender = "Gender";
        public const string _Kim = "Kim";
        public const string _KimComment = "KimComment";
        public const string _BGFullName = "BGFullName";
        /// <summary>
        /// _BG_IK and _BGIK further down differ only by the underscore in their values, "BG_IK" and
        /// "BGIK", so picking the wrong one yields a different string.
        /// </summary>
        public const string _BG_IK = "BG_IK";
        public const string _BG_VKNR = "BG_VKNR";
        public const string _Responsible = "Responsible";
        public const string _Domain = "Domain";
        public const string _AddressLine1 = "AddressLine1";
        public const string _AddressLine2 = "AddressLine2";
        public const string _AddressLine3 = "AddressLine3";
        public const string _ValidFrom = "ValidFrom";
        public const string _IK_UNIDAV = "IK_UNIDAV";
        public const string _EMail_UNIDAV = "EMail_UNIDAV";
        public const string _D2DID_UNIDAV = "D2DID_UNIDAV";
        public const string _Imported = "Imported";
        public const string _ValidUntil = "ValidUntil";
        public const string _KatasterNr = "KatasterNr";
        public const string _Regulierungsstelle = "Regulierungsstelle";
        public const string _AccountingType = "AccountingType";
        public const string _GKVAgency = "GKVAgency";
        public const string _GKVFullName = "GKVFullName";
        public const string _GKV_IK = "GKV_IK";
        public const string _GKV_VKNR = "GKV_VKNR";
        public const string _EmployedSince = "EmployedSince";
        public const string _EmployedAs = "EmployedAs";
        public const string _WorkingTimeFrom = "WorkingTimeFrom";
        public const string _WorkingTimeTo = "WorkingTimeTo";
        public const string _Pflegekasse = "Pflegekasse";
        public const string _ContactPerson = "ContactPerson";

        public const string _Department = "Department";
        /// <summary>
        /// _BGIK has no underscore inside its value, unlike _BG_IK above.
        /// </summary>
        public const string _BGIK = "BGIK";

        public const string _HospitalAgency = "HospitalAgency";
        /// <summary>
        /// _IK holds the same string as FindPatientParams.IK, but the two are separate constants in
        /// separate classes.
        /// </summary>
        public const string _IK = "IK";
        public const string _HospitalInstitution = "HospitalInstitution";
        public const string _HospitalFullName = "HospitalFullName";
    }


    /// <summary>
    /// Public like FindPatientParams and PatientParams; every value here equals its constant name.
    /// </summary>
    public class WaitingRoomParams
    {
        public const String WaitingRoomID = "WaitingRoomID";
        public const String WaitingRoomName = "WaitingRoomName";
        public const String IsActive = "IsActive";
        public const String ClearEveryDay = "ClearEveryDay";
        public const String Description = "Description";
        /// <summary>
        /// ClearAfterCall is declared with string and the others with String; the type is the same.
        /// </summary>
        public const string ClearAfterCall = "ClearAfterCall";
        public const String ParentWaitingRoomID = "ParentWaitingRoomID";
        public const String IsCategory = "IsCategory";
    }
}
