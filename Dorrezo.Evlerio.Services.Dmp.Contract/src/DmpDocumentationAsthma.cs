/*
 * Holds the data entered for one asthma documentation, as a subclass of DmpDocumentation that can
 * be sent through DataContract serialization. Each answer lives in a private field behind a
 * property, and every setter stores the value and then calls the inherited OnPropertyChanged with
 * that property's name. The constructor gives each reference-typed field its own object, so a new
 * instance can be filled in without null checks. DocumentationType returns a constant that sets
 * this subclass apart from the COPD documentation.
 */
using System;
using System.Runtime.Serialization;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Only members marked DataMember are serialized, so DocumentationType and
    /// eDmpAsthma30ValidFrom in this class stay local and are not transferred.
    /// </summary>
    [DataContract]
    public class DmpDocumentationAsthma : DmpDocumentation
    {
        #region Member-Variables

        /// <summary>
        /// Nullable value fields start as null, so an answer that was never set stays distinct from
        /// any real enum or bool value.
        /// </summary>
        private DmpAsthmaSymptomFrequency? _SymptomFrequency;
        private DmpAsthmaConsumptionMedicationFrequency? _MedicationFrequency;
        /// <summary>
        /// Reference-typed field that the constructor fills, unlike the nullable fields around it.
        /// </summary>
        private DmpAsthmaPeakFlow _PeakFlow;
        private bool? _RestrictionDailyActivity;
        private bool? _DisorderSleep;

        /// <summary>
        /// Null stays distinct from 0, and nothing in this class limits the range, so any int,
        /// including a negative one, is accepted.
        /// </summary>
        private int? _ClinicalTreatmentsSinceLastDocumentation;

        /// <summary>
        /// Four separate status objects are used, so changing one medication's status never affects
        /// another.
        /// </summary>
        private DmpAsthmaCopdMedicationStatus _InhalativeGlucocorticoids;
        private DmpAsthmaCopdMedicationStatus _SystemicGlucocorticoids;
        private DmpAsthmaCopdMedicationStatus _InhalativeSympathomimetics;
        private DmpAsthmaCopdMedicationStatus _Sympathomimetics;

        private bool? _InhalationTechniqueReviewed;

        /// <summary>
        /// These three flags start as false rather than null, unlike the other bool? fields. An
        /// object built with new therefore reports "not ticked" for them rather than "unanswered".
        /// </summary>
        private bool? _OtherMedicationsNone = false;
        private bool? _OtherMedicationsSystemicGlucocorticoids = false;
        private bool? _OtherMedicationsOther = false;

        private bool? _TrainingAdvised;
        private bool? _TrainingPerceivedBeforeDMP;
        private DmpTrainingStatus? _TrainingPerceived;
        /// <summary>
        /// Filled by the constructor, like the peak flow and medication status fields.
        /// </summary>
        private DmpTripleValue _WrittenSelfManagementPlan;

        private bool? _AsthmaReferal;

        private DmpTherapyChange? _TherapyChange;

        /// <summary>
        /// Creates the reference-typed members so callers can set their inner values straight away.
        /// DataContractSerializer does not run constructors or field initializers when it
        /// deserializes, so after a round trip these objects and the false defaults come only from
        /// the payload.
        /// </summary>
        public DmpDocumentationAsthma()
        {
            _PeakFlow = new DmpAsthmaPeakFlow();
            _InhalativeGlucocorticoids = new DmpAsthmaCopdMedicationStatus();
            _SystemicGlucocorticoids = new DmpAsthmaCopdMedicationStatus();
            _InhalativeSympathomimetics = new DmpAsthmaCopdMedicationStatus();
            _Sympathomimetics = new DmpAsthmaCopdMedicationStatus();
            _WrittenSelfManagementPlan = new DmpTripleValue();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every setter here stores the value and then notifies with a string that must match the
        /// property name, so renaming a property means updating that string too. The setter
        /// notifies even when the new value equals the old one.
        /// </summary>
        [DataMember]
        public DmpAsthmaSymptomFrequency? SymptomFrequency
        {
            get
            {
                return _SymptomFrequency;
            }
            set
            {
                _SymptomFrequency = value;
                OnPropertyChanged("SymptomFrequency");
            }
        }

        [DataMember]
        public DmpAsthmaConsumptionMedicationFrequency? MedicationFrequency
        {
            get
            {
                return _MedicationFrequency;
            }
            set
            {
                _MedicationFrequency = value;
                OnPropertyChanged("MedicationFrequency");
            }
        }

        [DataMember]
        public bool? RestrictionDailyActivity
        {
            get
            {
                return _RestrictionDailyActivity;
            }
            set
            {
                _RestrictionDailyActivity = value;
                OnPropertyChanged("RestrictionDailyActivity");
            }
        }

        [DataMember]
        public bool? DisorderSleep
        {
            get
            {
                return _DisorderSleep;
            }
            set
            {
                _DisorderSleep = value;
                OnPropertyChanged("DisorderSleep");
            }
        }

        /// <summary>
        /// The setter accepts null and replaces the object created in the constructor, so readers
        /// cannot assume PeakFlow is non-null.
        /// </summary>
        [DataMember]
        public DmpAsthmaPeakFlow PeakFlow
        {
            get
            {
                return _PeakFlow;
            }

            set
            {
                _PeakFlow = value;
                OnPropertyChanged("PeakFlow");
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

        [DataMember]
        public DmpAsthmaCopdMedicationStatus InhalativeGlucocorticoids
        {
            get
            {
                return _InhalativeGlucocorticoids;
            }
            set
            {
                _InhalativeGlucocorticoids = value;
                OnPropertyChanged("InhalativeGlucocorticoids");
            }
        }

        [DataMember]
        public DmpAsthmaCopdMedicationStatus SystemicGlucocorticoids
        {
            get
            {
                return _SystemicGlucocorticoids;
            }
            set
            {
                _SystemicGlucocorticoids = value;
                OnPropertyChanged("SystemicGlucocorticoids");
            }
        }

        [DataMember]
        public DmpAsthmaCopdMedicationStatus InhalativeSympathomimetics
        {
            get
            {
                return _InhalativeSympathomimetics;
            }
            set
            {
                _InhalativeSympathomimetics = value;
                OnPropertyChanged("InhalativeSympathomimetics");
            }
        }

        [DataMember]
        public DmpAsthmaCopdMedicationStatus Sympathomimetics
        {
            get
            {
                return _Sympathomimetics;
            }
            set
            {
                _Sympathomimetics = value;
                OnPropertyChanged("Sympathomimetics");
            }
        }

        /// <summary>
        /// The three other-medication flags are independent. Setting None to true does not clear
        /// SystemicGlucocorticoids or Other, and no combination is rejected.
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

        /// <summary>
        /// Separate from TrainingPerceived below; setting one does not change the other.
        /// </summary>
        [DataMember]
        public bool? TrainingPerceivedBeforeDMP
        {
            get { return _TrainingPerceivedBeforeDMP; }
            set
            {
                _TrainingPerceivedBeforeDMP = value;
                OnPropertyChanged("TrainingPerceivedBeforeDMP");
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

        /// <summary>
        /// Replaces the whole DmpTripleValue object, with the same null caveat as PeakFlow.
        /// </summary>
        [DataMember]
        public DmpTripleValue WrittenSelfManagementPlan
        {
            get
            {
                return _WrittenSelfManagementPlan;
            }
            set
            {
                _WrittenSelfManagementPlan = value;
                OnPropertyChanged("WrittenSelfManagementPlan");
            }
        }

        [DataMember]
        public bool? AsthmaReferal
        {
            get { return _AsthmaReferal; }
            set
            {
                _AsthmaReferal = value;
                OnPropertyChanged("AsthmaReferal");
            }
        }

        [DataMember]
        public DmpTherapyChange? TherapyChange
        {
            get
            {
                return _TherapyChange;
            }
            set
            {
                _TherapyChange = value;
                OnPropertyChanged("TherapyChange");
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Constant identifier for this subtype, returned without any stored state.
        /// </summary>
        public override string DocumentationType
        {
            get { return "DMP_ASTHMA"; }
        }
        /// <summary>
        /// Read-only, and a new DateTime with Kind Unspecified is built on each get. It carries no
        /// DataMember attribute, so it is not serialized.
        /// </summary>
        public DateTime eDmpAsthma30ValidFrom
        {
            get { return new DateTime(2013, 7, 1);}
        }
        #endregion


    }
}
