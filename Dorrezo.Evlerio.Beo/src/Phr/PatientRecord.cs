/*
 * Defines the model for patient record entries. AbstractPatientRecordEntryDetail is the contract
 * for an entry's payload. Its XmlInclude list names the concrete detail types that XML
 * serialization may meet. PatientRecordEntry wraps one such detail together with the patient,
 * user, cost center, care provider, timestamps, attached files and diagnoses, display texts and
 * third-party import and export data. Assigning EntryDetail through its setter refreshes the
 * cached display texts from the detail's own string methods. The dictionaries and the color are
 * ignored by XML and travel through wrapper properties instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.Collections;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// Generell object to carry pr entry detail information
    /// a generell one, and also special versions
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Beo.Diagnoses.ScheinDiagnosis))]
    [XmlInclude(typeof (SimpleTextEntryDetail))]
    [XmlInclude(typeof(Forms.FormularContainer))]
    [XmlInclude(typeof(HypertoniaDocumentation.HypertoniaDocumentation))]
    [XmlInclude(typeof(WoundDocumentation.WoundDoc))]
    [XmlInclude(typeof(Leistungsvergabe.LeistungRecordEntryDetail))]
    [XmlInclude(typeof(Diagnoses.PermanentScheinDiagnosis))]
    [XmlInclude(typeof(Accounting.ReceiptManagement.PatientReceipt))]
    [XmlInclude(typeof(DynForms.DynFormsRecordEntryDetail))]
    [XmlInclude(typeof(FormRuntime.FormEntryDetail))]
    [XmlInclude(typeof(MutterKindPaket.MutterpassDocument))]
    [XmlInclude(typeof(MutterKindPaket.KinderuntersuchungsheftBO))]
    [XmlInclude(typeof(MutterKindPaket.BusinessObject))]
    [XmlInclude(typeof(EmergencyManagement.EmergencyRecord))]
    [XmlInclude(typeof(Medication.ContinuousMedication))]
    [XmlInclude(typeof(Ops.PatientOps))]
    [XmlInclude(typeof(Lab.Finding))]
    [XmlInclude(typeof(MD.SimpleMDTextEntryDetail))]
    [XmlInclude(typeof(MD.AbstractMDPatientRecordEntryDetail))]
    [XmlInclude(typeof(Beo.TakingPlan.AbstractTakingPlanPatientRecordEntryDetail))]
    [XmlInclude(typeof(Beo.TakingPlan.AbstractMarcumarPlanPatientRecordEntryDetail))]
    [XmlInclude(typeof(Beo.TakingPlan.SimpleTakingPlanTextEntryDetail))]
    [XmlInclude(typeof(Beo.TakingPlan.SimpleMarcumarPlanTextEntryDetail))]
    [XmlInclude(typeof(Lab.Order))]
    [XmlInclude(typeof(Beo.HAContract.ContractRecordEntryDetail))]
    [XmlInclude(typeof(Beo.Allergy.Allergy))]
    [XmlInclude(typeof(Beo.Vaccination.Vaccination))]
    [XmlInclude(typeof(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceExtended))]
    [XmlInclude(typeof(Dorrezo.Evlerio.Beo.Text.PatientWriting))]
    [XmlInclude(typeof(Dorrezo.Evlerio.Beo.PatientManagement.BasePatientSubData))]
    [XmlInclude(typeof(Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyForm))]
    [XmlInclude(typeof(Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription))]
    [XmlInclude(typeof(Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry))]
    [XmlInclude(typeof(Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument))]

    public abstract class AbstractPatientRecordEntryDetail 
    {
        // The detail's own storage id, separate from the owning entry's IdEntry.
        public abstract Int64 IdDetail
        {
            get;
            set;
        }
        // Implementations may ignore the setter; the ones in this code always return Other.
        public abstract SystemEntryType SystemEntryType
        {
            get;
            set;

        }

        /// <summary>
        /// Converts the details object to string
        /// which are used in the patient record
        /// </summary>
        /// <returns></returns>
        public abstract string ToPatientRecordString();

        /// <summary>
        /// Converts the details object to string
        /// which are used in the patient record
        /// shorter format
        /// </summary>
        /// <returns></returns>
        public abstract string ToPatientRecordStringShort();

        // Implementations may throw here instead of showing anything.
        public abstract void ShowAndEdit();

        // Builds a detail from text; in SimpleTextEntryDetail this returns a new instance rather
        // than changing the current one.
        public abstract AbstractPatientRecordEntryDetail ParseText(String text);

        // Lets the owner ask whether the detail has changes that are not yet saved.
        public abstract bool IsModified { get; }
        
        // Tells the record view whether the detail may be changed there.
        public abstract bool Editable { get; }

    }
    /// <summary>
    /// The private constructor means this type cannot be instantiated from outside; it only carries
    /// an XmlRoot declaration for the namespace.
    /// </summary>
    [XmlRoot(ElementName = "NamespaceDoc", Namespace = "Dorrezo.Evlerio.Beo.Phr")]
    public class NamespaceDoc
    {
        private NamespaceDoc()
        {
        }

    }
    /// <summary>
    /// Zusammenfassende Beschreibung für PatientRecordEntry.
    /// </summary>
    public class PatientRecordEntry : DataContainer
    {
        /// <summary>
        /// The ids and the user id start at -1 instead of 0.
        /// </summary>
        private Int64 _IdEntry = -1;
        private Int64 _PatientId = -1;
        private EntryType _EntryType;
        private AbstractPatientRecordEntryDetail _EntryDetail;
        private DateTime _TimeInserted;
        private DateTime _TimeUpdated;
        private Int64 _UserId = -1;
        private Dictionary<Int64, EntryFile> _EntryFiles;
        private Dictionary<long, ScheinDiagnosis> _AttachedDiagnoses;
        private String _DetailText;
        private string _DetailTextShort;
        /// <summary>
        /// Neither constructor sets the original texts, so they stay null until assigned.
        /// </summary>
        private string _OrgDetailText;
        private string _OrgDetailTextShort;
        private Color _ColorMarker;
        private string _ThirdPartyId; // eindeutige PRG-Id für eine PR-Eintragung
        private string _ThirdPartyIdPxs; // für xml-Schnittstelle
        private bool _IsImportedFromPrg;
        private PrgExportStatus _ExportStatusToPrg;
        private User _User;
        private long _CostCenterId;
        private long _CareProviderId;
        private AccountingMode _AccountingMode;


        /// <summary>
        /// Leaves EntryType and the detail null and ThirdPartyId null. Unlike the full constructor,
        /// it sets the color to the white default and the export status to None.
        /// </summary>
        public PatientRecordEntry()
        {
            _IdEntry = -1;
            _DetailText = string.Empty;
            _EntryFiles = new Dictionary<long, EntryFile>();
            _AttachedDiagnoses = new Dictionary<long, ScheinDiagnosis>();
            _DetailTextShort = string.Empty;
            _ColorMarker = ColorMarkerDefault;
            _ExportStatusToPrg = PrgExportStatus.None;
        }
        /// <summary>
        /// Delegates with an entry id of -1 for entries that have no id yet.
        /// </summary>
        public PatientRecordEntry(long patientId, EntryType entryType, AbstractPatientRecordEntryDetail entryDetail, DateTime timeInserted, DateTime timeUpdated, Int64 userId,Color colorMarker, string thirdPartyId, bool isImportedFromPrg, PrgExportStatus exportStatusToPrg, Int64 costCenterId, Int64 careProviderId, AccountingMode accountingMode) : this(-1, patientId, entryType, entryDetail, timeInserted, timeUpdated, userId, colorMarker, thirdPartyId, isImportedFromPrg, exportStatusToPrg, costCenterId, careProviderId, accountingMode)
        {
        }
        public PatientRecordEntry(Int64 entryId, long patientId, EntryType entryType, AbstractPatientRecordEntryDetail entryDetail, DateTime timeInserted, DateTime timeUpdated, Int64 userId, Color colorMarker, string thirdPartyId, bool isImportedFromPrg, PrgExportStatus exportStatusToPrg, Int64 costCenterId, Int64 careProviderId, AccountingMode accountingMode)//CostCenterId hinzugefügt
        {
            // EntryType is mandatory here and in its setter.
            if (entryType == null)
                throw new ArgumentNullException("entryType");
            // A null ThirdPartyId is normalised to an empty string.
            if (thirdPartyId == null)
                thirdPartyId = string.Empty;
            this._IdEntry = entryId;
            this._PatientId = patientId;
            this._EntryType = entryType;
            // The detail is assigned to the field, not through the EntryDetail setter. DetailText
            // and DetailTextShort therefore stay empty and Changed is not called.
            this._EntryDetail = entryDetail;
            this._TimeInserted = timeInserted;
            this._TimeUpdated = timeUpdated;
            // Set through the property; its setter only stores the value.
            UserId = userId;
            this._EntryFiles = new Dictionary<long, EntryFile>();
            this._AttachedDiagnoses = new Dictionary<long, ScheinDiagnosis>();
            this._DetailText = string.Empty;
            this._DetailTextShort = string.Empty;
            this._ColorMarker = colorMarker;
            _ThirdPartyId = thirdPartyId;
            _ExportStatusToPrg = exportStatusToPrg;
            _IsImportedFromPrg = isImportedFromPrg;
            _CostCenterId = costCenterId;//CostCenterId hinzugefügt
            _CareProviderId = careProviderId;
            _AccountingMode = accountingMode;
        }

        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Loaded on first access with User.FindByID and cached. Once loaded, the cached user is
        /// kept even if UserId is set afterwards.
        /// </summary>
        [XmlIgnore]
        public User User
        {
            get
            {
                if ( _User == null )
                    _User = User.FindByID ( _UserId );
                return _User;
            }
        }

        /// <summary>
        /// A negative id throws before anything else happens. The base class is notified first. The
        /// id is only adopted if the entry has none yet: with IdEntry at -1, Saved(42) gives 42,
        /// while IdEntry 7 stays 7.
        /// </summary>
        public override void Saved(long id)
        {
            if ( id < 0 )
                throw new ArgumentNullException ( "id" );
            base.Saved(id);
            if ( _IdEntry < 0 )
                _IdEntry = id;
        }

        public Int64 IdEntry
        {
            get { return _IdEntry; }
            set { _IdEntry = value; }
        }

        /// <summary>
        /// Returns the PatientID
        /// </summary>
        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        /// <summary>
        /// Type of the record
        /// </summary>
        public EntryType EntryType
        {
            get { return _EntryType; }
            // Rejects null, then stores the value and calls Changed.
            set
            {
                if ( value == null )
                    throw new ArgumentNullException();
                this._EntryType = value;
                Changed();
            }
        }
        /// <summary>
        /// The data
        /// </summary>
        public AbstractPatientRecordEntryDetail EntryDetail
        {
            get { return _EntryDetail; }
            // Rejects null. After storing the detail, it asks the detail for both display strings.
            set
            {
                if ( value == null )
                    throw new ArgumentNullException();
                this._EntryDetail = value;
                String fsTmp = this._EntryDetail.ToPatientRecordString();
                String fsTmpShort = this._EntryDetail.ToPatientRecordStringShort();
                // Each cached text is overwritten only by a non-empty result. A detail that
                // renders "" therefore keeps the previous DetailText instead of blanking it.
                if ( !String.IsNullOrEmpty(fsTmp) )
                    this._DetailText = fsTmp;
                if (!String.IsNullOrEmpty(fsTmpShort))
                    this._DetailTextShort = fsTmpShort;
                Changed();
            }
        }

        /// <summary>
        /// Date-Time when this entry was created
        /// </summary>
        public DateTime TimeInserted
        {
            get { return _TimeInserted; }
            set
            {
                this._TimeInserted = value;
                Changed();
            }
        }

        /// <summary>
        /// Time of last update
        /// </summary>
        public DateTime TimeUpdated
        {
            get { return _TimeUpdated; }
            set
            {
                this._TimeUpdated = value;
                Changed();
            }
        }

        /// <summary>
        /// Not written to XML directly; EntryFilesWrapper carries it.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<Int64,EntryFile> EntryFiles
        {
            get { return _EntryFiles; }
            set { this._EntryFiles = value; }
        }

        /// <summary>
        /// The getter builds a new wrapper around the current dictionary on each call. The setter
        /// ignores null and otherwise takes the wrapper's Dictionary as the new store, without
        /// calling Changed.
        /// </summary>
        public DictionaryWrapper<Int64, EntryFile> EntryFilesWrapper
        {
            get
            {
                return new DictionaryWrapper<Int64, EntryFile>(this._EntryFiles);
            }
            set
            {
                if (value != null)
                    this._EntryFiles = value.Dictionary;
            }
        }

        /// <summary>
        /// Får spezifische Diagnosen. Hauptsåchlich fär die Verlinkung von
        /// PatRecord-Eintråge und der entsprechenden Diagnose.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<Int64, ScheinDiagnosis> AttachedDiagnoses
        {
            // Has no setter; the whole dictionary can only be replaced through
            // AttachedDiagnosesWrapper.
            get { return _AttachedDiagnoses; }
        }

        /// <summary>
        /// Works the same way as EntryFilesWrapper: each get builds a new wrapper, and a null
        /// assignment is ignored.
        /// </summary>
        public DictionaryWrapper<Int64, Beo.Diagnoses.ScheinDiagnosis> AttachedDiagnosesWrapper
        {
            get
            {
                return new DictionaryWrapper<Int64, ScheinDiagnosis> ( this._AttachedDiagnoses );
            }
            set
            {
                if ( value != null )
                    this._AttachedDiagnoses = value.Dictionary;
            }
        }
        /// <summary>
        /// Text, din the patient detail view list
        /// </summary>
        public String DetailText
        {
            get { return _DetailText; }
            // Accepts any value, including null, and calls Changed. The EntryDetail setter only
            // refreshes this text with non-empty values.
            set
            {
                 _DetailText  = value;
                 Changed();
            }
        }

        /// <summary>
        /// Kurztext, der Entry
        /// </summary>
        public string DetailTextShort
        {
            get
            {
                return _DetailTextShort;
            }
            set 
            {
                _DetailTextShort = value; 
                Changed(); 
            }
        }

        /// <summary>
        /// Noch ursprüngliche Text, der Entry
        /// </summary>
        public string OrgDetailText
        {
            get
            {
                return _OrgDetailText;
            }
            set
            {
                _OrgDetailText = value;
                Changed();
            }
        }

        /// <summary>
        /// Noch ursprüngliche Kurztext, der Entry
        /// </summary>
        public string OrgDetailTextShort
        {
            get
            {
                return _OrgDetailTextShort;
            }
            set
            {
                _OrgDetailTextShort = value;
                Changed();
            }
        }

        /// <summary>
        /// Color is not serialized directly; ColorMarkerWrapper carries it as an int.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// Markierungsfarbe färr Eintrag in der Text-, und Listansicht.
        /// </summary>
        public Color ColorMarker
        {
            get
            {
                return _ColorMarker;
            }
            set
            {
                _ColorMarker = value;
                Changed();
            }
        }

        /// <summary>
        /// Packs the color into one ARGB int. For the default opaque white (255, 255, 255, 255)
        /// that is 0xFFFFFFFF, which reads as -1. The setter restores the color without calling
        /// Changed.
        /// </summary>
        public int ColorMarkerWrapper
        {
            get
            {
                return _ColorMarker.ToArgb();
            }
            set
            {
                _ColorMarker = Color.FromArgb(value);
            }
        }
        public static Color ColorMarkerDefault
        {
            get
            {
                // A new Color value is created on each call; it is used as the initial marker by
                // the parameterless constructor.
                return Color.FromArgb(255, 255, 255, 255);
            }
        }

        /// <summary>
        /// Eindeutige interne Id des Drittsystems(PRG) für eine PR-Eintragung.
        /// Ansonsten ist die String.Empty.
        /// </summary>
        public string ThirdPartyId
        {
            get { return _ThirdPartyId; }
            // Accepts null, although the full constructor normalises null to an empty string.
            set
            {
                _ThirdPartyId = value;
                Changed();
            }
        }

        /// <summary>
        /// Eindeutige interne Id des PXS für eine PR-Eintragung.
        /// Ansonsten ist die String.Empty.
        /// </summary>
        public string ThirdPartyIdPxs
        {
            get { return _ThirdPartyIdPxs; }
            set
            {
                _ThirdPartyIdPxs = value;
                Changed();
            }
        }

        /// <summary>
        /// Ist die PR-Eintragung aus PRG/PVS importiert
        /// </summary>
        public bool IsImportedFromPrg
        {
            get { return _IsImportedFromPrg; }
            set
            {
                _IsImportedFromPrg = value;
                Changed();
            }
        }

        /// <summary>
        /// Hat die PR-Eintragung nach PRG/PVS exportiert
        /// </summary>
        public PrgExportStatus ExportStatusToPrg
        {
            get { return _ExportStatusToPrg; }
            set
            {
                _ExportStatusToPrg = value;
                Changed();
            }
        }

        ///<summary>
        /// Kostenstelle, die dieser PatRec-Eintrag kostet.
        /// Für Dispo,Falldialog, Kostenstellenverbuchung.
        ///</summary>
        public Int64 CostCenterId
        {
            // This setter and those for CareProviderId and AccountingMode just store the value and
            // do not call Changed.
            get
            {
                return _CostCenterId;
            }
            set
            {
                this._CostCenterId = value;
            }
        }

        public Int64 CareProviderId
        {
            get
            {
                return _CareProviderId;
            }
            set
            {
                _CareProviderId = value;
            }
        }

        public AccountingMode AccountingMode
        {
            get
            {
                return _AccountingMode;
            }
            set
            {
                _AccountingMode = value;
            }
        }

        /// <summary>
        /// An auto property that no constructor sets, so it starts false.
        /// </summary>
        public bool ReadOnly { get; set; }

    }
}
