using System;
using Phr = Dorrezo.Evlerio.Beo.Phr;
using Diagnosis=Dorrezo.Evlerio.Beo.Diagnoses;
using PatientManagement = Dorrezo.Evlerio.Beo.PatientManagement;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    /// <summary>
    /// The class contains references to all measures regarding the hypertonia documentation.
    /// </summary>
    [Serializable]
    public class PatientHypertoniaContext
    {
        private bool _LabNotPerformed = false;
		private bool _Movement;
        private bool _Alimentation;
        private ProcamScore _ProcamScore;
        private PatientManagement.Patient _Patient;
		private BodyMassIndex _Bmi;
		private int? _BloodPressureDiastolic;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="patient">Current selected patient.</param>
        public PatientHypertoniaContext(PatientManagement.Patient patient) : this()
        {
            // A context needs a patient, because UpdateContext reads from it straight away.
            if (patient == null)
                throw new ArgumentNullException("patient");

            // The patient must be stored before UpdateContext runs, because every derived value is
            // read from it. The chained this() call has already created _ProcamScore and _Bmi by
            // this point.
            _Patient = patient;
            
            UpdateContext();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PatientHypertoniaContext()
        {
            _ProcamScore = new ProcamScore();
			_Bmi = new BodyMassIndex();
		}

        /// <summary>
        /// Calculates the Procam Measure.
        /// </summary>
        public int CalculateProcamScore()
        {
            // Calculation needs a patient. A context deserialized or built without one throws here
            // instead of computing from empty data.
            if (_Patient == null)
                throw new System.InvalidOperationException("Patient is missing");

            return _ProcamScore.Calculate();
        }

        /// <summary>
        /// Calculates the risk to have a heart attack.
        /// </summary>
        public decimal CalculateHeartAttackRisk()
        {
            if (_Patient == null)
                throw new System.InvalidOperationException("Patient is missing");

            return _ProcamScore.RiskOfAHeartAttack();
        }

        /// <summary>
        /// Calculates the BMI.
        /// </summary>
        public decimal CalculateBmi()
        {
            if (_Patient == null)
                throw new System.InvalidOperationException("Patient is missing");

            // Size and weight are written back into the BMI object before calculating, so the
            // result uses the values currently exposed on this context.
            _Bmi.BodySize = BodySize;
            _Bmi.BodyWeight = BodyWeight;

            return _Bmi.Calculate();
        }

        /// <summary>
        /// Determines whether the patient has a type of diabetes depending
        /// on his permanent diagnoses.
        /// </summary>
        /// <returns>TRUE if the patient has diabetes, FALSE otherwise.</returns>
        private bool DetermineDiabetes()
        {
            // A null or empty diagnosis list means no diabetes.
            if (_Patient.PermanentDiagnoses == null || _Patient.PermanentDiagnoses.Count == 0)
                return false;

            // The pattern is not anchored, so a code such as "E11.9" matches, as does any code
            // that contains E10 to E14 anywhere in it.
            const string pattern = "E(10|11|12|13|14)";
            Regex regEx = new Regex(pattern, RegexOptions.Compiled);

            foreach (Diagnosis.PermanentDiagnosis pds in _Patient.PermanentDiagnoses)
            {
                // The first matching diagnosis ends the search with true.
                Match mResult = regEx.Match(pds.FK3673);

                if (mResult.Success)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the context of this doc.
        /// </summary>
        private void UpdateContext()
        {            

            try
            {
                // Each try block fails on its own. An ArgumentException from a BMI setter still
                // lets the PROCAM fields below be filled.
                _Bmi.BodySize = _Patient.Height;
                // Integer division truncates; for example, 82500 / 1000 gives 82.
                _Bmi.BodyWeight = _Patient.Weight / 1000;
            }
            catch (ArgumentException) { }

            try
            {
                // Each of these assignments has its own try block. An ArgumentException from one
                // of them, for example a rejected age, does not skip the later ones.
                try { _ProcamScore.Gender = _Patient.Gender; } catch (ArgumentException) { }
                try { _ProcamScore.Age = CalulateAge(); } catch (ArgumentException) { }
                try { _ProcamScore.SmokerStatus = _Patient.SmokingAnamnesis; } catch (ArgumentException) { }
                try { _ProcamScore.HasDiabetes = DetermineDiabetes(); } catch (ArgumentException) { }

				// Zero or negative readings are treated as "not measured", and the previous value
				// is kept.
				if (_Patient.BloodPressureDiastolic > 0)
					_BloodPressureDiastolic = _Patient.BloodPressureDiastolic;

				if (_Patient.BloodPressureSystolic > 0)
					_ProcamScore.SystolicBloodPressure = _Patient.BloodPressureSystolic;                
            }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// Calculates the age using the birthdate of the patient.
        /// </summary>
        private int? CalulateAge()
        {
            if (_Patient == null)
                throw new ArgumentException();

            // An empty birth date gives an unknown age (null) rather than an exception.
            if (string.IsNullOrEmpty(_Patient.BirthDate))
                return null;

            // BirthDate is read as DDMMYYYY: the first two characters are the day, the next two
            // the month, and the rest the year. For example, "15031960" becomes day 15, month 3,
            // year 1960.
            string year  = _Patient.BirthDate.Substring(4);
            string month = _Patient.BirthDate.Substring(2, 2);
            string day   = _Patient.BirthDate.Substring(0, 2);

            DateTime dtBirth = new DateTime(System.Convert.ToInt32(year, 
                                            System.Globalization.CultureInfo.InvariantCulture),
                                            System.Convert.ToInt32(month,
                                            System.Globalization.CultureInfo.InvariantCulture),
                                            System.Convert.ToInt32(day,
                                            System.Globalization.CultureInfo.InvariantCulture));
            DateTime dtNow = DateTime.Now;
            // This starts from the plain difference in years and subtracts one if this year's
            // birthday has not been reached yet. For example, someone born on the 15th of month 3
            // is one year younger than the year difference on the 10th of month 3, and not younger
            // on the 15th.
            int age = dtNow.Year - dtBirth.Year;

            if (dtNow.Month < dtBirth.Month)
                return age - 1;
            else if (dtNow.Month == dtBirth.Month)
            {
                if (dtNow.Day < dtBirth.Day)
                    return age - 1;
                else
                    return age;
            }
            else
                return age;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the age of the patient.
        /// </summary>
		[XmlIgnore]
        public int? Age
        {
            // Age and the other ignored properties below only forward to ProcamScore or
            // BodyMassIndex. Their values reach XML through those serialized objects.
            get { return this._ProcamScore.Age; }
            set { this._ProcamScore.Age = value; }
        }

        /// <summary>
        /// Gets or sets whether the patient takes a medicine to sink the blood pressure.
        /// </summary>
		[XmlIgnore]
        public bool HasBloodPressureSinkingMedication
        {
            get { return this._ProcamScore.HasBloodPressureSinkingMedication; }
            set { this._ProcamScore.HasBloodPressureSinkingMedication = value; }
        }

        /// <summary>
        /// Gets or sets wheteher a relativ of the patient had a heart attack.
        /// </summary>
		[XmlIgnore]
        public bool RelativeHadHeartAttack
        {
            get { return this._ProcamScore.RelativeHadHeartAttack; }
            set { this._ProcamScore.RelativeHadHeartAttack = value; }
        }

        /// <summary>
        /// Gets or sets whether the patient has diabetes.
        /// </summary>
		[XmlIgnore]
        public bool HasDiabetes
        {
            get { return this._ProcamScore.HasDiabetes; }
            set { this._ProcamScore.HasDiabetes = value; }
        }

        /// <summary>
        /// Gets or sets the result of the HDL measurement.
        /// </summary>
		[XmlIgnore]
        public int? Hdl
        {
            get { return this._ProcamScore.Hdl; }
            set { this._ProcamScore.Hdl = value; }
        }

        /// <summary>
        /// Gets or sets the result of the LDL measurement.
        /// </summary>
		[XmlIgnore]
        public int? Ldl
        {
            get { return this._ProcamScore.Ldl; }
            set { this._ProcamScore.Ldl = value; }
        }

        /// <summary>
        /// Gets or sets the result of the Tri-Glyceride measurement.
        /// </summary>
		[XmlIgnore]
        public int? TriGlyceride
        {
            get { return this._ProcamScore.TriGlyceride; }
            set { this._ProcamScore.TriGlyceride = value; }
        }

        /// <summary>
        /// Gets or sets the result of the Glucose measurement.
        /// </summary>
		[XmlIgnore]
        public int? Glucose
        {
            get { return this._ProcamScore.Glucose; }
            set { this._ProcamScore.Glucose = value; }
        }

        /// <summary>
        /// Gets or sets the smokeranamnese of the patient.
        /// </summary>
        public PatientManagement.SmokingAnamnesis SmokerStatus
        {
            get { return this._ProcamScore.SmokerStatus; }
            set { this._ProcamScore.SmokerStatus = value; }
        }

        /// <summary>
        /// Gets or sets the patient.
        /// </summary>
        public PatientManagement.Patient Patient
        {
            get { return this._Patient; }
            set 
            {
                // A context cannot be detached from its patient, because the calculations and
                // PatientDomicile depend on it.
                if( value == null )
                    throw new ArgumentNullException("value");

                this._Patient = value; 
            }
        }

        /// <summary>
        /// Gets or sets the procam score data.
        /// </summary>
        public ProcamScore ProcamScore
		{
			get { return this._ProcamScore; }
			set { this._ProcamScore = value; }
		}

        /// <summary>
        /// Gets or sets the bmi data.
        /// </summary>
		public BodyMassIndex BodyMassIndex
		{
			get { return this._Bmi; }
			set { this._Bmi = value; }
		}

        /// <summary>
        /// Gets or sets whether the patient eats healthy food.
        /// </summary>
		public bool Alimentation
		{
			get { return this._Alimentation; }
			set { this._Alimentation = value; }
		}

        /// <summary>
        /// Gets or sets wheter the body sizes changes in a healthy amount.
        /// </summary>
		public bool Movement
		{
			get { return this._Movement; }
			set { this._Movement = value; }
		}

        /// <summary>
        /// Gets or sets the body size of the patient.
        /// </summary>
		[XmlIgnore]
		public int? BodySize
		{
			get { return this._Bmi.BodySize; }
			set { this._Bmi.BodySize = value; }
		}

        /// <summary>
        /// Gets or sets the body weight of the patient.
        /// </summary>
		[XmlIgnore]
		public int? BodyWeight
		{
			get { return this._Bmi.BodyWeight; }
			set { this._Bmi.BodyWeight = value; }
		}

        /// <summary>
        /// Gets or sets the systolic blood pressure.
        /// </summary>
		[XmlIgnore]
		public int? BloodPressurceSystolic
		{
			get { return this._ProcamScore.SystolicBloodPressure; }
			set { this._ProcamScore.SystolicBloodPressure = value; }
		}

        /// <summary>
        /// Gets or sets the diastolic blood pressure.
        /// </summary>
		public int? BloodPressureDiastolic
		{
			get { return this._BloodPressureDiastolic; }
			set 
			{
                // Null clears the value without any range check.
                if (!value.HasValue)
                {
                    this._BloodPressureDiastolic = null;
                }
                else
                {
                    // Accepts 30 to 130 inclusive. An out-of-range value throws and keeps the
                    // previous value.
                    if ((value > 130) || (value < 30))
                        throw new ArgumentException(String.Format(SR.PatientHypertoniaContext_BloodPressureDiastolicNotValid, 30, 180));

                    this._BloodPressureDiastolic = value;
                }
            }
		}

        /// <summary>
        /// Gets the Domicile of the patient.
        /// </summary>
		[XmlIgnore]
		public string PatientDomicile
		{
			get {
                // Returns "zip city" only when both parts are non-empty; otherwise it returns an
                // empty string. It needs a patient to be set.
                return (!string.IsNullOrEmpty(this._Patient.City) && !string.IsNullOrEmpty(this._Patient.ZipCode)) ?
                    string.Format("{0} {1}", this._Patient.ZipCode, this._Patient.City) :
                    string.Empty;
            }
		}

        /// <summary>
        /// Gets or sets, whether the Procam blood lab was performed or not.
        /// </summary>
        public bool LabNotPerformed
        {
            get { return this._LabNotPerformed; }
            set { this._LabNotPerformed = value; }
        }

        #endregion
    }
}
