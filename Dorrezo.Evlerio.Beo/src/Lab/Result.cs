using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Lab
{
	/// <summary>
	/// Representation of a single test result and associated information. Part of a <see cref="SpecialistResult"/>. 
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(SpecialistResult))]
	public class Result : SelfValidatingBeo
	{
		/// <summary>
		/// Nullable so a result can exist without a database ID or a parent finding.
		/// </summary>
		private long? _ResultID;
		private long? _FindingID;
		private string _TestIdent;
		private int _SequenceNumber;
		private string _Testdescription;
		private List<Gebuehrennummer> _Gebuehrennummern;
		private string _Teststatus;
		private string _SampleIdent;
		private string _SampleIndex;
		private string _SampleDescription;
		private List<string> _SampleSpecs;
		private string _ResultValue;
		private string _UnitOfMeasure;
		private List<string> _ResultDescriptions;
		private List<string> _TestInformation;
		private List<string> _ReferenceValueDescriptions;
		private string _ReferenceRangeLowerBound;
		private string _ReferenceRangeUpperBound;
		private string _BoundaryValueIndicator;

		/// <summary>
		/// DB field name -- RESULT_ID, used by Data Access Layer.
		/// </summary>
		public const string C_RESULT_ID = "ResultID";
		
		/// <summary>
		/// DB field name -- FINDING_ID, used by Data Access Layer.
		/// </summary>
		public const string C_FINDING_ID = "FindingID";

		/// <summary>
		/// DB field name -- TEST_IDENT, used by Data Access Layer.
		/// </summary>
		public const string C_TEST_IDENT = "TestIdent";

		/// <summary>
		/// DB field name - TEST_DESCRIPTION, NVARCHAR2(4000)
		/// </summary>
		public const string C_TEST_DESCRIPTION = "Testdescription";

		/// <summary>
		/// DB field name - TEST_STATUS, NVARCHAR2(100)
		/// </summary>
		public const string C_TEST_STATUS = "Teststatus";

		/// <summary>
		/// DB field name - SAMPLE_IDENT, NVARCHAR2(100)
		/// </summary>
		public const string C_SAMPLE_IDENT = "SampleIdent";

		/// <summary>
		/// DB field name - SAMPLE_INDEX, NVARCHAR2(100)
		/// </summary>
		public const string C_SAMPLE_INDEX = "SampleIndex";

		/// <summary>
		/// DB field name - SAMPLE_DESCRIPTION, NVARCHAR2(4000)
		/// </summary>
		public const string C_SAMPLE_DESCRIPTION = "SampleDescription";
		
		/// <summary>
		/// DB field name - RESULT_VALUE, 
		/// </summary>
		public const string C_RESULT_VALUE = "ResultValue";

		/// <summary>
		/// DB field name. 
		/// </summary>
		public const string C_UNIT_OF_MEASURE = "UnitOfMeasure";

		/// <summary>
		/// DB field name. 
		/// </summary>
		public const string C_REFERENCE_RANGE_LOWER_BOUND = "ReferenceRangeLowerBound";

		/// <summary>
		/// DB field name. 
		/// </summary>
		public const string C_REFERENCE_RANGE_UPPER_BOUND = "ReferenceRangeUpperBound";

		/// <summary>
		/// DB field name. 
		/// </summary>
		public const string C_BOUNDARY_VALUE_INDICATOR = "BoundaryValueIndicator";

        /// <summary>
        /// Constructor.
        /// </summary>
		public Result()
			:base()
		{
			// All five lists are created here, so the Add and Has methods work on a new result
			// without a null check.
			_Gebuehrennummern = new List<Gebuehrennummer>();
            _SampleSpecs = new List<string>();
            _ResultDescriptions = new List<string>();
            _TestInformation = new List<string>();
            _ReferenceValueDescriptions = new List<string>();
        }

		/// <summary>
		/// Add an EBM number to this <see cref="Result"/>. 
		/// </summary>
		public void AddGebuehrennummer(Gebuehrennummer pGNR)
		{
            _Gebuehrennummern.Add(pGNR);
		}

		public bool HasGebuehrennummer()
		{
			return (_Gebuehrennummern.Count > 0);
		}

        public void AddSampleSpec(string pSpec)
        {
            _SampleSpecs.Add(pSpec);
        }

        public bool HasSampleSpec()
        {
            return (_SampleSpecs.Count > 0);
        }

        public void AddResultDescription(string pDesc)
        {
            _ResultDescriptions.Add(pDesc);
        }

        public bool HasResultDescription()
        {
            return (_ResultDescriptions.Count > 0);
        }

        public void AddTestInfo(string pInfo)
        {
            _TestInformation.Add(pInfo);
        }

        public bool HasTestInfo()
        {
            return (_TestInformation.Count > 0);
        }

        public void AddReferenceValueDescription(string pDesc)
        {
            _ReferenceValueDescriptions.Add(pDesc);
        }

        public bool HasReferenceValueDescription()
        {
            return (_ReferenceValueDescriptions.Count > 0);
        }

		/// <summary>
		/// Runs the validation rules for this result; only rule 378 is checked.
		/// </summary>
		public override void VerifyRules()
		{
			VerifyRule378();
		}

		public long? ResultID
		{
			get { return _ResultID; }
			set { _ResultID = value; }
		}

		public long? FindingID
		{
			get { return _FindingID; }
			set { _FindingID = value; }
		}

		public string TestIdent
		{
			get { return _TestIdent; }
			set { _TestIdent = value; }
		}

		public int SequenceNumber
		{
			get { return _SequenceNumber; }
			set { _SequenceNumber = value; }
		}

        public string Testdescription
        {
            get { return _Testdescription; }
            set { _Testdescription = value; }
        }

		/// <summary>
		/// There is no setter, so the list created in the constructor is kept. It can still be
		/// changed through the returned reference.
		/// </summary>
		public List<Gebuehrennummer> Gebuehrennummern
		{
			get { return _Gebuehrennummern; }
		}

        public string Teststatus
        {
            get { return _Teststatus; }
            set { _Teststatus = value; }
        }

        public string SampleIdent
        {
            get { return _SampleIdent; }
            set { _SampleIdent = value; }
        }

        public string SampleIndex
        {
            get { return _SampleIndex; }
            set { _SampleIndex = value; }
        }

        public string SampleDescription
        {
            get { return _SampleDescription; }
            set { _SampleDescription = value; }
        }

        public List<string> SampleSpecs
        {
            get { return _SampleSpecs; }
        }

        /// <summary>
        /// Kept as a string, so non-numeric results can be stored. Rule 378 only tests it for null
        /// or empty.
        /// </summary>
        public string ResultValue
        {
            get { return _ResultValue; }
            set { _ResultValue = value; }
        }

        /// <summary>
        /// Value of Result.UnitOfMeasure.
        /// </summary>
        public string UnitOfMeasure
        {
            get { return _UnitOfMeasure; }
            set { _UnitOfMeasure = value; }
        }

        /// <summary>
        /// Value of reference range lower bound.
        /// </summary>
        public string ReferenceRangeLowerBound
        {
            get { return _ReferenceRangeLowerBound; }
            set { _ReferenceRangeLowerBound = value; }
        }

        /// <summary>
        /// Value of reference range upper bound.
        /// </summary>
        public string ReferenceRangeUpperBound
        {
            get { return _ReferenceRangeUpperBound; }
            set { _ReferenceRangeUpperBound = value; }
        }

        /// <summary>
        /// Value of "Boundary Value Indicator". Set to "L" if test result is lower than reference range. Set to "U" if test result is upper than reference range.
        /// </summary>
        public string BoundaryValueIndicator
        {
            // Free text. Nothing here restricts it to "L" or "U".
            get { return _BoundaryValueIndicator; }
            set { _BoundaryValueIndicator = value; }
        }

        /// <summary>
        /// List of any descriptions of reference ranges or values.
        /// </summary>
        public List<string> ReferenceValueDescriptions
        {
            get { return _ReferenceValueDescriptions; }
            // Unlike the getter-only lists, these three lists can be replaced. Assigning null
            // makes the matching Add and Has methods throw NullReferenceException.
            set { _ReferenceValueDescriptions = value; }
        }

        public List<string> ResultDescriptions
        {
            get { return _ResultDescriptions; }
            set { _ResultDescriptions = value; }
        }

        public List<string> TestInformation
        {
            get { return _TestInformation; }
            set { _TestInformation = value; }
        }

        #region Validations
        /// <summary>
        /// Rule 378: a result value that is neither null nor empty needs a unit of measure. A null
        /// or empty value passes whatever the unit is. Example: value "5.4" with unit null
        /// registers the error, while value "" with unit null does not.
        /// </summary>
        private void VerifyRule378()
		{
			if (!string.IsNullOrEmpty(_ResultValue))
			{
				if (string.IsNullOrEmpty(_UnitOfMeasure))
				{
					RegisterError(CreateContextRuleErrorMessage(SR.Einheit, "378", SR.ErrorDescriptionRule378));
				}
			}
		}

		private void VerifyRule393() 
		{
		}

		/// <summary>
		/// Arguments go to SR.TestContextRuleError in this order: field name {0}, this result's
		/// TestIdent {1}, rule number {2}, description {3}. A null TestIdent is formatted as an
		/// empty string.
		/// </summary>
		protected string CreateContextRuleErrorMessage(string fieldName, string ruleNumber, string errorDescription)
		{
			return string.Format(SR.TestContextRuleError, fieldName, this.TestIdent, ruleNumber, errorDescription);
		}
		#endregion
	}
}
