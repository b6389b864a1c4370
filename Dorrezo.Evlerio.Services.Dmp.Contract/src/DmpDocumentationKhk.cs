/*
 * Holds the KHK-specific part of a DMP documentation record on top of the members inherited from
 * DmpDocumentation, which also supplies the OnPropertyChanged method these setters call. Most
 * properties wrap a private field and, after storing the value, raise a change notification named
 * after the property; four statin and sports properties are plain setters without that
 * notification. The constructor creates the reference-type sub-objects for interventions,
 * medication statuses, training advice, weight monitoring and relevant occurrences so they start
 * non-null. DocumentationType fixes the record's type identifier.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
	using System;
	/// <summary>
	/// KHK Dokumentation (with shared properties from general documentation).
	/// </summary>
	public class DmpDocumentationKhk: DmpDocumentation
	{
		#region
		/// <summary>
		/// Nullable fields use null for a value not yet entered, and none of the fields here is
		/// given a preset start value.
		/// </summary>
		private Nullable<DmpAnginaPectoris> _AnginaPectoris;
		private Nullable<DmpAnginaPectorisQ315> _AnginaPectorisQ315;
		private Nullable<bool> _SerumElectrolyte;
		private Nullable<DmpAcuteCoronarySyndrome> _AcuteCoronarySyndrome;
		private DmpCoronaryIntervention _CoronaryIntervention;
		private Nullable<int> _ClinicalEmergencyTreatmentCount;
		private DmpMedicationStatus _PlateletAggregationInhibitor;
		private DmpMedicationStatus _BetaBlocker;
		private DmpMedicationStatus _AceInhibitor;
		private DmpMedicationStatus _HmgCoaReductaseInhibitor;
		private StatinDosis _statinDosierung;
		/// <summary>
		/// This field and the next have no leading underscore and back properties with different
		/// names: statinStrategie backs StatinDosierungsStrategie, and statinBegruendung backs
		/// StatinBegrunedungLowDose.
		/// </summary>
		private StatinStrategie statinStrategie;
		private StatinBegruendung statinBegruendung;
		private System.Nullable<Boolean> _statinKontraindikation;
		private Nullable<bool> _OtherMedication;
		private DmpTrainingAdvised _TrainingAdvisedOld;
        private Nullable<DmpTrainingStatus> _DiabeticTraining;
		private Nullable<DmpTrainingStatus> _HypertensionTraining;
		private Nullable<Boolean> _KhkReferalInitiated;
		private Nullable<bool> _Confinement;
		private DmpWeightMonitoring _WeightMonitoring;
        /// <summary>
        /// LDL is stored in two units, an integer mg value and a decimal mol value; nothing here
        /// converts between them or checks that they agree with LdlNotSpecified.
        /// </summary>
        private Nullable<int> _LdlMg;
        private Nullable<decimal> _LdlMol;
        private Nullable<bool> _LdlNotSpecified;
        private DmpKhkRelevantOccurences _RelevantOccurences;
        private System.Nullable<Boolean> _TrainingPerceivedBeforeDMP;
		private RegularSportsTraining _regularSportsTrainingStatus;
        private System.Nullable<Boolean> _TrainingAdvised;

        #endregion
        /// <summary>
        /// OnPropertyChanged is not declared in this class, so the call resolves to the member
        /// inherited from DmpDocumentation; the name passed as a string must stay in step with the
        /// property's actual name.
        /// </summary>
        public Nullable<int> LdlMg
        {
            get { return _LdlMg; }
            set
            {
                _LdlMg = value;
                OnPropertyChanged("LdlMg");
            }
        }
        public Nullable<decimal> LdlMol
        {
            get { return _LdlMol; }
            set
            {
                _LdlMol = value;
                OnPropertyChanged("LdlMol");
            }
        }

        public Nullable<bool> LdlNotSpecified
        {
            get { return _LdlNotSpecified; }
            set
            {
                _LdlNotSpecified = value;
                OnPropertyChanged("LdlNotSpecified");
            }
        }
		public Nullable<DmpAnginaPectoris> AnginaPectoris
		{
			get { return _AnginaPectoris; }
			set
			{
				_AnginaPectoris = value;
				OnPropertyChanged("AnginaPectoris");
			}
		}
		public Nullable<DmpAnginaPectorisQ315> AnginaPectorisQ315
		{
			get { return _AnginaPectorisQ315; }
			set
			{
				_AnginaPectorisQ315 = value;
				OnPropertyChanged("AnginaPectorisQ315");
			}
		}
		public Nullable<bool> SerumElectrolyte
		{
			get { return _SerumElectrolyte; }
			set
			{
				_SerumElectrolyte = value;
				OnPropertyChanged("SerumElectrolyte");
			}
		}
		public Nullable<DmpAcuteCoronarySyndrome> AcuteCoronarySyndrome
		{
			get { return _AcuteCoronarySyndrome; }
			set
			{
				_AcuteCoronarySyndrome = value;
				OnPropertyChanged("AcuteCoronarySyndrome");
			}
		}
		public DmpCoronaryIntervention CoronaryIntervention
		{
			get { return _CoronaryIntervention; }
			set
			{
				_CoronaryIntervention = value;
				OnPropertyChanged("CoronaryIntervention");
			}
		}
		/// <summary>
		/// A null count means not entered, which is distinct from an entered count of zero.
		/// </summary>
		public Nullable<int> ClinicalEmergencyTreatmentCount
		{
			get { return _ClinicalEmergencyTreatmentCount; }
			set
			{
				_ClinicalEmergencyTreatmentCount = value;
				OnPropertyChanged("ClinicalEmergencyTreatmentCount");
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
		public DmpMedicationStatus BetaBlocker
		{
			get { return _BetaBlocker; }
			set
			{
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

        public StatinDosis StatinDosierung
        {
            get { return _statinDosierung; }
            set
            {
                _statinDosierung = value;
                OnPropertyChanged("StatinDosierung");
            }
        }

        /// <summary>
        /// The setter stores the strategy without calling OnPropertyChanged, so listeners are not
        /// told when it changes; the same holds for the next two properties and for
        /// RegularSportsTrainingStatus.
        /// </summary>
        public StatinStrategie StatinDosierungsStrategie
        {
            get { return statinStrategie; }
            set { statinStrategie = value; }
        }

        public  StatinBegruendung StatinBegrunedungLowDose
        {
            get { return statinBegruendung ; }
            set { statinBegruendung = value; }
        }
       
        public System.Nullable<Boolean> StatinKontraindikation
        {
            get { return _statinKontraindikation; }
            set { _statinKontraindikation = value; }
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

		public Nullable<bool> OtherMedication
		{
			get { return _OtherMedication; }
			set
			{
				_OtherMedication = value;
				OnPropertyChanged("OtherMedication");
			}
		}
		/// <summary>
		/// TrainingAdvisedOld holds a DmpTrainingAdvised object created by the constructor, while
		/// TrainingAdvised below is a separate nullable bool; the class does not link or
		/// synchronise the two.
		/// </summary>
		public DmpTrainingAdvised TrainingAdvisedOld
		{
			get { return _TrainingAdvisedOld; }
			set
			{
				_TrainingAdvisedOld = value;
				OnPropertyChanged("TrainingAdvisedOld");
			}
		}
        public System.Nullable<Boolean> TrainingAdvised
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

		public System.Nullable<Boolean> TrainingPerceivedBeforeDMP
        {
            get { return _TrainingPerceivedBeforeDMP; }
            set
            {
                _TrainingPerceivedBeforeDMP = value;
                OnPropertyChanged("TrainingPerceivedBeforeDMP");
            }
        }

        /// <summary>
        /// Assigning this property sends no change notification, unlike the training properties
        /// around it.
        /// </summary>
        public RegularSportsTraining RegularSportsTrainingStatus
        {
            get { return _regularSportsTrainingStatus; }
		    set { _regularSportsTrainingStatus = value; }
        }

        public System.Nullable<Boolean> KhkReferalInitiated
        {
            get { return _KhkReferalInitiated; }
            set
            {
                _KhkReferalInitiated = value;
                OnPropertyChanged("KhkReferalInitiated");
            }
        }
		public System.Nullable<Boolean> Confinement
		{
			get { return _Confinement; }
			set
			{
				_Confinement = value;
				OnPropertyChanged("Confinement");
			}
		}
        public DmpWeightMonitoring WeightMonitoring
        {
            get { return _WeightMonitoring; }
            set
            {
                _WeightMonitoring = value;
                OnPropertyChanged("WeightMonitoring");
            }
        }
		/// <summary>
		/// The base member is overridden with a fixed identifier and no setter, so every instance
		/// of this class reports the same type string whatever its contents.
		/// </summary>
		public override string DocumentationType
		{
			get { return "DMP_KHK"; }
		}
        public DmpKhkRelevantOccurences RelevantOccurences
        {
            get { return _RelevantOccurences; }
            set
            {
                _RelevantOccurences = value;
                OnPropertyChanged("RelevantOccurences");
            }
        }
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DmpDocumentationKhk"/> class.
        /// </summary>
        public DmpDocumentationKhk()
		{
			// By the time this body runs the base constructor has already finished, and each
			// assignment goes through its property setter and so calls OnPropertyChanged with the
			// property name.
			this.CoronaryIntervention = new DmpCoronaryIntervention();
			this.PlateletAggregationInhibitor = new DmpMedicationStatus();
			this.BetaBlocker = new DmpMedicationStatus();
			this.AceInhibitor = new DmpMedicationStatus();
			this.HmgCoaReductaseInhibitor = new DmpMedicationStatus();
			this.TrainingAdvisedOld = new DmpTrainingAdvised();
            this.WeightMonitoring = new DmpWeightMonitoring();
            // Only these eight members get new instances; the remaining members keep their field
            // defaults, so statin, sports and nullable fields start unset.
            this.RelevantOccurences = new DmpKhkRelevantOccurences();
        }
        #endregion
	}
}
