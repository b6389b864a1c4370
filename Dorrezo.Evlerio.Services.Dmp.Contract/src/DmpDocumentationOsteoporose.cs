/*
 * Holds one osteoporosis DMP documentation record: fracture history, fall counts and risk,
 * osteoporosis medication and training answers, stored in private fields behind public properties.
 * Most values are nullable, so null can stand for an answer not yet given, separate from false or
 * zero. Every setter stores the new value and then calls the inherited OnPropertyChanged with the
 * property's own name as a string. The DocumentationType override returns a fixed type key for
 * this subclass.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    public class DmpDocumentationOsteoporose : DmpDocumentation
    {
        /// <summary>
        /// Backing fields are set only through the matching properties or the constructor, so each
        /// change made through a property is followed by a notification.
        /// </summary>
        private bool? _FractureLast12Months;
        private bool? _NewFractureSinceLastDocumentation;
        private DmpOstFractureLocations _FractureLocations;
        private int? _FallsLast6Months;
        private int? _FallsSinceLastDocumentation;
        private bool? _IncreasedFallRiskAge70;
        private bool? _FallProphylaxisRecommended;
        private RegularSportsTraining _RegularPhysicalTraining;
        private DmpOstMedication? _CurrentOstMedication;
        private DmpOstMedicationDuration? _OstMedicationDuration;
        private bool? _TrainingPerceivedBeforeDMP;
        private bool? _TrainingAdvised;
        private DmpTrainingStatus? _TrainingPerceived;

        /// <summary>
        /// Makes FractureLocations a non-null instance from the start and sets
        /// RegularPhysicalTraining to KeineAngabe explicitly instead of relying on the enum's
        /// default value.
        /// </summary>
        public DmpDocumentationOsteoporose()
        {
            _FractureLocations = new DmpOstFractureLocations();
            _RegularPhysicalTraining = RegularSportsTraining.KeineAngabe;
        }

        public bool? FractureLast12Months
        {
            get { return _FractureLast12Months; }
            // Setters do no equality check, so assigning the same value again still raises a
            // notification; the name string must match the property name exactly.
            set { _FractureLast12Months = value; OnPropertyChanged("FractureLast12Months"); }
        }

        public bool? NewFractureSinceLastDocumentation
        {
            get { return _NewFractureSinceLastDocumentation; }
            set { _NewFractureSinceLastDocumentation = value; OnPropertyChanged("NewFractureSinceLastDocumentation"); }
        }

        /// <summary>
        /// The setter accepts null, so the non-null instance from the constructor can be replaced
        /// by null later.
        /// </summary>
        public DmpOstFractureLocations FractureLocations
        {
            get { return _FractureLocations; }
            set { _FractureLocations = value; OnPropertyChanged("FractureLocations"); }
        }

        /// <summary>
        /// Counts are not range-checked here: null means no entry, 0 means no falls, and negative
        /// values are stored as given.
        /// </summary>
        public int? FallsLast6Months
        {
            get { return _FallsLast6Months; }
            set { _FallsLast6Months = value; OnPropertyChanged("FallsLast6Months"); }
        }

        public int? FallsSinceLastDocumentation
        {
            get { return _FallsSinceLastDocumentation; }
            set { _FallsSinceLastDocumentation = value; OnPropertyChanged("FallsSinceLastDocumentation"); }
        }

        public bool? IncreasedFallRiskAge70
        {
            get { return _IncreasedFallRiskAge70; }
            set { _IncreasedFallRiskAge70 = value; OnPropertyChanged("IncreasedFallRiskAge70"); }
        }

        public bool? FallProphylaxisRecommended
        {
            get { return _FallProphylaxisRecommended; }
            set { _FallProphylaxisRecommended = value; OnPropertyChanged("FallProphylaxisRecommended"); }
        }

        public RegularSportsTraining RegularPhysicalTraining
        {
            get { return _RegularPhysicalTraining; }
            set { _RegularPhysicalTraining = value; OnPropertyChanged("RegularPhysicalTraining"); }
        }

        public DmpOstMedication? CurrentOstMedication
        {
            get { return _CurrentOstMedication; }
            set { _CurrentOstMedication = value; OnPropertyChanged("CurrentOstMedication"); }
        }

        public DmpOstMedicationDuration? OstMedicationDuration
        {
            get { return _OstMedicationDuration; }
            set { _OstMedicationDuration = value; OnPropertyChanged("OstMedicationDuration"); }
        }

        public bool? TrainingPerceivedBeforeDMP
        {
            get { return _TrainingPerceivedBeforeDMP; }
            set { _TrainingPerceivedBeforeDMP = value; OnPropertyChanged("TrainingPerceivedBeforeDMP"); }
        }

        public bool? TrainingAdvised
        {
            get { return _TrainingAdvised; }
            set { _TrainingAdvised = value; OnPropertyChanged("TrainingAdvised"); }
        }

        public DmpTrainingStatus? TrainingPerceived
        {
            get { return _TrainingPerceived; }
            set { _TrainingPerceived = value; OnPropertyChanged("TrainingPerceived"); }
        }

        /// <summary>
        /// Returns a constant literal that is not derived from any field, so it is the same for
        /// every instance of this class.
        /// </summary>
        public override string DocumentationType { get { return "DMP_OST"; } }
    }
}
