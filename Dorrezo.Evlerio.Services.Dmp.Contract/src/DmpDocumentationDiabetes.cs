/*
 * Holds the diabetes-specific findings, medication, training and referral data of a DMP record, on
 * top of the general record it inherits. Most setters write their field first and then call the
 * inherited OnPropertyChanged with the property's own name, while nine setters at the top store
 * silently. Two read-only members are computed from the stored fields on each read:
 * FootStatusNotFullyExamined combines five foot findings, and DocumentationType chooses a form
 * code from DiabetesType. The constructor fills the seventeen object-valued members with new
 * instances through their setters, so those change notices are raised while the object is being
 * built. Nullable members start as null.
 */
using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Diabetes Dokumentation (with shared properties from general documentation).
    /// </summary>
    public class DmpDocumentationDiabetes : DmpDocumentation
    {
        #region
        /// <summary>
        /// Five of these feed FootStatusNotFullyExamined: AdditionalRiskForUlcus, Ulkus,
        /// WoundInfection, PulseStatus and Esthesiometry.
        /// </summary>
        private System.Nullable<DmpExaminationStatus> _additionalRiskForUlcus;
        /// <summary>
        /// The four ulcer risk flags are three-valued: null (not answered) is distinct from false,
        /// and nothing in this class turns one into the other.
        /// </summary>
        private System.Nullable<bool> _ulcusRiscFootDeformity;
        private System.Nullable<bool> _ulcusRiscHyperKeratosisWithBleeding;
        private System.Nullable<bool> _ulcusRiscPriorUlcus;
        private System.Nullable<bool> _ulcusRiscPriorAmputation;
        private System.Nullable<DmpUlkus> _ulkus;
        private System.Nullable<DmpExaminationStatus> _woundInfection;
        private System.Nullable<DmpFootInspectionInterval> _footInspectionInterval;
        /// <summary>
        /// Not nullable, so a new record already holds the type's default value before anything is
        /// assigned, and DocumentationType reads that value.
        /// </summary>
        private DmpDiabetesType _DiabetesType;
        private System.Nullable<DMPTrainingPriorToDMP> _TrainingPriorToDMP;
        /// <summary>
        /// HbA1c in two units side by side. Neither field is derived from the other.
        /// </summary>
        private Nullable<decimal> _HbA1cValuePercentage;
        /// <summary>
        /// The mol value is an int, so it holds only whole numbers, while the percentage is a
        /// decimal and keeps its fraction.
        /// </summary>
        private Nullable<int> _HbA1cValueMol;
        /// <summary>
        /// This and the other non-nullable object-valued fields below are given fresh instances in
        /// the constructor, so they are not null right after construction.
        /// </summary>
        private DmpEGFR _EGFR;
        private Nullable<DmpExaminationStatus> _PathUrinAlbuminExpulsion;
        private Nullable<DmpAffectedFoot> _AffectedFoot;
        /// <summary>
        /// FootStatus, PulseStatus and Esthesiometry share one status type, but only the latter two
        /// are compared with NotEvaluated in FootStatusNotFullyExamined.
        /// </summary>
        private Nullable<DmpFootStatus> _FootStatus;
        private Nullable<DmpFootStatus> _PulseStatus;
        private Nullable<DmpFootStatus> _Esthesiometry;
        private Nullable<int> _WagnerStage;
        private Nullable<DmpArmstrongClassification> _ArmstrongClassification;
        private Nullable<DmpInjektionsstellen> _Injektionsstellen;
        private DmpLongTermConsequences _LongTermConsequences;
        private DmpRelevantOccurences _RelevantOccurences;
        /// <summary>
        /// The three counters below are nullable, so null (not recorded) stays distinct from zero.
        /// </summary>
        private Nullable<int> _HypoglycemiaSinceLastDocumentation;
        private Nullable<int> _ClinicalTreatmentsHbA1cSinceLastDocumentation;
        private Nullable<int> _ClinicalTreatmentsSinceLastDocumentation;
        private Nullable<bool> _InsulinTreatment;
        private Nullable<bool> _OtherOralAntiDiabeticMedication;
        private Nullable<bool> _OtherAntihypertensiveMedication;
        /// <summary>
        /// Nine medication members share one status type, and the constructor gives each its own
        /// instance.
        /// </summary>
        private DmpMedicationStatus _Glibenclamid;
        private DmpMedicationStatus _Metformin;
        private DmpMedicationStatus _PlateletAggregationInhibitor;
        private DmpMedicationStatus _BetaBlocker;
        private DmpMedicationStatus _AceInhibitor;
        private DmpMedicationStatus _HmgCoaReductaseInhibitor;
        private DmpMedicationStatus _Thiaziddiuretika;
        private DmpMedicationStatus _SGLT2_Inhibitor;
        private DmpMedicationStatus _GLP_1_Rezeptoragonist;
        private DmpTrainingAdvised _TrainingAdvised;
        private System.Nullable<DmpTrainingStatus> _DiabeticTraining;
        private System.Nullable<DmpTrainingStatus> _HypertensionTraining;
        private System.Nullable<DmpTargetAgreementHbA1c> _TargetAgreementHbA1c;
        /// <summary>
        /// Kept beside TargetAgreementHbA1c, and neither setter touches the other field.
        /// </summary>
        private System.Nullable<bool> _HbA1cZielwert;
        private DmpRetinalAnalysis _RetinalAnalysis;
        private DmpDiabeticReferal _DiabeticReferal;
        private DmpFootTreatment _FootTreatment;
        private DmpDiabeticConfinement _DiabeticConfinement;
        #endregion

        /// <summary>
        /// This setter and the eight before the DiabetesType property store the value without
        /// calling OnPropertyChanged.
        /// </summary>
        public System.Nullable<DMPTrainingPriorToDMP> TrainingPriorToDMP
        {
            get { return _TrainingPriorToDMP; }
            set { _TrainingPriorToDMP = value; }
        }

        /// <summary>
        /// Writes straight to the field, so setting it raises no change notice.
        /// </summary>
        public System.Nullable<DmpFootInspectionInterval> FootInspectionInterval
        {
            get { return _footInspectionInterval; }
            set { _footInspectionInterval = value; }
        }

        /// <summary>
        /// One of the five inputs to FootStatusNotFullyExamined. Since this setter is silent and no
        /// setter here announces that computed property, a binding on it is not told when this
        /// changes.
        /// </summary>
        public System.Nullable<DmpExaminationStatus> WoundInfection
        {
            get { return _woundInfection; }
            set { _woundInfection = value; }
        }

        /// <summary>
        /// A value of NotEvaluated here is enough on its own to make FootStatusNotFullyExamined
        /// true.
        /// </summary>
        public System.Nullable<DmpUlkus> Ulkus
        {
            get { return _ulkus; }
            set { _ulkus = value; }
        }

        /// <summary>
        /// The four ulcer risk flags are not read by any computed member in this class.
        /// </summary>
        public System.Nullable<Boolean> UlcusRiscPriorAmputation
        {
            get { return _ulcusRiscPriorAmputation; }
            set { _ulcusRiscPriorAmputation = value; }
        }

        public System.Nullable<Boolean> UlcusRiscPriorUlcus
        {
            get { return _ulcusRiscPriorUlcus; }
            set { _ulcusRiscPriorUlcus = value; }
        }

        public System.Nullable<Boolean> UlcusRiscHyperKeratosisWithBleeding
        {
            get { return _ulcusRiscHyperKeratosisWithBleeding; }
            set { _ulcusRiscHyperKeratosisWithBleeding = value; }
        }

        public System.Nullable<Boolean> UlcusRiscFootDeformity
        {
            get { return _ulcusRiscFootDeformity; }
            set { _ulcusRiscFootDeformity = value; }
        }

		/// <summary>
		/// NotExamined here counts as not examined in FootStatusNotFullyExamined, while any other
		/// value or null does not.
		/// </summary>
		public System.Nullable<DmpExaminationStatus> AdditionalRiskForUlcus
		{
			get { return _additionalRiskForUlcus; }
			set { _additionalRiskForUlcus = value; }
		}

		/// <summary>
		/// Type of diabetes
		/// </summary>
		public DmpDiabetesType DiabetesType
		{
			// Changing this also changes what DocumentationType returns, but only the name
			// "DiabetesType" is announced.
			get { return _DiabetesType; }
			set
			{
				// The field is written before the notice, so a handler that reads DiabetesType or
				// DocumentationType during the notice already sees the new value.
				_DiabetesType = value;
				OnPropertyChanged("DiabetesType");
			}
		}
		/// <summary>
		/// HbA1c is kept in two independent fields, percent and mol. Setting one leaves the other
		/// as it was, so both can be filled, one, or neither.
		/// </summary>
		public Nullable<decimal> HbA1cValuePercentage
		{
			get { return _HbA1cValuePercentage; }
			set
			{
				// Only the percentage field changes and only its own name is announced;
				// HbA1cValueMol keeps whatever it held.
				_HbA1cValuePercentage = value;
				OnPropertyChanged("HbA1cValuePercentage");
			}
		}
		public Nullable<int> HbA1cValueMol
		{
			get { return _HbA1cValueMol; }
			set
			{
				// A whole-number value is stored as given, with no conversion from or to the
				// percentage.
				_HbA1cValueMol = value;
				OnPropertyChanged("HbA1cValueMol");
			}
		}
		/// <summary>
		/// The property is eGFR and the field is _EGFR. The notification carries the property name,
		/// because that is what listeners match on.
		/// </summary>
		public DmpEGFR eGFR
		{
			get { return _EGFR; }
			set
			{
				// Any value, null included, replaces the instance the constructor created; after a
				// null assignment, callers reading members of eGFR must handle null.
				_EGFR = value;
				OnPropertyChanged("eGFR");
			}
		}
		public Nullable<DmpExaminationStatus> PathUrinAlbuminExpulsion
		{
			get { return _PathUrinAlbuminExpulsion; }
			set
			{
				// Shares its status type with WoundInfection and AdditionalRiskForUlcus, but is
				// not part of the foot check.
				_PathUrinAlbuminExpulsion = value;
				OnPropertyChanged("PathUrinAlbuminExpulsion");
			}
		}
		public Nullable<DmpAffectedFoot> AffectedFoot
		{
			get { return _AffectedFoot; }
			set
			{
				// Stored as given, with no link to the foot findings that follow.
				_AffectedFoot = value;
				OnPropertyChanged("AffectedFoot");
			}
		}
		public Nullable<DmpFootStatus> FootStatus
		{
			get { return _FootStatus; }
			set
			{
				// The overall foot status does not feed FootStatusNotFullyExamined, so it may say
				// one thing while the single findings say another.
				_FootStatus = value;
				OnPropertyChanged("FootStatus");
			}
		}
		public Nullable<DmpFootStatus> PulseStatus
		{
			get { return _PulseStatus; }
			set
			{
				// Setting NotEvaluated makes FootStatusNotFullyExamined true, yet only
				// "PulseStatus" is announced.
				_PulseStatus = value;
				OnPropertyChanged("PulseStatus");
			}
		}
		public Nullable<DmpFootStatus> Esthesiometry
			{
			get { return _Esthesiometry; }
			set
			{
				// Same as PulseStatus: NotEvaluated here makes FootStatusNotFullyExamined true,
				// and only "Esthesiometry" is announced.
				_Esthesiometry = value;
				OnPropertyChanged("Esthesiometry");
			}
		}
		/// <summary>
		/// No range check. Any int, negative included, or null is stored and announced.
		/// </summary>
		public Nullable<int> WagnerStage
		{
			get { return _WagnerStage; }
			set
			{
				_WagnerStage = value;
				OnPropertyChanged("WagnerStage");
			}
		}
		/// <summary>
		/// Stored independently of WagnerStage; neither is checked against the other.
		/// </summary>
		public Nullable<DmpArmstrongClassification> ArmstrongClassification
		{
			get { return _ArmstrongClassification; }
			set
			{
				_ArmstrongClassification = value;
				OnPropertyChanged("ArmstrongClassification");
			}
		}
		public Nullable<DmpInjektionsstellen> Injektionsstellen
		{
			get { return _Injektionsstellen; }
			set
			{
				_Injektionsstellen = value;
				OnPropertyChanged("Injektionsstellen");
			}
		}
		/// <summary>
		/// Accepts a new instance or null in place of the one built by the constructor, and the
		/// previous instance is no longer referenced by this record.
		/// </summary>
		public DmpLongTermConsequences LongTermConsequences
		{
			get { return _LongTermConsequences; }
			set
			{
				_LongTermConsequences = value;
				OnPropertyChanged("LongTermConsequences");
			}
		}
        public DmpRelevantOccurences RelevantOccurences
        {
            get { return _RelevantOccurences; }
            set
            {
                // Holds its own object type, different from the one the coronary heart disease
                // record uses for its member of the same name.
                _RelevantOccurences = value;
                OnPropertyChanged("RelevantOccurences");
            }
        }
        /// <summary>
        /// These three counters are stored without any range check, so negative values and null
        /// pass through unchanged.
        /// </summary>
        public Nullable<int> HypoglycemiaSinceLastDocumentation
        {
            get { return _HypoglycemiaSinceLastDocumentation; }
            set
            {
                _HypoglycemiaSinceLastDocumentation = value;
                OnPropertyChanged("HypoglycemiaSinceLastDocumentation");
            }
        }
        public Nullable<int> ClinicalTreatmentsHbA1cSinceLastDocumentation
        {
            get { return _ClinicalTreatmentsHbA1cSinceLastDocumentation; }
            set
            {
                // Stored independently of the general treatment counter below; no sum or
                // comparison is made between the two.
                _ClinicalTreatmentsHbA1cSinceLastDocumentation = value;
                OnPropertyChanged("ClinicalTreatmentsHbA1cSinceLastDocumentation");
            }
        }
        public Nullable<int> ClinicalTreatmentsSinceLastDocumentation
        {
            get { return _ClinicalTreatmentsSinceLastDocumentation; }
            set
            {
                _ClinicalTreatmentsSinceLastDocumentation = value;
                OnPropertyChanged("ClinicalTreatmentsSinceLastDocumentation");
            }
        }
        public Nullable<bool> InsulinTreatment
        {
            get { return _InsulinTreatment; }
            set
            {
                // Three-valued: null means not recorded, not "no insulin".
                _InsulinTreatment = value;
                OnPropertyChanged("InsulinTreatment");
            }
        }
        public Nullable<bool> OtherOralAntiDiabeticMedication
        {
            get { return _OtherOralAntiDiabeticMedication; }
            set
            {
                // Independent of the nine medication members; setting it changes none of them.
                _OtherOralAntiDiabeticMedication = value;
                OnPropertyChanged("OtherOralAntiDiabeticMedication");
            }
        }
        public Nullable<bool> OtherAntihypertensiveMedication
        {
            get { return _OtherAntihypertensiveMedication; }
            set
            {
                _OtherAntihypertensiveMedication = value;
                OnPropertyChanged("OtherAntihypertensiveMedication");
            }
        }
        /// <summary>
        /// Every medication setter below calls OnPropertyChanged on each assignment, even when the
        /// same instance is assigned again.
        /// </summary>
        public DmpMedicationStatus Glibenclamid
        {
            get { return _Glibenclamid; }
            set
            {
                // Replacing the instance drops the one created by the constructor, so any caller
                // still holding the old instance no longer writes into this record.
                _Glibenclamid = value;
                OnPropertyChanged("Glibenclamid");
            }
        }
        public DmpMedicationStatus Metformin
        {
            get { return _Metformin; }
            set
            {
                _Metformin = value;
                OnPropertyChanged("Metformin");
            }
        }
        public DmpMedicationStatus PlateletAggregationInhibitor
        {
            get { return _PlateletAggregationInhibitor; }
            set
            {
                _PlateletAggregationInhibitor = value;
                OnPropertyChanged("PlateletAggregationInhibitor");
            }
        }
        /// <summary>
        /// True as soon as any one of five foot findings is recorded as not evaluated or not
        /// examined. FootStatus, AffectedFoot and the ulcer risk flags are not checked.
        /// </summary>
        public Boolean FootStatusNotFullyExamined
        {
            // Computed on every read and never cached. Example: PulseStatus = NotEvaluated with
            // the other four null gives true; all five set to values other than NotEvaluated or
            // NotExamined gives false.
            get
            {
                // A finding that was never set (null) does not count as unexamined. With all five
                // null the result is false, just as when all were examined.
                return ((PulseStatus != null && PulseStatus.Value == DmpFootStatus.NotEvaluated) ||
                        (Esthesiometry != null && Esthesiometry.Value == DmpFootStatus.NotEvaluated) ||
                        (AdditionalRiskForUlcus != null && AdditionalRiskForUlcus.Value == DmpExaminationStatus.NotExamined) ||
                        (Ulkus != null && Ulkus.Value == DmpUlkus.NotEvaluated) ||
                        (WoundInfection != null && WoundInfection.Value == DmpExaminationStatus.NotExamined));
            }
        }
        public DmpMedicationStatus BetaBlocker
        {
            get { return _BetaBlocker; }
            set
            {
                // Like the other medication setters, a null assignment is stored and announced
                // without a check.
                _BetaBlocker = value;
                OnPropertyChanged("BetaBlocker");
            }
        }
        public DmpMedicationStatus AceInhibitor
        {
            get { return _AceInhibitor; }
            set
            {
                _AceInhibitor = value;
                OnPropertyChanged("AceInhibitor");
            }
        }
        public DmpMedicationStatus HmgCoaReductaseInhibitor
        {
            get { return _HmgCoaReductaseInhibitor; }
            set
            {
                _HmgCoaReductaseInhibitor = value;
                OnPropertyChanged("HmgCoaReductaseInhibitor");
            }
        }
        public DmpMedicationStatus Thiaziddiuretika
        {
            get { return _Thiaziddiuretika; }
            set
            {
                _Thiaziddiuretika = value;
                OnPropertyChanged("Thiaziddiuretika");
            }
        }
        /// <summary>
        /// The property name keeps its underscore, and the notice text matches it exactly, as
        /// listeners compare on that string.
        /// </summary>
        public DmpMedicationStatus SGLT2_Inhibitor
        {
            get { return _SGLT2_Inhibitor; }
            set
            {
                _SGLT2_Inhibitor = value;
                OnPropertyChanged("SGLT2_Inhibitor");
            }
        }
        public DmpMedicationStatus GLP_1_Rezeptoragonist
        {
            get { return _GLP_1_Rezeptoragonist; }
            set
            {
                _GLP_1_Rezeptoragonist = value;
                OnPropertyChanged("GLP_1_Rezeptoragonist");
            }
        }
		/// <summary>
		/// Object-valued training advice, created by the constructor, unlike the two nullable
		/// training statuses that follow and start as null.
		/// </summary>
		public DmpTrainingAdvised TrainingAdvised
		{
			get { return _TrainingAdvised; }
			set
			{
				_TrainingAdvised = value;
				OnPropertyChanged("TrainingAdvised");
			}
		}
		public System.Nullable<DmpTrainingStatus> DiabeticTraining
		{
			get { return _DiabeticTraining; }
			set
			{
				// Null means not recorded and is stored and announced like any other value.
				_DiabeticTraining = value;
				OnPropertyChanged("DiabeticTraining");
			}
		}
		public System.Nullable<DmpTrainingStatus> HypertensionTraining
		{
			get { return _HypertensionTraining; }
			set
			{
				_HypertensionTraining = value;
				OnPropertyChanged("HypertensionTraining");
			}
		}
        public System.Nullable<DmpTargetAgreementHbA1c> TargetAgreementHbA1c
        {
            get { return _TargetAgreementHbA1c; }
            set
            {
                // Kept independent of HbA1cZielwert and of the two HbA1c measurements.
                _TargetAgreementHbA1c = value;
                OnPropertyChanged("TargetAgreementHbA1c");
            }
        }
        public System.Nullable<Boolean> HbA1cZielwert
        {
            get { return _HbA1cZielwert; }
            set
            {
                _HbA1cZielwert = value;
                OnPropertyChanged("HbA1cZielwert");
            }
        }
		public DmpRetinalAnalysis RetinalAnalysis
		{
			get { return _RetinalAnalysis; }
			set
			{
				// Replacing this instance also drops whatever content the constructor-created
				// instance held.
				_RetinalAnalysis = value;
				OnPropertyChanged("RetinalAnalysis");
			}
		}
		public DmpDiabeticReferal DiabeticReferal
		{
			get { return _DiabeticReferal; }
			set
			{
				_DiabeticReferal = value;
				OnPropertyChanged("DiabeticReferal");
			}
		}
		public DmpFootTreatment FootTreatment
		{
			get { return _FootTreatment; }
			set
			{
				// Stored without any check against the foot findings above.
				_FootTreatment = value;
				OnPropertyChanged("FootTreatment");
			}
		}
        public DmpDiabeticConfinement DiabeticConfinement
        {
            get { return _DiabeticConfinement; }
            set
            {
                // Last of the object-valued members created by the constructor.
                _DiabeticConfinement = value;
                OnPropertyChanged("DiabeticConfinement");
            }
        }
		/// <summary>
		/// Official form code for this record. It is read fresh from DiabetesType on every call and
		/// never stored.
		/// </summary>
		public override string DocumentationType
		{
			// Has no setter, so the code cannot drift from DiabetesType. Example: DiabetesType =
			// Type1 gives "DMP_DIA1", and any other value gives "DMP_DIA2".
			get 
			{
				// Only Type1 gives "DMP_DIA1". Every other DiabetesType value gives "DMP_DIA2",
				// including any enum member added later.
				if (DmpDiabetesType.Type1.Equals(this.DiabetesType))
					return "DMP_DIA1";
				else
					return "DMP_DIA2";
			}
		}

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DmpDocumentationDiabetes"/> class.
        /// </summary>
        public DmpDocumentationDiabetes()
        {
            // Creates the object-valued members so callers can read into them right after
            // construction. Each one goes through its setter and so calls OnPropertyChanged.
            this.eGFR = new DmpEGFR();
            this.LongTermConsequences = new DmpLongTermConsequences();
            this.RelevantOccurences = new DmpRelevantOccurences();
            // Each of the nine medication members gets a separate new instance, so right after
            // construction editing the contents of one does not change another.
            this.Glibenclamid = new DmpMedicationStatus();
            this.Metformin = new DmpMedicationStatus();
            this.PlateletAggregationInhibitor = new DmpMedicationStatus();
            this.BetaBlocker = new DmpMedicationStatus();
            this.AceInhibitor = new DmpMedicationStatus();
            this.HmgCoaReductaseInhibitor = new DmpMedicationStatus();
            this.Thiaziddiuretika = new DmpMedicationStatus();
            this.SGLT2_Inhibitor = new DmpMedicationStatus();
            this.GLP_1_Rezeptoragonist = new DmpMedicationStatus();
            // TrainingAdvised is created here, while the nullable training statuses and
            // TrainingPriorToDMP stay null.
            this.TrainingAdvised = new DmpTrainingAdvised();
            this.RetinalAnalysis = new DmpRetinalAnalysis();
            this.DiabeticReferal = new DmpDiabeticReferal();
            this.FootTreatment = new DmpFootTreatment();
            // The nullable findings, counters and flags are left unassigned, so they remain null
            // until a caller sets them.
            this.DiabeticConfinement = new DmpDiabeticConfinement();
        }
        #endregion
	}
}
