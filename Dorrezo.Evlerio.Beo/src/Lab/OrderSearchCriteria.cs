using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Lab
{
    /// <summary>
    /// Search criteria for the search for laboratory orders.
    /// </summary>
    [Serializable]
    public class OrderSearchCriteria
    {
        #region DB Fields
        /// <summary>
        /// DB field name -- LAB_ID, used by Data Access Layer.
        /// </summary>
        public const string C_LAB_ID = "LabID";

        /// <summary>
        /// DB field name -- COST_CENTER_ID, used by Data Access Layer.
        /// </summary>
        public const string C_COST_CENTER_ID = "CostCenterID";

        /// <summary>
        /// DB field name -- PATIENT_NUMBER, used by Data Access Layer.
        /// </summary>
        public const string C_PATIENT_NUMBER = "PatientNumber";

        /// <summary>
        /// DB field name -- PERIOD_BEGIN, used by Data Access Layer.
        /// </summary>
        public const string C_PERIOD_BEGIN = "PeriodBegin";

        /// <summary>
        /// DB field name -- PERIOD_END, used by Data Access Layer.
        /// </summary>
        public const string C_PERIOD_END = "PeriodEnd";

        /// <summary>
        /// DB field name -- ANFORDERUNGS_IDENT, used by Data Access Layer.
        /// </summary>
        public const string C_ANFORDERUNGS_IDENT = "AnforderungsIdent";

        /// <summary>
        /// DB field name -- FINDING_TYPE, used by Data Access Layer.
        /// </summary>
        public const string C_FINDING_TYPES = "FindingType";

        /// <summary>
        /// DB field name -- CARE_PROVIDER_ID, used by Data Access Layer.
        /// </summary>
        public const string C_CARE_PROVIDER_ID = "CareProviderID";

        /// <summary>
        /// LANR, used by Data Access Layer.
        /// </summary>
        public const string C_LANR = "LANR";

        /// <summary>
        /// WITHOUT_FINDINGS, used by Data Access Layer.
        /// </summary>
        public const string C_WITHOUT_FINDINGS = "WithoutFindings";

        #endregion

        private long? _LabID;
        private long? _CostCenterID;
        private long? _PatientNumber;
        /// <summary>
        /// PatientSearchString and SearchPatientByNumber have no C_ field-name constant, unlike the
        /// other criteria.
        /// </summary>
        private string _PatientSearchString;
        private bool _SearchPatientByNumber;
        /// <summary>
        /// Either bound may be null; this class sets no relation between the two.
        /// </summary>
        private DateTime? _PeriodBegin;
        private DateTime? _PeriodEnd;
        private string _AnforderungsIdent;
        /// <summary>
        /// A single string; this class does not define how several finding types are combined in
        /// it.
        /// </summary>
        private string _FindingTypes;
        private long? _CareProviderID;
        private string _LANR;
		private bool _WithoutFindings;

        /// <summary>
        /// LabID of the laboratory to search orders for.
        /// </summary>
        public long? LabID
        {
            get { return _LabID; }
            set { _LabID = value; }
        }

        /// <summary>
        /// CostCenterID of the cost center to search orders for.
        /// </summary>
        public long? CostCenterID
        {
            get { return _CostCenterID; }
            set { _CostCenterID = value; }
        }

        /// <summary>
        /// Held alongside PatientNumber; SearchPatientByNumber decides which of the two applies.
        /// </summary>
        public string PatientSearchString
        {
            get { return _PatientSearchString; }
            set { _PatientSearchString = value; }
        }

        /// <summary>
        /// Selected start date for the period during which orders sould be searched.
        /// </summary>
        public DateTime? PeriodBegin
        {
            get { return _PeriodBegin; }
            set { _PeriodBegin = value; }
        }

        /// <summary>
        /// Selected end date for the period during which orders sould be searched.
        /// </summary>
        public DateTime? PeriodEnd
        {
            get { return _PeriodEnd; }
            set { _PeriodEnd = value; }
        }

        /// <summary>
        /// Identifier of the order sould be searched for (optional).
        /// </summary>
        public string AnforderungsIdent
        {
            get { return _AnforderungsIdent; }
            set { _AnforderungsIdent = value; }
        }

        /// <summary>
        /// Finding types to search for.
        /// </summary>
        public string FindingTypes
        {
            get { return _FindingTypes; }
            set { _FindingTypes = value; }
        }

        /// <summary>
        /// Indicates whether to search the patient by number or other criteria such as name.
        /// </summary>
        public bool SearchPatientByNumber
        {
            get { return _SearchPatientByNumber; }
            set { _SearchPatientByNumber = value; }
        }

        /// <summary>
        /// Patient number, only relevant if SearchPatientByNumber is true.
        /// </summary>
        public long? PatientNumber
        {
            get { return _PatientNumber; }
            set { _PatientNumber = value; }
        }

        /// <summary>
        /// Searched care provider's ID.
        /// </summary>
        public long? CareProviderID
        {
            get { return _CareProviderID; }
            set { _CareProviderID = value; }
        }

		public bool WithoutFindings
		{
			get { return _WithoutFindings; }
			set { _WithoutFindings = value; }
		}

        public string LANR
        {
            get { return _LANR; }
            set { _LANR = value; }
        }
       
        /// <summary>
        /// Leaves every criterion at its default: nulls for the nullable fields and false for both
        /// flags.
        /// </summary>
        public OrderSearchCriteria()
        {
            
        }
    }
}
