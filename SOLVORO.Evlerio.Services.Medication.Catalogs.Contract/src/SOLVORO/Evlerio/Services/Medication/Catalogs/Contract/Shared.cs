#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract {
    using System;
    using Dorrezo.Evlerio.Security.Wrapper;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Dorrezo.Evlerio.Beo.Medication;

    /// <summary>
    /// Represents an Arzneimittelrichtlinie entry (AVWG ARV)
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ARVEntry-> PCN: {PCN}, ValidFrom: {ValidFrom}, ValidTo: {ValidTo}, Priority: {Priority}, " +
                     "Min: {Min}, Max: {Max}")]
    public class ARVEntry {
        /// <summary>
        /// Constructor
        /// </summary>
        public ARVEntry() {
            // Collections and sub-objects are created up front because HasConditions, HasDocuments
            // and Clone dereference them without null checks.
            PCN = string.Empty;
            ARVConditions = new List<ARVCondition>();
            ARVDocuments = new List<ARVDocument>();
            ARVType = new ARVType();
            ARVHint = new ARVHint();
            ARVDetail = new ARVDetail();
            ARVAlternativePackageGroup = new ARVPackageGroup();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pcn">PCN</param>
        public ARVEntry(string pcn) : this() {
            PCN = pcn;
        }

        /// <summary>
        /// Created
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// ARV-ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// PCN
        /// </summary>
        public string PCN { get; set; }

        /// <summary>
        /// Represents the associated ARVConditions
        /// </summary>
        public List<ARVCondition> ARVConditions { get; set; }

        /// <summary>
        /// Indicates if the package has conditions
        /// </summary>
        /// <returns></returns>
        public bool HasConditions {
            // Throws if ARVConditions was replaced with null, since only the constructor
            // guarantees a list.
            get { return ARVConditions.Count > 0; }
        }

        /// <summary>
        /// Dokumente
        /// </summary>
        public List<ARVDocument> ARVDocuments { get; set; }

        /// <summary>
        /// Returns true if a package has documents. Otherwise returns false
        /// </summary>
        public bool HasDocuments {
            get { return ARVDocuments.Count > 0; }
        }

        /// <summary>
        /// Details
        /// </summary>
        public ARVDetail ARVDetail { get; set; }

        /// <summary>
        /// Hinweise
        /// </summary>
        public ARVHint ARVHint { get; set; }

        /// <summary>
        /// Art
        /// </summary>
        public ARVType ARVType { get; set; }

        /// <summary>
        /// Ersatzpackungen
        /// </summary>
        public ARVPackageGroup ARVAlternativePackageGroup { get; set; }

        /// <summary>
        /// Returns true if this ARV package has alternative packages
        /// </summary>
        public bool HasAlternativePackages {
            // The null check matters because the group is a settable property; with no group this
            // returns false and AlternativePZNs comes back empty.
            get { return ARVAlternativePackageGroup != null && ARVAlternativePackageGroup.HasPackages; }
        }

        /// <summary>
        /// Returns all substitue PZNs for this ARV entry
        /// </summary>
        public List<String> AlternativePZNs {
            // Builds a new list on every call, so changes to the result do not affect the entry.
            get {
                var lReturn = new List<string>();

                if (HasAlternativePackages) {
                    if (ARVAlternativePackageGroup.HasPackages) {
                        foreach (ARVPackage package in ARVAlternativePackageGroup.Packages) {
                            // Keeps each PCN once, in first-seen order; for package PCNs A, B, A
                            // the result is A, B.
                            if (!lReturn.Contains(package.PCN)) {
                                lReturn.Add(package.PCN);
                            }
                        }
                    }
                }

                return lReturn;
            }
        }

        /// <summary>
        /// Max Price
        /// </summary>
        public double PriceMax { get; set; }

        /// <summary>
        /// Min Price
        /// </summary>
        public double PriceMin { get; set; }

        /// <summary>
        /// Priority
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Gültig von
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gültig bis
        /// </summary>
        public DateTime ValidTo { get; set; }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public ARVEntry Clone() {
            // Scalar fields are copied directly; lists and sub-objects below are cloned one by one
            // so the copy shares no mutable state with them.
            var lReturn = new ARVEntry {
                Created = Created,
                Id = Id,
                PCN = PCN,
                PriceMax = PriceMax,
                PriceMin = PriceMin,
                Priority = Priority,
                ValidFrom = ValidFrom,
                ValidTo = ValidTo
            };

            // The constructor already gave lReturn empty lists, so the copy only needs items
            // appended.
            if (HasConditions) {
                foreach (ARVCondition arvCondition in ARVConditions) {
                    lReturn.ARVConditions.Add(arvCondition.Clone());
                }
            }

            if (HasDocuments) {
                foreach (ARVDocument arvDocument in ARVDocuments) {
                    lReturn.ARVDocuments.Add(arvDocument.Clone());
                }
            }

            // ARVHint, ARVType and ARVDetail must be non-null here; the constructor sets them, but
            // a caller that assigned null makes Clone throw.
            lReturn.ARVHint = ARVHint.Clone();
            lReturn.ARVType = ARVType.Clone();
            lReturn.ARVDetail = ARVDetail.Clone();

            // The alternative packages go into the copy's own group; the packages themselves are shared.
            if (HasAlternativePackages) {
                lReturn.ARVAlternativePackageGroup.Packages.AddRange(ARVAlternativePackageGroup.Packages);
            }

            return lReturn;
        }

    }

    /// <summary>
    /// Result that carries database and service version strings plus data-stand dates, all as plain
    /// text.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("AVWGVersionInfo-> DatabaseVersion: {DatabaseVersion}, ServiceVersion: {ServiceVersion}")]
    public class AVWGVersionInfo: BaseResult {
        public AVWGVersionInfo() {
        }
        private string _DatabaseVersion;
		public string DatabaseVersion {
			get { return _DatabaseVersion; }
			set { _DatabaseVersion = value; }
		}

        private string _DatabaseVersionMinor;
		public string DatabaseVersionMinor {
			get { return _DatabaseVersionMinor; }
			set { _DatabaseVersionMinor = value; }
		}

        private string _DatabaseVersionAll;
		public string DatabaseVersionAll {
			get { return _DatabaseVersionAll; }
			set { _DatabaseVersionAll = value; }
		}

        private string _ServiceVersion;
		public string ServiceVersion {
			get { return _ServiceVersion; }
			set { _ServiceVersion = value; }
		}

        private string _ServiceVersionMinor;
		public string ServiceVersionMinor {
			get { return _ServiceVersionMinor; }
			set { _ServiceVersionMinor = value; }
		}

        private string _ServiceVersionAll;
		public string ServiceVersionAll {
			get { return _ServiceVersionAll; }
			set { _ServiceVersionAll = value; }
		}

        private string _DatabaseDrugDate;
		public string DatabaseDrugDate {
			get { return _DatabaseDrugDate; }
			set { _DatabaseDrugDate = value; }
		}

        private string _DatabasePriceDate;
		public string DatabasePriceDate {
			get { return _DatabasePriceDate; }
			set { _DatabasePriceDate = value; }
		}

        private string _DatabaseARVDate;
		public string DatabaseARVDate {
			get { return _DatabaseARVDate; }
			set { _DatabaseARVDate = value; }
		}

        /// <summary>
        /// A null input gives an empty array rather than null.
        /// </summary>
        private byte[] ConvertStringToBytes(string stringToConvert) {
            if (stringToConvert == null)
                return new byte[0];
            return System.Text.Encoding.UTF8.GetBytes(stringToConvert);
        }
        /// <summary>
        /// A null input gives null, unlike the reverse conversion above.
        /// </summary>
        private string ConvertBytesToString(byte[] bytesToConvert) {
            if (bytesToConvert == null)
                return null;
            return System.Text.Encoding.UTF8.GetString(bytesToConvert);
        }
    }

    /// <summary>
    /// Stellt die Basisattribute eines Requests bereit
    /// </summary>
    [Serializable]
    public class BaseRequest {
        /// <summary>
        /// Fallback for MaxNumber whenever a non-positive value is assigned.
        /// </summary>
        private const int MAXNUMBER = 600;
        private int _MaxNumber = 600;

        /// <summary>
        /// Clear is virtual, so an override in a derived request runs here, before that derived
        /// constructor's own body.
        /// </summary>
        public BaseRequest() {
            Clear();
        }

        /// <summary>
        /// Bereinigt alle Anfrageargumente
        /// </summary>
        public virtual void Clear() {
            // Clear resets only these members; AtcCode, MaxNumber, ParticipationType,
            // CostCenterId, CareProviderId and ScheinId keep their values.
            _Pcns = new List<string>();
            _Pcn = string.Empty;
            _IK = string.Empty;
            BSNR = string.Empty;
            CompanyDetails = false;
            // DateTime.MinValue marks that no substitute date was given.
            Date = DateTime.MinValue;
            IdentifyingName = string.Empty;
            LANR = string.Empty;
            PatientBirthDate = null;
            PatientSex = string.Empty;
            // PatientID is reset to 0, not null, even though the property is nullable.
            PatientID = 0;
            RebatesBehaviour = RebatesBehaviour.None;
        }

        #region internal
        /// <summary>
        /// Liste der Pharmazentralnummern
        /// </summary>
        private List<string> _Pcns;
		public virtual List<string> Pcns {
			get { return _Pcns; }
			set { _Pcns = value; }
		}

        /// <summary>
        /// Normalises and de-duplicates PCNs; null or empty values are ignored.
        /// </summary>
        public void AddPcn(string pcn) {
            // Recreates the list if a caller set Pcns to null, so adding never throws on a missing
            // list.
            if (Pcns == null)
                Pcns = new List<string>();

            if (!string.IsNullOrEmpty(pcn)) {
                // A 7-character PCN gets a leading zero to reach 8 characters, so "1234567" is
                // stored as "01234567".
                if (pcn.Length == 7)
                    pcn = "0" + pcn;

                // The duplicate check runs after padding, so "1234567" and "01234567" count as the
                // same PCN.
                if (!Pcns.Contains(pcn))
                    Pcns.Add(pcn);
            }
        }
        /// <summary>
        /// Pharmazentralnummer
        /// </summary>
        private string _Pcn;
		public virtual string Pcn {
			get { return _Pcn; }
			set { _Pcn = value; }
		}

        /// <summary>
        /// ATC Code
        /// </summary>
        private string _AtcCode;
		public virtual string AtcCode {
			get { return _AtcCode; }
			set { _AtcCode = value; }
		}

        /// <summary>
        /// Maxnumber of records to return (default is 600 because normally only these amount of packages save)
        /// </summary>
        public int MaxNumber {
            get { return _MaxNumber; }
            // Zero or negative values fall back to 600; any positive value is accepted unchanged.
            set { _MaxNumber = value > 0 ? value : MAXNUMBER; }
        }

        #endregion internal

        #region HzV

        /// <summary>
        /// Versichertenkennung des HZV Teilnehmers
        /// </summary>
        public string IdentifyingName { get; set; }
        /// <summary>
        /// Verordnungstyp
        /// </summary>
        public ParticipationType ParticipationType { get; set; }
        /// <summary>
        /// Verwende Firmendetails
        /// </summary>
        public bool CompanyDetails { get; set; }
        /// <summary>
        /// ErsatzDatum (z.B. wenn Hausbesuchsrezept in der Praxis eingelöst wird)
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// IK der Krankenkasse
        /// </summary>
        private string _IK;
		/// <summary>
		/// The getter always normalises; the raw value stored by the setter is never returned as
		/// is.
		/// </summary>
		public string IK {
			get {
	            // Null or empty yields nine zeros, so callers always receive a non-empty IK.
	            if (string.IsNullOrEmpty(_IK))
	                return "000000000";

	            switch (_IK.Length) {
	                case 7:
	                    // A 7-character IK gets the prefix "10": "1234567" becomes "101234567".
	                    return string.Format("10{0}", _IK);
	                case 9:
	                    return _IK;
	                default:
	                    // Shorter values are padded with zeros on the right, "12345" becoming
	                    // "123450000"; PadRight does not truncate, so values longer than 9 come
	                    // back unchanged.
	                    return _IK.PadRight(9, '0');
	            }
			}
			set { _IK = value; }
		}
        
        /// <summary>
        /// GDAVersichertenID
        /// </summary>
        public long? PatientID { get; set; }

        /// <summary>
        /// Geburtsdatum
        /// </summary>
        public DateTime? PatientBirthDate { get; set; }

        /// <summary>
        /// Geschlecht. "M" für männlich, "F" für weiblich.
        /// </summary>
        public string PatientSex { get; set; }

        /// <summary>
        /// Behandlung der Rabattkennzeichen
        /// </summary>
        public RebatesBehaviour RebatesBehaviour { get; set; }

        /// <summary>
        /// Indicates whether the request is in a Hzv context
        /// </summary>
        public bool HzVContext {
            // Only a non-empty IdentifyingName marks the HzV context; the other HzV fields do not
            // affect it.
            get { return !string.IsNullOrEmpty(IdentifyingName); }
        }

        /// <summary>
        /// Returns the dispense rebates path for this request
        /// </summary>
        [XmlIgnore]
        public int DiscountFlag {
            // Excluded from XML because it is derived entirely from RebatesBehaviour.
            get {
                switch (RebatesBehaviour) {
                    // None and AllPackagesNoHealthInsuranceContext both map to 0, so this flag
                    // cannot tell them apart.
                    case RebatesBehaviour.None:
                    case RebatesBehaviour.AllPackagesNoHealthInsuranceContext:
                        return 0;
                    case RebatesBehaviour.AllPackagesHealthInsuranceContext:
                        return 1;
                    case RebatesBehaviour.RebatesPackagesHealthInsuranceContext:
                        return 2;
                    default:
                        // Any enum value outside the four handled cases, such as a cast integer,
                        // throws here.
                        throw new ArgumentOutOfRangeException("PackageDataRequest.RebatesBehaviour");
                }
            }
        }

        /// <summary>
        /// CostCenterId
        /// </summary>
        public long CostCenterId { get; set; }
        
        /// <summary>
        /// CareProviderId
        /// </summary>
        public long CareProviderId { get; set; }

        /// <summary>
        /// ScheinId
        /// </summary>
        public long ScheinId { get; set; }

        /// <summary>
        /// BSNR
        /// </summary>
        public string BSNR { get; set; }

        /// <summary>
        /// LANR
        /// </summary>
        public string LANR { get; set; }

        #endregion HzV
    }

    /// <summary>
    /// Stellt die Basisattribute eines Ergebnises bereit
    /// </summary>
    [Serializable]
    public class BaseResult {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public BaseResult() {
            // A new result is neither successful nor in error until one of the flags is set.
            _Successful = false;
            _Error = false;
        }

        /// <summary>
        /// Anfrage erfolgreich
        /// </summary>
        private bool _Successful;
		public bool Successful {
			get { return _Successful; }
			// Setting true clears Error, so both flags are never true together; setting false
			// leaves Error as it is, so both can be false.
			set {
                _Successful = value;
                if (value)
	                _Error = false;
            }
		}

        /// <summary>
        /// Fehlerstatus der Anfrage
        /// </summary>
        private bool _Error;
		public bool Error {
			get { return _Error; }
			// Setting true clears Successful; setting false leaves Successful unchanged.
			set {
                _Error = value;
                if (value)
	                _Successful = false;
            }
		}

        /// <summary>
        /// Beinhaltet den Fehlertext, falls beim Durchführen der Anfrage
        /// ein Fehler entstanden ist
        /// </summary>
        public string Exception { get; set; }
    }

    /// <summary>
    /// Represents a GALRAVIO output 'Verpackungseigenschaft'
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "PPR")]
    [DebuggerDisplay("PackageProperty-> Code: {Code}, Description: {Description}")]
    public class PackageProperty{
        /// <summary>
        /// Code
        /// </summary>
        [XmlElement("P1")]
        public string Code { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [XmlElement("P2")]
        public string Description { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PackageProperty() {
            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PackageProperty(string code, string description) {
            // No validation; null code or description is stored as given.
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public PackageProperty Clone() {
            return new PackageProperty {
                Code = Code,
                Description = Description
            };
        }
    }

    /// <summary>
    /// Represents a GALRAVIO output 'Information Arzneimitteldokument'
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "DI")]
    [DebuggerDisplay("DocumentInfo -> Type: {Type}, Description: {Description}, Name: {NameMolecule}")]
    public class DocumentInfo{
        /// <summary>
        /// Type
        /// </summary>
        [XmlElement("DI1")]
        public DocumentInfoType Type { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [XmlElement("DI2")]
        public string Description { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [XmlElement("DI3")]
        public string Name { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentInfo() {
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public DocumentInfo Clone() {
            // DocumentInfoType is copied by value; the strings are shared, which is harmless since
            // strings are immutable.
            return new DocumentInfo {
                Type = Type,
                Description = Description,
                Name = Name
            };
        }
    }

    /// <summary>
    /// Konstruktorklasse damit in den Services das Aufrufargument IDListRequest nicht mehr direkt übergeben werden braucht
    /// </summary>
    public class IDListRequest {
        /// <summary>
        /// Componenten ID Liste
        /// </summary>
        public List<int> IDs { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public IDListRequest() {
            // Starts empty so AddId works without setup.
            IDs = new List<int>();
        }
        
        /// <summary>
        /// Fügt die übergebene ID an ID Liste an
        /// </summary>
        /// <param name="id">ID</param>
        public void AddId(int id) {
            // Duplicates are ignored; if a caller set IDs to null the ID is dropped silently
            // rather than creating a new list.
            if (IDs != null && !IDs.Contains(id))
                IDs.Add(id);
        }
    }

    /// <summary>
    /// Contains the properties used to uniquely identify cache entries for the Datastore
    /// </summary>
	[DebuggerDisplay("GALRAVIOCatalogCacheKey-> Catalog: {Catalog}")]
	public class GALRAVIOCatalogCacheKey {
		/// <summary>
		/// Catalog name
		/// </summary>
		public string Catalog { get; set; }

		/// <summary>
		/// C'tor
		/// </summary>
		public GALRAVIOCatalogCacheKey(string catalog) {
			// The catalog name is the whole identity of this key.
			Catalog = catalog;
		}

		/// <summary>
		/// Schlüssel vergleicher
		/// </summary>
		public class EqualityComparer : IEqualityComparer<GALRAVIOCatalogCacheKey> {
			/// <summary>
			/// Prüft ob der übergebene Schlüssel gleich ist
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			public bool Equals(GALRAVIOCatalogCacheKey x, GALRAVIOCatalogCacheKey y) {
				// Ordinal, case-sensitive comparison; a null Catalog on x throws.
				return x.Catalog.Equals(y.Catalog);
			}

			/// <summary>
			/// Erstellt einen Hash
			/// </summary>
			/// <param name="key"></param>
			/// <returns></returns>
			public int GetHashCode(GALRAVIOCatalogCacheKey key) {
				// Must stay consistent with Equals: both use only Catalog.
				return key.Catalog.GetHashCode();
			}
		}
	}

    /// <summary>
    /// Wrapper class for catalog data request
    /// </summary>
    [Serializable]
    [DebuggerDisplay("CatalogDataRequest-> RequestChildData: {RequestChildData}")]
    public class CatalogDataRequest {
        /// <summary>
        /// Flag wether to request children
        /// </summary>
        public bool RequestChildData { get; set; }

        /// <summary>
        /// Requested codes
        /// </summary>
        public List<string> RequestedCodes { get; set; }

        /// <summary>
        /// Requested descriptions
        /// </summary>
        public List<string> RequestedDescriptions { get; set; }

        /// <summary>
        /// Requested levels
        /// </summary>
        public List<short> RequestedLevels { get; set; }

        /// <summary>
        /// Requested parent codes
        /// </summary>
        public List<string> RequestedParentCodes { get; set; }
    }

    /// <summary>
    /// Wrapper class for a query for catalog entries
    /// </summary>
    [Serializable]
    [DebuggerDisplay("CatalogDataResult-> HasData: {HasData}, Count: {Data.Count}, Successful: {Successful}, Error: {Error}")]
    public class CatalogDataResult : BaseResult {
        /// <summary>
        /// Property to determine if this result has data
        /// </summary>
        [XmlIgnore]
        public bool HasData { get { return Data != null && Data.Count > 0; } }

        /// <summary>
        /// Returns the count of results of this catalog query
        /// </summary>
        [XmlIgnore]
        public int Count { get { return HasData ? Data.Count : 0; } }

        /// <summary>
        /// Catalog entries
        /// </summary>
        public List<CatalogEntry> Data { get; set; }

        /// <summary>
        /// C'tor
        /// </summary>
        public CatalogDataResult() {
            // Starts with an empty list, so HasData is false and Count is 0 until entries are
            // added.
            Data = new List<CatalogEntry>();
        }
    }

    /// <summary>
    /// Represents an entry of a catalog
    /// </summary>
    [Serializable]
    [DebuggerDisplay("CatalogEntry -> Code: {Code}, Name: {Name}, Level: {Level}, ParentCode: {ParentCode}")]
    public class CatalogEntry {
        /// <summary>
        /// Code
        /// </summary>
        [XmlElement("A1")]
        public string Code { get; set; }

        /// <summary>
        /// Beschreibungstext
        /// </summary>
        [XmlElement("A2")]
        public string Name { get; set; }

        /// <summary>
        /// Elternelement
        /// </summary>
        [XmlElement("A3")]
        public CatalogEntry Parent { get; set; }

        /// <summary>
        /// Kindelemente
        /// </summary>
        [XmlElement("A4")]
        public List<CatalogEntrySimple> Children { get; set; }

        /// <summary>
        /// Gibt an ob das Kategorieelement Kinder hat
        /// </summary>
        [XmlIgnore]
        public bool HasChildren {
            // Children is a settable property, so null is treated like an empty list.
            get { return Children != null && Children.Count > 0; }
        }
        /// <summary>
        /// Gibt an ob das Kategorieelement ein Parent hat
        /// </summary>
        [XmlIgnore]
        public bool HasParent {
            get { return Parent != null; }
        }

        /// <summary>
        /// Ebene des Kategorieelements
        /// </summary>
        [XmlElement("A5")]
        public int Level { get; set; }
        /// <summary>
        /// Code des Parentelements
        /// </summary>
        [XmlElement("A6")]
        public string ParentCode { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CatalogEntry() {
            Children = new List<CatalogEntrySimple>();
        }
        /// <summary>
        /// Konstruktorklasse die Code und Name des CSKommentars speichert
        /// </summary>
        /// <param name="code">CScode des Elements</param>
        /// <param name="name">Name des CSKommentars</param>
        public CatalogEntry(string code, string name) : this() {
            Code = code;
            Name = name;
        }
        /// <summary>
        /// Konstruktorklasse die Code, Name und Ebene des CSKommentars speichert
        /// </summary>
        /// <param name="code">ID des Elements</param>
        /// <param name="name">Name des CSKommentars</param>
        /// <param name="level">Ebene des CSKommentars</param>
        public CatalogEntry(string code, string name, int level) : this(code, name) {
            Level = level;
        }
        /// <summary>
        /// Konstruktorklasse die Code, Name und Parent des CSKommentars speichert
        /// </summary>
        /// <param name="code">ID des Elements</param>
        /// <param name="name">Name des CSKommentars</param>
        /// <param name="parentCode">ID des Parents</param>
        public CatalogEntry(string code, string name, string parentCode) : this(code, name) {
            ParentCode = parentCode;
        }
        /// <summary>
        /// Konstruktorklasse die Code, Name, Parent und Ebene des CSKommentars speichert
        /// </summary>
        /// <param name="code">ID des Elements</param>
        /// <param name="name">Name des CSKommentars </param>
        /// <param name="parentCode">ID des Parents</param>
        /// <param name="level">Ebene des Elements</param>
        public CatalogEntry(string code, string name, string parentCode, int level) : this(code, name, parentCode) {
            Level = level;
        }

        /// <summary>
        /// Fügt Kindelement hinzu
        /// </summary>
        /// <param name="ces">CI</param>
        public void AddChildren(CatalogEntrySimple ces) {
            // A null child is ignored, and so is a child whose Code matches an existing child's
            // Code ignoring case.
            if (ces != null)
                if (!HasChildren || !Children.Exists(p => p.Code.Equals(ces.Code, StringComparison.InvariantCultureIgnoreCase))) {
                    // The child's own Level is overwritten with this entry's Level plus one,
                    // mutating the object passed in.
                    ces.Level = Level + 1;
                    Children.Add(ces);
                }
        }

        /// <summary>
        /// Sucht das CS Element anhand der Ebene in der jeweitigen Liste
        /// </summary>
        /// <param name="level">Ebene</param>
        /// <returns>Gefundenes CS Element oder null</returns>
        public CatalogEntry GetByLevel(short level) {
            // Walks up the Parent chain only; children are never searched.
            if (Level == level) {
                return this;
            }
            
            if (Parent == null) {
                return null;
            }
            
            // Recursion depth equals the distance to the matching ancestor or the root.
            return Parent.GetByLevel(level);
        }

        /// <summary>
        /// Flacht das übergebene CS Element in eine Liste
        /// </summary>
        /// <param name="ce">CS ce</param>
        /// <returns>Abgeflachte Liste</returns>
        public static List<CatalogEntry> FlatToList(CatalogEntry ce) {
            // The null case ends the recursion at the root and supplies the list the ancestors are
            // appended to.
            if (ce == null)
                return new List<CatalogEntry>();

            // Parents are added first, so the list runs from the root down to ce: for root R,
            // child C and ce E the result is R, C, E.
            List<CatalogEntry> lReturn = FlatToList(ce.Parent);
            lReturn.Add(ce);
            return lReturn;
        }
        /// <summary>
        /// Flacht das übergebene CS Element in ein Dictionary
        /// </summary>
        /// <param name="ce">CS ce</param>
        /// <returns>Abgeflachtes Dictionary</returns>
        public static Dictionary<string, CatalogEntry> FlatToDict(CatalogEntry ce) {
            // Ends the recursion at the root with an empty dictionary.
            if (ce == null)
                return new Dictionary<string, CatalogEntry>();

            Dictionary<string, CatalogEntry> lReturn = FlatToDict(ce.Parent);
            // The indexer overwrites, so if an ancestor shares a Code with a descendant the entry
            // nearer to ce wins; a null Code throws.
            lReturn[ce.Code] = ce;
            return lReturn;
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public CatalogEntry Clone() {
            // The whole Parent chain is cloned recursively, so the copy shares no ancestor objects
            // with the original.
            CatalogEntry lReturn = new CatalogEntry {
                Code = Code,
                Level = Level,
                Name = Name,
                ParentCode = ParentCode,
                Parent = HasParent ? Parent.Clone() : null
            };

            // Children go through AddChildren, so their Levels are recalculated from the clone's
            // Level and duplicate codes are dropped again.
            if (HasChildren) {
                foreach (CatalogEntrySimple child in Children)
                    lReturn.AddChildren(child.Clone());
            }

            return lReturn;
        }

        /// <summary>
        /// Convert this instance to simple type
        /// </summary>
        /// <returns>CatalogEntrySimple</returns>
        public CatalogEntrySimple ConvertTo() {
            // Parent and Children are not carried over; only the four scalar fields survive the
            // conversion.
            return new CatalogEntrySimple(Code, Name, ParentCode, Level);
        }
    }

    /// <summary>
    /// Represents an entry of a catalog
    /// </summary>
    [Serializable]
    [DebuggerDisplay("CatalogEntrySimple-> Code: {Code}, Name: {Name}, Level: {Level}, ParentCode: {ParentCode}")]
    public class CatalogEntrySimple {
        /// <summary>
        /// Code
        /// </summary>
        [XmlElement("P1")]
        public string Code { get; set; }

        /// <summary>
        /// Beschreibungstext
        /// </summary>
        [XmlElement("P2")]
        public string Name { get; set; }

        /// <summary>
        /// Ebene des Kategorieelements
        /// </summary>
        [XmlElement("P3")]
        public int Level { get; set; }
        /// <summary>
        /// Code des Parentelements
        /// </summary>
        [XmlElement("P4")]
        public string ParentCode { get; set; }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CatalogEntrySimple() {
        }
        /// <summary>
        /// Konstruktorklasse die Code und Name des CS Elements speichert
        /// </summary>
        /// <param name="code">ID des CS Elements</param>
        /// <param name="name">Name des CS Kommentars</param>
        public CatalogEntrySimple(string code, string name) : this() {
            Code = code;
            Name = name;
        }
        /// <summary>
        /// Konstruktorklasse die Code, Name und Ebene des CS Elements speichert
        /// </summary>
        /// <param name="code">ID des CS Elements</param>
        /// <param name="name">Name des CS Kommentars</param>
        /// <param name="level">Ebene des CS Kommentars</param>
        public CatalogEntrySimple(string code, string name, int level) : this(code, name) {
            Level = level;
        }
        /// <summary>
        /// Konstruktorklasse die Code, Name und Parent des CS Elements speichert
        /// </summary>
        /// <param name="code">ID des CS Elements</param>
        /// <param name="name">Name des CS Kommentars</param>
        /// <param name="parentCode">ID des Parents</param>
        public CatalogEntrySimple(string code, string name, string parentCode) : this(code, name) {
            ParentCode = parentCode;
        }
        /// <summary>
        /// Konstruktorklasse die Code, Name, Parent und Ebene des CS Elements speichert
        /// </summary>
        /// <param name="code">ID des CS Elements</param>
        /// <param name="name">Name des CS Kommentars</param>
        /// <param name="parentCode">ID des Parents</param>
        /// <param name="level">Ebene des Elements</param>
        public CatalogEntrySimple(string code, string name, string parentCode, int level) : this(code, name, parentCode) {
            Level = level;
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public CatalogEntrySimple Clone() {
            // Uses the four-argument constructor so that every field is copied.
            return new CatalogEntrySimple(Code, Name, ParentCode, Level);
        }

        /// <summary>
        /// Convert this instance to complex type
        /// </summary>
        /// <returns>CatalogEntry</returns>
        public CatalogEntry ConvertTo() {
            // The resulting CatalogEntry has no Parent and an empty Children list.
            return new CatalogEntry(Code, Name, ParentCode, Level);
        }
    }

    /// <summary>
    /// Contains the properties used to uniquely identify cache entries for the Datastore
    /// </summary>
    [DebuggerDisplay("WeldelorCacheKey-> IdentifyingName: {IdentifyingName}, Ik: {Ik}, FirstOfQuarter: {FirstOfQuarter}")]
    public class WeldelorCacheKey {
        /// <summary>
        /// Ctor
        /// </summary>
        public WeldelorCacheKey(string identifyingName, string ik, DateTime firstOfQuarter) {
            // Assigning through the FirstOfQuarter setter means any date passed in is normalised
            // to its quarter start.
            IdentifyingName = identifyingName;
            Ik = ik;
            FirstOfQuarter = firstOfQuarter;
        }
        /// <summary>
        /// Versichertenkennung des HZV Teilnehmers
        /// </summary>
        public string IdentifyingName { get; set; }
        /// <summary>
        /// IK der Krankenkasse
        /// </summary>
        public string Ik { get; set; }
        /// <summary>
        /// Beginndatum des Quartals
        /// </summary>
        private DateTime _FirstOfQuarter;
        public DateTime FirstOfQuarter {
            get { return _FirstOfQuarter; }
            // Any date in a quarter maps to that quarter's first day, so all dates in one quarter
            // give the same key, with the time of day dropped.
            set { _FirstOfQuarter = GetQuarterStartingDate(value); }
        }

        /// <summary>
        /// Ermittelt aus dem übergebenen Datum das entsprechende Quartal
        /// </summary>
        /// <param name="date">Datum</param>
        /// <returns>Quartal</returns>
        private int GetQuarter(DateTime date) {
            // Maps months 1 to 12 onto quarters 1 to 4: month 5 gives Ceiling(5 / 3.0) = 2.
            return (int)Math.Ceiling((double)date.Month / 3);
        }

        /// <summary>
        /// Ermittelt das Startdatum des zugehörigen Quartals zum übergebenen Datum
        /// </summary>
        /// <param name="date">Datum</param>
        /// <returns>Startdatum des Quartals</returns>
        private DateTime GetQuarterStartingDate(DateTime date) {
            // The first month of quarter q is 3q - 2: quarter 2 starts in month 4, so a date in
            // May becomes the first of April of the same year.
            return new DateTime(date.Year, (3 * GetQuarter(date)) - 2, 1);
        }

        /// <summary>
        /// Schlüssel vergleicher
        /// </summary>
        public class EqualityComparer : IEqualityComparer<WeldelorCacheKey> {
            /// <summary>
            /// Prüft ob der übergebene Schlüssel gleich ist
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public bool Equals(WeldelorCacheKey x, WeldelorCacheKey y) {
                // IdentifyingName is compared ignoring case, while Ik is compared
                // case-sensitively; null values on x throw.
                return x.IdentifyingName.Equals(y.IdentifyingName, StringComparison.InvariantCultureIgnoreCase)
                    && x.Ik.Equals(y.Ik)
                    && x.FirstOfQuarter.Equals(y.FirstOfQuarter);
            }

            /// <summary>
            /// Erstellt einen Hash
            /// </summary>
            /// <param name="key"></param>
            /// <returns></returns>
            public int GetHashCode(WeldelorCacheKey key) {
                // Uses the same three fields as Equals.
                return StringComparer.InvariantCultureIgnoreCase.GetHashCode(key.IdentifyingName)
                    ^ key.Ik.GetHashCode()
                    ^ key.FirstOfQuarter.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Contains the properties used to uniquely identify cache entries for the Datastore
    /// </summary>
    [DebuggerDisplay("WeldelorCacheKeySubstitution-> IdentifyingName: {IdentifyingName}, Ik: {Ik}, " +
                     "FirstOfQuarter: {FirstOfQuarter}, PatientAge: {PatientAge}")]
    public class WeldelorCacheKeySubstitution : WeldelorCacheKey {
        /// <summary>
        /// Ctor
        /// </summary>
        public WeldelorCacheKeySubstitution(string identifyingName, string ik, DateTime firstOfQuarter, int patientAge)
            : base(identifyingName, ik, firstOfQuarter) {

            // PatientAge is part of the key, so the same patient group and quarter with a
            // different age is a separate cache entry.
            PatientAge = patientAge;
        }

        /// <summary>
        /// Alter des Patienten
        /// </summary>
        public int PatientAge { get; set; }

        /// <summary>
        /// Schlüssel vergleicher
        /// </summary>
        public new class EqualityComparer : IEqualityComparer<WeldelorCacheKeySubstitution> {
            /// <summary>
            /// Prüft ob der übergebene Schlüssel gleich ist
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public bool Equals(WeldelorCacheKeySubstitution x, WeldelorCacheKeySubstitution y) {
                return
                    x.IdentifyingName.Equals(y.IdentifyingName, StringComparison.InvariantCultureIgnoreCase)
                    && x.Ik.Equals(y.Ik)
                    && x.FirstOfQuarter.Equals(y.FirstOfQuarter)
                    && x.PatientAge.Equals(y.PatientAge);
            }

            /// <summary>
            /// Erstellt einen Hash
            /// </summary>
            /// <param name="key"></param>
            /// <returns></returns>
            public int GetHashCode(WeldelorCacheKeySubstitution key) {
                // Extends the base hash with PatientAge, using the same fields as Equals.
                return StringComparer.InvariantCultureIgnoreCase.GetHashCode(key.IdentifyingName)
                    ^ key.Ik.GetHashCode()
                    ^ key.FirstOfQuarter.GetHashCode()
                    ^ key.PatientAge.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Represents an entry of communication medium for a pharmaceutical manufacturer
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "CE")]
    [DebuggerDisplay("CommunicationEntry-> Entry: {Entry}, TypeName: {TypeName}, CommunicationType: {CommunicationType}")]
    public class CommunicationEntry {
        /// <summary>
        /// Returns the CommunicationEntryType enumeration status
        /// </summary>
        [XmlIgnore]
        public CommunicationEntryType CommunicationType {
            get {
                // The type letter is compared after ToUpper, so "t" and "T" both map to Phone;
                // unknown letters give None.
                switch (Type.ToUpperInvariant()) {
                    case "T": return CommunicationEntryType.Phone;
                    case "F": return CommunicationEntryType.Fax;
                    case "N": return CommunicationEntryType.EmergencyPhone;
                    case "E": return CommunicationEntryType.Email;
                    case "I": return CommunicationEntryType.Web;
                    case "X": return CommunicationEntryType.Telex;
                    case "G": return CommunicationEntryType.Telegram;
                    default:
                        return CommunicationEntryType.None;
                }
            }
        }

        /// <summary>
        /// Entry
        /// </summary>
        [XmlElement("P1")]
        public string Entry { get; set; }

        /// <summary>
        /// Type
        /// </summary>
        [XmlElement("P2")]
        public string Type { get; set; }

        /// <summary>
        /// TypeName
        /// </summary>
        [XmlElement("P3")]
        public string TypeName { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CommunicationEntry() {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CommunicationEntry(string entry, string type, string typeName) {
            // Type drives CommunicationType; TypeName is only a stored display text.
            Entry = entry;
            TypeName = typeName;
            Type = type;
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public CommunicationEntry Clone() {
            return new CommunicationEntry {
                Entry = Entry,
                Type = Type,
                TypeName = TypeName
            };
        }
    }

    /// <summary>
    /// Stellt einen Wirk- oder Hilfsstoff zu einem Artikel bzw. grppen-Code dar
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "COE")]
    [DebuggerDisplay("CompositionEntry -> Amount: {Amount}, BaseUnit: {BaseUnit}, Molecule: {Molecule}, Type: {Type}, Unit: {Unit}")]
    public class CompositionEntry {
        /// <summary>
        /// Wirkstoffmenge
        /// </summary>
        [XmlElement("C1")]
        public int Amount { get; set; }

        /// <summary>
        /// Bezugsmenge der Wirkstoffmenge
        /// </summary>
        [XmlElement("C2")]
        public int AmountBase { get; set; }

        /// <summary>
        /// Bezugsmengeneinheit der Wirkstoffmenge
        /// </summary>
        [XmlElement("C3")]
        public string BaseUnit { get; set; }

        /// <summary>
        /// Wirkstoffbezeichnung
        /// </summary>
        [XmlElement("C4")]
        public string Molecule { get; set; }

        /// <summary>
        /// Wirkstofftyp
        /// </summary>
        [XmlElement("C5")]
        public string Type { get; set; }

        /// <summary>
        /// Mengeneinheit des Wirkstoffs
        /// </summary>
        [XmlElement("C6")]
        public string Unit { get; set; }

        /// <summary>
        /// MoleculeID
        /// </summary>
        [XmlElement("C7")]
        public string MoleculeID { get; set; }

        /// <summary>
        /// Substance type des Wirkstoffs
        /// </summary>
        [XmlIgnore]
        public SubstanceType SubstanceType {
            get {
                // Unlike CommunicationType, this comparison is case-sensitive: "a" gives None, not
                // Agent.
                switch (Type) {
                    case "A": return SubstanceType.Agent;
                    case "B": return SubstanceType.BE;
                    case "C": return SubstanceType.Color;
                    case "E": return SubstanceType.Equivalence;
                    case "I": return SubstanceType.Excipient;
                    case "N": return SubstanceType.Additive;
                    case "O": return SubstanceType.Preservative;
                    case "R": return SubstanceType.Similar;
                    case "X": return SubstanceType.ExtractingAgent;
                    default:
                        return SubstanceType.None;
                }
            }
        }

        /// <summary>
        /// Gibt das Zählverhältnis des Wirkstoffs zurück
        /// </summary>
        [XmlIgnore]
        public string Numerator {
            // Amount is read here as hundredths: 250 gives "2.5" and 100 gives "1"; the decimal
            // separator follows the current culture.
            get { return (Amount / 100.0).ToString("#0.##"); }
        }

        /// <summary>
        /// Zählereinheit des Wirkstoffs
        /// </summary>
        [XmlElement("C8")]
        public string NumeratorUnit { get; set; }

        /// <summary>
        /// Nennerverhältnis des Wirkstoffs
        /// </summary>
        [XmlElement("C9")]
        public string Denominator { get; set; }

        /// <summary>
        /// Nennereinheit des Wirkstoffs
        /// </summary>
        [XmlElement("C10")]
        public string DenominatorUnit { get; set; }

        /// <summary>
        /// Asknumber des Wirkstoffs
        /// </summary>
        [XmlElement("C11")]
        public string AskNumber { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CompositionEntry() {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CompositionEntry(string amount, string amountBase, string baseUnit, string molecule, string type, string unit, string moleculeId = null)
            : this() {
            // A value that cannot be parsed leaves the field at 0 instead of throwing.
            int lTemp;
            if (Int32.TryParse(amount, out lTemp))
                Amount = lTemp;

            if (Int32.TryParse(amountBase, out lTemp))
                AmountBase = lTemp;

            // The string fields are stored exactly as given, nulls included.
            BaseUnit = baseUnit;
            Molecule = molecule;
            Type = type;
            Unit = unit;
            MoleculeID = moleculeId;
        }

    	/// <summary>
        /// Converts the instance to a string
        /// </summary>
        /// <returns>A string representation of the data</returns>
        public override string ToString() {
            // Amount is divided by AmountBase; a zero base uses Amount directly, avoiding division
            // by zero.
            double lFactor = AmountBase != 0 ? (double)Amount / (double)AmountBase : Amount;
	        // With Amount 500, AmountBase 2, Unit "mg" and Molecule "X" this yields "250mg X"; a
	        // factor of zero or below prints only the molecule name.
	        return string.Format("{0}{1}", (lFactor <= 0) ? string.Empty : string.Format("{0:0.####}{1} ", lFactor, Unit), Molecule);
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public CompositionEntry Clone() {
            // Only the fields set by the constructor are copied; NumeratorUnit, Denominator,
            // DenominatorUnit and AskNumber are not part of the clone.
            return new CompositionEntry {
                Amount = Amount,
                AmountBase = AmountBase,
                BaseUnit = BaseUnit,
                Molecule = Molecule,
                Type = Type,
                Unit = Unit,
                MoleculeID = MoleculeID
            };
        }

        /// <summary>
        /// ConvertTo
        /// </summary>
        public PharmaceuticalAgent ConvertTo() {
            // Amount and AmountBase are passed as integer strings with no scaling; Type carries
            // the numeric value of the SubstanceType enum.
            var lPharmaceuticalAgent = new PharmaceuticalAgent {
                Amount = Amount.ToString(),
                Base = AmountBase.ToString(),
                IsEqualAgent = SubstanceType == SubstanceType.Equivalence,
                IsExcipient = SubstanceType == SubstanceType.Excipient,
                Name = Molecule,
                Unit = Unit,
                Type = (int)SubstanceType,
            };

            return lPharmaceuticalAgent;
        }
    }

    /// <summary>
    /// Represents a data source information entity
    /// </summary>
    [Serializable]
    [DebuggerDisplay("DataSourceInformation-> CatalogVersion: {CatalogVersion}, Successful: {Successful}, Error: {Error}")]
    public class DataSourceInformation : BaseResult {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataSourceInformation() {
        }

        /// <summary>
        /// Katalogversion
        /// </summary>
        public string CatalogVersion { get; set; }

        /// <summary>
        /// Enthält die Zeit des letzten Packageupdates
        /// Gibt null zurück falls noch nicht aufgetreten
        /// </summary>
        public DateTime? LastPackagesUpdate { get; set; }

        /// <summary>
        /// Enthält die Zeit des letzten Preisupdates
        /// Gibt null zurück falls noch nicht aufgetreten
        /// </summary>
        public DateTime? LastPricesUpdate { get; set; }
    }

    /// <summary>
    /// Represents a GALRAVIO output 'Beschreibungstext'
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "DT")]
    [DebuggerDisplay("DescriptionText-> Index: {Index}, Content: {Content}, Source: {Source}")]
    public class DescriptionText {
        /// <summary>
        /// Index
        /// </summary>
        [XmlElement("A1")]
        public int Index { get; set; }

        /// <summary>
        /// Content
        /// </summary>
        [XmlElement("A2")]
        public string Content { get; set; }

        /// <summary>
        /// Source
        /// </summary>
        [XmlElement("A3")]
        public string Source { get; set; }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public DescriptionText() {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DescriptionText(int index, string content, string source) {
            // Index orders the texts; nothing here checks that it is unique.
            Index = index;
            Content = content;
            Source = source;
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public DescriptionText Clone() {
            return new DescriptionText {
                Content = Content,
                Index = Index,
                Source = Source
            };
        }
    }

    /// <summary>
    /// Represents a PDF package insert
    /// </summary>
    [Serializable]
    [DebuggerDisplay("DocumentResult-> HasData: {HasData}, Successful: {Successful}, Error: {Error}")]
    public class DocumentResult : BaseResult {
        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentResult() {
            // Null means no PDF was returned, which is what HasData checks for.
            Data = null;
        }

        /// <summary>
        /// Separate text payload; HasStringData reports whether it holds anything.
        /// </summary>
        public List<string> stringData{ get; set; }
        /// <summary>
        /// Checks if the result contains data
        /// </summary>
        [XmlIgnore]
        public bool HasData {
            // An empty array counts as no data, the same as null.
            get { return Data != null && Data.Length > 0; }
        }
        /// <summary>
        /// Excluded from XML because it is derived from stringData.
        /// </summary>
        [XmlIgnore]
        public bool HasStringData {
            get { return stringData != null && stringData.Count > 0; }
        }
        
        /// <summary>
        /// The PDF data
        /// </summary>
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// Represents a 'Medikamentenausnahmeregelung'
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "MPE")]
    [DebuggerDisplay("MedicineProductException -> LimitationSpecified: {LimitationSpecified}, " +
                     "Limitation: {Limitation}, Text: {Text}")]
    public class MedicineProductException {
        /// <summary>
        /// LimitationSpecified
        /// </summary>
        [XmlElement("M1")]
        public bool LimitationSpecified { get; set; }

        /// <summary>
        /// Limitation
        /// </summary>
        [XmlElement("M2")]
        public DateTime Limitation { get; set; }

        /// <summary>
        /// Text
        /// </summary>
        [XmlElement("M3")]
        public string Text { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MedicineProductException() {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MedicineProductException(bool limitationSpecified, DateTime limitation, string text)
            : this() {
            // The values are stored as given; when LimitationSpecified is false, Limitation holds
            // whatever the caller passed.
            LimitationSpecified = limitationSpecified;
            Limitation = limitation;
            Text = text;
        }

        /// <summary>
        /// Clones this entity
        /// </summary>
        /// <returns>New entity</returns>
        public MedicineProductException Clone() {
            // Every field is a value type or a string, so a memberwise copy is a full copy.
            return new MedicineProductException {
                Limitation = Limitation,
                LimitationSpecified = LimitationSpecified,
                Text = Text
            };
        }
    }
}
