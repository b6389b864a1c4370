/*
 * Holds the data entered for one COPD documentation, as a DmpDocumentation subclass built for
 * DataContract serialization. Each answer lives in a private field behind a property, and every
 * setter stores the value and then calls the inherited OnPropertyChanged with that property's
 * name. The constructor creates the three medication status objects. The other fields start as
 * null, except the FEV1 not-specified flag and the other-medication flags, which start as false.
 * DocumentationType returns a constant that sets this subclass apart from the asthma
 * documentation. Several DataMember properties sit in the Overrides region but are ordinary
 * properties.
 */
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
   /// <summary>
   /// Only members marked DataMember are serialized; DocumentationType here is not one of them.
   /// </summary>
   [DataContract]
    public class DmpDocumentationCopd : DmpDocumentation
    {
        #region Member-Variables

        /// <summary>
        /// The measured value and the not-specified flag below are stored separately. Setting one
        /// leaves the other unchanged, so a caller can end up with both a value and the flag set to
        /// true.
        /// </summary>
        private decimal? _CurrentFev1Value;
        /// <summary>
        /// Starts as false rather than null for objects built with new.
        /// </summary>
        private bool? _Fev1ValueNotSpecified = false;

        /// <summary>
        /// Both counts are nullable with no range check, so null, 0 and negative values are all
        /// accepted.
        /// </summary>
        private int? _ExacerbationsSinceLastDocumentation;
        private int? _ClinicalTreatmentsSinceLastDocumentation;

        /// <summary>
        /// One status object each, created in the constructor so their inner values can be set
        /// right away.
        /// </summary>
        private DmpAsthmaCopdMedicationStatus _ShortTimeSympathomimetics;
        private DmpAsthmaCopdMedicationStatus _LongTimeSympathomimetics;
        private DmpAsthmaCopdMedicationStatus _LongTimeAnticholinergics;

        private bool? _InhalationTechniqueReviewed;

        /// <summary>
        /// The five other-medication flags start as false and are independent; ticking None does
        /// not clear the others.
        /// </summary>
        private bool? _OtherMedicationsNone = false;
        private bool? _OtherMedicationsTheophylline = false;
        private bool? _OtherMedicationsInhalativeGlucocorticoids = false;
        private bool? _OtherMedicationsSystemicGlucocorticoids = false;
        private bool? _OtherMedicationsOther = false;

        private bool? _TrainingAdvised;
        private DmpTrainingStatus? _TrainingPerceived;

        /// <summary>
        /// These lowercase-named fields back the DataMember properties in the Overrides region,
        /// which is where their getters and setters live.
        /// </summary>
        private bool? _estimatedOsteoporosisRisk;
        private bool? _trainingPriorToDMP;

        private bool? _quitSmokingAdvised;
        private bool? _quitSmokingProgrammeAdvised;
        /// <summary>
        /// A nullable enum, so null marks an unset answer separately from every defined value.
        /// </summary>
        private DmpTreamentPlanExcludingTripleValue? _quitSmokingProgrammeVisited;        
        private bool? _physicalTrainingAdvised;


        private bool? _CopdReferal;

        /// <summary>
        /// DataContractSerializer runs neither this constructor nor the field initializers, so
        /// deserialized objects carry only what the payload supplies.
        /// </summary>
        public DmpDocumentationCopd()
        {
            _ShortTimeSympathomimetics = new DmpAsthmaCopdMedicationStatus();
            _LongTimeSympathomimetics = new DmpAsthmaCopdMedicationStatus();
            _LongTimeAnticholinergics = new DmpAsthmaCopdMedicationStatus();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Decimal with no range or precision check; any value the caller sets is stored as given.
        /// </summary>
        [DataMember]
        public decimal? CurrentFev1Value
        {
            get
            {
                return _CurrentFev1Value;
            }
            set
            {
                _CurrentFev1Value = value;
                OnPropertyChanged("CurrentFev1Value");
            }
        }

        [DataMember]
        public bool? Fev1ValueNotSpecified
        {
            get
            {
                return _Fev1ValueNotSpecified;
            }
            set
            {
                _Fev1ValueNotSpecified = value;
                OnPropertyChanged("Fev1ValueNotSpecified");
            }
        }


        [DataMember]
        public int? ExacerbationsSinceLastDocumentation
        {
            get
            {
                return _ExacerbationsSinceLastDocumentation;
            }
            set
            {
                _ExacerbationsSinceLastDocumentation = value;
                OnPropertyChanged("ExacerbationsSinceLastDocumentation");
            }
        }

        [DataMember]
        public int? ClinicalTreatmentsSinceLastDocumentation
        {
            get
            {
                return _ClinicalTreatmentsSinceLastDocumentation;
            }
            set
            {
                _ClinicalTreatmentsSinceLastDocumentation = value;
                OnPropertyChanged("ClinicalTreatmentsSinceLastDocumentation");
            }
        }

        /// <summary>
        /// The setter accepts null and replaces the constructor's object, so readers should not
        /// assume it is non-null.
        /// </summary>
        [DataMember]
        public DmpAsthmaCopdMedicationStatus ShortTimeSympathomimetics
        {
            get
            {
                return _ShortTimeSympathomimetics;
            }
            set
            {
                _ShortTimeSympathomimetics = value;
                OnPropertyChanged("ShortTimeSympathomimetics");
            }
        }

        [DataMember]
        public DmpAsthmaCopdMedicationStatus LongTimeSympathomimetics
        {
            get
            {
                return _LongTimeSympathomimetics;
            }

            set
            {
                _LongTimeSympathomimetics = value;
                OnPropertyChanged("LongTimeSympathomimetics");
            }
        }

        [DataMember]
        public DmpAsthmaCopdMedicationStatus LongTimeAnticholinergics
        {
            get
            {
                return _LongTimeAnticholinergics;
            }

            set
            {
                _LongTimeAnticholinergics = value;
                OnPropertyChanged("LongTimeAnticholinergics");
            }
        }

        [DataMember]
        public bool? InhalationTechniqueReviewed
        {
            get
            {
                return _InhalationTechniqueReviewed;
            }
            set
            {
                _InhalationTechniqueReviewed = value;
                OnPropertyChanged("InhalationTechniqueReviewed");
            }
        }

        /// <summary>
        /// Setters notify even when the value is unchanged, and the name string must match the
        /// property for notifications to name it correctly.
        /// </summary>
        [DataMember]
        public bool? OtherMedicationsNone
        {
            get { return _OtherMedicationsNone; }
            set
            {
                _OtherMedicationsNone = value;
                OnPropertyChanged("OtherMedicationsNone");
            }
        }

        [DataMember]
        public bool? OtherMedicationsTheophylline
        {
            get { return _OtherMedicationsTheophylline; }
            set
            {
                _OtherMedicationsTheophylline = value;
                OnPropertyChanged("OtherMedicationsTheophylline");
            }
        }

        [DataMember]
        public bool? OtherMedicationsInhalativeGlucocorticoids
        {
            get { return _OtherMedicationsInhalativeGlucocorticoids; }
            set
            {
                _OtherMedicationsInhalativeGlucocorticoids = value;
                OnPropertyChanged("OtherMedicationsInhalativeGlucocorticoids");
            }
        }

        [DataMember]
        public bool? OtherMedicationsSystemicGlucocorticoids
        {
            get { return _OtherMedicationsSystemicGlucocorticoids; }
            set
            {
                _OtherMedicationsSystemicGlucocorticoids = value;
                OnPropertyChanged("OtherMedicationsSystemicGlucocorticoids");
            }
        }

        [DataMember]
        public bool? OtherMedicationsOther
        {
            get { return _OtherMedicationsOther; }
            set
            {
                _OtherMedicationsOther = value;
                OnPropertyChanged("OtherMedicationsOther");
            }
        }

        [DataMember]
        public bool? TrainingAdvised
        {
            get { return _TrainingAdvised; }
            set
            {
                _TrainingAdvised = value;
                OnPropertyChanged("TrainingAdvised");
            }
        }

        [DataMember]
        public DmpTrainingStatus? TrainingPerceived
        {
            get { return _TrainingPerceived; }
            set
            {
                _TrainingPerceived = value;
                OnPropertyChanged("TrainingPerceived");
            }
        }

        [DataMember]
        public bool? CopdReferal
        {
            get { return _CopdReferal; }
            set
            {
                _CopdReferal = value;
                OnPropertyChanged("CopdReferal");
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Constant identifier for this subtype; it is computed and not stored.
        /// </summary>
        public override string DocumentationType
        {
            get { return "DMP_COPD"; }
        }
        /// <summary>
        /// Despite the region name, this and the following properties are plain serialized members,
        /// not overrides.
        /// </summary>
        [DataMember]
        public bool? PhysicalTrainingAdvised
        {
            get
            {
                return _physicalTrainingAdvised;
            }
            set
            {
                _physicalTrainingAdvised = value;
                OnPropertyChanged("PhysicalTrainingAdvised");
            }
        }
        /// <summary>
        /// Stores a nullable enum; null and each defined value pass through unchanged.
        /// </summary>
        [DataMember]
        public DmpTreamentPlanExcludingTripleValue? QuitSmokingProgrammeVisited
        {
            get
            {
                return _quitSmokingProgrammeVisited;
            }
            set
            {
                _quitSmokingProgrammeVisited = value;
                OnPropertyChanged("QuitSmokingProgrammeVisited");
            }
        }
        [DataMember]
        public bool? QuitSmokingProgrammeAdvised
        {
            get
            {
                return _quitSmokingProgrammeAdvised;
            }
            set
            {
                _quitSmokingProgrammeAdvised = value;
                OnPropertyChanged("QuitSmokingProgrammeAdvised");
            }
        }

        [DataMember]
        public bool? QuitSmokingAdvised
        {
            get
            {
                return _quitSmokingAdvised;
            }
            set
            {
                _quitSmokingAdvised = value;
                OnPropertyChanged("QuitSmokingAdvised");
            }
        }
        /// <summary>
        /// Serialized as TrainingPriorToDMP, while the asthma class uses the name
        /// TrainingPerceivedBeforeDMP, so code that handles both types alike must map the two
        /// names.
        /// </summary>
        [DataMember]
        public bool? TrainingPriorToDMP
        {
            get
            {
                return _trainingPriorToDMP;
            }
            set
            {
                _trainingPriorToDMP = value;
                OnPropertyChanged("TrainingPriorToDMP");
            }
        }

        /// <summary>
        /// Like the other nullable flags, null stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? EstimatedOsteoporosisRisk
        {
            get
            {
                return _estimatedOsteoporosisRisk;
            }
            set
            {
                _estimatedOsteoporosisRisk = value;
                OnPropertyChanged("EstimatedOsteoporosisRisk");
            }
        }
        #endregion
    }
}
