using System;
using System.Xml.Serialization;
using Phr=Dorrezo.Evlerio.Beo.Phr;
using Security=Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    /// <summary>
    /// The class has references to all details of a markup of hypertonia documentation.
    /// </summary>
    [Serializable]
    public class HypertoniaDocumentation : Phr.AbstractPatientRecordEntryDetail, ICloneable
    {
	    private string _Text = null;
	    private CarePlan _CarePlan;
	    private int _PatientsViewOfFuture = 0;
        private int _PatientFeelsIll = 0;
        private int _PatientFeelsClarified = 0;
        private Trainings _RecommendedTrainings;
        private Trainings _TrainingBeforeSubscription;
        private RelevantEvents _RelevantEvents;
        private CurrentMedication _CurrentMedication;
        private Anamnesis _Anamnesis;
	    private DateTime _DocumentationDate;
	    private bool _Abdm;
	    private bool _SeveralRRMeasures;
	    private string _BgvCaseNumber;
	    private bool _OwnPcWithInternet;
        private bool _HypertoniaSyptoms;
        private long? _ReferencedRecordEntryId;
	    private long? _Id;
        private PatientHypertoniaContext _PatientContext;
        private Security.CareProvider _DocumentingDoctor;
        private bool? _IsFollowUpDocumentation;
	    private DocumentationInterval _DocumentationInterval;
	    private long? _UserId;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="doctor">The currently selected doctor</param>
        /// <param name="patient">The currently selected patient</param>
        /// <exception cref="ArgumentNullException">thrown when either <paramref name="doctor"  /> or <paramref name="patient" /> are null.</exception>
        public HypertoniaDocumentation(Security.CareProvider doctor, PatientManagement.Patient patient)
        {
            // The patient is checked before the doctor, so when both are null the exception names
            // "patient".
            if (patient == null)
                throw new ArgumentNullException("patient");

            if (doctor == null)
                throw new ArgumentNullException("doctor");

            // Every part object is created here, so the getters and Clone can read through them
            // without null checks. An instance built with the parameterless constructor has none
            // of them until they are assigned.
            this._PatientContext = new PatientHypertoniaContext(patient);
            this._RelevantEvents = new RelevantEvents();
            this._CurrentMedication = new CurrentMedication();
            this._Anamnesis = new Anamnesis();
            this._RecommendedTrainings = new Trainings();
            this._TrainingBeforeSubscription = new Trainings();
            this._CarePlan = new CarePlan();
		    // The entry date is taken from the local clock at creation, and the list text below
		    // embeds its short date form.
		    this._DocumentationDate = DateTime.Now;
		    this._DocumentingDoctor = doctor;
		    // New entries default to a quarterly review interval.
		    this._DocumentationInterval = DocumentationInterval.Quartal;
		    // A fresh entry is never a follow-up; only Clone sets this flag to true.
		    this._IsFollowUpDocumentation = false;
		    // The list text is the creation date followed by a localized "created" phrase.
		    // ToPatientRecordString returns it unchanged.
		    this._Text = string.Format("{0} {1}", this._DocumentationDate.ToShortDateString(), SR.NewDocumentationCreated);
	}

	    /// <summary>
        /// Constructor.
        /// </summary>
	    public HypertoniaDocumentation()
	    {
	    }

        /// <summary>
        /// Gets or sets documentationDate.
        /// </summary>
        public DateTime DocumentationDate
        {
            get { return this._DocumentationDate; }
            set { this._DocumentationDate = value; }
        }

        /// <summary>
        /// Gets or sets the id of the documentation.
        /// </summary>
        public long? Id
        {
            get { return this._Id; }
            set { this._Id = value; }
        }

        /// <summary>
        /// Gets or sets the BgvCaseNumber.
        /// </summary>
        public string BgvCaseNumber
        {
            get { return this._BgvCaseNumber; }
            set { this._BgvCaseNumber = value; }
        }

        /// <summary>
        /// Gets or sets OwnPcWithInternet.
        /// </summary>
        public bool OwnPcWithInternet
        {
            get { return this._OwnPcWithInternet; }
            set { this._OwnPcWithInternet = value; }
        }

        /// <summary>
        /// Gets or sets SeveralRRMeasures.
        /// </summary>
        public bool SeveralRRMeasures
        {
            get { return this._SeveralRRMeasures; }
            set { this._SeveralRRMeasures = value; }
        } 

        /// <summary>
        /// Gets or sets Abdm.
        /// </summary>
        public bool Abdm
        {
            get { return this._Abdm; }
            set { this._Abdm = value; }
        }

        /// <summary>
        /// Gets or sets HypertoniaSymptons.
        /// </summary>
        public bool HypertoniaSymptons
        {
            get { return this._HypertoniaSyptoms; }
            set { this._HypertoniaSyptoms = value; }
        }

        /// <summary>
        /// Gets or sets PatientContext.
        /// </summary>
        public PatientHypertoniaContext PatientContext
        {
            get { return this._PatientContext; }
            set { this._PatientContext = value; }
        }

        /// <summary>
        /// Gets or sets ReferencedRecordEntryId.
        /// </summary>
        public long? ReferencedRecordEntryId
	    {
		    get { return this._ReferencedRecordEntryId; }
		    set { this._ReferencedRecordEntryId = value; }
	    }

        /// <summary>
        /// Gets or sets Anamnesis.
        /// </summary>
        public Anamnesis Anamnesis
        {
            get { return this._Anamnesis; }
            set { this._Anamnesis = value; }
        }

        /// <summary>
        /// Gets or sets CurrentMedication.
        /// </summary>
        public CurrentMedication CurrentMedication
        {
            get { return this._CurrentMedication; }
            set { this._CurrentMedication = value; }
        }

        /// <summary>
        /// Gets or sets RelevantEvents.
        /// </summary>
        public RelevantEvents RelevantEvents
        {
            get { return this._RelevantEvents; }
            set { this._RelevantEvents = value; }
        }

        /// <summary>
        /// Gets or sets TrainingBeforeSubscription.
        /// </summary>
        public Trainings TrainingBeforeSubscription
        {
            get { return this._TrainingBeforeSubscription; }
            set { this._TrainingBeforeSubscription = value; }
        }

        /// <summary>
        /// Gets or sets RecommendedTrainings.
        /// </summary>
        public Trainings RecommendedTrainings
        {
            get { return this._RecommendedTrainings; }
            set { this._RecommendedTrainings = value; }
        }

        /// <summary>
        /// Gets or sets DocumentingDoctor.
        /// </summary>
        [XmlIgnore]
        public Security.CareProvider DocumentingDoctor
	    {
		    get { return this._DocumentingDoctor; }
		    set { this._DocumentingDoctor = value; }
	    }

		/// <summary>
		/// Gets or sets DoctorId.
		/// </summary>
		public long? DoctorId
	    {
		    // The doctor is stored as an object that XML serialization ignores, so this id is what
		    // carries the doctor through XML. A missing doctor reads as null.
		    get { return (this._DocumentingDoctor != null ? (long?)this._DocumentingDoctor.ID : null); }
		    set 
		    {
			    // A null id is ignored and keeps the current doctor rather than clearing it. A
			    // non-null id replaces the doctor with the result of the lookup.
			    if (value.HasValue)
				    this._DocumentingDoctor = Dorrezo.Evlerio.Security.CareProvider.FindByID(value.Value);
		    }
	    }

        /// <summary>
        /// Gets or sets IsFollowUpDocumentation.
        /// </summary>
        public bool IsFollowUpDocumentation
	    {
		    // Reading .Value requires the flag to be set. The parameterless constructor leaves it
		    // null, so this getter throws InvalidOperationException until a value is assigned or
		    // deserialized.
		    get	{ return this._IsFollowUpDocumentation.Value; }
		    set { this._IsFollowUpDocumentation = value; }
	    }

	    /// <summary>
	    /// Gets or sets documentation interval.
	    /// </summary>
	    public DocumentationInterval DocumentationInterval
	    {
		    get { return this._DocumentationInterval; }
		    set { this._DocumentationInterval = value; }
	    }

        /// <summary>
        /// Gets or sets how well the patient feels clarified.
        /// Must be a value beetween 0 and 10.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an invalid value for the document is given.</exception>
	    public int PatientFeelsClarified
        {
            get { return this._PatientFeelsClarified; }
            set 
            {
                // Accepts 0 to 10 inclusive. The range check runs before the store, so a rejected
                // value leaves the previous rating in place.
                if (value < 0 || value > 10)
                    throw new ArgumentException(SR.HypertoniaDocumentation_ValueBetween0and10);

                this._PatientFeelsClarified = value;
            }
        }

        /// <summary>
        /// Gets or sets how ill the patient feels.
        /// Must be a value beetween 0 and 10.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an invalid value for the document is given.</exception>
        public int PatientFeelsIll
        {
            get { return this._PatientFeelsIll; }
            set 
            {
                // Same inclusive 0 to 10 rule as the other self-ratings.
                if (value < 0 || value > 10)
                    throw new ArgumentException(SR.HypertoniaDocumentation_ValueBetween0and10);

                this._PatientFeelsIll = value;
            }
        }

        /// <summary>
        /// Gets or sets the strength of the patient's belief of living longer.
        /// Must be a value beetween 0 and 10.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an invalid value for the document is given.</exception>
        public int PatientsViewOfFuture
        {
            get { return this._PatientsViewOfFuture; }
            set 
            {
                // Same inclusive 0 to 10 rule as the other self-ratings.
                if (value < 0 || value > 10)
                    throw new ArgumentException(SR.HypertoniaDocumentation_ValueBetween0and10);

                this._PatientsViewOfFuture = value;
            }
        }

        /// <summary>
        /// Gets or sets CarePlan.
        /// </summary>
 	    public CarePlan CarePlan
        {
            get { return this._CarePlan; }
            set { this._CarePlan = value; }
        }

	    #region ICloneable Members

	    /// <summary>
	    /// Clones the current instance of HypertoniaDocumentation.
	    /// </summary>
	    /// <returns></returns>
	    public object Clone()
	    {
		    // A follow-up is built through the parameterless constructor and every field is set
		    // explicitly. Any field not listed here stays at its default in the copy, including
		    // Id, ReferencedRecordEntryId and UserId.
		    HypertoniaDocumentation retVal = new HypertoniaDocumentation();
		    retVal.Abdm = this.Abdm;
		    // This reference assignment is temporary; the Anamnesis is replaced by a fresh copy
		    // further down.
		    retVal.Anamnesis = this.Anamnesis;
		    retVal.BgvCaseNumber = this.BgvCaseNumber;
		    // The follow-up is dated now, not with the source entry's date.
		    retVal.DocumentationDate = DateTime.Now;
		    retVal.DocumentationInterval = this.DocumentationInterval;
		    // The doctor object is shared with the source entry, not copied.
		    retVal.DocumentingDoctor = this.DocumentingDoctor;
		    retVal.IsFollowUpDocumentation = true;
		    retVal.HypertoniaSymptons = this.HypertoniaSymptons;
		    retVal.OwnPcWithInternet = this.OwnPcWithInternet;
		    // The patient context is shared by reference, so changes to measurements in the
		    // follow-up also show in the source entry.
		    retVal.PatientContext = this.PatientContext;
		    // The ratings pass through the validating setters again. Stored values are already
		    // within 0 to 10, so these assignments cannot throw.
		    retVal.PatientFeelsClarified = this.PatientFeelsClarified;
		    retVal.PatientFeelsIll = this.PatientFeelsIll;
		    retVal.PatientsViewOfFuture = this.PatientsViewOfFuture;
		    retVal.SeveralRRMeasures = this.SeveralRRMeasures;
		    // Trainings are copied into new objects so editing the follow-up does not change the
		    // source. The source's training objects must be non-null.
		    retVal.TrainingBeforeSubscription = new Trainings(
			    this.TrainingBeforeSubscription.Smoker,
			    this.TrainingBeforeSubscription.FitLine,
			    this.TrainingBeforeSubscription.Diabetes,
			    this.TrainingBeforeSubscription.Hypertonia,
			    this.TrainingBeforeSubscription.Other);
		    retVal.RecommendedTrainings = new Trainings(
			    this.RecommendedTrainings.Smoker,
			    this.RecommendedTrainings.FitLine,
			    this.RecommendedTrainings.Diabetes,
			    this.RecommendedTrainings.Hypertonia,
			    this.RecommendedTrainings.Other);
		    // Only the three intervention flags carry over; the last two constructor arguments are
		    // reset to 0 for the follow-up.
		    retVal.RelevantEvents = new RelevantEvents(
			    this.RelevantEvents.PercutaneIntervention,
			    this.RelevantEvents.ByPassOp,
			    this.RelevantEvents.LaserTherapyEyes,
			    0,
			    0);
		    retVal.CarePlan = new CarePlan(
			    this.CarePlan.MaintainAlimentation,
			    this.CarePlan.ImproveAlimentation,
			    this.CarePlan.MaintainMovementactivity,
			    this.CarePlan.ImproveMovementActivity,
			    this.CarePlan.MaintainBloodPressure,
			    this.CarePlan.ImproveBloodPressure,
			    this.CarePlan.GiveUpSmoking);
		    // The medication flags carry over and the last constructor argument is passed as null.
		    retVal.CurrentMedication = new CurrentMedication(
			    this.CurrentMedication.Oad,
			    this.CurrentMedication.AntiHypertensiveMed,
			    this.CurrentMedication.Statine,
			    this.CurrentMedication.ThromboyzytenAggHemmer,
			    this.CurrentMedication.None,
			    null);
		    retVal.Anamnesis = new Anamnesis(
			    this.Anamnesis.Smoker,
			    this.Anamnesis.None,
			    this.Anamnesis.FamKhk,
			    this.Anamnesis.FamApoplex,
			    this.Anamnesis.FamDiabMell,
			    this.Anamnesis.LipometabolicDisorder,
			    this.Anamnesis.DiabetisMellitus,
			    this.Anamnesis.Igt,
			    this.Anamnesis.Pavk,
			    this.Anamnesis.Khk,
			    this.Anamnesis.Apoplex,
			    this.Anamnesis.Nephropathie,
			    this.Anamnesis.Misc,
			    this.Anamnesis.DiagnoseKnownSince);
		    retVal.IsFollowUpDocumentation = true;
		    // The follow-up's list text reads as a follow-up created today.
		    retVal.Text = string.Format("{0} {1}", DateTime.Now.ToShortDateString(), SR.FollowUpDocumentationCreated);

            return retVal;
	    }

	    #endregion

        #region IPatientRecordEntryDetail Members

        /// <summary>
        /// Gets or sets the PatientRecordEntry text.
        /// </summary>
        public string Text
        {
            get { return this._Text; }
            set { this._Text = value; }
        }

        /// <summary>
        /// Gets or sets the id of the user we are operating with. This is normally the selected Doctor.
        /// </summary>
        public long? UserId
        {
            get { return this._UserId; }
            set { this._UserId = value; }
        }
        #endregion
	#region AbstractPatientRecordEntryDetail Members

    /// <summary>
    /// Gets or sets the id of this entry.
    /// </summary>
    [XmlIgnore]
    public override long IdDetail
    {
        get 
        {
            // A null id is reported as -1, so callers can tell an entry that has no stored id.
            return this._Id == null ? -1 : this._Id.Value;
        }
        set 
        {
            this._Id = value;
        }
    }

    [XmlIgnore]
    public override Phr.SystemEntryType SystemEntryType
    {
        // The entry type is fixed for this class. The setter discards its value so that
        // assignments from shared base-class code have no effect.
        get { return Phr.SystemEntryType.HypertoniaDocumentation; }
        set { }
    }        

    /// <summary>
    /// Returns the text of this entry. This will be used in Lists.
    /// </summary>
    /// <returns></returns>
    public override string ToPatientRecordString()
    {
        return this._Text;
    }

    /// <summary>
    /// Returns a shortened version of <see cref="ToPatientRecordString()" /> .
    /// </summary>
    public override string ToPatientRecordStringShort()
    {
        return this.ToPatientRecordString ();
    }

    /// <summary>
    /// Gets a value indicating whether the detail has been changed since loading it.
    /// </summary>
    [XmlIgnore]
    public override bool IsModified
    {
        // Always reports unchanged; no change tracking is done here.
        get { return false; }
    }

    /// <summary>
    /// Gets a value indicating weather the detail may be edited.
    /// </summary>
    [XmlIgnore]
    public override bool Editable
    {
        get { return true; }
    }

    /// <summary>
    /// Show form for editing the detail.
    /// </summary>
    public override void ShowAndEdit()
    {
    }

    /// <summary>
    /// Parses the given string as Text and initializes all properties of the current detail. 
    /// Used when clients reload PhrEntriesDetails and do not allow deserialization.
    /// </summary>
    /// <param name="text">Given text.</param>
    public override AbstractPatientRecordEntryDetail ParseText(string text)
    {
        // Always returns null; this detail cannot be rebuilt from its text.
        return null;
    }

    #endregion     

	}
}

/* End of File */
