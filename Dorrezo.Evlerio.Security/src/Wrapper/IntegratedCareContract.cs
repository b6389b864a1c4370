/*
 * Holds the parsed content of one care contract and answers billing and documentation queries
 * against it. SetSVD loads an XML text into the containers the constructor creates, calling
 * AddContractInformation for the contract element and again for each module contract, which
 * becomes a separate instance kept in ModulContracts. Most queries first turn a cost center into a
 * region number (BSNR through GetKVRegion, then the OKV2UKV mapping) and an IK into a
 * MainHealthInsurance, then filter containers by region, insurance and date, often behind a
 * hasSoftwareFunction check for a function number. IK groups and KV regions must be parsed before
 * payers and before the region-gated sections, which is why SetSVD reads them first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Basiscontainers aller Kontaktdaten und Gültigkeiten
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("IntegratedCareContract -> IdentifyingName: {IdentifyingName}, ContractOfferStart: {ContractOfferStart}, ContractOfferEnd: {ContractOfferEnd}, ContractType: {_ContractType}")]
	public class IntegratedCareContract : Contract
	{
		#region --- members

		/// <summary>
		/// SetSVD and AddContractInformation never assign this field, so it stays 0 unless a caller
		/// sets PatientAgeMinimum.
		/// </summary>
		private int _PatientAgeMinimum = 0;
		/// <summary>
		/// Both is the default here, and the constructor assigns the same value again.
		/// </summary>
		private Gender _PatientGender = Gender.Both;
		/// <summary>
		/// Set by AddContractInformation from the contract type: true for FaV and FaIv, false for
		/// HzV, KvV and HaIv.
		/// </summary>
		private bool _Consultant = false;
		/// <summary>
		/// Semicolon-separated prerequisite codes, null until written. AddContractInformation turns
		/// null into an empty string before appending, and SetSVD appends one more fixed code for
		/// two contract identifiers.
		/// </summary>
		private string _ParticipationPrerequisites;
		/// <summary>
		/// Every container and list field starts as null here and is replaced in the constructor,
		/// so the parser and the queries can add to it directly. The public setters can put null
		/// back; queries that test for null, such as IsValidOPSAssignment, then return false or an
		/// empty result.
		/// </summary>
		private AttachmentContainer _Attachments = null;
		/// <summary>
		/// Has no initializer and is not set in the constructor, so it holds the enum's default
		/// value until AddContractInformation reads the contract type attribute.
		/// </summary>
		private ContractType _ContractType;
		private ClinicalPictureContainer _ClinicalPictures = null;
		/// <summary>
		/// GetCodingAssistance walks this list in order and returns the first matching assistance
		/// that has an action, so list order decides between overlapping assistances.
		/// </summary>
		private List<CodingAssistance> _CodingAssistances = null;
		private List<ContractDocument> _Documents = null;
		private DocumentationTypeContainer _DocumentationTypes = null;
		private FeeAnnexContainer _FeeAnnexes = null;
		private IKGroupContainer _IKGroups = null;
		private MainHealthInsuranceContainer _MainHealthInsurances = null;
		private MetaInformationContainer _MetaInformations = null;
		/// <summary>
		/// Region mapping read by GetOKVForUKV. SetSVD does not fill it; it only changes through
		/// the OKV2UKV property or by adding to the list that property returns.
		/// </summary>
		private List<OKV2UKV> _OKV2UKV = null;
		private DoctorTypeContainer _ValidDoctorTypes = null;
		private UrgentDiagnosesContainer _UrgentDiagnoses = null;
		private HIBDiagnosisContainer _HIBDiagnoses = null;
		private MorbiRSAContainer _MorbiRSAContainer = null;
		private PatientClusterContainer _PatientCluster = null;
		private SoftwareContractFunctionContainer _SoftwareContractFunctions = null;
		private WriteInDiagnosisContainer _WriteInDiagnoses = null;
		private DiagnosesContainer _VALRODEXSportsDiagnoses = null;
		private DiagnosesContainer _DiagnosesQuickInfo = null;
		private DiagnosesContainer _PreventionPrescriptionDiagnoses = null;
		private CypherContainer _KbVCypherWreath = null;
		private OPSAssignmentContainer _OPSAssignments = null;
		/// <summary>
		/// Region entries with validity ranges that IsInRegion tests. Module contracts created in
		/// SetSVD receive this same list instance, so adding to it through one of them changes all.
		/// </summary>
		private List<KVRegion> _KVRegions = null;
		/// <summary>
		/// IDs read by SetSVD; repeated IDs are skipped with a case-sensitive Contains check.
		/// </summary>
		private List<string> _PatientRequestableContracts = null;
		private List<EventTemplate> _EventTemplates = null;
		private List<DocumentTemplate> _DocumentTemplates = null;
		/// <summary>
		/// Module contracts parsed by SetSVD, each a full instance of this class. GetCyphers merges
		/// their fee annexes when a request asks for it, and GetModulContract exposes only the
		/// first.
		/// </summary>
		private List<IntegratedCareContract> _ModulContracts = null;

		#endregion

		#region --- ctor

		/// <summary>
		/// Basiscontainers aller Kontaktdaten und Gültigkeiten
		/// </summary>
		public IntegratedCareContract()
		{
			// All containers exist before any parsing or query can run, so SetSVD adds without
			// null checks and a fresh instance answers queries with empty results rather than null
			// references.
			this._Attachments = new AttachmentContainer();
			this._ClinicalPictures = new ClinicalPictureContainer();
			this._CodingAssistances = new List<CodingAssistance>();
			this._DocumentationTypes = new DocumentationTypeContainer();
			this._Documents = new List<ContractDocument>();
			this._FeeAnnexes = new FeeAnnexContainer();
			this._ModulContracts = new List<IntegratedCareContract>();
			// Repeats the field initializer; with either one removed the default is still Both.
			this._PatientGender = Gender.Both;
			this._HIBDiagnoses = new HIBDiagnosisContainer();
			this._IKGroups = new IKGroupContainer();
			this._KVRegions = new List<KVRegion>();
			this._MainHealthInsurances = new MainHealthInsuranceContainer();
			this._MetaInformations = new MetaInformationContainer();
			this._MorbiRSAContainer = new MorbiRSAContainer();
			this._OKV2UKV = new List<OKV2UKV>();
			this._PatientCluster = new PatientClusterContainer();
			this._SoftwareContractFunctions = new SoftwareContractFunctionContainer();
			this._UrgentDiagnoses = new UrgentDiagnosesContainer();
			this._ValidDoctorTypes = new DoctorTypeContainer();
			this._WriteInDiagnoses = new WriteInDiagnosisContainer();
			this._VALRODEXSportsDiagnoses = new DiagnosesContainer();
			this._DiagnosesQuickInfo = new DiagnosesContainer();
			this._PreventionPrescriptionDiagnoses = new DiagnosesContainer();
			this._OPSAssignments = new OPSAssignmentContainer();
			this._KbVCypherWreath = new CypherContainer();
			this._PatientRequestableContracts = new List<string>();
			this._EventTemplates = new List<EventTemplate>();
			this._DocumentTemplates = new List<DocumentTemplate>();
		}

		#endregion

		#region --- properties

		/// <summary>
		/// Diagnoseliste des VALRODEX Sports
		/// </summary>
		public DiagnosesContainer VALRODEXSportsDiagnoses
		{
			get { return _VALRODEXSportsDiagnoses; }
			set { _VALRODEXSportsDiagnoses = value; }
		}

		/// <summary>
		/// Setting the type directly does not update Consultant; only AddContractInformation
		/// derives that flag from the type.
		/// </summary>
		public ContractType ContractType
		{
			get { return _ContractType; }
			set { _ContractType = value; }
		}

		/// <summary>
		/// Minimaler valide ReferenceDate der Kontaktelemente
		/// </summary>
		[XmlIgnore()]
		public DateTime ContractOfferStart
		{
			// Takes the earliest ValidFrom among the meta information entries of the two listed
			// types that GetList returns for today's date. If that gives nothing, it retries with
			// the overload taking a region and passes 0, and returns DateTime.MaxValue when that
			// is empty too. AddContractInformation uses this value as the start of its fallback
			// fee annex, so meta information has to be parsed before it is read.
			get
			{
				DateTime ReturnDate = DateTime.MaxValue;

				foreach (MetaInformation mi in MetaInformations.GetList(MetaInformationType.UebermittlungAbrechnungsdaten, DateTime.Today))
					if (mi.ValidFrom < ReturnDate)
						ReturnDate = mi.ValidFrom;

				foreach (MetaInformation mi in MetaInformations.GetList(MetaInformationType.VersichertenEinschreibungAIS, DateTime.Today))
					if (mi.ValidFrom < ReturnDate)
						ReturnDate = mi.ValidFrom;

				// Still MaxValue means neither date-filtered list lowered it; the fallback below
				// ignores the date and searches the region-0 lists instead.
				if (ReturnDate == DateTime.MaxValue)
				{
					foreach (MetaInformation mi in MetaInformations.GetList(MetaInformationType.UebermittlungAbrechnungsdaten, 0L))
						if (mi.ValidFrom < ReturnDate)
							ReturnDate = mi.ValidFrom;

					foreach (MetaInformation mi in MetaInformations.GetList(MetaInformationType.VersichertenEinschreibungAIS, 0L))
						if (mi.ValidFrom < ReturnDate)
							ReturnDate = mi.ValidFrom;
				}

				return ReturnDate;
			}
		}

		/// <summary>
		/// Maximaler valide ReferenceDate der Kontaktelemente
		/// </summary>
		[XmlIgnore()]
		public DateTime ContractOfferEnd
		{
			// Returns the latest ValidUntil that is not outlasted by another entry of the same
			// type starting after it; entries come from the region-0 overload without a date
			// filter. For A (day 1 to day 10) and B (day 5 to day 20), A gives 10 because B starts
			// before day 10, then B raises it to 20. If B started on day 11 with ValidUntil
			// MinValue, A would be rejected and B never exceeds MinValue, so the result stays
			// MinValue.
			get
			{
				DateTime ReturnDate = DateTime.MinValue;

				List<MetaInformation> lst = MetaInformations.GetList(MetaInformationType.UebermittlungAbrechnungsdaten, 0L);
				foreach (MetaInformation mi in lst)
					if (mi.ValidUntil > ReturnDate)
						if (!lst.Exists(p => p.ValidFrom > mi.ValidUntil))
							ReturnDate = mi.ValidUntil;

				// The second type's entries can only raise the value found for the first, and the
				// look-ahead test compares them only with each other, not with the first list.
				lst = MetaInformations.GetList(MetaInformationType.VersichertenEinschreibungAIS, 0L);
				foreach (MetaInformation mi in lst)
					if (mi.ValidUntil > ReturnDate)
						if (!lst.Exists(p => p.ValidFrom > mi.ValidUntil))
							ReturnDate = mi.ValidUntil;

				return ReturnDate;
			}
		}

		public DiagnosesContainer DiagnosesQuickInfo
		{
			get { return _DiagnosesQuickInfo; }
			set { _DiagnosesQuickInfo = value; }
		}

		public int PatientAgeMinimum
		{
			set { _PatientAgeMinimum = value; }
			get { return _PatientAgeMinimum; }
		}

		public Gender PatientGender
		{
			set { _PatientGender = value; }
			get { return _PatientGender; }
		}

		public bool Consultant
		{
			set { _Consultant = value; }
			get { return _Consultant; }
		}

		public string ParticipationPrerequisites
		{
			set { _ParticipationPrerequisites = value; }
			get { return _ParticipationPrerequisites; }
		}

		public AttachmentContainer Attachments
		{
			get { return _Attachments; }
			set { _Attachments = value; }
		}

		public ClinicalPictureContainer ClinicalPictures
		{
			get { return _ClinicalPictures; }
			set { _ClinicalPictures = value; }
		}

		public List<CodingAssistance> CodingAssistances
		{
			get { return _CodingAssistances; }
			set { _CodingAssistances = value; }
		}

		/// <summary>
		/// Documentliste
		/// </summary>
		public List<ContractDocument> Documents
		{
			get { return _Documents; }
			set { _Documents = value; }
		}

		public DocumentationTypeContainer DocumentationTypes
		{
			get { return _DocumentationTypes; }
			set { _DocumentationTypes = value; }
		}

		public FeeAnnexContainer FeeAnnexes
		{
			get { return _FeeAnnexes; }
			set { _FeeAnnexes = value; }
		}

		/// <summary>
		/// Liste mit Modulverträgen liegt oder nicht
		/// </summary>
		[XmlIgnore()]
		public bool HasModulContracts
		{
			// True only for a non-null, non-empty list; XmlIgnore keeps this derived value out of
			// XML serialization.
			get { return (this._ModulContracts != null && this._ModulContracts.Count > 0); }
		}

		public HIBDiagnosisContainer HIBDiagnoses
		{
			get { return _HIBDiagnoses; }
			set { _HIBDiagnoses = value; }
		}

		public IKGroupContainer IKGroups
		{
			get { return _IKGroups; }
			set { _IKGroups = value; }
		}

		public List<KVRegion> KVRegions
		{
			get { return this._KVRegions; }
			set { this._KVRegions = value; }
		}

		public MainHealthInsuranceContainer MainHealthInsurances
		{
			set { _MainHealthInsurances = value; }
			get { return _MainHealthInsurances; }
		}

		public MetaInformationContainer MetaInformations
		{
			set { _MetaInformations = value; }
			get { return _MetaInformations; }
		}

		public MorbiRSAContainer MorbiRSA
		{
			set { this._MorbiRSAContainer = value; }
			get { return this._MorbiRSAContainer; }
		}

		/// <summary>
		/// Being private, it is not handled by XmlSerializer, which works only on public members,
		/// so module contracts are not written or read through it.
		/// </summary>
		private List<IntegratedCareContract> ModulContracts
		{
			set { this._ModulContracts = value; }
			get { return this._ModulContracts; }
		}

		public List<OKV2UKV> OKV2UKV
		{
			get { return this._OKV2UKV; }
			set { this._OKV2UKV = value; }
		}

		/// <summary>
		/// Patienten Cluster
		/// </summary>
		public PatientClusterContainer PatientCluster
		{
			set { this._PatientCluster = value; }
			get { return this._PatientCluster; }
		}

		/// <summary>
		/// Diagnoseliste des FORM1286
		/// </summary>
		public DiagnosesContainer PreventionPrescriptionDiagnoses
		{
			get { return _PreventionPrescriptionDiagnoses; }
			set { _PreventionPrescriptionDiagnoses = value; }
		}


		public SoftwareContractFunctionContainer SoftwareContractFunctions
		{
			set { this._SoftwareContractFunctions = value; }
			get { return this._SoftwareContractFunctions; }
		}

		public UrgentDiagnosesContainer UrgentDiagnoses
		{
			get { return _UrgentDiagnoses; }
			set { _UrgentDiagnoses = value; }
		}

		/// <summary>
		/// Arztgruppenzuordnungsliste
		/// </summary>
		public DoctorTypeContainer ValidDoctorTypes
		{
			get { return _ValidDoctorTypes; }
			set { _ValidDoctorTypes = value; }
		}

		public WriteInDiagnosisContainer WriteInDiagnoses
		{
			get { return _WriteInDiagnoses; }
			set { _WriteInDiagnoses = value; }
		}

		/// <summary>
		/// Gibt die OPSAssignments des Vertrags zurück.
		/// </summary>
		public OPSAssignmentContainer OPSAssignments
		{
			set { this._OPSAssignments = value; }
			get { return this._OPSAssignments; }
		}


		public List<string> PatientRequestableContracts
		{
			get
			{
				return _PatientRequestableContracts;
			}

			set
			{
				_PatientRequestableContracts = value;
			}
		}


		public List<EventTemplate> EventTemplates
		{
			get
			{
				return _EventTemplates;
			}

			set
			{
				_EventTemplates = value;
			}
		}

		public List<DocumentTemplate> DocumentTemplates
		{
			get
			{
				return _DocumentTemplates;
			}

			set
			{
				_DocumentTemplates = value;
			}
		}

		#endregion

		#region --- 

		/// <summary>
		/// Rückgabe der Sonderdiagnosen (ABRD951) der Leistungen 0003, 0003TK und BBP
		/// </summary>
		public List<Diagnosis> GetABRD951DiagnosesList(CostCenterBase cc, string feeAnnex, string ik, DateTime date)
		{
			List<Diagnosis> lst = new List<Diagnosis>();

			// Without function ABRD951 for this cost center, IK and date, the empty list created
			// above is returned.
			if (this.hasSoftwareFunction(cc, "ABRD951", ik, date))
			{
				// The request leaves Cyphers and SearchFor unset, so GetCyphers returns every
				// service of the named fee annex that its FindBy accepts, and the loop below
				// narrows them.
				CypherRequest cr = new CypherRequest();
				cr.CostCenterId = cc.ID;
				cr.Date = date;
				cr.FeeAnnexIdentifyingName = feeAnnex;
				cr.Ik = ik;

				// Insurance and region are resolved once here and reused for every service's
				// include list; they are the same values GetCyphers derives internally from the
				// cost center id.
				MainHealthInsurance mhi = GetMainHealthIkWithGroup(cc, cr.Ik, cr.Date);
				long kvRegion = GetKVRegion(cc);
				// Only the shorts 0003, 0003TK and BBP pass the filter below; 0003 is compared
				// with case-sensitive Equals while the other two ignore case.
				foreach (Cypher cy in GetCyphers(cr))
				{
					// nur 0003, 0003TK und BBP auswerten
					if (!(cy.Short.Equals("0003") || cy.Short.Equals("0003TK", StringComparison.InvariantCultureIgnoreCase) || cy.Short.Equals("BBP", StringComparison.InvariantCultureIgnoreCase)))
						continue;

					// Leistungsausschluss prüfen
					if (cy.HasRule(typeof(RuleDiagnosis)))
					{
						// Diagnoses are gathered across all three services and deduplicated by
						// exact Code, keeping the first occurrence, so a code included by both
						// 0003 and BBP appears once.
						foreach (Diagnosis d in cy.GetDiagnosesIncludeList(kvRegion, mhi, date))
							if (!lst.Exists(p => p.Code.Equals(d.Code)))
								lst.Add(d);
					}
				}
			}
			return lst;
		}

		/// <summary>
		/// Rückgabe der Sonderdiagnosen der Arge1556 für Ziffer 56565
		/// </summary>
		public List<Diagnosis> GetVSST1556DiagnosesList(CostCenterBase cc, string feeAnnex, string ik, DateTime date)
		{
			List<Diagnosis> lst = new List<Diagnosis>();
			if (this.hasSoftwareFunction(cc, "VSST1556", ik, date))
			{
				CypherRequest cr = new CypherRequest();
				cr.CostCenterId = cc.ID;
				cr.Date = date;
				cr.FeeAnnexIdentifyingName = feeAnnex;
				cr.Ik = ik;
				// Unlike GetABRD951DiagnosesList, the request names one service, so GetCyphers
				// applies its case-insensitive exact filter and GetCypher takes the first match,
				// or null when the fee annex lacks that service.
				cr.Cyphers.Add("56565");

				MainHealthInsurance mhi = GetMainHealthIkWithGroup(cc, cr.Ik, cr.Date);
				long kvRegion = GetKVRegion(cc);
				Cypher cy = GetCypher(cr);
				if (cy != null)
				{
					// Leistungsausschluss prüfen
					if (cy.HasRule(typeof(RuleDiagnosis)))
					{
						// Same first-wins deduplication by Code as in GetABRD951DiagnosesList; the
						// list stays empty when the service has no RuleDiagnosis.
						foreach (Diagnosis d in cy.GetDiagnosesIncludeList(kvRegion, mhi, date))
							if (!lst.Exists(p => p.Code.Equals(d.Code)))
								lst.Add(d);
					}
				}
			}
			return lst;
		}

		public string IsUrgentDiagnosis(long costCenterId, string ik, string aka, string code, DateTime date)
		{
			// aka is both the function number tested here and the selector for the message below,
			// so it must be non-null because Equals is called on it. An urgent code under any
			// function number other than the three listed yields the empty string, just like a
			// non-urgent code.
			if (this.hasSoftwareFunction(costCenterId, aka, ik, date))
			{
				if (this.UrgentDiagnoses.IsUrgentDiagnosis(code, date))
				{
					// Each recognised function number returns its own message text; the checks run
					// in this fixed order and the first hit returns.
					if (aka.Equals("ABRD514") || string.IsNullOrEmpty(aka))
						return SR.DiagnosisCheck_CheckUrgentDiagnosisABRD514;

					if (aka.Equals("ABRD969") || string.IsNullOrEmpty(aka))
						return SR.DiagnosisCheck_CheckUrgentDiagnosisABRD969;

					if (aka.Equals("ABRG669") || string.IsNullOrEmpty(aka))
						return SR.DiagnosisCheck_CheckUrgentDiagnosisABRG669;
				}
			}
			return string.Empty;
		}


		public bool IsVALRODEXSportsDiagnosis(long costCenterId, string ik, string code, DateTime date)
		{
			bool IsVALRODEXSportsDiagnosis = false;
			// Gives false without looking at the list unless FORM1386 is enabled; the list itself
			// is filled by SetSVD only when the contract covers one of the valid regions.
			if (this.hasSoftwareFunction(costCenterId, "FORM1386", ik, date))
			{
				IsVALRODEXSportsDiagnosis = this.VALRODEXSportsDiagnoses.Exists(code);
			}
			return IsVALRODEXSportsDiagnosis;
		}

		public bool IsDiagnosisQuickInfo(long costCenterId, string ik, DateTime date, string code, string sureness, bool ageAbove70)
		{
			bool exists = false;
			// Gated by FORM813. code must be non-null, because its trailing hyphen is examined
			// before any lookup.
			if (this.hasSoftwareFunction(costCenterId, "FORM813", ik, date))
			{
				// Only one trailing hyphen is removed: "A12-" becomes "A12" and "A12--" becomes
				// "A12-".
				if (code.EndsWith("-"))
					code = code.Substring(0, code.Length - 1);
				// A stored entry matches on equal code and sureness; its AgeAbove70 flag must
				// equal the argument unless the flag is false, so unflagged entries apply to every
				// patient and flagged ones only when ageAbove70 is true. The casts rely on SetSVD
				// adding DiagnosisInfo objects to this container; any other Diagnosis type there
				// would make the cast throw InvalidCastException.
				exists = this.DiagnosesQuickInfo.Diagnoses.Exists(p => p.Code.Equals(code) && ((DiagnosisInfo)p).Sureness.Equals(sureness) && (((DiagnosisInfo)p).AgeAbove70.Equals(ageAbove70) || !((DiagnosisInfo)p).AgeAbove70));
			}
			return exists;
		}

		public bool IsKbVCypherWreathCypher(long costCenterId, string ik, string cypher, DateTime date, string feeAnnexIdentifyingName)
		{
			bool exists = false;
			// Null or empty input returns false before any function check.
			if (!string.IsNullOrEmpty(cypher))
			{
				// Either of the two function numbers enables the check.
				if (this.hasSoftwareFunction(costCenterId, "ABRD1564", ik, date) ||
					this.hasSoftwareFunction(costCenterId, "ABRG1565", ik, date))
				{
					// Wreath entries are read from the fee annex valid at date, whose wreath
					// container the parser fills; an unknown fee annex name gives false.
					FeeAnnex fa = this.FeeAnnexes.FindBy(feeAnnexIdentifyingName, date);
					if (fa != null)
					{
						// nach einem Schlüsselstring suchen bzw. für eine 5-stellige Ziffer nach einer 4-stelligen Ziffer suchen.
						string searchFor = cypher;
						// A trailing asterisk on the input is dropped only for the coarse Contains
						// pre-filter; the comparisons below still use the full input.
						if (searchFor.EndsWith("*"))
							searchFor = searchFor.Substring(0, searchFor.Length - 1);

						List<Cypher> lstCy = fa.KbVCypherWreath.Cyphers.FindAll(p => p.Short.Contains(searchFor));
						foreach (Cypher c in lstCy)
						{
							// An entry ending in an asterisk is a prefix entry: its text without
							// the asterisk is compared with the input cut to five characters. For
							// input "12345*" and entry "12345*", the pre-filter finds "12345" in
							// the entry, the entry is a prefix entry, and "12345" equals the
							// input's first five characters, so it matches. An entry without
							// asterisk must equal the input exactly.
							bool findFour = c.Short.Substring(c.Short.Length - 1, 1).Equals("*");
							if ((!findFour && c.Short.Equals(cypher) ||
								 (findFour && c.Short.Substring(0, c.Short.Length - 1).Equals(cypher.Length > 5 ? cypher.Substring(0, 5) : cypher))))
								if (c.ReferenceValidFrom <= date && (c.ReferenceValidUntil.Equals(DateTime.MinValue) || c.ReferenceValidUntil >= date))
								{
									// The first entry whose reference range covers date ends the
									// search; a ReferenceValidUntil of MinValue counts as
									// open-ended.
									exists = true;
									break;
								}
						}
					}
				}
			}
			return exists;
		}

		public bool IsPreventionPrescriptionDiagnosis(long costCenterId, string ik, string code, DateTime date)
		{
			bool exists = false;
			if (this.hasSoftwareFunction(costCenterId, "FORM1286", ik, date))
			{
				exists = this.PreventionPrescriptionDiagnoses.Exists(code);
			}
			return exists;
		}

		public List<Cypher> GetDoctorPatientContactCypherExcludeList()
		{
			List<Cypher> lst = new List<Cypher>();
			// Scans every fee annex and service regardless of date, region or insurance, so the
			// result reflects the whole parsed contract.
			foreach (FeeAnnex fa in this.FeeAnnexes.FeeAnnexes)
			{
				foreach (Cypher c in fa.Cyphers.Cyphers)
				{
					if (c.HasRule(typeof(RuleCypher)))
					{
						foreach (BaseRule br in c.RuleList.Rules)
						{
							if (br is RuleCypher)
							{
								RuleCypher rc = br as RuleCypher;
								// A service is added once for each RuleCypher whose exclude list
								// names 0000, so a service with two such rules appears twice.
								// RuleCypher rules exist only when SetSVD ran with includingRules
								// true, otherwise the result is empty.
								if (rc.ExcludeList != null && rc.ExcludeList.Count > 0)
									if (rc.ExcludeList.Exists(p => p.Cypher.Equals("0000")))
										lst.Add(c);
							}
						}
					}
				}
			}
			return lst;
		}

		public bool HasHIBDiagnoses(long costCenterId)
		{
			// Uses the insurance-independent function check for ABRG942 at today's date, then
			// requires at least one parsed HIB group; groups are parsed only when the contract
			// covers a valid region.
			return this.hasSoftwareFunctionGenerally(costCenterId, "ABRG942") &&
				this.HIBDiagnoses != null &&
				this.HIBDiagnoses.Groups != null &&
				this.HIBDiagnoses.Groups.Count > 0;
		}

		/// <summary>
		/// Prüft ob <paramref name="code"/> unter den Diagnosen des HIB enthalten ist
		/// </summary>
		/// <param name="code">zu suchender Code</param>
		/// <param name="date">Datum des Suchens</param>
		public HIBDiagnosisCode GetHIBDiagnosis(long costCenterId, string ik, string aka, string code, DateTime date)
		{
			HIBDiagnosisCode hibCode = null;
			// The caller supplies the function number, tested for the given IK and date. Null is
			// returned when it is missing or no groups exist; otherwise the container's
			// GetHIBDiagnosis result is returned.
			if (this.hasSoftwareFunction(costCenterId, aka, ik, date))
				if (this.HIBDiagnoses != null && this.HIBDiagnoses.Groups != null && this.HIBDiagnoses.Groups.Count > 0)
					hibCode = this.HIBDiagnoses.GetHIBDiagnosis(code, date);

			return hibCode;
		}

		/// <summary>
		/// Leitet alle Angaben heraus, welche zu einer Leistungsziffer benötigt werden
		/// </summary>
		public List<CypherAdditionalInfoType> GetCypherRequiredInformation(CypherRequest r)
		{
			// Stays empty when GetCypher finds no service for the request. The nursing home
			// requirement can stem from the rule AddContractSpecificVirtualRules adds to service
			// 0008 during parsing.
			List<CypherAdditionalInfoType> returnList = new List<CypherAdditionalInfoType>();

			// GetCypher runs first and may replace a MinValue r.Date with today, so every later
			// use of r.Date in this method sees the replaced value.
			Cypher c = this.GetCypher(r);
			if (c != null)
			{
				// A cost center id that FindByID does not resolve is passed on as null, and
				// GetKVRegion's argument guard then rejects it.
				CostCenter cc = CostCenter.FindByID(r.CostCenterId);
				MainHealthInsurance mhi = this.GetMainHealthIkWithGroup(cc, r.Ik, r.Date);
				// The function checks below use the overload without IK and date, so they test
				// today's date with an empty IK rather than r.Ik and r.Date; the information
				// checks themselves use r.Date. Results are appended in a fixed order: nursing
				// home address, BsnrLanr, additional information.
				long kvRegion = this.GetKVRegion(cc);

				// Abrechnungsvorbereitung FORM1473 -> Adrressbuch
				if (this.hasSoftwareFunction(r.CostCenterId, "ABRD970") || this.hasSoftwareFunction(r.CostCenterId, "ABRD1062"))
					if (c.HasCypherRequiredInformation(kvRegion, mhi, CypherAdditionalInfoType.NursingHomeAddress, r.Date))
						returnList.Add(CypherAdditionalInfoType.NursingHomeAddress);

				// Abrechnungsvorbereitung FORM1108 -> Arzt-/Klinikangaben
				if (this.hasSoftwareFunction(r.CostCenterId, "ABRD459"))
					if (c.HasCypherRequiredInformation(kvRegion, mhi, CypherAdditionalInfoType.BsnrLanr, r.Date))
						returnList.Add(CypherAdditionalInfoType.BsnrLanr);

				if (this.hasSoftwareFunction(r.CostCenterId, "ABRD1846"))
					if (c.HasCypherRequiredInformation(kvRegion, mhi, CypherAdditionalInfoType.AdditionalInformation, r.Date))
						returnList.Add(CypherAdditionalInfoType.AdditionalInformation);
			}
			return returnList;
		}

		public Attachment GetAttachment(long id, long costCenterId, string ik, DateTime date)
		{
			Attachment at = null;
			CostCenter cc = CostCenter.FindByID(costCenterId);
			if (cc != null)
			{
				MainHealthInsurance mhi = this.GetMainHealthIkWithGroup(cc, ik, date);
				long kvRegion = this.GetKVRegion(cc);
				at = this.Attachments.FindBy(id, date, kvRegion, mhi, ik);
			}
			return at;
		}

		public List<Cypher> GetCyphers(CypherRequest r)
		{
			// Costcenter
			CostCenter cc = CostCenter.FindByID(r.CostCenterId);

			// result holds the filtered answer; lst collects every candidate from the root fee
			// annex and, on request, from the module contracts. The cost center from FindByID
			// reaches GetKVRegion's guard below, so an unknown id ends the call there.
			List<Cypher> result = new List<Cypher>();
			List<Cypher> lst = new List<Cypher>();

			// fehlendes Datum
			if (r.Date.Equals(DateTime.MinValue))
				r.Date = DateTime.Today;

			// r.Date was set to today just above when it was MinValue, which also changes the
			// caller's request object. The fee annex is chosen by name and that date; when none
			// matches, lst stays empty and module contracts are not consulted either, because
			// their loop sits inside the branch below.
			FeeAnnex fa = this.FeeAnnexes.FindBy(r.FeeAnnexIdentifyingName, r.Date);

			// Die MainIk von der Ik holen
			MainHealthInsurance mhi = this.GetMainHealthIkWithGroup(cc, r.Ik, r.Date);

			// Dazu noch den KVRegion von dem Arzt/Organisation
			long kvRegion = this.GetKVRegion(cc);

			if (fa != null)
			{
				// ParticipationContext, CypherType, region, insurance and date narrow the root
				// annex's services inside the fee annex's FindBy.
				lst = fa.Cyphers.FindBy(r.ParticipationContext, r.CypherType, kvRegion, mhi, r.Date);
				if (r.WithModulContracts &&
					this.ModulContracts != null &&
					this.ModulContracts.Count > 0)
				{
					// Each module contract contributes all its fee annexes valid at the date, not
					// one with the requested name, and their services are appended after the
					// root's, so GetCypher prefers a root service when both match.
					foreach (IntegratedCareContract icc in this.ModulContracts)
					{
						foreach (FeeAnnex mfa in icc.FeeAnnexes.FindBy(r.Date))
							lst.AddRange(mfa.Cyphers.FindBy(r.ParticipationContext, r.CypherType, kvRegion, mhi, r.Date));
					}
				}
			}

			if (lst != null && lst.Count > 0)
			{
				// The filters exclude each other and are checked in priority order: an explicit
				// Cyphers list wins, then SearchFor, and only with neither is every candidate
				// returned.
				if (r.Cyphers != null && r.Cyphers.Count > 0)
				{
					// A candidate is kept when its Short equals any requested short ignoring case;
					// candidates keep lst order, and the same short from root and module annexes
					// can appear more than once.
					result.AddRange(lst.FindAll(p => r.Cyphers.Exists(p1 => p1.Equals(p.Short, StringComparison.InvariantCultureIgnoreCase))));
				}
				else
				{
					if (!string.IsNullOrEmpty(r.SearchFor))
					{
						// ExactSearch compares the whole Short ignoring case; otherwise any
						// case-insensitive substring of Short matches, so SearchFor "03" keeps
						// "0003".
						if (r.ExactSearch)
							result.AddRange(lst.FindAll(p => p.Short.Equals(r.SearchFor, StringComparison.InvariantCultureIgnoreCase)));
						else
							result.AddRange(lst.FindAll(p => p.Short.IndexOf(r.SearchFor, 0, StringComparison.InvariantCultureIgnoreCase) >= 0));

						// Bezeichnungen durchsuchen und der Liste hinzufügen
						if (!r.ExactSearch && !string.IsNullOrEmpty(r.SearchFor))
						{
							// For a non-exact search, services whose description, taken from the
							// properties matching region, insurance and date, contains the text
							// are also added, unless a service with the same Short
							// (case-sensitive) is already in the result.
							foreach (Cypher cy in lst)
							{
								if (cy.Properties.Exists(kvRegion, mhi, r.Date))
									if (cy.Properties.FindBy(kvRegion, mhi, r.Date).Description.IndexOf(r.SearchFor, 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
										if (!result.Exists(p => p.Short.Equals(cy.Short)))
											result.Add(cy);
							}
						}
					}
					else
						result.AddRange(lst);
				}
			}

			return result;
		}


		public Cypher GetCypher(CypherRequest r)
		{
			Cypher c = null;
			// Returns the first element of GetCyphers, or null when nothing matched; with several
			// matches, the order GetCyphers builds decides which one is returned.
			List<Cypher> lst = this.GetCyphers(r);
			if (lst != null && lst.Count > 0)
				c = lst[0];

			return c;
		}

		public DispatchType GetDispatchType(CostCenterBase cc, MetaInformationType mit, DateTime date)
		{
			// Offline is the default and is returned when no online entry is found. The
			// date-filtered checks run first; if they find neither an offline nor an online entry,
			// and any date-independent entry of the type exists, both flags are recomputed without
			// the date. Example: no entries at the date, but an older offline and an older online
			// entry exist, so the fallback sets both flags and the result is Both.
			DispatchType ds = DispatchType.Offline;
			bool fLoKn = hasMetaInformation(cc, mit, date, false);
			bool fOnKn = hasMetaInformation(cc, mit, date, true);

			// Wenn keine Verträge zum Datum gefunden werden, dann evtl. die weiteren holen
			if (!fLoKn && !fOnKn)
			{
				if (this.hasMetaInformation(cc, mit))
				{
					fLoKn = this.hasMetaInformation(cc, mit, false);
					fOnKn = this.hasMetaInformation(cc, mit, true);
				}
			}

			// Both flags give Both, only the online flag gives Online, and an offline-only result
			// stays at the Offline default.
			if (fLoKn & fOnKn)
				ds = DispatchType.Both;
			else
				if (fOnKn)
					ds = DispatchType.Online;
			
			return ds;
		}

		public DispatchType GetDispatchType(long costCenterId, MetaInformationType mit, DateTime date)
		{
			// Same decision as the overload above; each hasMetaInformation call here resolves the
			// cost center by id again.
			DispatchType ds = DispatchType.Offline;
			bool fLoKn = hasMetaInformation(costCenterId, mit, date, false);
			bool fOnKn = hasMetaInformation(costCenterId, mit, date, true);

			// Wenn keine Verträge zum Datum gefunden werden, dann evtl. die weiteren holen
			if (!fLoKn && !fOnKn)
			{
				if (this.hasMetaInformation(costCenterId, mit))
				{
					fLoKn = this.hasMetaInformation(costCenterId, mit, false);
					fOnKn = this.hasMetaInformation(costCenterId, mit, true);
				}
			}

			if (fLoKn & fOnKn)
				ds = DispatchType.Both;
			else
				if (fOnKn)
					ds = DispatchType.Online;

			return ds;
		}

		private long GetOKVForUKV(long ukv)
		{
			// Returns the input unchanged when no mapping lists it; otherwise the first mapping
			// whose UKVs contain it supplies the result. With one mapping of OKV 5 and UKVs {6,
			// 7}, input 7 gives 5 and input 8 gives 8.
			long okv = ukv;
			foreach (OKV2UKV o2u in this.OKV2UKV)
				if (o2u.UKVs.Contains(ukv))
				{
					okv = o2u.OKV;
					break;
				}

			return okv;
		}

		/// <summary>
		/// gibt bei einem Kosteträger den KBV regiion zurück
		/// </summary>
		public long GetKVRegion(CostCenterBase cc)
		{
			// Null cost centers are rejected here, which is where every overload taking a cost
			// center id ends up when the id is unknown.
			Dorrezo.Common.Guard.ArgumentNotNull(cc, "CostCenter");
			long region = 0;
			if (!string.IsNullOrEmpty(cc.BSNR))
				long.TryParse(Dorrezo.Common.Util.BSNRValidator.GetKVRegionFromBSNR(cc.BSNR), out region);
			return GetOKVForUKV(region);
		}

		public IntegratedCareContract GetModulContract()
		{
			// Only the first module contract is returned; null when there are none.
			if (this.HasModulContracts)
				return this.ModulContracts[0];
			else
				return null;
		}

		public bool IsInRegion(CostCenterBase cc, DateTime date)
		{
			// Resolves the cost center's region, 0 when its BSNR yields none, and tests it at
			// date.
			return this.IsInRegion(GetKVRegion(cc), date);
		}

		public bool IsInRegion(long kvRegion, DateTime date)
		{
			// An entry matches when date lies in its range, with ValidUntil MinValue meaning
			// open-ended, and its Region equals kvRegion; kvRegion 0 matches any valid entry. An
			// empty region list gives false for every input, including 0. SetSVD and
			// AddContractInformation use this with today's date to decide which sections they
			// parse.
			return this.KVRegions.Exists(delegate(KVRegion p)
				{
					return p.ValidFrom <= date && 
						(p.ValidUntil.Equals(DateTime.MinValue) || p.ValidUntil >= date) && 
						(kvRegion == 0L || p.Region.Equals(kvRegion));
				});
		}

		public List<MetaInformation> GetMetaInformation(CostCenterBase cc, MetaInformationType mit)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(cc, "CostCenterBase");

			List<MetaInformation> lst = new List<MetaInformation>();
			// Returns a new empty list when the container is null or empty; otherwise the
			// container's GetList result for the type and the cost center's region, which the
			// callers below still test for null.
			if (this._MetaInformations != null && this._MetaInformations.Count > 0)
				lst = _MetaInformations.GetList(mit, GetKVRegion(cc));

			return lst;
		}

		public List<MetaInformation> GetMetaInformation(long costCenterId, MetaInformationType mit)
		{
			// An unknown id passes null to the overload above, whose guard rejects it.
			return this.GetMetaInformation(CostCenter.FindByID(costCenterId), mit);
		}

		public List<MetaInformation> GetMetaInformation(CostCenterBase cc, MetaInformationType mit, DateTime date)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(cc, "CostCenterBase");

			List<MetaInformation> lst = new List<MetaInformation>();
			if (this._MetaInformations != null && this._MetaInformations.Count > 0)
				lst = _MetaInformations.GetList(mit, date, GetKVRegion(cc));

			return lst;
		}

		public List<MetaInformation> GetMetaInformation(MetaInformationType mit, DateTime date, long kvRegion)
		{
			// Takes the region directly, so no cost center lookup or guard is involved.
			List<MetaInformation> lst = new List<MetaInformation>();
			if (this._MetaInformations != null && this._MetaInformations.Count > 0)
				lst = _MetaInformations.GetList(mit, date, kvRegion);

			return lst;
		}

		public List<MetaInformation> GetMetaInformation(long costCenterId, MetaInformationType mit, DateTime date)
		{
			return this.GetMetaInformation(CostCenter.FindByID(costCenterId), mit, date);
		}

		public string GetMainHealthIk(CostCenterBase cc, string ik)
		{
			return this.GetMainHealthIk(cc, ik, DateTime.Today);
		}

		public string GetMainHealthIk(CostCenterBase cc, string ik, DateTime date)
		{
			string mhik = string.Empty;
			MainHealthInsurance mhi = this.GetMainHealthIkWithGroup(cc, ik, date);
			// Returns the empty string, not null, when no main insurance is found for region, IK
			// and date.
			if (mhi != null)
				mhik = mhi.MainInsurance.Ik;

			return mhik;
		}

		public MainHealthInsurance GetMainHealthIkWithGroup(CostCenterBase cc, string ik)
		{
			return this.GetMainHealthIkWithGroup(cc, ik, DateTime.Today);
		}

		public MainHealthInsurance GetMainHealthIkWithGroup(CostCenterBase cc, string ik, DateTime date)
		{
			// The lookup uses the region, the raw IK and the date; the result may be null, as
			// GetMainHealthIk checks. Every hasSoftwareFunction call passes through here, even
			// with an empty IK.
			return this._MainHealthInsurances.FindBy(this.GetKVRegion(cc), ik, date);
		}

		public CodingAssistanceAction GetCodingAssistance(CodingAssistanceRequest car)
		{
			CodingAssistanceAction result = null;
			// Returns null unless the assistance list, the request, its new diagnosis and that
			// diagnosis's code are all present. Assistances are tried in list order, and the first
			// one that passes trigger, extra-trigger and exclusion checks and has a non-null
			// action supplies the result.
			if (this._CodingAssistances != null && car != null && car.NewDiagnosis != null && !string.IsNullOrEmpty(car.NewDiagnosis.Code))
			{
				// exists and existsTriggers are declared outside the loop, so their values carry
				// from one assistance into the next; once exists is true, later assistances skip
				// their trigger search and start from that state.
				bool exists = false;
				bool existsTriggers = false;
				foreach (CodingAssistance ca in this._CodingAssistances)
				{
					// Assistances whose own validity test fails for the request's insurance,
					// region and date are skipped entirely.
					if (ca.Exists(car.MainHI, car.KvRegion, car.Date))
					{
						// Collects further triggers that old diagnoses must also satisfy.
						List<CodingAssistanceTriggerExclusion> oTriggers = new List<CodingAssistanceTriggerExclusion>();
						// versuche ein passendes Trigger zu finden
						foreach (CodingAssistanceTriggerExclusion cate in ca.Triggers)
						{
							// existsTriggers becomes true at the first trigger with operator AND
							// and stays true; only from then on are unsearched triggers treated as
							// additional requirements.
							if (!existsTriggers)
								existsTriggers = cate.Operator.Equals(CodingLogicOperator.AND);

							// Triggers with diagnoses are searched only until the first hit; a
							// trigger seen after the hit, or one without diagnoses, goes to
							// oTriggers once an AND trigger has been seen.
							if (cate.HasDiagnoses && !exists)
							{
								foreach (CodingAssistanceDiagnoses cad in cate.Diagnoses)
								{
									// Empty Sureness or Localisation on the stored entry acts as a
									// wildcard, while Code must match exactly. Example: a stored
									// entry with code X, empty Sureness and Localisation "R"
									// matches a new diagnosis X with any sureness, but only with
									// localisation "R".
									exists = cad.Diagnoses.Find(p =>
										p.Code.Equals(car.NewDiagnosis.Code) &&
										(string.IsNullOrEmpty(p.Sureness) || p.Sureness.Equals(car.NewDiagnosis.Sureness)) &&
										(string.IsNullOrEmpty(p.Localisation) || p.Localisation.Equals(car.NewDiagnosis.Localisation))) != null;

									if (exists)
										break;
								}
							}
							else if (existsTriggers)
							{
								oTriggers.Add(cate);
							}
						}

						// prüfe bei einem Trigger ob es noch zusätzliche Diagnosen gibt
						if (exists && oTriggers.Count > 0)
						{
							// With extra triggers, old diagnoses are required: without them
							// existsTrigger stays false and the match is dropped. With them, every
							// extra trigger must find at least one old diagnosis in one of its
							// groups. Example: triggers T1 (AND, code X) and T2 (AND, code Y), new
							// diagnosis X, old diagnoses [Y]; T1 sets exists, T2 becomes an extra
							// trigger, Y satisfies it, and the assistance applies. With no old
							// diagnoses it does not.
							bool existsTrigger = false;

							// alte Diagnose übergeben?
							if (car.HasOldDiagnoses)
							{
								existsTrigger = true;
								foreach (CodingAssistanceTriggerExclusion cate in oTriggers)
								{
									bool exDia = false;
									foreach (CodingAssistanceDiagnoses cad in cate.Diagnoses)
									{
										foreach (CodingAssistanceDiagnosis oldDia in car.OldDiagnoses)
										{
											exDia = cad.Diagnoses.Find(p =>
												p.Code.Equals(oldDia.Code) &&
												(string.IsNullOrEmpty(p.Sureness) || p.Sureness.Equals(oldDia.Sureness)) &&
												(string.IsNullOrEmpty(p.Localisation) || p.Localisation.Equals(oldDia.Localisation))) != null;
											if (exDia)
												break;
										}
										if (exDia)
											break;
									}

									// One extra trigger without any matching old diagnosis clears
									// existsTrigger and stops the loop.
									existsTrigger &= exDia;
									if (!existsTrigger)
										break;
								}
							}
							if (!existsTrigger)
								exists = false;
						}

						// Exclusions are evaluated only against old diagnoses; without old
						// diagnoses existsDia stays false and nothing is excluded.
						if (exists && ca.Exclusions != null && ca.Exclusions.Count > 0)
						{
							bool existsDia = false;
							bool existsExclusion = false;
							// alte Diagnose übergeben?
							if (car.HasOldDiagnoses)
							{
								existsDia = true;
								foreach (CodingAssistanceTriggerExclusion cate in ca.Exclusions)
								{
									// As with triggers, the combine mode switches to AND at the
									// first exclusion with operator AND and keeps it for the
									// remaining exclusions.
									if (!existsExclusion)
										existsExclusion = cate.Operator.Equals(CodingLogicOperator.AND);

									bool exDia = false;
									foreach (CodingAssistanceDiagnoses cad in cate.Diagnoses)
									{
										foreach (CodingAssistanceDiagnosis oldDia in car.OldDiagnoses)
										{
											exDia = cad.Diagnoses.Find(p =>
												p.Code.Equals(oldDia.Code) &&
												(string.IsNullOrEmpty(p.Sureness) || p.Sureness.Equals(oldDia.Sureness)) &&
												(string.IsNullOrEmpty(p.Localisation) || p.Localisation.Equals(oldDia.Localisation))) != null;
											if (exDia)
												break;
										}
										if (exDia)
											break;
									}

									// In AND mode every exclusion must find an old diagnosis for
									// the match to be cancelled, and the first miss stops the
									// loop; in the other mode the latest exclusion's result
									// decides, and the first hit stops the loop. Example: two OR
									// exclusions where only the second finds an old diagnosis
									// cancel the match.
									if (existsExclusion)
									{
										existsDia &= exDia;
										if (!existsDia)
											break;
									}
									else
									{
										existsDia = exDia;
										if (existsDia)
											break;
									}

								}
							}
							// A satisfied exclusion resets exists, so the next assistance runs its
							// own trigger search.
							if (existsDia)
								exists = false;
						}

						// A match without an action does not end the loop, and exists stays true
						// for the next assistance.
						if (exists && ca.Action != null)
						{
							result = ca.Action;
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// WriteInDiagnose gültig?
		/// </summary>
		public bool HasEinschreibeDiagnosis(string code, string diagnosticSureness)
		{
			bool result = false;
			if (this.WriteInDiagnoses != null)
			{
				// Returns false when the container is null. Both arguments must be non-null, since
				// both are dereferenced; one trailing hyphen is stripped from the code.
				if (code.EndsWith("-"))
					code = code.Substring(0, code.Length - 1);
				// Sureness "G" sets the first flag and "V" the second, compared case-sensitively;
				// any other value passes false for both.
				result = this.WriteInDiagnoses.IsWriteInDiagnosis(code, diagnosticSureness.Equals("G"), diagnosticSureness.Equals("V"));
			}
			return result;
		}

		/// <summary>
		/// Prüft ob der frei eingegebene OPS für die Leistungsziffer zulässig ist.
		/// </summary>
		/// <param name="cypher">Leistungsziffer</param>
		/// <param name="date">Abrechnungsdatum</param>
		/// <param name="ops">Frei eingebener OPS</param>
		public bool IsValidOPSAssignment(string cypher, DateTime date, string ops)
		{
			bool result = false;
			// False when no OPS container exists; otherwise the container decides for the service,
			// date and entered OPS.
			if (this.OPSAssignments != null)
			{
				result = this.OPSAssignments.IsValidOPSAssignment(cypher, date, ops);
			}
			return result;
		}

		/// <summary>
		/// Prüft ob <paramref name="cypher"/> unter den Leistungen existiert und an <paramref name="date"/> gültig ist.
		/// </summary>
		/// <returns>True wenn die <paramref name="cypher"/> an <paramref name="date"/> gültig ist</returns>
		public bool IsOPSAssignmentCypher(string cypher, DateTime date)
		{
			bool result = false;
			if (this.OPSAssignments != null)
			{
				// False when no OPS container exists; otherwise the container tests whether the
				// service has assignments at date.
				result = this.OPSAssignments.Exists(cypher, date);
			}
			return result;
		}

		/// <summary>
		/// ist eine MetaInformation mit diesem Typ vorhanden?
		/// </summary>
		public bool hasMetaInformation(CostCenterBase cc, MetaInformationType mit)
		{
			// Date-independent: any entry GetList returns for the type and the cost center's
			// region counts.
			List<MetaInformation> lst = GetMetaInformation(cc, mit);

			return lst != null && lst.Count > 0;
		}

		public bool hasMetaInformation(CostCenterBase cc, MetaInformationType mit, bool online)
		{
			// True when at least one entry's IsOnline equals online, so a type with both online
			// and offline entries gives true for either value.
			bool result = false;
			List<MetaInformation> lst = GetMetaInformation(cc, mit);
			if (lst != null && lst.Count > 0)
				result = lst.Exists(p => p.IsOnline.Equals(online));

			return result;
		}

		public bool hasMetaInformation(long costCenterId, MetaInformationType mit)
		{
			List<MetaInformation> lst = GetMetaInformation(costCenterId, mit);

			return lst != null && lst.Count > 0;
		}

		public bool hasMetaInformation(long costCenterId, MetaInformationType mit, bool online)
		{
			bool result = false;
			List<MetaInformation> lst = GetMetaInformation(costCenterId, mit);
			if (lst != null && lst.Count > 0)
				result = lst.Exists(p => p.IsOnline.Equals(online));

			return result;
		}

		public bool hasMetaInformation(CostCenterBase cc, MetaInformationType mit, DateTime date)
		{
			// Date-filtered: true when GetList returns any entry for type, date and region.
			List<MetaInformation> lst = GetMetaInformation(cc, mit, date);

			return lst != null && lst.Count > 0;
		}

		public bool hasMetaInformation(MetaInformationType mit, long kvRegion, DateTime date)
		{
			// Skips the cost center lookup by taking the region directly; the parameter order
			// differs from the GetMetaInformation overload it calls.
			List<MetaInformation> lst = GetMetaInformation(mit, date, kvRegion);

			return lst != null && lst.Count > 0;
		}

		public bool hasMetaInformation(long costCenterId, MetaInformationType mit, DateTime date)
		{
			return hasMetaInformation(CostCenter.FindByID(costCenterId), mit, date);
		}

		public bool hasMetaInformation(CostCenterBase cc, MetaInformationType mit, DateTime date, bool online)
		{
			// The date-filtered online test that GetDispatchType runs first, before its
			// date-independent fallback.
			bool result = false;
			List<MetaInformation> lst = GetMetaInformation(cc, mit, date);
			if (lst != null && lst.Count > 0)
				result = lst.Exists(p => p.IsOnline.Equals(online));

			return result;
		}

		public bool hasMetaInformation(long costCenterId, MetaInformationType mit, DateTime date, bool online)
		{
			return hasMetaInformation(CostCenter.FindByID(costCenterId), mit, date, online);
		}

		public bool hasPraxisFee(DateTime date)
		{
			// True when a documentation type with the praxis fee name is valid at date.
			DocumentationType dt = this.DocumentationTypes.FindBy(SR.DocumentationType_PraxisFee, date);
			return dt != null;
		}

		public bool hasSoftwareFunction(CostCenterBase cc, string functionNumber)
		{
			// The overloads without IK pass an empty string and those without a date use today;
			// all of them end in the four-argument version below.
			return this.hasSoftwareFunction(cc, functionNumber, string.Empty, DateTime.Today);
		}

		public bool hasSoftwareFunction(long costCenterId, string functionNumber)
		{
			return this.hasSoftwareFunction(CostCenter.FindByID(costCenterId), functionNumber);
		}

		public bool hasSoftwareFunction(CostCenterBase cc, string functionNumber, DateTime date)
		{
			return this.hasSoftwareFunction(cc, functionNumber, string.Empty, date);
		}

		public bool hasSoftwareFunction(long costCenterId, string functionNumber, DateTime date)
		{
			return this.hasSoftwareFunction(CostCenter.FindByID(costCenterId), functionNumber, date);
		}

		public bool hasSoftwareFunction(CostCenterBase cc, string functionNumber, string ik)
		{
			return this.hasSoftwareFunction(cc, functionNumber, ik, DateTime.Today);
		}

		public bool hasSoftwareFunction(long costCenterId, string functionNumber, string ik)
		{
			return this.hasSoftwareFunction(CostCenter.FindByID(costCenterId), functionNumber, ik);
		}

		public bool hasSoftwareFunction(CostCenterBase cc, string functionNumber, string ik, DateTime date)
		{
			// The insurance is resolved before the null test on the function container, so the
			// region guard still runs when that container is null.
			MainHealthInsurance mhi = this.GetMainHealthIkWithGroup(cc, ik, date);
			return _SoftwareContractFunctions != null &&
				_SoftwareContractFunctions.Exists(mhi, functionNumber, GetKVRegion(cc), date);
		}

		public bool hasSoftwareFunction(long costCenterId, string functionNumber, string ik, DateTime date)
		{
			return this.hasSoftwareFunction(CostCenter.FindByID(costCenterId), functionNumber, ik, date);
		}

		public bool hasSoftwareFunctionGenerally(CostCenterBase cc, string functionNumber)
		{
			return hasSoftwareFunctionGenerally(cc, functionNumber, DateTime.Today);
		}

		public bool hasSoftwareFunctionGenerally(long costCenterId, string functionNumber)
		{
			return this.hasSoftwareFunctionGenerally(CostCenter.FindByID(costCenterId), functionNumber);
		}

		public bool hasSoftwareFunctionGenerally(CostCenterBase cc, string functionNumber, DateTime date)
		{
			// Ignores insurance: only function number, region and date are passed, which
			// HasHIBDiagnoses relies on.
			return _SoftwareContractFunctions != null &&
				_SoftwareContractFunctions.Exists(functionNumber, GetKVRegion(cc), date);
		}

		public bool hasSoftwareFunctionGenerally(long costCenterId, string functionNumber, DateTime date)
		{
			return this.hasSoftwareFunctionGenerally(CostCenter.FindByID(costCenterId), functionNumber, date);
		}

		public bool IsIkOf(long costCenterId, string ik)
		{
			CostCenter cc = CostCenter.FindByID(costCenterId);
			// An unknown id passes null on and fails in GetKVRegion's guard; the date defaults to
			// today.
			return IsIkOf(cc, ik, DateTime.Today);
		}

		public bool IsIkOf(CostCenterBase cc, string ik)
		{
			return this.IsIkOf(cc, ik, DateTime.Today);
		}

		public bool IsIkOf(long costCenterId, string ik, DateTime date)
		{
			CostCenter cc = CostCenter.FindByID(costCenterId);
			return IsIkOf(cc, ik, date);
		}

		public bool IsIkOf(CostCenterBase cc, string ik, DateTime date)
		{
			// Tests the IK against the main insurances for the cost center's region at date.
			return this._MainHealthInsurances.IsIkOf(GetKVRegion(cc), ik, date);
		}

		public List<ContractDocument> GetDocumentsFor(CostCenterBase cc, bool careProvider, bool patient)
		{
			List<ContractDocument> lst = new List<ContractDocument>();
			// Returns an empty list when cc is null or there are no documents; that empty list is
			// still sorted below.
			if (cc != null && this.Documents != null && this.Documents.Count > 0)
			{
				long region = GetKVRegion(cc);
				lst = this.Documents.FindAll(delegate(ContractDocument p)
				{
					// Documents with OKV 0 match every region. Both flags must equal the arguments
					// exactly, so a document marked for both care provider and patient is returned
					// only when both arguments are true.
					return (p.OKV.Equals(region) || p.OKV.Equals(0L)) &&
						p.PatientDocument == patient &&
						p.CareProviderDocument == careProvider;
				});
			}

			// Paare nach der Reihenfolge sortieren
			if (careProvider)
				lst.Sort(delegate(ContractDocument d1, ContractDocument d2) { return d1.CareProviderSortNumber.CompareTo(d2.CareProviderSortNumber); });
			else
				lst.Sort(delegate(ContractDocument d1, ContractDocument d2) { return d1.PatientSortNumber.CompareTo(d2.PatientSortNumber); });

			// Sorted by the care-provider number when careProvider is true, otherwise by the
			// patient number; List.Sort is not stable, so documents with equal numbers may come
			// back in any order.
			return lst;
		}

		public bool CheckRegion(long region)
		{
			// Delegates the region test to the meta information container.
			return this.MetaInformations.HasRegion(region);
		}

		#endregion

		#region --- getter and setter for the MetaInformations

		private MetaInformation getMetaInformation(string name)
		{
			MetaInformation mi = null;
			// Returns the last entry FindBy lists for the name, or null when there is none; dates
			// and regions are not considered.
			List<MetaInformation> lstMi = this.MetaInformations.FindBy(name);
			if (lstMi.Count > 0)
				mi = lstMi[lstMi.Count - 1];

			return mi;
		}

		#endregion

		#region --- getter and setter for the DocumentationTypes

		private DocumentationType getDocumentationType(string name)
		{
			// Looks up validity at today's date, so the DocumentationType properties below change
			// with the calendar.
			return this.DocumentationTypes.FindBy(name, DateTime.Today);
		}

		public DocumentationType DocumentationTypeAccidentSign
		{
			// Each of these properties resolves a documentation type by a fixed name through
			// getDocumentationType and gives null when none is valid today.
			get { return this.getDocumentationType(SR.DocumentationType_AccidentSign); }
		}

		public DocumentationType DocumentationTypeDiagnoses
		{
			get { return this.getDocumentationType(SR.DocumentationType_Diagnose); }
		}

		public DocumentationType DocumentationTypeLeistungen
		{
			get { return this.getDocumentationType(SR.DocumentationType_Leistung); }
		}

		public DocumentationType DocumentationTypePraxisFee
		{
			get { return this.getDocumentationType(SR.DocumentationType_PraxisFee); }
		}

		public DocumentationType DocumentationTypePrescription
		{
			get { return this.getDocumentationType(SR.DocumentationType_Prescription); }
		}
		
		public DocumentationType DocumentationTypeReferral
		{
			get { return this.getDocumentationType(SR.DocumentationType_Referral); }
		}
		

		#endregion

		#region --- getter and setter for the MetaInformations

		public MetaInformation MetaInformationAccounting
		{
			// These properties return the last entry for a fixed meta information name through
			// getMetaInformation, ignoring dates and regions.
			get { return this.getMetaInformation(SR.MetaInformationType_Accounting); }
		}

		public MetaInformation MetaInformationArriba
		{
			get { return this.getMetaInformation(SR.MetaInformationType_Arriba); }
		}

		public MetaInformation MetaInformationInsurantRegistration
		{
			get { return this.getMetaInformation(SR.MetaInformationType_InsurantRegistration); }
		}

		public MetaInformation MetaInformationMedicamentModul
		{
			get { return this.getMetaInformation(SR.MetaInformationType_MedicamentModul); }
		}

		public MetaInformation MetaInformationParticipationVerification
		{
			get { return this.getMetaInformation(SR.MetaInformationType_ParticipationVerification); }
		}

		public MetaInformation MetaInformationPrescription
		{
			get { return this.getMetaInformation(SR.MetaInformationType_Prescription); }
		}

		public MetaInformation MetaInformationPracMan
		{
			get { return this.getMetaInformation(SR.MetaInformationType_PracMan); }
		}

		public MetaInformation MetaInformationDETE
		{
			get { return this.getMetaInformation(SR.MetaInformationType_DETE); }
		}

		#endregion

		#region --- parser

		public void SetSVD(string svd, List<long> validKVRegions, bool includingRules)
		{
			// Null or empty input leaves the instance unchanged. validKVRegions must not be null,
			// since it is enumerated below; includingRules controls whether most per-service rules
			// are parsed. Each call appends to the existing containers without clearing them, so
			// parsing twice adds the same entries again wherever no duplicate check applies.
			if (!string.IsNullOrEmpty(svd))
			{
				XmlDocument doc = new XmlDocument();
				// LoadXml throws XmlException on malformed text; the call is outside any try
				// block, so that exception reaches the caller unchanged.
				doc.LoadXml(svd);

				if (doc.DocumentElement != null)
				{
					XmlElement eleKBVCont = null;
					// Each section catches any exception and throws a new System.Exception holding
					// only its message, so callers see that type whatever was thrown inside.
					try
					{
						// IK - Gruppenliste
						eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.IKGroups);
						// IK groups are read before payers because payer group references are
						// resolved with IKGroups.FindById further down.
						if (eleKBVCont != null && eleKBVCont.HasChildNodes)
						{
							foreach (XmlElement eIKG in eleKBVCont.ChildNodes)
							{
								IKGroup group = new IKGroup();
								group.Description = XMLHelper.GetAttribute(eIKG, SR.IKGroup_Description);
								// long.Parse throws when the Id attribute is missing or not
								// numeric, which aborts the whole parse.
								group.Id = long.Parse(XMLHelper.GetAttribute(eIKG, SR.IKGroup_Id));
								this.IKGroups.Add(group);
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}
					try
					{
						// KV-Regionsliste holen
						eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.KVRegions);
						// Regions are read before the contract because AddContractInformation and
						// the sections further down call IsInRegion against this list.
						if (eleKBVCont != null && eleKBVCont.HasChildNodes)
						{
							foreach (XmlElement eKVR in eleKBVCont.ChildNodes)
							{
								KVRegion region = new KVRegion();
								// ParseKVRegion throws when the OKV attribute is absent.
								ParseKVRegion(region, eKVR);
								this.KVRegions.Add(region);
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}

					try
					{
						//  Payer-Information
						eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.Payer);
						if (eleKBVCont != null && eleKBVCont.HasChildNodes)
						{
							foreach (XmlElement ePI in eleKBVCont.ChildNodes)
							{
								// One MainHealthInsurance per payer element, with the payer's own
								// IK, name and reference dates; its child elements add contacts,
								// group references, conditions and member insurances.
								MainHealthInsurance mhi = new MainHealthInsurance();
								mhi.MainInsurance.Ik = XMLHelper.GetAttribute(ePI, SR.Payer_IK);
								mhi.MainInsurance.Description = XMLHelper.GetAttribute(ePI, SR.Payer_Name);
								mhi.MainInsurance.ValidFrom = ParseReferenceDateFrom(ePI);
								mhi.MainInsurance.ValidUntil = ParseReferenceDateUntil(ePI);
								foreach (XmlElement eMHI in ePI.ChildNodes)
								{
									// Child elements with other names are ignored.
									if (eMHI.Name.Equals(SR.Payer_Contacts))
									{
										foreach (XmlElement e in eMHI.ChildNodes)
											if (e.Name.Equals(SR.Payer_Contact))
											{
												ContactData cd = new ContactData();
												cd.Phone = XMLHelper.GetAttribute(e, SR.Payer_Telephone);
												cd.Fax = XMLHelper.GetAttribute(e, SR.Payer_Fax);
												cd.ValidFrom = ParseDayDateFrom(e);
												cd.ValidUntil = ParseDayDateUntil(e);
												// Usage is assigned only when the attribute exists,
												// so ContactData keeps its default otherwise.
												if (e.HasAttribute(SR.Payer_Usage))
													cd.Usage = XMLHelper.GetAttribute(e, SR.Payer_Usage);
												mhi.MainInsurance.ContactData.Add(cd);
											}
									}
									else if (eMHI.Name.Equals(SR.Payer_IKGroup))
									{
										IKGroupReference mr = new IKGroupReference();
										long id = long.Parse(XMLHelper.GetAttribute(eMHI, SR.IKGroup_Id));
										// Resolving the id here depends on the IK group section
										// having been parsed first.
										mr.IKGroup = this.IKGroups.FindById(id);
										mr.ValidFrom = ParseReferenceDateFrom(eMHI);
										mr.ValidUntil = ParseReferenceDateUntil(eMHI);
										mhi.Add(mr);
									}
									else if (eMHI.Name.Equals(SR.Condition))
									{
										// Conditions are read by passing the payer element ePI to
										// GetConditions, not the child element just matched.
										mhi.Conditions = GetConditions(ePI, null);
									}
									else if (eMHI.Name.Equals(SR.Payer_HealthInsuranceList) && eMHI.HasChildNodes)
									{
										// Each member insurance's contacts sit two levels below
										// it: the loop walks every child that has children and
										// then their Contact elements.
										foreach (XmlElement e in eMHI.ChildNodes)
										{
											HealthInsurance hi = new HealthInsurance();
											hi.Ik = XMLHelper.GetAttribute(e, SR.Payer_IK);
											hi.Description = XMLHelper.GetAttribute(e, SR.Payer_Name);
											hi.ValidFrom = ParseReferenceDateFrom(e);
											hi.ValidUntil = ParseReferenceDateUntil(e);
											mhi.HealthInsurances.Add(hi);
											if (e.HasChildNodes)
											{
												foreach(XmlElement eb in e.ChildNodes)
													if(eb.HasChildNodes)
														foreach (XmlElement ee in eb.ChildNodes)
															if (ee.Name.Equals(SR.Payer_Contact))
															{
																ContactData cd = new ContactData();
																cd.Phone = XMLHelper.GetAttribute(ee, SR.Payer_Telephone);
																cd.Fax = XMLHelper.GetAttribute(ee, SR.Payer_Fax);
																cd.ValidFrom = ParseDayDateFrom(ee);
																cd.ValidUntil = ParseDayDateUntil(ee);
																if (ee.HasAttribute(SR.Payer_Usage))
																	cd.Usage = XMLHelper.GetAttribute(ee, SR.Payer_Usage);
																hi.ContactData.Add(cd);
															}
											}
										}
									}
								}
								
								// The payer is added after all its children are read, even when
								// none had a known name.
								this.MainHealthInsurances.Add(mhi);
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}

					try
					{
						//  Anlagecontainer
						eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.Attachments);
						// The attachment type must be one of five known texts; any other value
						// throws and stops the parse.
						if (eleKBVCont != null && eleKBVCont.HasChildNodes)
						{
							foreach (XmlElement eAC in eleKBVCont.ChildNodes)
							{
                                Attachment attachment = new Attachment();
								attachment.Id = XMLHelper.GetAttribute(eAC, SR.Attachment_ID);
								attachment.Title = XMLHelper.GetAttribute(eAC, SR.Attribute_Title);

								switch (XMLHelper.GetAttribute(eAC, SR.Attribute_Typ))
								{
									case "Dokumente": attachment.AT = AttachmentType.Document; break;
									case "Hinweistexte": attachment.AT = AttachmentType.Hints; break;
									case "Vertragstexte": attachment.AT = AttachmentType.ContractText; break;
									case "Externer Verweise": attachment.AT = AttachmentType.ExternalLink; break;
									case "Formular": attachment.AT = AttachmentType.Formular; break;
									default: throw new Exception("Unbekannter Typ");
								}

								if (eAC.HasChildNodes)
								{

									foreach (XmlElement eAO in eAC.ChildNodes)
									{
										AttachmentObject ao = new AttachmentObject();
										ao.Id = XMLHelper.GetAttribute(eAO, SR.Attribute_IDU);
										ao.FileName = XMLHelper.GetAttribute(eAO, SR.Attribute_File);
										ao.Link = XMLHelper.GetAttribute(eAO, SR.Attribute_Link);
										ao.Text = XMLHelper.GetAttribute(eAO, SR.Attribute_Text);
										ao.Title = XMLHelper.GetAttribute(eAO, SR.Attribute_Title);

										switch (XMLHelper.GetAttribute(eAO, SR.Attribute_Typ))
										{
											// An empty object type maps to Undefined; an unknown
											// non-empty value throws.
											case "": ao.AOType = AttachmentObjectType.Undefined; break;
											case "Dokument": ao.AOType = AttachmentObjectType.Document; break;
											case "Sonstiges": ao.AOType = AttachmentObjectType.Others;	break;
											case "Externer Verweis": ao.AOType = AttachmentObjectType.ExternalLink;	break;
											case "Hinweistext": ao.AOType = AttachmentObjectType.Hint; break;
											case "Merkblatt": ao.AOType = AttachmentObjectType.FactSheet; break;
											default: throw new Exception("Neuer Typ bei den Anlageobjekten");
										}

										attachment.AOs.Add(ao);
									}
								}

								this.Attachments.Add(attachment);
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}

					try
					{
                        //  Vertragsteilnahmevoraussetzungen
						eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.PatientRequestableContracts);
						if (eleKBVCont != null && eleKBVCont.HasChildNodes)
						{
							foreach (XmlElement xElem in eleKBVCont.ChildNodes)
							{
                                string entry = XMLHelper.GetAttribute(xElem, SR.Attribute_IDU);
                                // Repeated IDs are skipped with a case-sensitive Contains.
                                if (!this._PatientRequestableContracts.Contains(entry))
                                    this._PatientRequestableContracts.Add(entry);
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}

					// den Vertrag holen
					// die ILV- Version bestimmen
					// Vertrag einlesen
					// modul vertrag analysieren
					if ((eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.Contract)) != null)
					{
						// Version joins the root element's Jahr, Quartal and Version attributes
						// with hyphens, so values 1, 2 and 3 give "1-2-3".
						this.Version = XMLHelper.GetAttribute(doc.DocumentElement, "Jahr") + "-" + XMLHelper.GetAttribute(doc.DocumentElement, "Quartal") + "-" + XMLHelper.GetAttribute(doc.DocumentElement, "Version");
						// den Rootvertrag analysieren
						AddContractInformation(this, eleKBVCont, validKVRegions, includingRules);
						// den Modulvertrag analysieren
						if (XMLHelper.GetElement(doc.DocumentElement, SR.ModulContract) != null)
						{
							foreach (XmlElement eiv in XMLHelper.GetElementsOf(doc.DocumentElement, SR.ModulContract))
							{
								// Each module contract is a new instance that receives the root's
								// IKGroups and KVRegions objects rather than copies.
								// AddContractInformation runs on the root instance, so region
								// checks and the virtual rule test use the root's data.
								IntegratedCareContract iccm = new IntegratedCareContract();

								iccm.IKGroups = this.IKGroups;
								iccm.KVRegions = KVRegions;

								AddContractInformation(iccm, eiv, validKVRegions, includingRules);

								// Module contracts are kept in document order; GetModulContract
								// returns the first.
								this.ModulContracts.Add(iccm);
							}
						}
					}
					bool inRegion = false;
					// The contract counts as covered when any entry of validKVRegions is valid
					// today in KVRegions; a 0 in validKVRegions matches any region entry. Without
					// coverage the clinical pictures, HIB, patient cluster, urgent diagnosis, OPS,
					// MorbiRSA and the three diagnosis lists below stay empty.
					foreach (long region in validKVRegions)
					{
						if (this.IsInRegion(region, DateTime.Today))
						{
							inRegion = true;
							break;
						}
					}

					if (inRegion)
					{
						try
						{
							// klinischezustände
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.ClinicalPictures);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								// Pictures are read before analyses contexts, because each context
								// looks its pictures up by code through FindPictureBy.
								foreach (XmlElement eCP in XMLHelper.GetElementsOf(eleKBVCont, SR.ClinicalPicture))
								{
									ClinicalPicture cp = new ClinicalPicture();
									cp.Code = XMLHelper.GetAttribute(eCP, SR.ClinicalPicture_Code);
									cp.Description = XMLHelper.GetAttribute(eCP, SR.ClinicalPicture_Description);
									cp.ValidFrom = ParseReferenceDateFrom(eCP);

									this.ClinicalPictures.Add(cp);
								}

								foreach (XmlElement eCC in XMLHelper.GetElementsOf(eleKBVCont, SR.AnalysesContext))
								{
									ClinicalPictureAnalysesContext cpac = new ClinicalPictureAnalysesContext();
									cpac.ContextCode = XMLHelper.GetAttribute(eCC, SR.ClinicalPicture_ContextCode);
									cpac.Description = XMLHelper.GetAttribute(eCC, SR.ClinicalPicture_Description);
									cpac.ValidFrom = ParseReferenceDateFrom(eCC);

									foreach (XmlElement eCCP in eCC.ChildNodes)
									{
										cpac.Add(ClinicalPictures.FindPictureBy(XMLHelper.GetAttribute(eCCP, SR.ClinicalPicture_Code)));
									}

									this.ClinicalPictures.Add(cpac);
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}

						try
						{
							// HIB-Diagnosecodes
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.HIB);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								// Groups hold levels and levels hold codes; child elements with
								// other names are skipped at each level.
								foreach (XmlElement eHDG in XMLHelper.GetElementsOf(eleKBVCont, SR.HIBDiagnosisGroup))
								{
									HIBDiagnosisGroup oHIBDiagnosisGroup = new HIBDiagnosisGroup();
									oHIBDiagnosisGroup.Short = XMLHelper.GetAttribute(eHDG, SR.HIBDiagnosisGroupCode);
									oHIBDiagnosisGroup.ValidFrom = ParseReferenceDateFrom(eHDG);
									oHIBDiagnosisGroup.ValidUntil = ParseReferenceDateUntil(eHDG);

									if (eHDG.HasChildNodes)
									{
										foreach (XmlElement eLevel in eHDG.ChildNodes)
											if (eLevel.Name.Equals(SR.HIBDiagnosisLevel))
											{
												HIBDiagnosisLevel oHIBDiagnosisLevel = new HIBDiagnosisLevel();

												oHIBDiagnosisLevel.Short = XMLHelper.GetAttribute(eLevel, SR.HIBDiagnosisLevelCode);
												oHIBDiagnosisLevel.Description = XMLHelper.GetAttribute(eLevel, SR.Attribute_Description);
												oHIBDiagnosisLevel.ValidFrom = ParseReferenceDateFrom(eLevel);
												oHIBDiagnosisLevel.ValidUntil = ParseReferenceDateUntil(eLevel);

												oHIBDiagnosisGroup.Levels.Add(oHIBDiagnosisLevel);

												if (eLevel.HasChildNodes)
												{
													foreach (XmlElement eDiagnoses in eLevel.ChildNodes)
														if (eDiagnoses.Name.Equals(SR.HIBDiagnosisCode))
														{
															HIBDiagnosisCode oHIBDiagnosisCode = new HIBDiagnosisCode();

															oHIBDiagnosisCode.Short = XMLHelper.GetAttribute(eDiagnoses, SR.Attribute_V);
															oHIBDiagnosisCode.Description = XMLHelper.GetAttribute(eDiagnoses, SR.Attribute_Description);

															// Catalog flag, valuation and maximum age are set
															// only when present; bool.Parse and int.Parse throw
															// on malformed values.
															if (eDiagnoses.HasAttribute(SR.HIBDiagnosisCodeFamiliyDoctorCatalog))
																oHIBDiagnosisCode.FamilyDoctorDiagnosisCatalog = bool.Parse(XMLHelper.GetAttribute(eDiagnoses, SR.HIBDiagnosisCodeFamiliyDoctorCatalog));
															if (eDiagnoses.HasAttribute(SR.HIBDiagnosisCodeValuation))
																oHIBDiagnosisCode.Valuation = int.Parse(XMLHelper.GetAttribute(eDiagnoses, SR.HIBDiagnosisCodeValuation));
															if (eDiagnoses.HasAttribute(SR.HIBDiagnosisCodeValuationMaxAge))
																oHIBDiagnosisCode.MaxAge = int.Parse(XMLHelper.GetAttribute(eDiagnoses, SR.HIBDiagnosisCodeValuationMaxAge));
															oHIBDiagnosisCode.ValidFrom = ParseReferenceDateFrom(eDiagnoses);
															oHIBDiagnosisCode.ValidUntil = ParseReferenceDateUntil(eDiagnoses);

															oHIBDiagnosisLevel.Diagnoses.Add(oHIBDiagnosisCode);
														}
												}
											}
									}
									this.HIBDiagnoses.Groups.Add(oHIBDiagnosisGroup);
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}

						try
						{
							// Patienten Cluster
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.PatientCluster);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								// Only the target value, disease level and prevention level
								// containers are read, and each needs child elements.
								foreach (XmlElement eMContainer in eleKBVCont.ChildNodes)
								{
									// TargetValues
									if (eMContainer.Name.Equals(SR.PatientCluster_TargetValues) && eMContainer.HasChildNodes)
									{
										// Default Container Values, Eigenschaften des Zielwertcontainers
										PatientCluster.TargetValues.CycleCheck = XMLHelper.GetAttributeLong(eMContainer, SR.PatientCluster_TargetValues_CycleCheck);
										// CycleCheck and TimeRange go onto the single shared
										// TargetValues object, so a second target value container
										// element would overwrite them.
										PatientCluster.TargetValues.TimeRange = XMLHelper.GetAttribute(eMContainer, SR.PatientCluster_TargetValues_TimeRange);

										foreach (XmlElement eMTargetValue in eMContainer.ChildNodes)
										{
											TargetValue ptv = new TargetValue();

											ptv.DayDateValidFrom = this.ParseDayDateFrom(eMTargetValue);
											ptv.DayDateValidUntil = this.ParseDayDateUntil(eMTargetValue);

											ptv.Code = XMLHelper.GetAttribute(eMTargetValue, SR.PatientCluster_TargetValue_Code);
											ptv.Name = XMLHelper.GetAttribute(eMTargetValue, SR.PatientCluster_TargetValue_Name);
											ptv.Description = XMLHelper.GetAttribute(eMTargetValue, SR.PatientCluster_TargetValue_Description);
											ptv.HasDecimalPlaces = XMLHelper.GetAttributeBool(eMTargetValue, SR.PatientCluster_TargetValue_DecimalPlaces);
											ptv.MaxValue = XMLHelper.GetAttributeDouble(eMTargetValue, SR.PatientCluster_TargetValue_Maximum);
											ptv.MinValue = XMLHelper.GetAttributeDouble(eMTargetValue, SR.PatientCluster_TargetValue_Minimum);
											PatientCluster.Add(ptv);
										}
									}
									else
										// Hole Erkrankungsstufen
										if (eMContainer.Name.Equals(SR.PatientCluster_DeseaseLevels) && eMContainer.HasChildNodes)
										{
											foreach (XmlElement eMDeseaseLevel in eMContainer.ChildNodes)
											{
												DeseaseLevel ekhKHD = new DeseaseLevel();

												ekhKHD.DayDateValidFrom = this.ParseDayDateFrom(eMDeseaseLevel);
												ekhKHD.DayDateValidUntil = this.ParseDayDateUntil(eMDeseaseLevel);

												ekhKHD.Code = XMLHelper.GetAttribute(eMDeseaseLevel, SR.PatientCluster_DeseaseLevel_Code);
												ekhKHD.Description = XMLHelper.GetAttribute(eMDeseaseLevel, SR.PatientCluster_DeseaseLevel_Description);
												ekhKHD.Name = XMLHelper.GetAttribute(eMDeseaseLevel, SR.PatientCluster_DeseaseLevel_Name);
												PatientCluster.Add(ekhKHD);
											}
										}
										else
											// Hole Präventionsstufen
											if (eMContainer.Name.Equals(SR.PatientCluster_PreventLevels) && eMContainer.HasChildNodes)
											{
												foreach (XmlElement eMPreventLevel in eMContainer.ChildNodes)
												{
													PreventLevel plpl = new PreventLevel();

													plpl.DayDateValidFrom = this.ParseDayDateFrom(eMPreventLevel);
													plpl.DayDateValidUntil = this.ParseDayDateUntil(eMPreventLevel);

													plpl.Code = XMLHelper.GetAttribute(eMPreventLevel, SR.PatientCluster_PreventLevel_Code);
													plpl.Description = XMLHelper.GetAttribute(eMPreventLevel, SR.PatientCluster_PreventLevel_Description);
													plpl.Name = XMLHelper.GetAttribute(eMPreventLevel, SR.PatientCluster_PreventLevel_Name);
													PatientCluster.Add(plpl);
												}
											}
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}

						try
						{
							// Diagnoses
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.UrgentDiagnoses);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								// Each child becomes an urgent diagnosis with code and reference
								// dates; child names are not checked.
								foreach (XmlElement eDiagnosis in eleKBVCont.ChildNodes)
								{
									UrgentDiagnosis d = new UrgentDiagnosis();
									d.Code = XMLHelper.GetAttribute(eDiagnosis, SR.Attribute_V);
									d.From = this.ParseReferenceDateFrom(eDiagnosis);
									d.Until = this.ParseReferenceDateUntil(eDiagnosis);

									this.UrgentDiagnoses.Add(d);
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}

						try
						{
							// OPSAssignments
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.ABRD1416);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								foreach (XmlElement eOPS in eleKBVCont.ChildNodes)
								{
									// Each child element is handed to the OPS container's own
									// parser.
									this.OPSAssignments.ParseAndAdd(eOPS);
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}


						try
						{
							// Präventionsverordnung des Spitzenverbandes
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.FORM1286);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								// Code and name only; no dates are read for these diagnoses.
								foreach (XmlElement eDiagnosis in eleKBVCont.ChildNodes)
								{
									Diagnosis d = new Diagnosis();
									d.Code = XMLHelper.GetAttribute(eDiagnosis, SR.FORM1286_Code);
									d.Name = XMLHelper.GetAttribute(eDiagnosis, SR.FORM1286_Diagnosis);
									this.PreventionPrescriptionDiagnoses.Add(d);
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}



						try
						{
							// VALRODEX Sport Diagnoses
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.FORM1386);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								foreach (XmlElement eDiagnosis in eleKBVCont.ChildNodes)
								{
									Diagnosis d = new Diagnosis();
									d.Code = XMLHelper.GetAttribute(eDiagnosis, SR.FORM1386_Code);
									d.Name = XMLHelper.GetAttribute(eDiagnosis, SR.FORM1386_Diagnosis);
									this.VALRODEXSportsDiagnoses.Add(d);
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}

						try
						{
							// Diagnosequickinfo
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.FORM813);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								foreach (XmlElement eDiagnosis in eleKBVCont.ChildNodes)
								{
									DiagnosisInfo di = new DiagnosisInfo();
									di.Code = XMLHelper.GetAttribute(eDiagnosis, SR.FORM813_Diagnosis);
									di.Sureness = XMLHelper.GetAttribute(eDiagnosis, SR.FORM813_DiagnosisSureness);
									// bool.Parse throws on a missing or non-boolean age flag,
									// which ends the parse.
									di.AgeAbove70 = bool.Parse(XMLHelper.GetAttribute(eDiagnosis, SR.FORM813_AgeAbove70));
									this.DiagnosesQuickInfo.Add(di);
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}

						try
						{
							// Morbi-RSA Criteria
							eleKBVCont = XMLHelper.GetElement(doc.DocumentElement, SR.MorbiRSA);
							if (eleKBVCont != null && eleKBVCont.HasChildNodes)
							{
								// DXGs etc
								foreach (XmlElement eMRGroup in eleKBVCont.ChildNodes)
								{
									// Elements without children are skipped, the diagnoses element
									// included; eight group element names map to group types, and
									// the entries under them become groups.
									if (eMRGroup.HasChildNodes)
										if (eMRGroup.Name.Equals(SR.MorbiRSA_DXG) || eMRGroup.Name.Equals(SR.MorbiRSA_Hier) || eMRGroup.Name.Equals(SR.MorbiRSA_HMG) || eMRGroup.Name.Equals(SR.MorbiRSA_KRH) || eMRGroup.Name.Equals(SR.MorbiRSA_Ambulant) || eMRGroup.Name.Equals(SR.MorbiRSA_DDD) || eMRGroup.Name.Equals(SR.MorbiRSA_History) || eMRGroup.Name.Equals(SR.MorbiRSA_Stationary))
										{
											foreach (XmlElement gl in eMRGroup.ChildNodes)
											{
												MorbiRSAGroup mrg = new MorbiRSAGroup();
												mrg.Code = XMLHelper.GetAttribute(gl, SR.Attribute_V);
												mrg.Description = XMLHelper.GetAttribute(gl, SR.Attribute_U);
												// The chain assigns the type matching the parent
												// element name; the outer test ensures one of the
												// eight names matches.
												if (eMRGroup.Name.Equals(SR.MorbiRSA_DXG)) mrg.GroupType = MorbiRSAGroupType.DXG; else
													if (eMRGroup.Name.Equals(SR.MorbiRSA_Hier)) mrg.GroupType = MorbiRSAGroupType.Hierarchy; else
														if (eMRGroup.Name.Equals(SR.MorbiRSA_HMG)) mrg.GroupType = MorbiRSAGroupType.HMG; else
															if (eMRGroup.Name.Equals(SR.MorbiRSA_KRH)) mrg.GroupType = MorbiRSAGroupType.KRH; else
																if (eMRGroup.Name.Equals(SR.MorbiRSA_Ambulant)) mrg.GroupType = MorbiRSAGroupType.Ambulant; else
																	if (eMRGroup.Name.Equals(SR.MorbiRSA_DDD)) mrg.GroupType = MorbiRSAGroupType.DDD; else
																		if (eMRGroup.Name.Equals(SR.MorbiRSA_History)) mrg.GroupType = MorbiRSAGroupType.History; else
																			if (eMRGroup.Name.Equals(SR.MorbiRSA_Stationary)) mrg.GroupType = MorbiRSAGroupType.Stationary;

												this._MorbiRSAContainer.Add(mrg);
											}
										}
										else
											// Diagnoses
											if (eMRGroup.Name.Equals(SR.MorbiRSA_Diagnoses))
											{
												foreach (XmlElement eMRDiagnosis in eMRGroup.ChildNodes)
												{
													MorbiRSADiagnosis mrd = new MorbiRSADiagnosis();
													mrd.AgeFrom = XMLHelper.GetAttributeInt(eMRDiagnosis, SR.MorbiRSA_AgeFrom);
													mrd.AgeUntil = XMLHelper.GetAttributeInt(eMRDiagnosis, SR.MorbiRSA_AgeUntil);
													mrd.Ambulant = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_Ambulant);
													// Chronic is true only when the attribute text is
													// exactly "1".
													mrd.Chronic = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_Chronic) == "1";
													mrd.Classification = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_Classification);
													mrd.Code = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_Code);
													mrd.DDD = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_DDD);
													mrd.DXG = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_DXG);
													mrd.Hierarchy = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_Hier);
													mrd.History = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_History);
													mrd.HMG = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_HMG);
													mrd.KRH = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_KRH);
													mrd.Stationary = XMLHelper.GetAttribute(eMRDiagnosis, SR.MorbiRSA_Stationary);

													this._MorbiRSAContainer.Add(mrd);
												}
											}
								}
							}
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}
					}

					try
					{
						// SoftwareFunktions
						if (this.SoftwareContractFunctions != null && this.SoftwareContractFunctions.SoftwareContractFunctions != null)
						{
							// Runs whether or not the region check passed, using the identifier
							// AddContractInformation set for the root. Three identifier groups get
							// missing function entries added by id, one case does nothing, and two
							// identifiers get an extra participation prerequisite; other
							// identifiers are left as parsed.
							switch (this.IdentifyingName)
							{
								case "TK_FA_IV_RH":
								case "BA_FA_IV_RH":
								case "SK_HA_IV_RH":
									SoftwareContractFunction vert1145 = null;
									// Exists by id keeps an entry already read from the contract;
									// the created entries carry only id and description.
									if (!this.SoftwareContractFunctions.Exists("VERT1145"))
									{
										vert1145 = new SoftwareContractFunction();
										vert1145.Description = "Anzeige potentiell möglicher Verträge für einen Patienten";
										vert1145.Id = "VERT1145";
										this.SoftwareContractFunctions.Add(vert1145);
									}
									if (!this.SoftwareContractFunctions.Exists("ABRG803"))
									{
										vert1145 = new SoftwareContractFunction();
										vert1145.Description = "Abrechnungsvorbereitung: Auswahlmöglichkeit abzurechnender Verträge";
										vert1145.Id = "ABRG803";
										this.SoftwareContractFunctions.Add(vert1145);
									}
									break;

								case "BA_HA_IV_RH":
									SoftwareContractFunction vert1145_1 = null;
									if (!this.SoftwareContractFunctions.Exists("VERT1145"))
									{
										vert1145_1 = new SoftwareContractFunction();
										vert1145_1.Description = "Anzeige potentiell möglicher Verträge für einen Patienten";
										vert1145_1.Id = "VERT1145";
										this.SoftwareContractFunctions.Add(vert1145_1);
									}
									if (!this.SoftwareContractFunctions.Exists("VERT646"))
									{
										vert1145_1 = new SoftwareContractFunction();
										vert1145_1.Description = "Patientenvertragsteilnahme stornieren";
										vert1145_1.Id = "VERT646";
										this.SoftwareContractFunctions.Add(vert1145_1);
									}
									if (!this.SoftwareContractFunctions.Exists("VERT648"))
									{
										vert1145_1 = new SoftwareContractFunction();
										vert1145_1.Description = "Direktaktivierung einer Patientenvertragsteilnahme";
										vert1145_1.Id = "VERT648";
										this.SoftwareContractFunctions.Add(vert1145_1);
									}
									break;

								case "BKK_GWQ_HZV":
									SoftwareContractFunction vert1145_3 = null;
									if (!this.SoftwareContractFunctions.Exists("VERT1145"))
									{
										vert1145_3 = new SoftwareContractFunction();
										vert1145_3.Description = "Anzeige potentiell möglicher Verträge für einen Patienten";
										vert1145_3.Id = "VERT1145";
										this.SoftwareContractFunctions.Add(vert1145_3);
									}
									break;

								case "AWH_01":

									break;

								case "VAG_FA_GASTRO_BW":
								case "VAG_FA_KARDIO_BW":
									// The prerequisite code is appended with a ";" separator
									// unless the string already contains it as a substring.
									if (this.ParticipationPrerequisites == null || !this.ParticipationPrerequisites.Contains("BKK_VAG_BW")){
										if (!string.IsNullOrEmpty(this.ParticipationPrerequisites))
											this.ParticipationPrerequisites += ";";
										else {
										 this.ParticipationPrerequisites = string.Empty;
										}
										this.ParticipationPrerequisites += "BKK_VAG_BW";
									}
									break;
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}

					// Nachbereitung für Performance
					GC.Collect();

					FinishContractData();
				}
			}
		}

		/// <summary>
		/// Fills icc from one contract element; the root and each module contract pass through
		/// here. Region checks, write-in diagnoses and the virtual rule test use this instance,
		/// which for module contracts is the root. Nothing happens when icc or the element is null.
		/// </summary>
		private void AddContractInformation(IntegratedCareContract icc, XmlElement eleContract, List<long> validKVRegions, bool includingRules)
		{
			if (icc != null && eleContract != null)
			{
				//	Attributes
				//  ID - ContractIdentifier - Die ID des Vertrages
				//  Name - Die Bezeichnung des Vertrages
				//  Nummer - Die KBV-Nummer des Vertrages
				XmlElement eleKBVCont = null;

				try
				{
					// Attributes
					icc.IdentifyingName = XMLHelper.GetAttribute(eleContract, SR.Contract_ID);
					icc.Name = XMLHelper.GetAttribute(eleContract, SR.Contract_Name);
					icc.Number = XMLHelper.GetAttribute(eleContract, SR.Contract_Number);
					// ContractTypeText.GetType maps the attribute text to the enum; the switch
					// then sets Consultant and throws for any type outside the five handled.
					icc.ContractType = ContractTypeText.GetType(XMLHelper.GetAttribute(eleContract, SR.Contract_Type));
					switch (icc.ContractType)
					{
						case Wrapper.ContractType.HzV: icc.Consultant = false; break;
						case Wrapper.ContractType.FaV: icc.Consultant = true; break;
						case Wrapper.ContractType.KvV: icc.Consultant = false; break;
						case Wrapper.ContractType.FaIv: icc.Consultant = true; break;
						case Wrapper.ContractType.HaIv: icc.Consultant = false; break;
						default: throw new Exception("Neuer Vertragstyp!");
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message);
				}

				try
				{
					// Vertragsteilnahmevoraussetzungen
					eleKBVCont = XMLHelper.GetElement(eleContract, SR.ContractParticipationPrerequisites);
					if (eleKBVCont != null && eleKBVCont.HasChildNodes)
					{
						// A null prerequisite string becomes empty so that Contains and += work
						// below.
						if (string.IsNullOrEmpty(icc.ParticipationPrerequisites))
							icc.ParticipationPrerequisites = string.Empty;
						foreach (XmlElement eVTV in eleKBVCont.ChildNodes)
						{
							if (eVTV.Name.Equals(SR.ContractParticipationPrerequisites_Contract))
							{
								string code = XMLHelper.GetAttribute(eVTV, SR.Attribute_IDU);
								// Contains is a substring test: with "ABC" present, code "AB" is
								// not appended. Codes are separated by ";", so an empty string
								// followed by codes A and B gives "A;B".
								if (!icc.ParticipationPrerequisites.Contains(code))
								{
									if (!string.IsNullOrEmpty(icc.ParticipationPrerequisites))
										icc.ParticipationPrerequisites += ";";
									icc.ParticipationPrerequisites += code;
								}
							}
							else
								if(eVTV.Name.Equals(SR.ContractParticipationPrerequisites_Diagnoses))
								{
									// Einschreibediagnosen
									try
									{
										if (eVTV.HasChildNodes)
										{
											foreach (XmlElement eWD in eVTV.ChildNodes)
											{
												WriteInDiagnosis wd = new WriteInDiagnosis();
												wd.Code = XMLHelper.GetAttribute(eWD, SR.ContractParticipationPrerequisites_DiagnosesCode);
												wd.IsAssured = XMLHelper.GetAttributeBool(eWD, SR.ContractParticipationPrerequisites_DiagnosesIsAssured);
												wd.IsSuspicious = XMLHelper.GetAttributeBool(eWD, SR.ContractParticipationPrerequisites_DiagnosesIsSuspicious);
												// Write-in diagnoses go into this instance's
												// container, not icc's, so for module contracts they
												// land in the root.
												this.WriteInDiagnoses.Add(wd);
											}
										}
									}
									catch (Exception ex)
									{
										throw new Exception(ex.Message);
									}
								}
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message);
				}

				try
				{
					//  DokumentationstypContainer
					eleKBVCont = XMLHelper.GetElement(eleContract, SR.DocumentationTypeList);
					if (eleKBVCont != null && eleKBVCont.HasChildNodes)
					{
						foreach (XmlElement eDT in eleKBVCont.ChildNodes)
						{
							DocumentationType dt = new DocumentationType();
							dt.Name = XMLHelper.GetAttribute(eDT, SR.DocumentationTypeList_Typ);
							dt.DayDateValidFrom = this.ParseDayDateFrom(eDT);
							dt.DayDateValidUntil = this.ParseDayDateUntil(eDT);
							dt.ReferenceValidFrom = ParseReferenceDateFrom(eDT);
							dt.ReferenceValidUntil = ParseReferenceDateUntil(eDT);
							// Both requirement flags go through bool.Parse and must be present and
							// valid.
							dt.IsRequiredForAccounting = bool.Parse(XMLHelper.GetAttribute(eDT, SR.DocumentationTypeList_IsRequiredForAccounting));
							dt.IsRequiredForDocumentation = bool.Parse(XMLHelper.GetAttribute(eDT, SR.DocumentationTypeList_IsRequiredForDocumentation));
							icc.DocumentationTypes.Add(dt);
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message);
				}

				try
				{
					//  MetaInformationscontainer
					eleKBVCont = XMLHelper.GetElement(eleContract, SR.MetaInformationList);
					if (eleKBVCont != null && eleKBVCont.HasChildNodes)
					{
						foreach (XmlElement eMI in eleKBVCont.ChildNodes)
						{
							MetaInformation mi = new MetaInformation();
							mi.Name = XMLHelper.GetAttribute(eMI, SR.MetaInformation_Name);
							// The Name attribute must match a MetaInformationType member exactly,
							// since this Enum.Parse overload is case-sensitive; otherwise the
							// parse fails.
							mi.InformationType = (MetaInformationType)Enum.Parse(typeof(MetaInformationType), mi.Name);
							mi.ReferenceValidFrom = ParseReferenceDateFrom(eMI);
							mi.ReferenceValidUntil = ParseReferenceDateUntil(eMI);
							mi.DayDateValidFrom = ParseDayDateFrom(eMI);
							mi.DayDateValidUntil = ParseDayDateUntil(eMI);
							// IsOnline keeps its default when the attribute is absent;
							// GetDispatchType reads this flag.
							if (eMI.HasAttribute(SR.MetaInformation_IsOnline))
								mi.IsOnline = bool.Parse(XMLHelper.GetAttribute(eMI, SR.MetaInformation_IsOnline));
							if (eMI.HasAttribute(SR.MetaInformation_HpmResultat))
								mi.HpmResultat = XMLHelper.GetAttribute(eMI, SR.MetaInformation_HpmResultat);
							if (eMI.HasAttribute(SR.MetaInformation_Routing))
								mi.Routing = XMLHelper.GetAttribute(eMI, SR.MetaInformation_Routing);

							// Passing mi makes region and IK conditions without own dates inherit
							// mi's day dates, or its reference dates when the day dates are unset.
							mi.Conditions = GetConditions(eMI, mi);

							icc.MetaInformations.Add(mi);
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message);
				}

				try
				{
					//  Arztgruppenzuordnungscontainer
					eleKBVCont = XMLHelper.GetElement(eleContract, SR.ValidDoctorTypeList);
					if (eleKBVCont != null && eleKBVCont.HasChildNodes)
					{
						foreach (XmlElement eVDT in eleKBVCont.ChildNodes)
						{
							DoctorType vdt = new DoctorType();
							vdt.Id = int.Parse(XMLHelper.GetAttribute(eVDT, SR.DoctorTypeList_Id));
							vdt.Name = XMLHelper.GetAttribute(eVDT, SR.DoctorTypeList_Name);
							// Doctor types are deduplicated by Id; the first name read for an id
							// is kept.
							if (icc.ValidDoctorTypes.FindById(vdt.Id) == null)
								icc.ValidDoctorTypes.Add(vdt);
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message);
				}

				//  Anlagecontainer
				eleKBVCont = XMLHelper.GetElement(eleContract, SR.Attachments);
				// This attachment section has no try block, so its exceptions reach the caller
				// with their original type.
				if (eleKBVCont != null && eleKBVCont.HasChildNodes)
				{
					foreach (XmlElement eAC in eleKBVCont.ChildNodes)
					{
                        string at = XMLHelper.GetAttribute(eAC, SR.Attachment_Name);
                        // Only named attachment entries with children are kept, each typed as
                        // external link; objects without a URL are skipped.
                        if (!string.IsNullOrEmpty(at) && eAC.HasChildNodes)
                        {
                            Attachment attachment = new Attachment();
                            attachment.Title = at;
                            attachment.Id = XMLHelper.GetAttribute(eAC, SR.Attachment_ID);
                            attachment.AT = AttachmentType.ExternalLink;
                            icc.Attachments.Add(attachment);
                            
                            foreach(XmlElement eAO in eAC.ChildNodes){
                                string link = XMLHelper.GetAttribute(eAO, SR.Attachment_URL);
                                if(!string.IsNullOrEmpty(link))
                                {
                                    AttachmentObject ao = new AttachmentObject();
                                    ao.AOType = AttachmentObjectType.ExternalLink;
                                    ao.Id = XMLHelper.GetAttribute(eAO, SR.Attachment_ID);
                                    ao.Link = link;
                                    ao.Text = XMLHelper.GetAttribute(eAO, SR.Attachment_Text);
                                    ao.Title = XMLHelper.GetAttribute(eAO, SR.Attachment_Title);
                                    attachment.Add(ao);
                                }
                            }
                        }
					}
				}

                // Eventtemplatecontainer
                eleKBVCont = XMLHelper.GetElement(eleContract, SR.EventTemplates);
                if (eleKBVCont != null && eleKBVCont.HasChildNodes)
                {
                    foreach (XmlElement etpl in eleKBVCont.ChildNodes)
                    {
                        string tplName = XMLHelper.GetAttribute(etpl, SR.EventTemplate_Description);
                        // Templates need a description and children; the two known child sections
                        // add assemblies and shipping methods, and other children are ignored.
                        if (!string.IsNullOrEmpty(tplName) && etpl.HasChildNodes)
                        {
                            EventTemplate eventTemplate = new EventTemplate();
                            eventTemplate.Description = tplName;
                            eventTemplate.Id = XMLHelper.GetAttribute(etpl, SR.Attribute_IDU);
                            eventTemplate.ValidFrom = XMLHelper.GetAttributeDateTime(etpl, SR.EventTemplate_ValidFrom);
                            eventTemplate.ValidUntil = XMLHelper.GetAttributeDateTime(etpl, SR.EventTemplate_ValidUntil);
                            eventTemplate.AcceptanceFrom = XMLHelper.GetAttributeDateTime(etpl, SR.EventTemplate_AcceptanceFrom);
                            eventTemplate.AcceptanceUntil = XMLHelper.GetAttributeDateTime(etpl, SR.EventTemplate_AcceptanceUntil);
                            eventTemplate.DisplayName = XMLHelper.GetAttribute(etpl, SR.EventTemplate_DisplayName);
                            eventTemplate.TemplateType = XMLHelper.GetAttribute(etpl, SR.EventTemplate_Type);
                            eventTemplate.VersandArtKasse = XMLHelper.GetAttributeBool(etpl, SR.EventTemplate_IstVersandartKasse);
                            eventTemplate.WeiterverarbeitungAutomatischZugelassen = XMLHelper.GetAttributeBool(etpl, SR.EventTemplate_WeiterverarbeitungAutomatischZugelassen);
                            eventTemplate.MindestsignaturEbene = XMLHelper.GetAttribute(etpl, SR.EventTemplate_MindestsignaturEbene);
                            eventTemplate.Versionsnummer = XMLHelper.GetAttribute(etpl, SR.EventTemplate_VersionNr);
                            icc.EventTemplates.Add(eventTemplate);
                            foreach(XmlElement childElem in etpl.ChildNodes) {

                                if (childElem.Name.Equals(SR.Assemblies))
                                {

                                    foreach (XmlElement eAS in childElem.ChildNodes)
                                    {
                                        Assembly assembly = new Assembly();
                                        assembly.Id = XMLHelper.GetAttribute(eAS, SR.Attribute_IDU);
                                        assembly.DocumentTemplateId = XMLHelper.GetAttribute(eAS, SR.Assembly_DocumentTemplateId);
                                        assembly.IsPrimary = XMLHelper.GetAttributeBool(eAS, SR.Assembly_IsPrimary);
                                        assembly.DisplayName = XMLHelper.GetAttribute(eAS, SR.Assembly_DisplayName);
                                        assembly.HasToBeShown = XMLHelper.GetAttributeBool(eAS, SR.Assembly_HasToBeShown);
                                        assembly.SignType = XMLHelper.GetAttribute(eAS, SR.Assembly_Sign);
                                        eventTemplate.Add(assembly);
                                    }
                                }
                                else if (childElem.Name.Equals(SR.ShippingMethods))
                                {
                                    foreach (XmlElement eSM in childElem.ChildNodes)
                                    {
                                        BaseInformation baseInformation = new BaseInformation();
                                        baseInformation.Id = XMLHelper.GetAttribute(eSM, SR.Attribute_IDU);
                                        baseInformation.Name = XMLHelper.GetAttribute(eSM, SR.ShippingMethod_Name);
                                        eventTemplate.Add(baseInformation);
                                    }

                                }

                            }
                        }
                    }
                }

                // Documenttemplatecontainer
                eleKBVCont = XMLHelper.GetElement(eleContract, SR.DocumentTemplates);
                if (eleKBVCont != null && eleKBVCont.HasChildNodes)
                {
                    foreach (XmlElement doctpl in eleKBVCont.ChildNodes)
                    {
                        // Every child becomes a document template, without filtering by element
                        // name.
                        DocumentTemplate documentTemplate = new DocumentTemplate();
                        documentTemplate.Name = XMLHelper.GetAttribute(doctpl, SR.DocumentTemplate_Name);
                        documentTemplate.Id = XMLHelper.GetAttribute(doctpl, SR.Attribute_IDU);
                        documentTemplate.DocumentTemplateType = XMLHelper.GetAttribute(doctpl, SR.DocumentTemplate_Type);
                        documentTemplate.HasToBeArchievedAsPDF = XMLHelper.GetAttributeBool(doctpl, SR.DocumentTemplate_Archieve);
                        icc.DocumentTemplates.Add(documentTemplate);
                    }
                }


				//  nur relevant wenn an einer Region teilgenommen wird
				bool inRegion = false;
				// Same coverage test as in SetSVD, run against this instance's KVRegions at
				// today's date. Without coverage, icc gets no coding assistances, software
				// functions or fee annexes, the fallback fee annex included.
				foreach (long region in validKVRegions)
				{
					if (this.IsInRegion(region, DateTime.Today))
					{
						inRegion = true;
						break;
					}
				}
				if (inRegion)
				{
					try
					{
						//  CodingAssistances
						eleKBVCont = XMLHelper.GetElement(eleContract, SR.CodingAssistances);
						if (eleKBVCont != null && eleKBVCont.HasChildNodes)
						{
							foreach (XmlElement eKH in eleKBVCont.ChildNodes)
							{
								CodingAssistance ca = new CodingAssistance();
								ca.Id = XMLHelper.GetAttribute(eKH, SR.Attribute_IDU);
								ca.Description = XMLHelper.GetAttribute(eKH, SR.Attribute_Description);
								// An assistance element without children is not added at all.
								if (eKH.HasChildNodes)
								{
									// Trigger
									foreach (XmlElement eKHT in XMLHelper.GetElementsOf(eKH, SR.CA_Trigger))
									{
										CodingAssistanceTriggerExclusion cate = new CodingAssistanceTriggerExclusion();
										cate.TriggerOrExclusion = true;
										string temp = XMLHelper.GetAttribute(eKHT, SR.CA_Operator);
										// "UND" maps to AND, "ODER" to OR, anything else to
										// Undefined; GetCodingAssistance tests only for AND.
										cate.Operator = temp.Equals("UND") ? CodingLogicOperator.AND : temp.Equals("ODER") ? CodingLogicOperator.OR : CodingLogicOperator.Undefined;
										foreach (XmlElement eKHT_Diagnoses in XMLHelper.GetElementsOf(eKHT, SR.CA_Diagnoses))
										{
											CodingAssistanceDiagnoses cad = new CodingAssistanceDiagnoses();
											temp = XMLHelper.GetAttribute(eKHT_Diagnoses, SR.CA_Operator);
											cad.Operator = temp.Equals("UND") ? CodingLogicOperator.AND : temp.Equals("ODER") ? CodingLogicOperator.OR : CodingLogicOperator.Undefined;
											foreach (XmlElement eKH_Diagnosis in eKHT_Diagnoses.ChildNodes)
											{
												CodingAssistanceDiagnosis cad_Diagnosis = new CodingAssistanceDiagnosis();
												cad_Diagnosis.Code = XMLHelper.GetAttribute(eKH_Diagnosis, SR.CA_Code);
												cad_Diagnosis.Description = XMLHelper.GetAttribute(eKH_Diagnosis, SR.Attribute_DescriptionLower);
												cad_Diagnosis.Sureness = XMLHelper.GetAttribute(eKH_Diagnosis, SR.CA_Sureness);
												cad_Diagnosis.Localisation = XMLHelper.GetAttribute(eKH_Diagnosis, SR.CA_Localisation);

												// Entries with equal code, sureness and localisation
												// are stored once per group; the description is not
												// compared.
												if (!cad.Diagnoses.Exists(p =>
															p.Code.Equals(cad_Diagnosis.Code) &&
															p.Sureness.Equals(cad_Diagnosis.Sureness) &&
															p.Localisation.Equals(cad_Diagnosis.Localisation)))
													cad.Diagnoses.Add(cad_Diagnosis);
											}
											cate.Diagnoses.Add(cad);
										}
										ca.Triggers.Add(cate);
									}

									// Exclusions
									foreach (XmlElement eKHE in XMLHelper.GetElementsOf(eKH, SR.CA_Exclusion))
									{
										// Exclusions are parsed like triggers but flagged false in
										// TriggerOrExclusion and stored in a separate list.
										CodingAssistanceTriggerExclusion cate = new CodingAssistanceTriggerExclusion();
										cate.TriggerOrExclusion = false;
										string temp = XMLHelper.GetAttribute(eKHE, SR.CA_Operator);
										cate.Operator = temp.Equals("UND") ? CodingLogicOperator.AND : temp.Equals("ODER") ? CodingLogicOperator.OR : CodingLogicOperator.Undefined;
										foreach (XmlElement eKHE_Diagnosis in XMLHelper.GetElementsOf(eKHE, SR.CA_Diagnoses))
										{
											CodingAssistanceDiagnoses cad = new CodingAssistanceDiagnoses();
											temp = XMLHelper.GetAttribute(eKHE_Diagnosis, SR.CA_Operator);
											cad.Operator = temp.Equals("UND") ? CodingLogicOperator.AND : temp.Equals("ODER") ? CodingLogicOperator.OR : CodingLogicOperator.Undefined;
											foreach (XmlElement eKH_Diagnosis in eKHE_Diagnosis.ChildNodes)
											{
												CodingAssistanceDiagnosis cad_Diagnosis = new CodingAssistanceDiagnosis();
												cad_Diagnosis.Code = XMLHelper.GetAttribute(eKH_Diagnosis, SR.CA_Code);
												cad_Diagnosis.Description = XMLHelper.GetAttribute(eKH_Diagnosis, SR.Attribute_DescriptionLower);
												cad_Diagnosis.Sureness = XMLHelper.GetAttribute(eKH_Diagnosis, SR.CA_Sureness);
												cad_Diagnosis.Localisation = XMLHelper.GetAttribute(eKH_Diagnosis, SR.CA_Localisation);

												if (!cad.Diagnoses.Exists(p =>
														p.Code.Equals(cad_Diagnosis.Code) &&
														p.Sureness.Equals(cad_Diagnosis.Sureness) &&
														p.Localisation.Equals(cad_Diagnosis.Localisation)))
													cad.Diagnoses.Add(cad_Diagnosis);
											}
											cate.Diagnoses.Add(cad);
										}
										ca.Exclusions.Add(cate);
									}

									// Aktionen
									XmlElement eleKHC = XMLHelper.GetElement(eKH, SR.CA_Action);
									if (eleKHC != null)
									{
										// hole den Hinweis
										XmlElement eleKHC_Hint = XMLHelper.GetElement(eleKHC, SR.CA_Hint);
										// A missing hint element leaves the action's hint as it
										// was.
										if (eleKHC_Hint != null)
										{
											ca.Action.Hint.Id = XMLHelper.GetAttribute(eleKHC_Hint, SR.Attribute_IDU);
											ca.Action.Hint.Message = XMLHelper.GetAttribute(eleKHC_Hint, SR.Attribute_Text);
										}

										// hole den Diagnoseselektor
										XmlElement eleKHC_DiagnosesSelector = XMLHelper.GetElement(eleKHC, SR.CA_DiagnosesSelector);
										if (eleKHC_DiagnosesSelector != null)
										{
											ca.Action.DiagnosesSelector.SelectionType = XMLHelper.GetAttribute(eleKHC_DiagnosesSelector, SR.CA_SelectionType);

											foreach (XmlElement eDS in eleKHC_DiagnosesSelector.ChildNodes)
											{
												CodingAssistanceDiagnosis cad_Diagnosis = new CodingAssistanceDiagnosis();
												cad_Diagnosis.Code = XMLHelper.GetAttribute(eDS, SR.CA_Code);
												cad_Diagnosis.Description = XMLHelper.GetAttribute(eDS, SR.Attribute_DescriptionLower);
												cad_Diagnosis.Sureness = XMLHelper.GetAttribute(eDS, SR.CA_Sureness);
												cad_Diagnosis.Localisation = XMLHelper.GetAttribute(eDS, SR.CA_Localisation);
												if (!ca.Action.DiagnosesSelector.Diagnoses.Exists(p =>
														p.Code.Equals(cad_Diagnosis.Code) &&
														p.Sureness.Equals(cad_Diagnosis.Sureness) &&
														p.Localisation.Equals(cad_Diagnosis.Localisation)))
													ca.Action.DiagnosesSelector.Diagnoses.Add(cad_Diagnosis);
											}
										}
									}

									// hole die Bedingungen
									ca.Conditions = GetConditions(eKH, null);

									icc.CodingAssistances.Add(ca);
								}
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}

					try
					{
						//  EinheitlicherBewertungsmaßstab/SoftwareContractFunctions
						eleKBVCont = XMLHelper.GetElement(eleContract, SR.ContractSoftwareFunctionList);
						// Software functions are parsed before fee annexes; for the root contract
						// this lets AddContractSpecificVirtualRules see ABRD970 or ABRD1062 while
						// it processes services.
						if (eleKBVCont != null && eleKBVCont.HasChildNodes)
						{
							foreach (XmlElement eiv in eleKBVCont.ChildNodes)
							{
								SoftwareContractFunction s = new SoftwareContractFunction();
								s.Id = XMLHelper.GetAttribute(eiv, SR.SoftwareFunction_Id);
								s.Conditions = GetConditions(eiv, null);
								icc.SoftwareContractFunctions.Add(s);
							}
						}
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message);
					}

					//  FeeAnnexcontainer
					if (XMLHelper.GetElement(eleContract, SR.FeeAnnexList) != null)
					{
						foreach (XmlElement eleKBVFeeAnnexCol in XMLHelper.GetChildElementsOf(eleContract, SR.FeeAnnexList))
						{
							// Only children named FeeAnnex are parsed; each is added to icc before
							// its services, so a failure midway leaves a partly filled fee annex
							// in place.
							if (eleKBVFeeAnnexCol.Name.Equals(SR.FeeAnnex))
							{
								try
								{
									FeeAnnex fa = new FeeAnnex();
									fa.IdentifyingName = XMLHelper.GetAttribute(eleKBVFeeAnnexCol, SR.FeeAnnex_Identificator);
									fa.Description = XMLHelper.GetAttribute(eleKBVFeeAnnexCol, SR.Attribute_Description);
									fa.ValidFrom = this.ParseReferenceDateFrom(eleKBVFeeAnnexCol);
									fa.ValidUntil = this.ParseReferenceDateUntil(eleKBVFeeAnnexCol);
									icc.FeeAnnexes.Add(fa);
									if (XMLHelper.GetElement(eleKBVFeeAnnexCol, "leistungen") != null)
									{
										foreach (XmlElement eleKBVCypher in XMLHelper.GetChildElementsOf(eleKBVFeeAnnexCol, "leistungen"))
										{
											Cypher cy = new Cypher();
											cy.Short = XMLHelper.GetAttribute(eleKBVCypher, SR.Attribute_Cypher);

											// Service dates use DateTime.Parse with the current
											// culture and throw on malformed text, unlike the
											// ParseDate helpers, which fall back to MinValue.
											if (eleKBVCypher.HasAttribute(SR.Attribute_ValidFromReferenceDate))
												cy.ValidFrom = DateTime.Parse(XMLHelper.GetAttribute(eleKBVCypher, SR.Attribute_ValidFromReferenceDate));

											if (eleKBVCypher.HasAttribute(SR.Attribute_ValidUntilReferenceDate))
												cy.ValidUntil = DateTime.Parse(XMLHelper.GetAttribute(eleKBVCypher, SR.Attribute_ValidUntilReferenceDate));

											if (eleKBVCypher.HasAttribute(SR.Cypher_CypherType))
											{
												// Hyphens are removed before Enum.Parse, so a type
												// text "A-B" must match a member named "AB"; without
												// the attribute the type is Leistung.
												cy.Type = (CypherType)Enum.Parse(typeof(CypherType), XMLHelper.GetAttribute(eleKBVCypher, SR.Cypher_CypherType).ToString().Replace("-", string.Empty));
												cy.IsPraxisFee = cy.Type.Equals(CypherType.Praxisgebühr);
												cy.IsBlankoZiffer = cy.Type.Equals(CypherType.Blankoziffer);
											}
											else
											{
												cy.Type = CypherType.Leistung;
											}

											cy.Conditions = GetConditions(eleKBVCypher, null);

											{
												// alle Propertys holen und in der Leistung zufügen
												try
												{
													// Each child of the properties element becomes a
													// CypherProperty, but only children named Property
													// receive description, id and default flag.
													foreach (XmlElement eleKBVPropertys in XMLHelper.GetChildElementsOf(eleKBVCypher, SR.CypherList_Properties))
													{
														CypherProperty oProp = new CypherProperty();
														if (eleKBVPropertys.Name.Equals(SR.CypherList_Property))
														{
															oProp.Description = XMLHelper.GetAttribute(eleKBVPropertys, SR.Attribute_Description);
															oProp.ID = XMLHelper.GetAttribute(eleKBVPropertys, SR.Attribute_IDU);
															oProp.IsDefault = XMLHelper.GetAttributeBool(eleKBVPropertys, SR.Attribute_IsDefault);
														}

														if (eleKBVPropertys.HasChildNodes)
														{
															// Property children are dispatched by name; any name
															// outside the four handled throws with the property
															// description and the contract id.
															foreach (XmlElement eleKBVCypherProperty in eleKBVPropertys.ChildNodes)
																switch (eleKBVCypherProperty.Name)
																{
																	case "betraege":
																		if (eleKBVCypherProperty.HasChildNodes)
																		{
																			foreach (XmlElement eleKBVCypherAmount in eleKBVCypherProperty.ChildNodes)
																			{
																				oProp.Amounts.Add(ParseCypherAmount(eleKBVCypherAmount));
																			}
																		}
																		break;
																	case "leistungsinhalt": oProp.Content = eleKBVCypherProperty.InnerText; break;
																	case "verguetungsregeln": oProp.Rules = eleKBVCypherProperty.InnerText; break;
																	// Conditions are read from the property element
																	// itself, not from this child.
																	case "bedingungen":
																		oProp.Conditions = GetConditions(eleKBVPropertys, null);
																		break;
																	default: throw new Exception("neues Tag bei Leistungen: " + XMLHelper.GetAttribute(eleKBVPropertys, SR.DescriptionList_Description) + Environment.NewLine + "Vertrag: " + icc.IdentifyingName);
																}
														}
														cy.Properties.Add(oProp);
													}
												}
												catch (Exception ex)
												{
													throw new Exception(ex.Message);
												}

												// Alle Regeln holen
												XmlElement eleKBVCypherRules = XMLHelper.GetElement(eleKBVCypher, SR.RuleList);
												if (eleKBVCypherRules != null && eleKBVCypherRules.HasChildNodes)
												{
													foreach (XmlElement eleKBVValidRules in eleKBVCypherRules.ChildNodes)
													{
														try
														{
															BaseRule br = null;
															// The rule element name selects the rule type; every
															// type except the required-information rule is built
															// only when includingRules is true, and an unknown
															// name throws.
															switch (eleKBVValidRules.Name)
															{
																case "alter":
																	if (includingRules)
																	{
																		try
																		{
																			// Alter
																			RuleAge ltRuleAge = new RuleAge();

																			// Dots become commas before parsing with the de-DE
																			// culture, so "12.5" turns into "12,5" and reads as
																			// 12.5.
																			if (eleKBVValidRules.HasAttribute(SR.Attribute_Min))
																				ltRuleAge.Min = double.Parse(XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Min).Replace(".", ","), System.Globalization.CultureInfo.GetCultureInfo("de-DE"));

																			if (eleKBVValidRules.HasAttribute(SR.Attribute_Max))
																				ltRuleAge.Max = double.Parse(XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Max).Replace(".", ","), System.Globalization.CultureInfo.GetCultureInfo("de-DE"));

																			if (eleKBVValidRules.HasAttribute(SR.Attribute_Include))
																				ltRuleAge.Include = bool.Parse(XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Include));

																			ltRuleAge.Type = XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_TimeUnit);
																			// Only the four listed time units produce a rule;
																			// any other unit leaves br null, and the age rule is
																			// not added.
																			switch (ltRuleAge.Type)
																			{
																				case "Lebenstag": br = ltRuleAge; break;
																				case "Lebenswoche": br = ltRuleAge; break;
																				case "Lebensmonat": br = ltRuleAge; break;
																				case "Lebensjahr": br = ltRuleAge; break;
																			}
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "anzahl":
																	if (includingRules)
																	{
																		try
																		{
																			// Anzahl
																			RuleQuantity ltRuleQuantity = new RuleQuantity();
																			ltRuleQuantity.InSumWithOtherCyphers = string.Empty;

																			// Max becomes Quantity when present; otherwise
																			// Quantity keeps its default.
																			if (eleKBVValidRules.HasAttribute(SR.Attribute_Max))
																				ltRuleQuantity.Quantity = int.Parse(XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Max));

																			string val = string.Empty;
																			if (XMLHelper.ExistsElement(eleKBVValidRules, SR.RuleList_RuleQuantity_GroupValues))
																			{
																				foreach (XmlElement eRGV in XMLHelper.GetElementsOf(eleKBVValidRules, SR.RuleList_RuleQuantity_GroupValues))
																				{
																					if (eRGV.HasChildNodes)
																					{
																						foreach (XmlElement eiv in eRGV.ChildNodes)
																						{
																							string t = XMLHelper.GetAttributeValueOf(eiv, SR.Cypher_Ref, SR.Attribute_Cypher);
																							if (!string.IsNullOrEmpty(t))
																							{
																								// Referenced services from all group value elements
																								// are joined with ";", so refs "a" and then "b" give
																								// "a;b".
																								val = val + (val.Length > 0 ? ";" : string.Empty) + t;
																							}
																						}
																					}
																				}
																			}

																			ltRuleQuantity.InSumWithOtherCyphers = val;
																			br = ltRuleQuantity;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "arztfunktion":
																	if (includingRules)
																	{
																		try
																		{
																			// Arztfunktion
																			RuleDoctorFunction rule = new RuleDoctorFunction();

																			if (eleKBVValidRules.HasAttribute(SR.Attribute_Include))
																				rule.Include = bool.Parse(XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Include));

																			rule.DoctorFunction = new DoctorFunction();
																			rule.DoctorFunction.Name = XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_DoctorFunction);
																			br = rule;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "diagnoseausschluss":
																	if (includingRules)
																	{
																		try
																		{
																			// Diagnoseausschluss
																			RuleDiagnosis rule = new RuleDiagnosis();

																			XmlNodeList lst = null;
																			// When the excludes element exists, its assureness
																			// and permanent flag are set on IncludeList while
																			// the listed codes go to ExcludeList; the permanent
																			// flag is required here, and bool.Parse throws
																			// without it.
																			lst = XMLHelper.GetChildElementsOf(eleKBVValidRules, SR.RuleList_RuleDiagnosis_Excludes);
																			if (lst != null)
																			{
																				XmlElement e = XMLHelper.GetElement(eleKBVValidRules, SR.RuleList_RuleDiagnosis_Excludes);
																				rule.IncludeList.DiagnoseAssureness = XMLHelper.GetAttribute(e, SR.Attribute_DiagnoseAssureness);
																				rule.IncludeList.IsPermanentDiagnosis = bool.Parse(XMLHelper.GetAttribute(e, SR.Attribute_IsPermanentDiagnose));

																				foreach (XmlElement el in lst)
																					if (el.Name.Equals(SR.RuleList_RuleDiagnosis_Exclude))
																					{
																						ParseDiagnose(rule.ExcludeList, el);
																					}
																			}
																			br = rule;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "diagnoseeinschluss":
																	if (includingRules)
																	{
																		try
																		{
																			// Diagnoseeinschluss
																			RuleDiagnosis rule = new RuleDiagnosis();

																			XmlNodeList lst = null;
																			lst = XMLHelper.GetChildElementsOf(eleKBVValidRules, SR.RuleList_RuleDiagnosis_Includes);
																			if (lst != null)
																			{
																				XmlElement e = XMLHelper.GetElement(eleKBVValidRules, SR.RuleList_RuleDiagnosis_Includes);
																				rule.IncludeList.DiagnoseAssureness = XMLHelper.GetAttribute(e, SR.Attribute_DiagnoseAssureness);

																				// Unlike the exclusion case, the permanent flag is
																				// optional here.
																				if (e.HasAttribute(SR.Attribute_IsPermanentDiagnose))
																					rule.IncludeList.IsPermanentDiagnosis = bool.Parse(XMLHelper.GetAttribute(e, SR.Attribute_IsPermanentDiagnose));

																				foreach (XmlElement el in lst)
																					if (el.Name.Equals(SR.RuleList_RuleDiagnosis_Include))
																					{
																						ParseDiagnose(rule.IncludeList, el);
																					}

																			}
																			br = rule;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "erforderlicheAngabe":
																	try
																	{
																		RuleRequiredInformation rule = new RuleRequiredInformation();
																		rule.Type = XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Information);
																		rule.Hint = XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Hint);
																		rule.RegExPattern = XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_RegExPattern);
																		br = rule;
																	}
																	catch (Exception ex)
																	{
																		throw new Exception(ex.Message);
																	}

																	break;
																case "geschlecht":
																	if (includingRules)
																	{
																		try
																		{
																			// Geschlecht
																			RuleGender rule = new RuleGender();
																			rule.Gender = XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Value);
																			if (eleKBVValidRules.HasAttribute(SR.Attribute_Include))
																				rule.Include = bool.Parse(XMLHelper.GetAttribute(eleKBVValidRules, SR.Attribute_Include));
																			br = rule;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "leistungsausschluss":
																	if (includingRules)
																	{
																		try
																		{
																			// Leistungsausschluss
																			RuleCypher rule = new RuleCypher();

																			if (XMLHelper.ExistsElement(eleKBVValidRules, SR.RuleList_RuleCypher_ExcludeLeistung))
																			{
																				// Only the first service reference under the exclude
																				// element is taken; the diagnosis exceptions attach
																				// to the error object returned for it.
																				XmlElement el = XMLHelper.GetElement(XMLHelper.GetElement(eleKBVValidRules, SR.RuleList_RuleCypher_ExcludeLeistung), SR.Cypher_Ref);
																				if (el != null)
																				{
																					RuleCypherError err = rule.AddExcludeCypher(XMLHelper.GetAttribute(el, SR.Attribute_Cypher));

																					// Leistungsausschluss Diagnosen prüfen
																					el = XMLHelper.GetElement(eleKBVValidRules, SR.RuleList_RuleCypher_DiagnosesExclude);
																					if (el != null)
																					{
																						err.DiagnoseAssureness = XMLHelper.GetAttribute(el, SR.Attribute_DiagnoseAssureness);
																						if (el.HasChildNodes)
																						{
																							foreach (XmlElement elem in el.ChildNodes)
																							{
																								if (elem.Name.Equals(SR.RuleList_RuleCypher_DiagnosisExclude))
																								{
																									ParseDiagnose(err.DiagnoseException, elem);
																								}
																							}
																						}
																					}
																				}
																			}
																			br = rule;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "leistungseinschluss":
																	if (includingRules)
																	{
																		try
																		{
																			// Leistungseinschluss
																			RuleCypher rule = new RuleCypher();

																			if (XMLHelper.ExistsElement(eleKBVValidRules, SR.RuleList_RuleCypher_IncludeLeistung))
																			{
																				// Every child of the include element adds one
																				// included service.
																				foreach (XmlElement el in XMLHelper.GetElement(eleKBVValidRules, SR.RuleList_RuleCypher_IncludeLeistung).ChildNodes)
																				{
																					rule.AddIncludeCypher(XMLHelper.GetAttribute(el, SR.Attribute_Cypher));
																				}
																			}
																			br = rule;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																case "tagesausschluss":
																	if (includingRules)
																	{
																		try
																		{
																			// Tagesausschluss
																			RuleHoliday rule = new RuleHoliday();
																			XmlElement el = XMLHelper.GetElement(eleKBVValidRules, SR.RuleList_RuleDayExclude_Weekdays);
																			if (el != null)
																			{
																				foreach (XmlElement ele in el)
																				{
																					if (ele.Name.Equals(SR.RuleList_RuleDayExclude_Weekday))
																					{
																						// Inclusion becomes false as soon as one weekday or
																						// holiday is found, and the days are joined with
																						// ";".
																						rule.Inclusion = false;
																						if (!string.IsNullOrEmpty(rule.WeekDays))
																							rule.WeekDays += ";";
																						rule.WeekDays += XMLHelper.GetAttribute(ele, SR.Attribute_Day);
																					}
																				}
																			}
																			el = XMLHelper.GetElement(eleKBVValidRules, SR.RuleList_RuleDayExclude_Holidays);
																			if (el != null)
																			{
																				foreach (XmlElement ele in el)
																				{
																					if (ele.Name.Equals(SR.RuleList_RuleDayExclude_Holiday))
																					{
																						rule.Inclusion = false;
																						if (!string.IsNullOrEmpty(rule.HoliDays))
																							rule.HoliDays += ";";
																						rule.HoliDays += XMLHelper.GetAttribute(ele, SR.Attribute_Day);
																					}
																				}
																			}
																			br = rule;
																		}
																		catch (Exception ex)
																		{
																			throw new Exception(ex.Message);
																		}
																	}
																	break;
																default: throw new Exception("Neuer Ziffern Validator!" + icc.IdentifyingName + ": " + cy.Short + " - " + eleKBVValidRules.Name);
															}

															// Error, time ranges and validity dates are read
															// from the rule element for every created rule;
															// conditions only when a condition element exists.
															if (br != null)
															{
																ParseError(br, eleKBVValidRules);
																ParseTimeRanges(br, eleKBVValidRules);
																ParseValidTimes(br, eleKBVValidRules);

																// Bedingung nur auf der tiefsten Ebene zulassen, so lange keine Möglichkeit gefunden wurde
																if (XMLHelper.GetElement(eleKBVValidRules, SR.Condition) != null)
																{
																	br.Conditions = GetConditions(eleKBVValidRules, null);
																}

																cy.RuleList.AddRule(br);
															}
														}
														catch (Exception ex)
														{
															throw new Exception(ex.Message);
														}
													}
												}

												// Substitution hinzufügen
												try
												{
													// A substitution element adds a RuleSubstitution
													// with its own dates and target service, with the
													// error read from the invoke child.
													XmlElement els = XMLHelper.GetElement(eleKBVCypher, SR.Substitution);
													if (els != null)
													{
														RuleSubstitution r = new RuleSubstitution();
														ParseValidTimes(r, els);

														r.Cypher = XMLHelper.GetAttribute(els, SR.Attribute_Cypher);
														XmlElement eli = XMLHelper.GetElement(els, SR.Substitution_Invoke);
														if (eli != null)
														{
															ParseError(r, eli);
														}

														if(r != null){
															cy.RuleList.AddRule(r);
														}
													}
												}
												catch (Exception ex)
												{
													throw new Exception(ex.Message);
												}

												// verträge mit ziffer ... hinzufügen
												AddContractSpecificVirtualRules(cy);

												// Virtual rules are added before the service joins
												// the fee annex.
												fa.Cyphers.Add(cy);
											}
										}
									}
									// Wreath services get only a short and optional reference
									// dates, and go into the fee annex's own wreath container that
									// IsKbVCypherWreathCypher searches.
									if (XMLHelper.GetElement(eleKBVFeeAnnexCol, "ziffernkraenze") != null)
									{
										foreach (XmlElement eleKBVKbVCypherKraenze in XMLHelper.GetChildElementsOf(eleKBVFeeAnnexCol, "ziffernkraenze"))
										{
											foreach (XmlElement eleKBVCypher in eleKBVKbVCypherKraenze.ChildNodes)
											{
												Cypher cy = new Cypher();
												cy.Short = XMLHelper.GetAttribute(eleKBVCypher, SR.Attribute_Cypher);

												if (eleKBVCypher.HasAttribute(SR.Attribute_ValidFromReferenceDate))
													cy.ValidFrom = DateTime.Parse(XMLHelper.GetAttribute(eleKBVCypher, SR.Attribute_ValidFromReferenceDate));

												if (eleKBVCypher.HasAttribute(SR.Attribute_ValidUntilReferenceDate))
													cy.ValidUntil = DateTime.Parse(XMLHelper.GetAttribute(eleKBVCypher, SR.Attribute_ValidUntilReferenceDate));

												fa.KbVCypherWreath.Add(cy);
											}
										}
									}
								}
								catch (Exception ex)
								{
									throw new Exception(ex.Message);
								}
							}
						}
					}
					else
					{
						// Without a fee annex list, one fee annex named after the contract
						// identifier is created; its start is ContractOfferStart, so meta
						// information must already be parsed, and it is DateTime.MaxValue when
						// none exists.
						FeeAnnex fa = new FeeAnnex();
						fa.IdentifyingName = icc.IdentifyingName;
						fa.Description = icc.Name;
						fa.ValidFrom = icc.ContractOfferStart;
						icc.FeeAnnexes.Add(fa);
					}
				}
			}
		}

		private void FinishContractData()
		{
		}

		#endregion

		#region --- KBV Parsing

		private ConditionContainer GetConditions(XmlElement e, BaseInformation bi)
		{
			ConditionContainer cc = new ConditionContainer();
			// Returns an empty container when the element has no children or no condition list.
			if (e.HasChildNodes && XMLHelper.GetChildElementsOf(e, SR.Condition) != null)
			{
				// Three condition kinds are recognised by element name; each needs children, and
				// only their include children are parsed.
				foreach (XmlElement eCond in XMLHelper.GetChildElementsOf(e, SR.Condition))
					if (eCond.Name.Equals(SR.Condition_KVRegion) && eCond.HasChildNodes)
					{
                        foreach (XmlElement eiv in eCond.ChildNodes)
						{
							if (eiv.Name.Equals(SR.Condition_KVRegion_Include))
							{
								KVRegion kv = new KVRegion();
								ParseKVRegion(kv, eiv);

								// With bi given, a missing ValidFrom falls back to bi's day-date
								// start, or to its reference start when the day date is MinValue
								// too; ValidUntil follows the same rule. Example: unset day-date
								// start and a reference start of day 3 give the condition a start
								// of day 3.
								if (bi != null)
									if (kv.ValidFrom.Equals(DateTime.MinValue))
										if (bi.DayDateValidFrom.Equals(DateTime.MinValue))
											kv.ValidFrom = bi.ReferenceValidFrom;
										else
											kv.ValidFrom = bi.DayDateValidFrom;

								if (bi != null)
									if (kv.ValidUntil.Equals(DateTime.MinValue))
										if (bi.DayDateValidUntil.Equals(DateTime.MinValue))
											kv.ValidUntil = bi.ReferenceValidUntil;
										else
											kv.ValidUntil = bi.DayDateValidUntil;

								cc.Add(kv);
							}
						}
					}
					else if (eCond.Name.Equals(SR.Condition_IKGroup) && eCond.HasChildNodes)
					{
                        foreach (XmlElement eiv in eCond.ChildNodes)
						{
							if (eiv.Name.Equals(SR.Condition_IKGroup_Include))
							{
								IKConditionGroup ickbv = ParseConditionGroup(eiv);
								
								// Same date inheritance as for regions; ParseConditionGroup throws
								// when the group id is missing.
								if (bi != null)
									if (ickbv.ValidFrom.Equals(DateTime.MinValue))
										if (bi.DayDateValidFrom.Equals(DateTime.MinValue))
											ickbv.ValidFrom = bi.ReferenceValidFrom;
										else
											ickbv.ValidFrom = bi.DayDateValidFrom;

								if (bi != null)
									if (ickbv.ValidUntil.Equals(DateTime.MinValue))
										if (bi.DayDateValidUntil.Equals(DateTime.MinValue))
											ickbv.ValidUntil = bi.ReferenceValidUntil;
										else
											ickbv.ValidUntil = bi.DayDateValidUntil;

								cc.Add(ickbv);
							}
						}
					}
					else if (eCond.Name.Equals(SR.Condition_MainInsurance) && eCond.HasChildNodes)
					{
                        foreach (XmlElement eiv in eCond.ChildNodes)
						{
							if (eiv.Name.Equals(SR.Condition_MainInsurance_Include))
							{
								IKCondition ick = ParseCondition(eiv);

								if (bi != null)
									if (ick.ValidFrom.Equals(DateTime.MinValue))
										if (bi.DayDateValidFrom.Equals(DateTime.MinValue))
											ick.ValidFrom = bi.ReferenceValidFrom;
										else
											ick.ValidFrom = bi.DayDateValidFrom;

								if (bi != null)
									if (ick.ValidUntil.Equals(DateTime.MinValue))
										if (bi.DayDateValidUntil.Equals(DateTime.MinValue))
											ick.ValidUntil = bi.ReferenceValidUntil;
										else
											ick.ValidUntil = bi.DayDateValidUntil;

								cc.Add(ick);
							}
						}
					}
			}

			return cc;
		}

		private void AddContractSpecificVirtualRules(Cypher c)
		{
			// virtuelle Validatoren hinzufügen
			if (this.SoftwareContractFunctions != null && this.SoftwareContractFunctions.SoftwareContractFunctions != null)
				if (this.SoftwareContractFunctions.Exists("ABRD970") || this.SoftwareContractFunctions.Exists("ABRD1062"))
				{
					// Only service 0008 gets the virtual nursing home rule, carrying the service's
					// own dates; the function test reads this instance's functions without region
					// or insurance.
					switch (c.Short)
					{
						case "0008":
							RuleRequiredInformation rri = new RuleRequiredInformation();
							rri.ValidFrom = c.ValidFrom;
							rri.ValidUntil = c.ValidUntil;
							rri.Type = SR.RuleList_RuleRequiredInformation_NursingHomeAddress;
							c.RuleList.AddRule(rri);
							break;
					}
				}
		}

        private IKCondition ParseCondition(XmlElement e)
        {
            IKCondition kc = new IKCondition();
            kc.IK = XMLHelper.GetAttribute(e, SR.RuleList_RuleIKCondition_IK);
            kc.ValidFrom = ParseReferenceDateFrom(e);
            kc.ValidUntil = ParseReferenceDateUntil(e);
            return kc;
        }

        private IKConditionGroup ParseConditionGroup(XmlElement e)
        {
			IKConditionGroup kcg = new IKConditionGroup();
			// The ID attribute is required; long.Parse also throws on non-numeric text.
			if (e.HasAttribute(SR.RuleList_RuleIKCondition_ID))
				kcg.IKGroup = long.Parse(XMLHelper.GetAttribute(e, SR.RuleList_RuleIKCondition_ID));
			else
				throw new Exception("no ik group defined");
			kcg.ValidFrom = ParseReferenceDateFrom(e);
			kcg.ValidUntil = ParseReferenceDateUntil(e);
			return kcg;
        }

		private void ParseDiagnose(List<Diagnosis> dl, XmlElement e)
		{
			if (dl != null && e != null)
			{
				Diagnosis d = ParseDiagnose(e);
				// Adds the diagnosis only when no entry has the same code.
				if (dl.Find(p => p.Code.Equals(d.Code)) == null)
				{
					dl.Add(d);
				}
			}
		}

        private void ParseDiagnose(DiagnosisList dl, XmlElement e)
        {
			if (dl != null && e != null)
			{
				// Duplicate handling is left to the list's AddDiagnose.
				dl.AddDiagnose(ParseDiagnose(e));
			}
        }

        private Diagnosis ParseDiagnose(XmlElement e)
        {
			Diagnosis d = new Diagnosis();
			bool idg = false;
            int maxAge = 0;
			d.Code = XMLHelper.GetAttribute(e, SR.Attribute_Code);

            // Absent or empty attributes give IsGeneric false and LifeYearsMax 0; present values
            // must parse.
            if (!string.IsNullOrEmpty(XMLHelper.GetAttribute(e, SR.Attribute_IsGeneric)))
			{
				idg = bool.Parse(XMLHelper.GetAttribute(e, SR.Attribute_IsGeneric));
			}

            if (!string.IsNullOrEmpty(XMLHelper.GetAttribute(e, SR.Attribute_LifeAgeMax)))
            {
                maxAge = int.Parse(XMLHelper.GetAttribute(e, SR.Attribute_LifeAgeMax));
            }

			d.IsGeneric = idg;
            d.LifeYearsMax = maxAge;

			return d;
        }

        private void ParseError(BaseRule br, XmlElement e)
        {
			if (br != null && e != null)
			{
				XmlElement ele = XMLHelper.GetElement(e, SR.Error);
				if (ele != null)
				{
					// The Id attribute takes precedence over IDU; the message is assigned even
					// when the Text attribute is absent.
					if (ele.HasAttribute(SR.Attribute_Id))
						br.Error.Id = XMLHelper.GetAttribute(ele, SR.Attribute_Id);
					else if (ele.HasAttribute(SR.Attribute_IDU))
						br.Error.Id = XMLHelper.GetAttribute(ele, SR.Attribute_IDU);

					br.Error.Message = XMLHelper.GetAttribute(ele, SR.Attribute_Text);
				}
			}
        }

        private void ParseIKCondition(RuleIKConditionList cl, XmlElement e)
        {
			if (cl != null && e != null)
			{
				cl.AddCondition(ParseCondition(e));
			}
        }

        private void ParseIKConditionGroup(RuleIKConditionList cl, XmlElement e)
        {
			if (cl != null && e != null)
			{
				cl.AddCondition(ParseConditionGroup(e));
			}
        }

        private void ParseTimeRanges(BaseRule br, XmlElement e)
        {
			if (br != null && e != null)
			{
				int temp = 0;
				// Only RuleCypher, RuleQuantity and RuleDiagnosis get time ranges; other rule
				// types are left unchanged.
				if (br is RuleCypher)
				{
					RuleCypher r = br as RuleCypher;
					r.TimeRange = XMLHelper.GetAttribute(e, SR.Attribute_TimeUnit);
					// A missing or non-numeric range defaults to 1, and Before and After to 0, so
					// "3" gives 3 and "" gives 1.
					if (int.TryParse(XMLHelper.GetAttribute(e, SR.Attribute_TimeRange), out temp))
						r.TimeRangeValue = temp;
					else
						r.TimeRangeValue = 1;

					if(int.TryParse(XMLHelper.GetAttribute(e, SR.Attribute_TimeRangeBefore), out temp))
						r.Before = temp;
					else
						r.Before = 0;

					if(int.TryParse(XMLHelper.GetAttribute(e, SR.Attribute_TimeRangeAfter), out temp))
						r.After = temp;
					else
						r.After = 0;
				}
				else if (br is RuleQuantity)
				{
					RuleQuantity r = br as RuleQuantity;
					r.TimeRange = XMLHelper.GetAttribute(e, SR.Attribute_TimeUnit);
					if (int.TryParse(XMLHelper.GetAttribute(e, SR.Attribute_TimeRange), out temp))
						r.TimeRangeQuantity = temp;
					else
						r.TimeRangeQuantity = 1;
				}
				else if (br is RuleDiagnosis)
				{
					RuleDiagnosis r = br as RuleDiagnosis;
					r.TimeRange = XMLHelper.GetAttribute(e, SR.Attribute_TimeUnit);
					if (int.TryParse(XMLHelper.GetAttribute(e, SR.Attribute_TimeRange), out temp))
						r.TimeRangeValue = temp;
					else
						r.TimeRangeValue = 1;
				}
			}
        }

		private void ParseValidTimes(BaseRule br, XmlElement e)
		{
			if (br != null && e != null)
			{
				// Three attribute names are tried in a fixed order for each end, and the first
				// present wins; DateTime.Parse throws on malformed text, and without any of them
				// the existing value stays.
				if (e.HasAttribute(SR.RuleList_RuleValidFrom_From))
					br.ValidFrom = DateTime.Parse(XMLHelper.GetAttribute(e, SR.RuleList_RuleValidFrom_From));
				else if (e.HasAttribute(SR.CypherList_CypherValidFrom))
					br.ValidFrom = DateTime.Parse(XMLHelper.GetAttribute(e, SR.CypherList_CypherValidFrom));
				else if (e.HasAttribute(SR.Attribute_ValidFromReferenceDate))
					br.ValidFrom = DateTime.Parse(XMLHelper.GetAttribute(e, SR.Attribute_ValidFromReferenceDate));

				if (e.HasAttribute(SR.RuleList_RuleValidFrom_Until))
					br.ValidUntil = DateTime.Parse(XMLHelper.GetAttribute(e, SR.RuleList_RuleValidFrom_Until));
				else if (e.HasAttribute(SR.CypherList_CypherValidUntil))
					br.ValidUntil = DateTime.Parse(XMLHelper.GetAttribute(e, SR.CypherList_CypherValidUntil));
				else if (e.HasAttribute(SR.Attribute_ValidUntilReferenceDate))
					br.ValidUntil = DateTime.Parse(XMLHelper.GetAttribute(e, SR.Attribute_ValidUntilReferenceDate));
			}
		}

		private void ParseKVRegion(KVRegion kv, XmlElement e)
		{
			if (kv != null && e != null)
			{
				// OKV is required and parsed as long; validity comes from the reference date
				// attributes and is MinValue when absent, which IsInRegion reads as no lower bound
				// for ValidFrom and open-ended for ValidUntil.
				if (e.HasAttribute(SR.Attribute_OKV))
					kv.Region = long.Parse(XMLHelper.GetAttribute(e, SR.Attribute_OKV));
				else
					throw new Exception("no region defined");

				kv.ValidFrom = ParseReferenceDateFrom(e);
				kv.ValidUntil = ParseReferenceDateUntil(e);
			}
		}

		private CypherAmount ParseCypherAmount(XmlElement e)
		{
			CypherAmount ca = new CypherAmount();
			// Dots become commas before a de-DE parse, so "7.5" reads as 7.5; amount and dates
			// keep their defaults when attributes are absent.
			if (e.HasAttribute(SR.Attribute_Value))
				ca.Amount = double.Parse(XMLHelper.GetAttribute(e, SR.Attribute_Value).Replace(".", ","), System.Globalization.CultureInfo.GetCultureInfo("de-DE"));
			if (e.HasAttribute(SR.Attribute_ValidFromReferenceDate))
				ca.ValidFrom = Convert.ToDateTime(XMLHelper.GetAttribute(e, SR.Attribute_ValidFromReferenceDate));
			if (e.HasAttribute(SR.Attribute_ValidUntilReferenceDate))
				ca.ValidUntil = DateTime.Parse(XMLHelper.GetAttribute(e, SR.Attribute_ValidUntilReferenceDate));
			return ca;
		}

		private DateTime ParseDate(string s)
		{
			DateTime returnDate = DateTime.MinValue;

			// Null, empty or unparseable text gives DateTime.MinValue, because TryParse also
			// writes MinValue on failure; parsing uses the current culture.
			if(!string.IsNullOrEmpty(s)){
				DateTime.TryParse(s, out returnDate);
			}
			return returnDate;
		}

		private DateTime ParseDayDateFrom(XmlElement e)
		{
			// The four helpers differ only in the attribute they read; day dates and reference
			// dates are separate attribute pairs.
			return this.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidFromDayDate));
		}

		private DateTime ParseDayDateUntil(XmlElement e)
		{
			return this.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidUntilDayDate));
		}

		private DateTime ParseReferenceDateFrom(XmlElement e)
		{
			return this.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidFromReferenceDate));
		}

		private DateTime ParseReferenceDateUntil(XmlElement e)
		{
			return this.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidUntilReferenceDate));
		}
		#endregion
	}
}
