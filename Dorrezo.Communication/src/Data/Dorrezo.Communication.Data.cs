/*
 * Holds the data objects the communication layer passes around: addresses, organisations,
 * registrations, prescriptions and health record entries. The entries derive from
 * BaseHealthRecordEntry and each names its kind through an overridden EntryType. Most classes are
 * plain property bags, and many create their nested objects and collections up front, so callers
 * can fill them without null checks. Several carry XML namespace attributes for XmlSerializer, and
 * Code, CodeSystem and Diagnosis pass their XML rendering to ConvertToXml. The classes with real
 * logic are the equality rules of Authorization and GrantedAuthorization, the display text of
 * Diagnosis, the keyed store of PropertyContainer and the Provider mapping onto its Person's
 * IDRoot and IDExtension.
 */
namespace Dorrezo.Communication.Data
{
    using Dorrezo.Common;
    using Dorrezo.Common.Cda;
    using Dorrezo.Common.Util;
    using Dorrezo.Communication;
    using Dorrezo.Communication.Sdk;
    using SR = Dorrezo.Communication.SR;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Uses the urn namespace, while the other XML-attributed classes here share a different one.
    /// Changing either namespace changes the element names that XmlSerializer reads and writes.
    /// </summary>
    [XmlRoot(Namespace="urn:Dorrezo.Communication.Data"), XmlType(Namespace="urn:Dorrezo.Communication.Data")]
    public class Address
    {
        private string _City;
        private string _Country;
        private string _HouseNumber;
        private string _PostalCode;
        private string _Street;

        public Address()
        {
        }

        public string City
        {
            get => 
                this._City;
            set => 
                this._City = value;
        }

        public string Country
        {
            get => 
                this._Country;
            set => 
                this._Country = value;
        }

        public string HouseNumber
        {
            get => 
                this._HouseNumber;
            set => 
                this._HouseNumber = value;
        }

        public string PostalCode
        {
            get => 
                this._PostalCode;
            set => 
                this._PostalCode = value;
        }

        public string Street
        {
            get => 
                this._Street;
            set => 
                this._Street = value;
        }
    }

    /// <summary>
    /// The first-diagnosed date and the diagnosing professional start as empty objects, so their
    /// properties can be set at once without a null check.
    /// </summary>
    public class Allergy : BaseHealthRecordEntry
    {
        private string _AllergyType;
        private PartialDate _FirstDiagnosedDate = new PartialDate();
        private MedicalProfessional _DiagnosedBy = new MedicalProfessional();
        private string _Note;
        private string _Substance;

        public string AllergyType
        {
            get => 
                this._AllergyType;
            set => 
                this._AllergyType = value;
        }

        public MedicalProfessional DiagnosedBy
        {
            get => 
                this._DiagnosedBy;
            set => 
                this._DiagnosedBy = value;
        }

        /// <summary>
        /// Overrides the base with a constant, so every Allergy reports the Allergy kind whatever
        /// its data.
        /// </summary>
        public override HealthRecordEntryType EntryType =>
            HealthRecordEntryType.Allergy;

        public PartialDate FirstDiagnosedDate
        {
            get => 
                this._FirstDiagnosedDate;
            set => 
                this._FirstDiagnosedDate = value;
        }

        public string Note
        {
            get => 
                this._Note;
            set => 
                this._Note = value;
        }

        public string Substance
        {
            get => 
                this._Substance;
            set => 
                this._Substance = value;
        }
    }

    /// <summary>
    /// Each date comes with an Exists flag because DateTime cannot be null. A date means something
    /// only while its flag is true.
    /// </summary>
    public class Authorization
    {
        /// <summary>
        /// Stays at DateTime.MinValue unless set, so read it only when EndDateExists is true.
        /// </summary>
        private DateTime _EndDate;
        private bool _EndDateExists;
        private AuthorizationProfile _Profile;

        public AuthorizationProfile Profile
        {
            get => 
                this._Profile;
            set => 
                this._Profile = value;
        }

        /// <summary>
        /// Like EndDate, this is meaningful only when StartDateExists is true. The date and the
        /// flag are independent auto-properties, so setting one does not set the other.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate
        {
            get => 
                this._EndDate;
            set => 
                this._EndDate = value;
        }

        public bool StartDateExists { get; set; }

        public bool EndDateExists
        {
            get => 
                this._EndDateExists;
            set => 
                this._EndDateExists = value;
        }

        /// <summary>
        /// Two authorizations are equal when their profiles match and each date pair either exists
        /// on both sides with equal values or is missing on both sides. For example, two with the
        /// same profile and start but no end date are equal even if their EndDate values differ.
        /// One with EndDateExists true and one with it false are unequal even if the dates match.
        /// </summary>
        public override bool Equals(object obj)
        {
            Authorization authorization = obj as Authorization;
            if (authorization == null)
            {
                return false;
            }
            if (this.Profile != authorization.Profile)
            {
                return false;
            }
            // A start that exists on only one side makes sameStart false, so the method returns
            // before it looks at the end dates.
            bool sameStart = (this.StartDateExists && authorization.StartDateExists && this.StartDate.Equals(authorization.StartDate))
                || (!this.StartDateExists && !authorization.StartDateExists);
            if (!sameStart)
            {
                return false;
            }
            if (this.EndDateExists && authorization.EndDateExists && this.EndDate.Equals(authorization.EndDate))
            {
                return true;
            }
            return !this.EndDateExists && !authorization.EndDateExists;
        }

        /// <summary>
        /// ToString is not overridden in this class, so it yields the type name and every
        /// Authorization gets the same hash. That keeps the hash consistent with Equals whatever
        /// the field values are.
        /// </summary>
        public override int GetHashCode() => 
            this.ToString().GetHashCode();

        public Authorization()
        {
        }
    }

    /// <summary>
    /// The readings are nullable ints, so an unmeasured value stays null rather than 0. The units
    /// default to mmHg for pressure and /min for pulse, and the daily book and the measuring
    /// professional start as empty objects.
    /// </summary>
    public class BloodPressure : BaseHealthRecordEntry
    {
        private string _Comment;
        private BloodPressureDailyBook _DailyBook = new BloodPressureDailyBook();
        private int? _Diastolic;
        private BloodPressureLocalization _Localization;
        private MedicalProfessional _MeasuredBy = new MedicalProfessional();
        private string _PressureUnit = "mmHg";
        private int? _Pulse;
        private string _PulseUnit = "/min";
        private int? _Systolic;

        public string Comment
        {
            get => 
                this._Comment;
            set => 
                this._Comment = value;
        }

        public BloodPressureDailyBook DailyBook
        {
            get => 
                this._DailyBook;
            set => 
                this._DailyBook = value;
        }

        public int? Diastolic
        {
            get => 
                this._Diastolic;
            set => 
                this._Diastolic = value;
        }

        public override HealthRecordEntryType EntryType =>
            HealthRecordEntryType.BloodPressure;

        public BloodPressureLocalization Localization
        {
            get => 
                this._Localization;
            set => 
                this._Localization = value;
        }

        public MedicalProfessional MeasuredBy
        {
            get => 
                this._MeasuredBy;
            set => 
                this._MeasuredBy = value;
        }

        /// <summary>
        /// Has no Exists flag, so an unset time reads as DateTime.MinValue.
        /// </summary>
        public DateTime MeasureTime { get; set; }

        public string PressureUnit
        {
            get => 
                this._PressureUnit;
            set => 
                this._PressureUnit = value;
        }

        public int? Pulse
        {
            get => 
                this._Pulse;
            set => 
                this._Pulse = value;
        }

        public string PulseUnit
        {
            get => 
                this._PulseUnit;
            set => 
                this._PulseUnit = value;
        }

        public int? Systolic
        {
            get => 
                this._Systolic;
            set => 
                this._Systolic = value;
        }
    }

    /// <summary>
    /// Each flag defaults to false, so an unanswered question cannot be told apart from a no.
    /// </summary>
    public class BloodPressureDailyBook
    {
        public bool TookMedication { get; set; }

        public bool ConsumedAlcohol { get; set; }

        public bool ConsumedTobacco { get; set; }

        public bool HaveRelaxed { get; set; }

        public bool DidSports { get; set; }
    }

    /// <summary>
    /// The parameterless constructor creates an empty CodeSystem, so System is not null on a fresh
    /// instance. The two-argument constructor stores whatever system it is given, including null.
    /// </summary>
    public class Code : IToXml
    {
        private string _Value;
        private CodeSystem _System;

        public Code()
        {
            this._System = new CodeSystem();
        }

        public Code(CodeSystem system, string val)
        {
            this._System = system;
            this._Value = val;
        }

        public string ToXml() => 
            ConvertToXml.ToXml(this);

        public string Value
        {
            get => 
                this._Value;
            set => 
                this._Value = value;
        }

        public CodeSystem System
        {
            get => 
                this._System;
            set => 
                this._System = value;
        }
    }

    /// <summary>
    /// The constructor takes the id first and the name second, the reverse of the field order.
    /// Swapped arguments would store a name as the id without any error.
    /// </summary>
    public class CodeSystem : IToXml
    {
        private string _SystemName;
        private string _SystemId;

        public CodeSystem()
        {
        }

        public CodeSystem(string system_id, string system_name)
        {
            this._SystemId = system_id;
            this._SystemName = system_name;
        }

        public string ToXml() => 
            ConvertToXml.ToXml(this);

        public string SystemId
        {
            get => 
                this._SystemId;
            set => 
                this._SystemId = value;
        }

        public string SystemName
        {
            get => 
                this._SystemName;
            set => 
                this._SystemName = value;
        }
    }

    /// <summary>
    /// Patient starts as an empty Patient while CardSpecification starts null, so only
    /// CardSpecification needs a null check before use.
    /// </summary>
    public class ContractData
    {
        private Patient _Patient = new Patient();
        private CardSpecification _CardSpecification;

        public Patient Patient
        {
            get => 
                this._Patient;
            set => 
                this._Patient = value;
        }

        public CardSpecification CardSpecification
        {
            get => 
                this._CardSpecification;
            set => 
                this._CardSpecification = value;
        }
    }

    /// <summary>
    /// Unlike Allergy, DiagnosedBy and Code start null here; only the two partial dates are created
    /// up front.
    /// </summary>
    [XmlRoot(Namespace="http://dorrezo.example/sdk"), XmlType(Namespace="http://dorrezo.example/sdk"), Serializable]
    public class Diagnosis : BaseHealthRecordEntry
    {
        private DiagnosisAddendum _Addendum;
        private Code _Code;
        private MedicalProfessional _DiagnosedBy;
        private bool _Emergency;
        private PartialDate _EndDate = new PartialDate();
        private PartialDate _FirstDiagnoseDate = new PartialDate();
        private DiagnosisLocalization _Localization;
        private string _Note;
        private DiagnosisState _State;
        private string _Text;
        private DiagnosisType _Type;

        public DiagnosisAddendum Addendum
        {
            get => 
                this._Addendum;
            set => 
                this._Addendum = value;
        }

        public Code Code
        {
            get => 
                this._Code;
            set => 
                this._Code = value;
        }

        public MedicalProfessional DiagnosedBy
        {
            get => 
                this._DiagnosedBy;
            set => 
                this._DiagnosedBy = value;
        }

        public bool Emergency
        {
            get => 
                this._Emergency;
            set => 
                this._Emergency = value;
        }

        public PartialDate EndDate
        {
            get => 
                this._EndDate;
            set => 
                this._EndDate = value;
        }

        public override HealthRecordEntryType EntryType =>
            HealthRecordEntryType.Diagnosis;

        public PartialDate FirstDiagnoseDate
        {
            get => 
                this._FirstDiagnoseDate;
            set => 
                this._FirstDiagnoseDate = value;
        }

        public DiagnosisLocalization Localization
        {
            get => 
                this._Localization;
            set => 
                this._Localization = value;
        }

        public bool Longterm { get; set; }

        public string Note
        {
            get => 
                this._Note;
            set => 
                this._Note = value;
        }

        public DiagnosisState State
        {
            get => 
                this._State;
            set => 
                this._State = value;
        }

        public string Text
        {
            get => 
                this._Text;
            set => 
                this._Text = value;
        }

        public DiagnosisType Type
        {
            get => 
                this._Type;
            set => 
                this._Type = value;
        }

        /// <summary>
        /// Builds text of the form "Text, addendum; localization" from localized resource strings.
        /// An addendum or localization outside the matched cases leaves its part empty. In that
        /// case addendumText stays null, which string.Format prints as nothing, and
        /// localizationText stays empty.
        /// </summary>
        public override string ToString()
        {
            string addendumText = null;
            string localizationText = string.Empty;
            switch (this.Addendum)
            {
                case DiagnosisAddendum.Certain:
                    addendumText = SR.DiagnosisAddendum_Certain;
                    break;
                case DiagnosisAddendum.Exclusion:
                    addendumText = SR.DiagnosisAddendum_Exclusion;
                    break;
                case DiagnosisAddendum.Condition:
                    addendumText = SR.DiagnosisAddendum_Past;
                    break;
                case DiagnosisAddendum.Suspected:
                    addendumText = SR.DiagnosisAddendum_Suspected;
                    break;
            }
            switch (this.Localization)
            {
                case DiagnosisLocalization.Both:
                    localizationText = SR.DiagnosisLocalization_Both;
                    break;
                case DiagnosisLocalization.Left:
                    localizationText = SR.DiagnosisLocalization_Left;
                    break;
                case DiagnosisLocalization.Right:
                    localizationText = SR.DiagnosisLocalization_Right;
                    break;
            }
            // The separators are always written. So Text "X" with neither part matched gives "X, ;
            // ", and Text "X" with Addendum Certain but no matched localization gives "X, "
            // followed by the Certain text and "; ".
            return string.Format("{0}, {1}; {2}", this.Text, addendumText, localizationText);
        }

        public string ToXml() => 
            ConvertToXml.ToXml(this);
    }

    /// <summary>
    /// Adds the file content to DocumentInfo. GetBinaryData, SetBinaryData and BinaryData all read
    /// and write the one array field, so each of them sees changes made through the others.
    /// </summary>
    [XmlRoot(Namespace="http://dorrezo.example/sdk"), XmlType(Namespace="http://dorrezo.example/sdk")]
    public class Document : DocumentInfo
    {
        /// <summary>
        /// The array is stored and returned by reference, so a caller that changes it afterwards
        /// also changes the document's content.
        /// </summary>
        private byte[] _BinaryData;

        public byte[] GetBinaryData() => 
            this._BinaryData;

        public void SetBinaryData(byte[] binary)
        {
            this._BinaryData = binary;
        }

        public byte[] BinaryData
        {
            get => 
                this._BinaryData;
            set => 
                this._BinaryData = value;
        }

        /// <summary>
        /// Each access wraps the current array in a new MemoryStream, which does not copy the array
        /// and cannot grow. XmlIgnore keeps this out of XML output next to BinaryData. With no data
        /// set, the MemoryStream constructor throws ArgumentNullException.
        /// </summary>
        [XmlIgnore]
        public Stream Stream =>
            new MemoryStream(this._BinaryData);

        /// <summary>
        /// Returns -1 when no array is set, which tells missing content apart from an empty array,
        /// which gives 0.
        /// </summary>
        public int Size
        {
            get
            {
                if (this._BinaryData != null)
                {
                    return this._BinaryData.Length;
                }
                return -1;
            }
        }
    }

    /// <summary>
    /// Describes a document without its content; Document adds the bytes. Author and Children start
    /// filled, so a new instance has an empty author and no children rather than nulls.
    /// </summary>
    [XmlRoot(Namespace="http://dorrezo.example/sdk"), XmlType(Namespace="http://dorrezo.example/sdk"), Serializable]
    public class DocumentInfo : BaseHealthRecordEntry
    {
        private MedicalProfessional _Author = new MedicalProfessional();
        private DateTime _CreationDate;
        private Collection<DocumentInfo> _Children = new Collection<DocumentInfo>();
        private string _Confidentiality;
        private string _Description;
        private string _Encoding;
        private string _FileName;
        private bool _ForceUpdate;
        private string _IDExtension;
        private string _IDRoot;
        private string _Language;
        private string _MimeType;
        private string _Note;
        private string _ParentID;
        private string _Type;
        private bool _UseDirectAccessManager;

        public string Confidentiality
        {
            get => 
                this._Confidentiality;
            set => 
                this._Confidentiality = value;
        }

        public string FileName
        {
            get => 
                this._FileName;
            set => 
                this._FileName = value;
        }

        public string Note
        {
            get => 
                this._Note;
            set => 
                this._Note = value;
        }

        public string Description
        {
            get => 
                this._Description;
            set => 
                this._Description = value;
        }

        public string Type
        {
            get => 
                this._Type;
            set => 
                this._Type = value;
        }

        /// <summary>
        /// TypeOtherSystem, TypeOther and TypeVersion are auto-properties beside the field-backed
        /// Type, and nothing here keeps them consistent with it.
        /// </summary>
        public string TypeOtherSystem { get; set; }

        public string TypeOther { get; set; }

        public string TypeVersion { get; set; }

        public DateTime CreationDate
        {
            get => 
                this._CreationDate;
            set => 
                this._CreationDate = value;
        }

        /// <summary>
        /// Get-only, so callers and XmlSerializer add to the existing collection instead of
        /// replacing it.
        /// </summary>
        public Collection<DocumentInfo> Children =>
            this._Children;

        public bool UseDirectAcccessManager
        {
            get => 
                this._UseDirectAccessManager;
            set => 
                this._UseDirectAccessManager = value;
        }

        public string MimeType
        {
            get => 
                this._MimeType;
            set => 
                this._MimeType = value;
        }

        public string Language
        {
            get => 
                this._Language;
            set => 
                this._Language = value;
        }

        public string IDRoot
        {
            get => 
                this._IDRoot;
            set => 
                this._IDRoot = value;
        }

        public string IDExtension
        {
            get => 
                this._IDExtension;
            set => 
                this._IDExtension = value;
        }

        public string Encoding
        {
            get => 
                this._Encoding;
            set => 
                this._Encoding = value;
        }

        public bool ForceUpdate
        {
            get => 
                this._ForceUpdate;
            set => 
                this._ForceUpdate = value;
        }

        public override HealthRecordEntryType EntryType =>
            HealthRecordEntryType.Document;

        public string ParentID
        {
            get => 
                this._ParentID;
            set => 
                this._ParentID = value;
        }

        public MedicalProfessional Author
        {
            get => 
                this._Author;
            set => 
                this._Author = value;
        }
    }

    public class EhcIdentifier : IHealthRecordIdentifier
    {
        public string Id =>
            "";
    }

    public class EhcUser : ICredential, IHealthRecordIdentifier
    {
        public string Id =>
            "";
    }

    /// <summary>
    /// Holds the data set as a raw XML string. Nothing here parses or checks it, so the text is
    /// passed on exactly as given.
    /// </summary>
    public class EmergencyDataSet
    {
        private string _Xml;

        public EmergencyDataSet()
        {
        }

        public EmergencyDataSet(string xml)
        {
            this._Xml = xml;
        }

        public string Xml
        {
            get => 
                this._Xml;
            set => 
                this._Xml = value;
        }
    }

    /// <summary>
    /// Pairs a SimpleErrorCode with a message and an SdkErrorDetail. LifeSensorAccountInfo and
    /// OperationContainer each hold one, and it starts null in both.
    /// </summary>
    [Serializable]
    public class ErrorContainer
    {
        private SimpleErrorCode _Code;
        private string _Message;
        private SdkErrorDetail _Detail;

        public SimpleErrorCode Code
        {
            get => 
                this._Code;
            set => 
                this._Code = value;
        }

        public string Message
        {
            get => 
                this._Message;
            set => 
                this._Message = value;
        }

        public SdkErrorDetail Detail
        {
            get => 
                this._Detail;
            set => 
                this._Detail = value;
        }
    }

    /// <summary>
    /// Person and Authorization start as new objects, so a fresh instance passes the null checks in
    /// Equals.
    /// </summary>
    public class GrantedAuthorization
    {
        private Authorization _Authorization = new Authorization();
        private Person _Person = new Person();

        public override bool Equals(object obj)
        {
            GrantedAuthorization authorization = obj as GrantedAuthorization;
            // Equal only when both Persons are non-null and both the Person comparison and the
            // Authorization comparison hold. The non-short-circuit & runs both Equals calls even
            // when the first returns false. A null Person on either side gives false rather than a
            // call on null.
            return ((authorization != null) && (((authorization.Person != null) && (this.Person != null)) && (this.Person.Equals(authorization.Person) & this.Authorization.Equals(authorization.Authorization))));
        }

        /// <summary>
        /// ToString is not overridden here, so every instance gets the same hash, which agrees with
        /// Equals.
        /// </summary>
        public override int GetHashCode() => 
            this.ToString().GetHashCode();

        public Person Person
        {
            get => 
                this._Person;
            set => 
                this._Person = value;
        }

        public Authorization Authorization
        {
            get => 
                this._Authorization;
            set => 
                this._Authorization = value;
        }
    }

    /// <summary>
    /// The names are plain strings with no checks. ErrorContainer starts null and is the only place
    /// an error can be carried.
    /// </summary>
    public class LifeSensorAccountInfo
    {
        private string _FamName;
        private string _GivName;
        private ErrorContainer _ErrorContainer;

        public string FamName
        {
            get => 
                this._FamName;
            set => 
                this._FamName = value;
        }

        public string GivName
        {
            get => 
                this._GivName;
            set => 
                this._GivName = value;
        }

        public ErrorContainer ErrorContainer
        {
            get => 
                this._ErrorContainer;
            set => 
                this._ErrorContainer = value;
        }
    }

    /// <summary>
    /// Has no parameterless constructor and no setters, so both identifiers are fixed when the link
    /// is built. Nothing here rejects null identifiers.
    /// </summary>
    public class Link : BaseHealthRecordEntry
    {
        private IHealthRecordEntryIdentifier _LinkA;
        private IHealthRecordEntryIdentifier _LinkB;

        public Link(IHealthRecordEntryIdentifier link_a, IHealthRecordEntryIdentifier link_b)
        {
            this._LinkA = link_a;
            this._LinkB = link_b;
        }

        public override HealthRecordEntryType EntryType =>
            HealthRecordEntryType.Link;

        public IHealthRecordEntryIdentifier LinkA =>
            this._LinkA;

        public IHealthRecordEntryIdentifier LinkB =>
            this._LinkB;
    }

    /// <summary>
    /// Medication starts null, even inside the Medicament that Position creates for itself, so
    /// check it before reading its Quantity.
    /// </summary>
    public class Medicament
    {
        private string _PZN;
        private string _PZNNM;
        private PrescriptionMedication _Medication;

        public string PZN
        {
            get => 
                this._PZN;
            set => 
                this._PZN = value;
        }

        public string PZNNM
        {
            get => 
                this._PZNNM;
            set => 
                this._PZNNM = value;
        }

        public PrescriptionMedication Medication
        {
            get => 
                this._Medication;
            set => 
                this._Medication = value;
        }
    }

    /// <summary>
    /// Code starts as an empty Code holding an empty CodeSystem. CodeValue is a separate string,
    /// and nothing keeps it in step with Code.Value.
    /// </summary>
    [XmlRoot(Namespace="http://dorrezo.example/sdk"), XmlType(Namespace="http://dorrezo.example/sdk"), Serializable]
    public class MedicationProduct
    {
        private Code _Code = new Code();
        private string _CodeValue;
        private string _LotNumber;
        private string _Name;
        private string _ManufactoredOrganization;

        public Code Code
        {
            get => 
                this._Code;
            set => 
                this._Code = value;
        }

        public string CodeValue
        {
            get => 
                this._CodeValue;
            set => 
                this._CodeValue = value;
        }

        public string LotNumber
        {
            get => 
                this._LotNumber;
            set => 
                this._LotNumber = value;
        }

        public string Name
        {
            get => 
                this._Name;
            set => 
                this._Name = value;
        }

        public string ManufactoredOrganization
        {
            get => 
                this._ManufactoredOrganization;
            set => 
                this._ManufactoredOrganization = value;
        }
    }

    public class OperationContainer
    {
        private ErrorContainer _ErrorContainer;
        private bool _ReturnCode;

        /// <summary>
        /// Null by default, in which case OperationResult yields null through its null-conditional
        /// access.
        /// </summary>
        public ErrorContainer ErrorContainer
        {
            get => 
                this._ErrorContainer;
            set => 
                this._ErrorContainer = value;
        }

        /// <summary>
        /// Defaults to false, so a container that was never filled reads as a failed operation.
        /// </summary>
        public bool ReturnCode
        {
            get => 
                this._ReturnCode;
            set => 
                this._ReturnCode = value;
        }

        /// <summary>The error text of a failed operation, empty when it succeeded.</summary>
        public string OperationResult => ErrorContainer?.Message;

        /// <summary>The exception a failed operation ended with, on the side that caught it; not sent.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Address and Telecoms start filled. Telecoms is get-only, so entries are added to the
    /// existing collection.
    /// </summary>
    public class Organisation
    {
        private Address _Address = new Address();
        private OrganisationType _Type;
        private string _Name;
        private Collection<Telecom> _Telecoms = new Collection<Telecom>();

        public OrganisationType Type
        {
            get => 
                this._Type;
            set => 
                this._Type = value;
        }

        public string Name
        {
            get => 
                this._Name;
            set => 
                this._Name = value;
        }

        public Address Address
        {
            get => 
                this._Address;
            set => 
                this._Address = value;
        }

        public Collection<Telecom> Telecoms =>
            this._Telecoms;
    }

    /// <summary>
    /// Factor defaults to 0 and both flags to false. Medicament starts as a new object whose own
    /// Medication is still null.
    /// </summary>
    public class Position
    {
        private Medicament _Medicament = new Medicament();
        private int _Factor;
        private bool _AutIdem;
        private string _Comment;
        private bool _Vaccine;

        public Medicament Medicament
        {
            get => 
                this._Medicament;
            set => 
                this._Medicament = value;
        }

        public int Factor
        {
            get => 
                this._Factor;
            set => 
                this._Factor = value;
        }

        public bool AutIdem
        {
            get => 
                this._AutIdem;
            set => 
                this._AutIdem = value;
        }

        public bool Vaccine
        {
            get => 
                this._Vaccine;
            set => 
                this._Vaccine = value;
        }

        public string Comment
        {
            get => 
                this._Comment;
            set => 
                this._Comment = value;
        }
    }

    public class PrescriptionMedication
    {
        private string _Id;
        private string _Name;
        private Collection<PrescriptionQuantity> _Quantity = new Collection<PrescriptionQuantity>();

        public string Id
        {
            get => 
                this._Id;
            set => 
                this._Id = value;
        }

        public string Name
        {
            get => 
                this._Name;
            set => 
                this._Name = value;
        }

        /// <summary>
        /// Get-only, so one medication can hold several quantity entries, each with its own unit
        /// and value, added to this collection.
        /// </summary>
        public Collection<PrescriptionQuantity> Quantity =>
            this._Quantity;
    }

    public class PrescriptionOccupationalAccident
    {
        private int _Arbeitgebernummer;
        private string _Unfallbetrieb;

        public int Arbeitgebernummer
        {
            get => 
                this._Arbeitgebernummer;
            set => 
                this._Arbeitgebernummer = value;
        }

        public string Unfallbetrieb
        {
            get => 
                this._Unfallbetrieb;
            set => 
                this._Unfallbetrieb = value;
        }

        /// <summary>
        /// Has no Exists flag, so an unset Unfalltag reads as DateTime.MinValue.
        /// </summary>
        public DateTime Unfalltag { get; set; }
    }

    /// <summary>
    /// Value is a double, so fractional amounts such as 2.5 are kept. Unit is free text and is not
    /// checked against Value.
    /// </summary>
    public class PrescriptionQuantity
    {
        private string _Unit;
        private double _Value;

        public string Unit
        {
            get => 
                this._Unit;
            set => 
                this._Unit = value;
        }

        public double Value
        {
            get => 
                this._Value;
            set => 
                this._Value = value;
        }
    }

    /// <summary>
    /// Adds a primary flag to an InstanceIdentifier. Nothing here limits how many qualifications in
    /// a list are marked primary.
    /// </summary>
    public class ProfessionalQualification : InstanceIdentifier
    {
        public bool IsPrimary { get; set; }
    }

    /// <summary>
    /// UseHpc starts true here, while NonProfessionalRegistration's starts false. Organisation and
    /// User start null, and the identifier and qualification lists start empty and are get-only.
    /// </summary>
    public class ProfessionalRegistration
    {
        private string _AuthUser;
        private string _AuthPassword;
        private List<InstanceIdentifier> _OrgExtIdentifiers = new List<InstanceIdentifier>();
        private List<InstanceIdentifier> _UserExtIdentifiers = new List<InstanceIdentifier>();
        private string _LicenseKey;
        private Organisation _Organisation;
        private MedicalProfessional _User;
        private string _Language;
        private DocumentRegChannel _ContractRecvChannel;
        private List<ProfessionalQualification> _Qualifications = new List<ProfessionalQualification>();
        private bool _UseHpc = true;

        public string AuthUser
        {
            get => 
                this._AuthUser;
            set => 
                this._AuthUser = value;
        }

        public string AuthPassword
        {
            get => 
                this._AuthPassword;
            set => 
                this._AuthPassword = value;
        }

        /// <summary>
        /// CareProviderID and CostCenterID are longs that read 0 until set.
        /// </summary>
        public long CareProviderID { get; set; }

        public long CostCenterID { get; set; }

        public List<InstanceIdentifier> OrgExtIdentifiers =>
            this._OrgExtIdentifiers;

        public List<InstanceIdentifier> UserExtIdentifiers =>
            this._UserExtIdentifiers;

        public string LicenseKey
        {
            get => 
                this._LicenseKey;
            set => 
                this._LicenseKey = value;
        }

        public Organisation Organisation
        {
            get => 
                this._Organisation;
            set => 
                this._Organisation = value;
        }

        public MedicalProfessional User
        {
            get => 
                this._User;
            set => 
                this._User = value;
        }

        public string Language
        {
            get => 
                this._Language;
            set => 
                this._Language = value;
        }

        public DocumentRegChannel ContractRecvChannel
        {
            get => 
                this._ContractRecvChannel;
            set => 
                this._ContractRecvChannel = value;
        }

        public List<ProfessionalQualification> Qualifications =>
            this._Qualifications;

        public bool UseHpc
        {
            get => 
                this._UseHpc;
            set => 
                this._UseHpc = value;
        }
    }

    /// <summary>
    /// Patient starts as a new Patient, while LegalGuardian and the other references start null.
    /// The class carries both a Patient object and a separate PatientID, and nothing here ties them
    /// together.
    /// </summary>
    public class NonProfessionalRegistration
    {
        private Patient _Patient = new Patient();
        private DocumentRegChannel _ContractRecvChannel;

        public DocumentRegChannel ContractRecvChannel
        {
            get => 
                this._ContractRecvChannel;
            set => 
                this._ContractRecvChannel = value;
        }

        public bool UseHpc { get; set; }

        public DocumentChannel SendContractVia { get; set; }

        public long CareProviderID { get; set; }

        public long CostCenterID { get; set; }

        public Patient Patient
        {
            get => 
                this._Patient;
            set => 
                this._Patient = value;
        }

        public long PatientID { get; set; }

        public string LicenseKey { get; set; }

        public string InsuranceNumber { get; set; }

        public string InsurantNumber { get; set; }

        public string Language { get; set; }

        public Country Country { get; set; }

        public RegistrationInsuranceState InsuranceState { get; set; }

        public string Provisioner { get; set; }

        public string Salutation { get; set; }

        public Person LegalGuardian { get; set; }
    }

    /// <summary>
    /// The lists start empty but have setters, unlike ProfessionalRegistration's lists, so a caller
    /// can replace one with null.
    /// </summary>
    public class ProfessionalRegistrationResult
    {
        private string _TransactionId;
        private List<Document> _ConfirmationDocuments = new List<Document>();
        private List<RegistrationWebServiceInfo> _Services = new List<RegistrationWebServiceInfo>();

        public List<Document> ConfirmationDocuments
        {
            get => 
                this._ConfirmationDocuments;
            set => 
                this._ConfirmationDocuments = value;
        }

        public List<RegistrationWebServiceInfo> Services
        {
            get => 
                this._Services;
            set => 
                this._Services = value;
        }

        public string TransactionId
        {
            get => 
                this._TransactionId;
            set => 
                this._TransactionId = value;
        }
    }

    /// <summary>
    /// Reports failure through ErrorCode and ErrorMessage rather than through an ErrorContainer;
    /// ErrorCode reads 0 until set.
    /// </summary>
    public class NonProfessionalRegistrationResult
    {
        public int ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public string TransactionId { get; set; }

        public string UserId { get; set; }
    }

    /// <summary>
    /// Subclasses choose the key type T and keep loosely typed values in one dictionary, so callers
    /// must cast what GetProperty returns. A null key makes the dictionary throw
    /// ArgumentNullException.
    /// </summary>
    public abstract class PropertyContainer<T>
    {
        /// <summary>
        /// Created per instance, so containers never share entries. It is protected, so subclasses
        /// can also read and write it directly, bypassing the -1 handling in SetPropertyFromEnum.
        /// </summary>
        protected Dictionary<T, object> PropertyStore = new Dictionary<T, object>();

        protected PropertyContainer()
        {
        }

        /// <summary>
        /// Returns null for a missing key, so a stored null and a missing key look the same to the
        /// caller.
        /// </summary>
        public object GetProperty(T propertyName) => 
            (this.PropertyStore.ContainsKey(propertyName) ? this.PropertyStore[propertyName] : null);

        /// <summary>
        /// Copies the keys into a new collection, so the caller can change it without touching the
        /// store. The order follows the dictionary's enumeration, which is not guaranteed.
        /// </summary>
        public Collection<T> GetProperties()
        {
            Collection<T> properties = new Collection<T>();
            foreach (T key in this.PropertyStore.Keys)
            {
                properties.Add(key);
            }
            return properties;
        }

        /// <summary>
        /// Adds the key or overwrites its value, so a second call for the same key keeps only the
        /// last value. Null values are stored as given.
        /// </summary>
        public void SetProperty(T propertyName, object propertyValue)
        {
            if (this.PropertyStore.ContainsKey(propertyName))
            {
                this.PropertyStore[propertyName] = propertyValue;
            }
            else
            {
                this.PropertyStore.Add(propertyName, propertyValue);
            }
        }

        /// <summary>
        /// A null value is ignored. A boxed int of -1 is replaced by undefinedValue; when
        /// undefinedValue is null, nothing is stored and any earlier value stays. For example, (-1,
        /// "n/a") stores "n/a", (-1, null) leaves the key as it was, and (3, x) stores 3.
        /// </summary>
        public void SetPropertyFromEnum(T propertyName, object propertyValue, object undefinedValue)
        {
            if (propertyValue != null)
            {
                // Only a boxed int matches this check. A boxed enum member whose underlying value
                // is -1 is stored unchanged.
                if ((propertyValue is int) && (((int) propertyValue) == -1))
                {
                    if (undefinedValue == null)
                    {
                        return;
                    }
                    propertyValue = undefinedValue;
                }
                if (this.PropertyStore.ContainsKey(propertyName))
                {
                    this.PropertyStore[propertyName] = propertyValue;
                }
                else
                {
                    this.PropertyStore.Add(propertyName, propertyValue);
                }
            }
        }
    }

    /// <summary>
    /// Holds a Person and a type string that defaults to PRF. Vertragsarztnummer is not stored on
    /// its own but kept in the Person's IDRoot and IDExtension pair.
    /// </summary>
    public class Provider
    {
        /// <summary>
        /// Marker in IDRoot that tells the getter the Person's IDExtension holds a
        /// Vertragsarztnummer.
        /// </summary>
        private const string _Vertragsarztnummer_IDRoot = "Vertragsarztnummer";
        private Person _Person = new Person();
        private string _Type = "PRF";

        public Person Person
        {
            get => 
                this._Person;
            set => 
                this._Person = value;
        }

        public string Type
        {
            get => 
                this._Type;
            set => 
                this._Type = value;
        }

        /// <summary>
        /// Reading returns IDExtension only while IDRoot equals the marker, and null otherwise.
        /// Writing sets both fields and overwrites any other identifier the Person had. For
        /// example, after setting "123" the getter returns "123", but once IDRoot is changed
        /// elsewhere it returns null. If Person is replaced with null, both accessors throw
        /// NullReferenceException.
        /// </summary>
        public string Vertragsarztnummer
        {
            get
            {
                // Equals is called on the constant, so a null IDRoot gives false instead of
                // throwing.
                if (_Vertragsarztnummer_IDRoot.Equals(this._Person.IDRoot))
                {
                    return this._Person.IDExtension;
                }
                return null;
            }
            set
            {
                this._Person.IDRoot = _Vertragsarztnummer_IDRoot;
                this._Person.IDExtension = value;
            }
        }
    }
}
