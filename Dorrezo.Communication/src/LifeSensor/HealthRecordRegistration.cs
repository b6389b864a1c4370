using Dorrezo.Communication.Data;
using System.Xml.Serialization;

namespace Dorrezo.Communication.LifeSensor
{
    /// <summary>
    /// Registration parameters to create a new HealthRecord
    /// </summary>
    /// <remarks>All information for the registration of a new health record. One of the Mapping or HealthRecordIdentifier properties should be specified.</remarks>
    public class HealthRecordRegistration : IHealthRecordRegistration
    {
        /// <summary>
        /// Patient starts as an empty instance, so it is non-null unless a caller sets it to null.
        /// </summary>
        private Patient _Patient = new Patient();
        private string _SponsorId;
        private DocumentChannel _SendContractVia;
        private ContractDocumentType _SendContractAs;
        private Country _Country;
        private Authorization _Authorization;
        private MedicalProfessional _MedicalProfessional;
        private IHealthRecordIdentifier _HealthRecordIdentifier;

        /// <summary>
        /// customer/partner identifier, eg. Domain.facility or test
        /// must be in domain configuration of PDCS services!
        /// </summary>
        /// <remarks></remarks>
        public string SponsorId
        {
            get { return _SponsorId; }
            set { _SponsorId = value; }
        }

        /// <summary>
        /// Media-Channel for the health-record-contract created by the health-record provider
        /// </summary>
        /// <remarks></remarks>
        public DocumentChannel SendContractVia
        {
            get { return _SendContractVia; }
            set { _SendContractVia = value; }
        }

        /// <summary>
        /// File-Format for the health-record-contract created by the health-record provider
        /// </summary>
        /// <remarks>Type of the generated health-record-contract.</remarks>
        public ContractDocumentType SendContractAs
        {
            get { return _SendContractAs; }
            set { _SendContractAs = value; }
        }

        /// <summary>
        /// Information about the patient owning the health record
        /// </summary>
        /// <remarks>defines the data about the patient.</remarks>
        public Patient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        /// <summary>
        /// Smartcards are bound to localized content in UI terminologie
        /// </summary>
        /// <remarks></remarks>
        public Country Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// Rights for the professional who is doing the request 
        /// </summary>
        /// <remarks>
        /// </remarks>
        public Authorization Authorization
        {
            get { return _Authorization; }
            set { _Authorization = value; }
        }

        /// <summary>
        /// information about the professional user
        /// </summary>
        /// <remarks></remarks>
        public MedicalProfessional MedicalProfessional
        {
            get { return _MedicalProfessional; }
            set { _MedicalProfessional = value; }
        }

        /// <summary>
        /// Mapping for UserID; if not set a random Zugriffscode will be generated
        /// </summary>
        /// <remarks>
        /// If not supplied, a random Access Code will be generated, for mapping purposes use the HealthRecordIdentifier property.
        /// </remarks>
        public UserMapping Mapping
        {
            // Mapping and HealthRecordIdentifier share one field. Setting Mapping replaces any
            // identifier. The getter returns null when the identifier is some other
            // IHealthRecordIdentifier type, even though one is set.
            get { return HealthRecordIdentifier as UserMapping; }
            set { _HealthRecordIdentifier = value; }
        }

        /// <summary>
        /// UserID of HealthRecord
        /// </summary>
        /// <remarks>
        /// The identifier to create the health record contract with. Must be of type UserMapping for the IHealthRecordContractProvider, can be of any type when using the IHealthRecordProvider. Encryption of the contract parts must be done by the caller.
        /// Defaults to a auto generated number and default root <see cref="Dorrezo.Communication.LifeSensor.UserMapping.DefaultRoot" />
        /// </remarks>
        [XmlIgnore]
        public IHealthRecordIdentifier HealthRecordIdentifier
        {
            get { return _HealthRecordIdentifier; }
            set { _HealthRecordIdentifier = value; }
        }
    }
}
