/*
 * Holds one lab report as imported: header fields kept as the raw strings that were read, a list
 * of Result objects with their fee numbers, patient and accounting data, and a mapping state. The
 * enum and display views of the report type are derived on demand from a one-letter code, and the
 * date views are derived from DDMMYYYY strings. MakeCopy takes a snapshot, and Revert rolls the
 * mapping state back; when a snapshot exists, Revert also restores most fields from it. Verify
 * clears the inherited error list, runs the report rules through VerifyRules and then appends each
 * result's own errors. Subclasses override VerifyRules and VerifyMandatoryFields to change the
 * rule set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Lab
{
    /// <summary>
    /// Summary description for Finding.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SpecialistFinding))]
    [XmlInclude(typeof(MicrobiologyFinding))]
    public class Finding : SelfValidatingBeo, IComparer<Finding>
    {

        /* Definition of Kennung 8200 medial ModellNewborn 2005 - incomplete */
        public const int LABORFACHARZT_BERICHT = 8201;
        public const int LABORFGEMEINSCHAFT_BERICHT = 8202;
        public const int MIKROBIOLOGIE_BERICHT = 8203;
        public const int SONSTIGE_EINSENDEPRAXEN_BERICHT = 8204;

        /// <summary>
        /// One-letter report-type codes. FindingTypeAsRead is matched against them by a C# string
        /// switch, which compares ordinally and case-sensitively, so a lowercase "e" counts as an
        /// unknown type.
        /// </summary>
        private const string ENDBEFUND = "E";
        private const string NACHFORDERUNG = "N";
        private const string ARCHIVBEFUND = "A";
        private const string TEILBEFUND = "T";
        private const string VORBEFUND = "V";


        /* Definition of Kennung 8201-8204 medial ModellNewborn 2005 - incomplete */
        public const string ABRECHNUNGSTYP_KASSE = "K";
        public const string ABRECHNUNGSTYP_PRIVAT = "P";
        public const string ABRECHNUNGSTYP_IGEL = "I";
        private const string KASSENPATIENT = "K";
        /// <summary>
        /// Separator inserted between day, month and year by PatientBirthDateAsDate.
        /// </summary>
        private const string FULLSTOP = ".";

        #region Serializable Properties
        /// <summary>
        /// Snapshot written by MakeCopy and read by Revert. [NonSerialized] keeps it out of binary
        /// serialization, so the snapshot does not travel with the object.
        /// </summary>
        [NonSerialized]
        private Finding _Clone;

        private long? _FindingID;
        private Order _Order;
        private Laboratory _Laboratory;
        private long? _CostCenterID;
        private int _SequenceNumber;
        private string _AnforderungsIdent;
        /// <summary>
        /// Backing fields for the OrderNumber and OrderDate properties, whose names differ from the
        /// field names.
        /// </summary>
        private string _OrderNumberAsImported;
        private string _OrderDateAsImported;
        private string _FindingDate;
        private string _FindingTime;
        private string _PatientBirthDate;
        /// <summary>
        /// Backs FindingTypeAsRead, the raw code from which FindingType and both display labels are
        /// derived.
        /// </summary>
        private string _FindingType;
        private string _Abrechnungstyp;
        private string _Gebuehrenordnung;
        private string _PatientInformation;
        private string _PatientGender;
        /// <summary>
        /// Only the Finding(int) constructor creates this list. After the parameterless constructor
        /// it stays null until the Results setter assigns one, yet the counting properties,
        /// AddResult and every rule iterate it.
        /// </summary>
        private List<Result> _Results;
        private List<string> _OrderRelatedInformation;
        private int _Satzart;
        private int? _RecordLength;
        /// <summary>
        /// Written only by the CurrentMappingState setter and by Revert. Revert compares the
        /// previous and current states to decide whether there is anything to undo.
        /// </summary>
        private MappingState _PreviousMappingState;
        private MappingState _CurrentMappingState;
        private DateTime? _ImportDate;
        private DateTime? _MappingDate;
        private long? _MappedBy;
        private string _CustomerNumber;
        #region -> properties for Privatabrechnung Praxisgebühr - BEGIN
        private bool _AccountingHasChanges;
        private string _FK0203Praxisbez;
        private string _PatientVorsatzWort;
        private string _PatientPostfachPLZ;
        private string _PatientPostfachOrt;
        private string _PatientPostfach;
        private string _PatientPostfachWLC;
        private string _PatientHouseNumber;

        #region -> constants for Privatabrechnung - Veränderungszählung-RF - BEGIN

        /// <summary>
        /// Attribute-name strings. Most equal a public property name of this class, but OrderID,
        /// LabID and DataPackageID have no property of that name here. "FindingType" matches the
        /// enum-valued property, not FindingTypeAsRead, which holds the raw code.
        /// </summary>
        public const string C_FINDING_ID = "FindingID";
        public const string C_ORDER_ID = "OrderID";
        public const string C_LAB_ID = "LabID";
        public const string C_COST_CENTER_ID = "CostCenterID";
        public const string C_DATA_PACKAGE_ID = "DataPackageID";
        public const string C_SEQUENCE_NUMBER = "SequenceNumber";
        public const string C_ANFORDERUNGS_IDENT = "AnforderungsIdent";
        public const string C_ORDER_NUMBER = "OrderNumber";
        public const string C_ORDER_DATE = "OrderDate";
        public const string C_FINDING_DATE = "FindingDate";
        public const string C_FINDING_TIME = "FindingTime";
        public const string C_PATIENT_BIRTH_DATE = "PatientBirthDate";
        public const string C_FINDING_TYPE = "FindingType";
        public const string C_ABRECHNUNGSTYP = "Abrechnungstyp";
        public const string C_GEBUEHREN_ORDNUNG = "Gebuehrenordnung";
        public const string C_PATIENT_INFORMATION = "PatientInformation";
        public const string C_PATIENT_GENDER = "PatientGender";
        public const string C_SATZART = "Satzart";
        public const string C_RECORD_LENGTH = "RecordLength";
        public const string C_MAPPING_STATE = "CurrentMappingState";
        public const string C_IMPORT_DATE = "ImportDate";
        public const string C_MAPPING_DATE = "MappingDate";
        public const string C_MAPPED_BY = "MappedBy";
        public const string C_CCUSTOMER_NUMBER = "CustomerNumber";

        #endregion -> constants for Privatabrechnung - Veränderungszählung-RF - END
        #region -> constants for Privatabrechung Praxisgebühr - BEGIN

        public const string C_FK0203_PRAXISBEZ = "FK0203Praxisbez";

        #endregion -> constants for Privatabrechung Praxisgebühr - BEGIN

        /// <summary>
        /// Name strings that match the four patient-name properties declared further down.
        /// </summary>
        public const string C_PATIENT_NAME_AFFIX = "PatientNameAffix";
        public const string C_PATIENT_FAMILY_NAME = "PatientFamilyName";
        public const string C_PATIENT_FIRST_NAME = "PatientFirstName";
        public const string C_PATIENT_TITLE = "PatientTitle";
        #endregion -> properties for Privatabrechnung Praxisgebühr - END


        #endregion

        #region Constructors, Parsing

        /// <summary>
        /// Chains to the parameterless constructor for the mapping-state defaults, then creates
        /// empty Results and OrderRelatedInformation lists. A finding built this way can therefore
        /// take AddResult and AddOrderInfo calls at once.
        /// </summary>
        public Finding(int pSatzart)
            : this()
        {

            _Results = new List<Result>();
            _OrderRelatedInformation = new List<string>();

            _Satzart = pSatzart;

        }

        /// <summary>
        /// Sets both mapping states to Undefined, so a Revert before any mapping returns early. It
        /// does not create the lists; the Finding(int) constructor or the property setters must
        /// supply them.
        /// </summary>
        public Finding()
        {
            _CurrentMappingState = MappingState.Undefined;
            _PreviousMappingState = MappingState.Undefined;
            _AccountingHasChanges = false;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Exposes the MakeCopy snapshot. Revert copies fields back only while this is non-null, so
        /// setting it to null leaves Revert rolling back the mapping state alone.
        /// </summary>
        public Finding Clone
        {
            get { return _Clone; }
            set { _Clone = value; }
        }
        public DateTime? ImportDate
        {
            get { return _ImportDate; }
            set { _ImportDate = value; }
        }
        public Laboratory Laboratory
        {
            get
            {
                return _Laboratory;
            }
            set
            {
                _Laboratory = value;
            }
        }

        public long? CostCenterID
        {
            get
            {
                return _CostCenterID;
            }
            set
            {
                _CostCenterID = value;
            }
        }

        public DateTime? MappingDate
        {
            get
            {
                return _MappingDate;
            }
            set
            {
                _MappingDate = value;
            }
        }
        public long? MappedBy
        {
            get
            {
                return _MappedBy;
            }
            set
            {
                _MappedBy = value;
            }
        }

        /// <summary>
        /// Stops at the first result with a non-empty BoundaryValueIndicator. It tests the same
        /// condition NumberOfBoundaryResults counts, so it is true exactly when that count is above
        /// zero.
        /// </summary>
        public bool HasBoundaryResults
        {
            get
            {
                foreach (Result lR in _Results)
                {
                    if (!String.IsNullOrEmpty(lR.BoundaryValueIndicator)) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Null and empty indicators are both skipped. For example, results with a non-empty, an
        /// empty and a null indicator give a count of 1.
        /// </summary>
        public int NumberOfBoundaryResults
        {
            get
            {
                int lTotal = 0;
                foreach (Result lR in _Results)
                {
                    if (!String.IsNullOrEmpty(lR.BoundaryValueIndicator)) lTotal++;
                }
                return lTotal;
            }
        }

        public int NumberOfResults
        {
            get
            {
                return _Results.Count;
            }
        }

        /// <summary>
        /// Adds up the fee-number entries of all results, including entries whose GNR is empty.
        /// Results holding 2, 0 and 3 entries give 5.
        /// </summary>
        public int NumberOfGNR
        {
            get
            {
                int lTotal = 0;
                foreach (Result lR in _Results)
                {
                    lTotal = lTotal + lR.Gebuehrennummern.Count;
                }

                return lTotal;
            }
        }

        /// <summary>
        /// Tests LeistungID rather than Leistung. The Gebuehrennummer.Leistung setter fills
        /// LeistungID as well, so assigning either the object or the ID makes this true.
        /// </summary>
        public bool HasGNRWithLeistungen
        {
            get
            {
                foreach (Result lR in _Results)
                {
                    // iterate over all Gebuehrennummern and check if Leistung has been set
                    foreach (Gebuehrennummer lGBN in lR.Gebuehrennummern)
                    {
                        if (lGBN.LeistungID.HasValue) { return true; }
                    }
                }

                return false;
            }
        }

        public long? FindingID
        {
            get
            {
                return _FindingID;
            }
            set
            {
                _FindingID = value;
            }
        }

        public int? RecordLength
        {
            get
            {
                return _RecordLength;
            }
            set
            {
                _RecordLength = value;
            }
        }

        /// <summary>
        /// Record type as read. MicrobiologyFinding's rule 409 applies only when this is 8201, 8203
        /// or 8204, the values of LABORFACHARZT_BERICHT, MIKROBIOLOGIE_BERICHT and
        /// SONSTIGE_EINSENDEPRAXEN_BERICHT.
        /// </summary>
        public int Satzart
        {
            get
            {
                return _Satzart;
            }
            set
            {
                _Satzart = value;
            }
        }

        /// <summary>
        /// Raw one-letter report-type code. FindingType, both display labels and rule 391 all read
        /// it.
        /// </summary>
        public string FindingTypeAsRead
        {
            get
            {
                return _FindingType;
            }
            set
            {
                _FindingType = value;
            }
        }
        /// <summary>
        /// Uses the same code table as GetFindingTypeDisplayValue. A null, empty or unrecognized
        /// code falls through to SR.UnknownFinding.
        /// </summary>
        public string FindingTypeDisplayValueLong
        {
            get
            {
                string lResult;
                switch (this.FindingTypeAsRead)
                {
                    case ENDBEFUND:
                        lResult = SR.FinalFinding;
                        break;
                    case TEILBEFUND:
                        lResult = SR.PartialFinding;
                        break;
                    case VORBEFUND:
                        lResult = SR.PreliminaryFinding;
                        break;
                    case ARCHIVBEFUND:
                        lResult = SR.ArchivalFinding;
                        break;
                    case NACHFORDERUNG:
                        lResult = SR.AdditionalFinding;
                        break;
                    default:
                        lResult = SR.UnknownFinding;
                        break;
                }
                return lResult;
            }
        }

        /// <summary>
        /// Short-label counterpart of FindingTypeDisplayValueLong, with the same code table and the
        /// same fallback to the unknown label.
        /// </summary>
        public string FindingTypeDisplayValueShort
        {
            get
            {
                string lResult;
                switch (this.FindingTypeAsRead)
                {
                    case ENDBEFUND:
                        lResult = SR.FinalFindingShort;
                        break;
                    case TEILBEFUND:
                        lResult = SR.PartialFindingShort;
                        break;
                    case VORBEFUND:
                        lResult = SR.PreliminaryFindingShort;
                        break;
                    case ARCHIVBEFUND:
                        lResult = SR.ArchivalFindingShort;
                        break;
                    case NACHFORDERUNG:
                        lResult = SR.AdditionalFindingShort;
                        break;
                    default:
                        lResult = SR.UnknownFindingShort;
                        break;
                }
                return lResult;
            }
        }

        /// <summary>
        /// Static form of the long-label lookup, for a code that is not held by a finding. For
        /// example, "T" gives SR.PartialFinding.
        /// </summary>
        public static string GetFindingTypeDisplayValue(string pType)
        {
            string lResult;

            switch (pType)
            {
                case ENDBEFUND:
                    lResult = SR.FinalFinding;
                    break;
                case TEILBEFUND:
                    lResult = SR.PartialFinding;
                    break;
                case VORBEFUND:
                    lResult = SR.PreliminaryFinding;
                    break;
                case ARCHIVBEFUND:
                    lResult = SR.ArchivalFinding;
                    break;
                case NACHFORDERUNG:
                    lResult = SR.AdditionalFinding;
                    break;
                default:
                    lResult = SR.UnknownFinding;
                    break;
            }

            return lResult;
        }

        /// <summary>
        /// Turns an enum value back into its one-letter code, the inverse of the FindingType
        /// property. "V" gives VorlaeufigerBefund, which maps back to "V". An unknown code such as
        /// "X" gives OhneBefund, which maps to an empty string, so the original code is lost.
        /// </summary>
        public static string GetFindingTypeMatch(FindingType pType)
        {
            string lFindingTypeMatch;

            switch (pType)
            {
                case FindingType.Archivbefund:
                    lFindingTypeMatch = ARCHIVBEFUND;
                    break;
                case FindingType.Endbefund:
                    lFindingTypeMatch = ENDBEFUND;
                    break;
                case FindingType.Nachforderung:
                    lFindingTypeMatch = NACHFORDERUNG;
                    break;
                case FindingType.OhneBefund:
                    lFindingTypeMatch = String.Empty;
                    break;
                case FindingType.Teilbefund:
                    lFindingTypeMatch = TEILBEFUND;
                    break;
                case FindingType.VorlaeufigerBefund:
                    lFindingTypeMatch = VORBEFUND;
                    break;
                default:
                    lFindingTypeMatch = String.Empty;
                    break;
            }

            return lFindingTypeMatch;
        }

        /// <summary>
        /// Any code outside the five known letters, including null, becomes OhneBefund.
        /// </summary>
        public FindingType FindingType
        {
            get
            {
                switch (this.FindingTypeAsRead)
                {
                    case ENDBEFUND:
                        return FindingType.Endbefund;
                    case TEILBEFUND:
                        return FindingType.Teilbefund;
                    case VORBEFUND:
                        return FindingType.VorlaeufigerBefund;
                    case ARCHIVBEFUND:
                        return FindingType.Archivbefund;
                    case NACHFORDERUNG:
                        return FindingType.Nachforderung;
                    default:
                        return FindingType.OhneBefund;
                }
            }
        }

        public Order Order
        {
            get
            {
                return _Order;
            }
            set
            {
                _Order = value;
            }
        }
        public string FindingDate
        {
            get
            {
                return _FindingDate;
            }
            set
            {
                _FindingDate = value;
            }
        }
        /// <summary>
        /// Reads FindingDate by position: characters 0-1 are the day, 2-3 the month, and everything
        /// from 4 onward the year. A null, short or non-numeric string throws, and so does a day or
        /// month that DateTime rejects; no default date is returned.
        /// </summary>
        public DateTime FindingDateAsDate
        {
            get
            {
                return new DateTime(Convert.ToInt32(_FindingDate.Substring(4),
                    CultureInfo.InvariantCulture),
                    Convert.ToInt32(_FindingDate.Substring(2, 2),
                    CultureInfo.InvariantCulture),
                    Convert.ToInt32(_FindingDate.Substring(0, 2),
                    CultureInfo.InvariantCulture));
            }
        }
        public string FindingTime
        {
            get
            {
                return _FindingTime;
            }
            set
            {
                _FindingTime = value;
            }
        }

        public string Abrechnungstyp
        {
            get
            {
                return _Abrechnungstyp;
            }
            set
            {
                _Abrechnungstyp = value;
            }
        }

        public string Gebuehrenordnung
        {
            get
            {
                return _Gebuehrenordnung;
            }
            set
            {
                _Gebuehrenordnung = value;
            }
        }

        public string AnforderungsIdent
        {
            get
            {
                return _AnforderungsIdent;
            }
            set
            {
                _AnforderungsIdent = value;
            }
        }
        /// <summary>
        /// Replaces the list reference. Revert writes this same field when it puts back the
        /// snapshot's list.
        /// </summary>
        public List<Result> Results
        {
            get
            {
                return _Results;
            }
            set
            {
                _Results = value;
            }
        }
        public List<string> OrderRelatedInformation
        {
            get
            {
                return _OrderRelatedInformation;
            }
            set
            {
                _OrderRelatedInformation = value;
            }
        }
        /// <summary>
        /// Backed by _OrderDateAsImported and kept as the imported string; only OrderDateAsDate
        /// parses it.
        /// </summary>
        public string OrderDate
        {
            get
            {
                return _OrderDateAsImported;
            }
            set
            {
                _OrderDateAsImported = value;
            }
        }
        /// <summary>
        /// Same positional DDMMYYYY parsing as FindingDateAsDate, with the same exceptions on a
        /// null, short, non-numeric or impossible value.
        /// </summary>
        public DateTime OrderDateAsDate
        {
            get
            {
                return new DateTime(Convert.ToInt32(_OrderDateAsImported.Substring(4),
                    CultureInfo.InvariantCulture),
                    Convert.ToInt32(_OrderDateAsImported.Substring(2, 2),
                    CultureInfo.InvariantCulture),
                    Convert.ToInt32(_OrderDateAsImported.Substring(0, 2),
                    CultureInfo.InvariantCulture));
            }
        }
        public string PatientBirthDate
        {
            get
            {
                return _PatientBirthDate;
            }
            set
            {
                _PatientBirthDate = value;
            }
        }
        /// <summary>
        /// Returns a string, not a DateTime. It inserts FULLSTOP after the second and fourth
        /// characters, turning DDMMYYYY into DD.MM.YYYY without checking the digits. A null value,
        /// or one shorter than four characters, throws.
        /// </summary>
        public string PatientBirthDateAsDate
        {
            get
            {
                StringBuilder lBirthDate = new StringBuilder(_PatientBirthDate.Substring(0, 2));
                lBirthDate.Append(FULLSTOP);
                lBirthDate.Append(_PatientBirthDate.Substring(2, 2));
                lBirthDate.Append(FULLSTOP);
                lBirthDate.Append(_PatientBirthDate.Substring(4));

                return lBirthDate.ToString();
            }
        }
        public string PatientInformation
        {
            get
            {
                return _PatientInformation;
            }
            set
            {
                _PatientInformation = value;
            }
        }
        public string PatientGender
        {
            get
            {
                return _PatientGender;
            }
            set
            {
                _PatientGender = value;
            }
        }
        /// <summary>
        /// Backed by _OrderNumberAsImported.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                return _OrderNumberAsImported;
            }
            set
            {
                _OrderNumberAsImported = value;
            }
        }
        /// <summary>
        /// Each assignment moves the old value into the previous state, even when the new value is
        /// the same. Assigning one state twice makes both equal, and Revert then has nothing to
        /// undo.
        /// </summary>
        public MappingState CurrentMappingState
        {
            get
            {
                return _CurrentMappingState;
            }
            set
            {
                _PreviousMappingState = _CurrentMappingState;
                _CurrentMappingState = value;
            }
        }
        public int SequenceNumber
        {
            get
            {
                return _SequenceNumber;
            }
            set
            {
                _SequenceNumber = value;
            }
        }
        public string CustomerNumber
        {
            get
            {
                return _CustomerNumber;
            }
            set
            {
                _CustomerNumber = value;
            }
        }

        #region -> properties for Privatabrechnung/Praxisgebühr - BEGIN
        /// <summary>
        /// Gets or sets the AccountingHasChanges (indicates whether a report has been changed 
        /// or not which went to accounting despite of direct accounting e.g.)
        /// </summary>
        /// <value>boolean</value>
        public bool AccountingHasChanges
        {
            get { return _AccountingHasChanges; }
            set { _AccountingHasChanges = value; }
        }

        /// <summary>
        /// Gets or sets the FK0203Praxisbez (at the moment, this is the free-text-field that the doc can fill out,
        /// finding a Fachgebiet for the labreport that prints out the matching Busi368-rules (Privatabrechnung)
        /// </summary>
        /// <value>string</value>
        public string FK0203Praxisbez
        {
            get { return _FK0203Praxisbez; }
            set { _FK0203Praxisbez = value; }
        }

        /// <summary>
        /// Gets or sets the PatientVorsatzWort (the patients "praefix": either "Herr, "Frau" or, as officially
        /// praefix prescribed: by the Kassenärztliche Vereinigung, "Herrn"// address field from the patient
        /// stamm (or UPA, if patient hasn't started being treated in the DORREZO, or has got an Uniquepatientaccess
        /// pseudoname)
        /// </summary>
        /// <value>string</value>
        public string PatientVorsatzWort
        {
            get { return _PatientVorsatzWort; }
            set { _PatientVorsatzWort = value; }
        }

        /// <summary>
        /// Gets or sets the PatientPostfachPLZ (postcode for patienthouse)
        /// </summary>
        /// <value>string</value>
        public string PatientPostfachPLZ
        {
            get { return _PatientPostfachPLZ; }
            set { _PatientPostfachPLZ = value; }
        }

        /// <summary>
        /// Gets or sets the PatientPostfachOrt (city for patienthouse)
        /// </summary>
        /// <value>string</value>
        public string PatientPostfachOrt
        {
            get { return _PatientPostfachOrt; }
            set { _PatientPostfachOrt = value; }
        }

        /// <summary>
        /// Gets or sets the PatientPostfach (housename for patienthouse)
        /// </summary>
        /// <value>string</value>
        public string PatientPostfach
        {
            get { return _PatientPostfach; }
            set { _PatientPostfach = value; }
        }

        /// <summary>
        /// Gets or sets the PatientPostfachWLC (more for internal use: 'WLC' is the Kennzeichnung for
        /// "Postfach" (postbox) within a "Postleitzahl" (postcode)
        /// </summary>
        /// <value>string</value>
        public string PatientPostfachWLC
        {
            get { return _PatientPostfachWLC; }
            set { _PatientPostfachWLC = value; }
        }

        /// <summary>
        /// Gets or sets the PatientHouseNumber (number within PatientPostfach (housename) for patienthouse)
        /// </summary>
        /// <value>string</value>
        public string PatientHouseNumber
        {
            get { return _PatientHouseNumber; }
            set { _PatientHouseNumber = value; }
        }

        #endregion -> properties for Privatabrechnung/Praxisgebühr - END

        private string _PatientNameAffix;

        public string PatientNameAffix
        {
            get { return _PatientNameAffix; }
            set { _PatientNameAffix = value; }
        }


        private string _PatientFamilyName;

        public string PatientFamilyName
        {
            get { return _PatientFamilyName; }
            set { _PatientFamilyName = value; }
        }

        private string _PatientFirstName;

        public string PatientFirstName
        {
            get { return _PatientFirstName; }
            set { _PatientFirstName = value; }
        }

        private string _PatientTitle;

        public string PatientTitle
        {
            get { return _PatientTitle; }
            set { _PatientTitle = value; }
        }
        #endregion
        #region Protected Properties
        /// <summary>
        /// Read-only for subclasses. Only the CurrentMappingState setter and Revert write the
        /// field.
        /// </summary>
        protected MappingState PreviousMappingState
        {
            get
            {
                return _PreviousMappingState;
            }
        }
        #endregion
        #region Public Methods (Equals, ToString)

        /// <summary>
        /// Creates a shallow copy of the finding
        /// Used to revert changes to mapped data on a lab report
        /// </summary>		
        public virtual void MakeCopy()
        {
            // MemberwiseClone copies field values, so the snapshot shares the Results list, the
            // Order, the error list and the other referenced objects with this finding. The
            // snapshot's own _Clone holds whatever snapshot this finding had before.
            _Clone = (Finding)this.MemberwiseClone();
        }

        /// <summary>
        /// Reverts to last "saved" state, e.g. revert a manual mapping to the automatic mapping
        /// </summary>		
        public virtual void Revert()
        {
            // Equal states mean no mapping change since the last assignment, so neither the state
            // nor the fields are touched.
            if (_PreviousMappingState.Equals(_CurrentMappingState))
            {
                // nothing to revert
                return;
            }


            // Example: a finding that went from Undefined to AutomaticallyMapped has previous
            // Undefined. Instead of reverting to Undefined, it reverts to MappingManuallyRemoved.
            if (_CurrentMappingState.Equals(MappingState.AutomaticallyMapped)
                && _PreviousMappingState.Equals(MappingState.Undefined))
            {
                // done to ensure that it doesn't get mapped when reverting
                _PreviousMappingState = MappingState.MappingManuallyRemoved;
            }


            // Goes through the setter, so the state being left becomes the new previous state.
            // After reverting ManuallyMapped to AutomaticallyMapped, previous is ManuallyMapped,
            // and a second Revert switches back again.
            CurrentMappingState = _PreviousMappingState;

            // Restores only the fields listed below. Laboratory, the mapping states,
            // AccountingHasChanges, the address fields and PatientVorsatzWort keep their current
            // values.
            if (Clone != null)
            {
                this._FindingID = _Clone.FindingID;
                this._Order = _Clone.Order;
                this._SequenceNumber = _Clone.SequenceNumber;
                this._AnforderungsIdent = _Clone.AnforderungsIdent;
                this._OrderNumberAsImported = _Clone.OrderNumber;
                this._OrderDateAsImported = _Clone.OrderDate;
                this._FindingDate = _Clone.FindingDate;
                this._FindingTime = _Clone.FindingTime;
                this._PatientBirthDate = _Clone.PatientBirthDate;
                this._FindingType = _Clone._FindingType;
                this._Abrechnungstyp = _Clone.Abrechnungstyp;
                this._Gebuehrenordnung = _Clone.Gebuehrenordnung;
                this._PatientInformation = _Clone.PatientInformation;
                this._PatientGender = _Clone.PatientGender;
                this._Results = _Clone.Results;
                this._OrderRelatedInformation = _Clone.OrderRelatedInformation;
                this._Satzart = _Clone.Satzart;
                this._RecordLength = _Clone.RecordLength;
                this._ImportDate = _Clone.ImportDate;
                this._MappingDate = _Clone.MappingDate;
                this._MappedBy = _Clone.MappedBy;
                this._CustomerNumber = _Clone.CustomerNumber;
                this._CostCenterID = _Clone.CostCenterID;
                this._FK0203Praxisbez = _Clone.FK0203Praxisbez;
                this._PatientNameAffix = _Clone.PatientNameAffix;
                this._PatientFamilyName = _Clone.PatientFamilyName;
                this._PatientFirstName = _Clone.PatientFirstName;
                this._PatientTitle = _Clone.PatientTitle;
            }
        }
        #region IComparer Members

        /// <summary>
        /// Orders two findings by FindingDateAsDate only, ignoring this instance and the time of
        /// day. Findings from the same day compare as 0. Both dates must parse, and a null argument
        /// throws.
        /// </summary>
        public int Compare(Finding x, Finding y)
        {
            return x.FindingDateAsDate.CompareTo(y.FindingDateAsDate);
        }
        #endregion
        #endregion
        #region Public Methods (data manipulation)

        /// <summary>
        /// Requires the Results list to exist, whether from the Finding(int) constructor or from
        /// the Results setter.
        /// </summary>
        public void AddResult(Result pResult)
        {
            _Results.Add(pResult);
        }
        /// <summary>
        /// Same precondition as AddResult, for the OrderRelatedInformation list.
        /// </summary>
        public void AddOrderInfo(string pInfo)
        {
            _OrderRelatedInformation.Add(pInfo);
        }

        /// <summary>
        /// Returns a localized note only for MappingManuallyRemoved, UnknownOrder and
        /// UnknownPatient. Undefined, both mapped states and any other value give an empty string.
        /// </summary>
        public string GetStatusInfo()
        {
            string lResult;

            switch (this.CurrentMappingState)
            {
                case MappingState.MappingManuallyRemoved:
                    lResult = SR.GR1;
                    break;
                case MappingState.UnknownOrder:
                    lResult = SR.GR2;
                    break;
                case MappingState.UnknownPatient:
                    lResult = SR.GR3;
                    break;
                case MappingState.Undefined:
                case MappingState.AutomaticallyMapped:
                case MappingState.ManuallyMapped:
                default:
                    lResult = String.Empty;
                    break;
            }

            return lResult;
        }

        #region Self-Validation Methods (Rules)
        /// <summary>
        /// Overrides base method to verify all contained result objects first and then veryfiy its rules
        /// </summary>
        /// <returns>An arraylist that contains possible errors</returns>
        public override ArrayList Verify(bool tolerateLDTErrors)
        {
            // The base class holds Errors, and the report and its overrides all add to it.
            // Clearing it first keeps messages from an earlier call out of this result.
            Errors.Clear();
            VerifyRules(tolerateLDTErrors);

            // Result errors come after the report's own errors. Each Result.Verify() call passes
            // no tolerance flag, so tolerateLDTErrors affects only the report-level rules.
            foreach (Result lResult in Results)
            {
                Errors.AddRange(lResult.Verify());
            }

            // Returns the Errors list itself, so the next Verify call clears the list a caller is
            // still holding.
            return Errors;
        }

        /// <summary>
        /// Verifies finding related rules
        /// </summary>
        public override void VerifyRules(bool tolerateLDTErrors)
        {
            // Runs the checks in a fixed order, which fixes the order of the messages. Mandatory
            // fields are always checked without tolerance, rules 384 and 387 honour the flag, and
            // rule 391 ignores it.
            VerifyMandatoryFields(false);
            VerifyRule384(tolerateLDTErrors);
            VerifyRule387(tolerateLDTErrors);
            VerifyRule391();
        }

        /// <summary>
        /// Passes the field label and AnforderungsIdent as format arguments 0 and 1 of
        /// SR.MandatoryFieldError. The ident is empty in the message when its own mandatory check
        /// fails.
        /// </summary>
        protected virtual string CreateMandatoryFieldErrorMessage(string fieldName)
        {
            return String.Format(SR.MandatoryFieldError, fieldName, this.AnforderungsIdent);
        }



        /// <summary>
        /// Specifies fields that have to be set
        /// </summary>
        protected virtual void VerifyMandatoryFields(bool tolerateLDTErrors = false)
        {
            // Each missing field adds its own message, so one call can register several.
            if (!RecordLength.HasValue)
                RegisterError(CreateMandatoryFieldErrorMessage(SR.RecordLength));

            if (string.IsNullOrEmpty(AnforderungsIdent))
                RegisterError(CreateMandatoryFieldErrorMessage(SR.AnforderungsIdent));

            if (string.IsNullOrEmpty(OrderDate))
                RegisterError(CreateMandatoryFieldErrorMessage(SR.Eingangsdatum));

            if (string.IsNullOrEmpty(FindingDate))
                RegisterError(CreateMandatoryFieldErrorMessage(SR.Berichtsdatum));

            if (string.IsNullOrEmpty(FindingTypeAsRead))
                RegisterError(CreateMandatoryFieldErrorMessage(SR.Befundart));

            // An empty Results list adds one TestIdent message. Otherwise each result with an
            // empty TestIdent adds one, so three such results give three identical messages.
            if (Results.Count == 0)
            {
                RegisterError(CreateMandatoryFieldErrorMessage(SR.TestIdent));
            }
            else
            {
                foreach (Result lResult in Results)
                {
                    if (string.IsNullOrEmpty(lResult.TestIdent))
                        RegisterError(CreateMandatoryFieldErrorMessage(SR.TestIdent));
                }
            }
        }

        /// <summary>
        /// Every non-empty GNR on a report missing either Abrechnungstyp or Gebuehrenordnung adds
        /// one message, unless tolerateLDTErrors is set. For example, two results with one GNR each
        /// and no Gebuehrenordnung give two messages.
        /// </summary>
        protected void VerifyRule387(bool tolerateLDTErrors)
        {
            bool attributesHaveValue = !string.IsNullOrEmpty(Abrechnungstyp) && !string.IsNullOrEmpty(Gebuehrenordnung);

            foreach (Result lResult in Results)
            {


                foreach (Gebuehrennummer lGBN in lResult.Gebuehrennummern)
                {
                    if (!string.IsNullOrEmpty(lGBN.GNR))
                    {
                        if (!attributesHaveValue && !tolerateLDTErrors)
                        {
                            RegisterError(CreateContextRuleErrorMessage(SR.Gebuehrennummer, "387", SR.ErrorDescriptionRule387));

                        }

                    }
                }
            }
        }

        protected void VerifyRule391()
        {
            // True only for the codes "E" and "N". With any other code, including null, each
            // non-empty GNR adds one message, and no tolerance flag is taken.
            bool isFinal = ENDBEFUND.Equals(FindingTypeAsRead) || NACHFORDERUNG.Equals(FindingTypeAsRead);

            foreach (Result lResult in Results)
            {
                foreach (Gebuehrennummer lGBN in lResult.Gebuehrennummern)
                {
                    if (!string.IsNullOrEmpty(lGBN.GNR))
                    {
                        //gbnum only allowed for final and aftercharge reports
                        if (!isFinal)
                        {
                            RegisterError(CreateContextRuleErrorMessage(SR.Gebuehrennummer, "391", SR.ErrorDescriptionRule391));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Skipped entirely under tolerance. Otherwise each GNR starting with "32" (ordinal
        /// comparison, no culture rules) on a report whose Abrechnungstyp is exactly "K" must carry
        /// CostsInCent, and each one without it adds a message. Other prefixes and other billing
        /// types are not checked.
        /// </summary>
        protected void VerifyRule384(bool tolerateLDTErrors)
        {
            if (tolerateLDTErrors) return;
            foreach (Result lResult in Results)
            {
                foreach (Gebuehrennummer lGBN in lResult.Gebuehrennummern)
                {
                    if (!string.IsNullOrEmpty(lGBN.GNR))
                    {
                        if (lGBN.GNR.StartsWith("32", StringComparison.Ordinal))
                        {
                            if (ABRECHNUNGSTYP_KASSE.Equals(Abrechnungstyp))
                            {
                                if (string.IsNullOrEmpty(lGBN.CostsInCent))
                                {
                                    RegisterError(CreateContextRuleErrorMessage(SR.Gebuehrennummer, "384", SR.ErrorDescriptionRule384));
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Passes the field label, AnforderungsIdent, rule number and description as format
        /// arguments 0 to 3 of SR.FindingContextRuleError. It is not virtual, so every report type
        /// formats rule messages the same way.
        /// </summary>
        protected string CreateContextRuleErrorMessage(string fieldName, string ruleNumber, string errorDescription)
        {
            return String.Format(SR.FindingContextRuleError, fieldName, this.AnforderungsIdent, ruleNumber, errorDescription);
        }

        #endregion

        #endregion

    }
}
