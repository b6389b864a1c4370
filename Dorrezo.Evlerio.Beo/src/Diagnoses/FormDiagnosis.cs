using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// Classed used representing a (mostly) serializable version of a diagnosis,
    /// used in conveying data between applications (mostly) outside of those in the
    /// Evlerio.Beo framework.
    /// </summary>
    [Serializable]
    public class FormDiagnosis : IEquatable<FormDiagnosis>
    {
        #region Private variables
        private string _IcdCode;
        private string _DiagnosisText;
        private DateTime? _Date;
        private long _DiagnosisId;
        private string _DiagnosisSureness;
        private string _SideLocalization;
        private bool _Accountable;
        private bool _IsPrimary;
        private bool _IsContinuous;
        #endregion

        /// <summary>
        /// Initializes a new instance of a FormDiagnosis class
        /// Default constructor required for serialization
        /// </summary>
        public FormDiagnosis()
        {
        }

        /// <summary>
        /// Initializes a new instance of a FormDiagnosis class
        /// </summary>
        public FormDiagnosis(long diagnosisId, string icdCode, string diagnosisText, DateTime? date, 
                                string ds, string sl, bool accountable, bool isPrimary, bool isContinuous)
        {
            _DiagnosisId = diagnosisId;
            _IcdCode = icdCode;
            _DiagnosisText = diagnosisText;
            _Date = date;
            _DiagnosisSureness = ds;
            _SideLocalization = sl;
            _Accountable = accountable;
            _IsPrimary = isPrimary;
            _IsContinuous = isContinuous;
        }

        /// <summary>
        /// Gets or sets the diagnosis ICD Code.
        /// </summary>
        public string IcdCode
        {
            get
            {
                return _IcdCode;
            }

            set
            {
                _IcdCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the diagnosis text.
        /// </summary>
        public string DiagnosisText
        {
            get
            {
                return _DiagnosisText;
            }

            set
            {
                _DiagnosisText = value;
            }
        }

        /// <summary>
        ///  Gets or sets the diagnosis date.
        /// </summary>
        public DateTime? Date
        {
            get
            {
                return _Date;
            }

            set
            {
                _Date = value;
            }
        }

        /// <summary>
        ///  Gets or sets the diagnosis ID (underlying EMR disease code FK3610 identity).
        /// </summary>
        public long DiagnosisId
        {
            get
            {
                return _DiagnosisId;
            }

            set
            {
                _DiagnosisId = value;
            }
        }

        /// <summary>
        /// Gets or sets the diagnosis sureness.
        /// </summary>
        public string DiagnosisSureness
        {
            get
            {
                return _DiagnosisSureness;
            }

            set
            {
                _DiagnosisSureness = value;
            }
        }

        /// <summary>
        /// Gets or sets the diagnosis side localisation.
        /// </summary>
        public string SideLocalization
        {
            get
            {
                return _SideLocalization;
            }

            set
            {
                _SideLocalization = value;
            }
        }

        /// <summary>
        /// Gets or sets whether diagnosis is accountable.
        /// </summary>
        public bool Accountable
        {
            get
            {
                return _Accountable;
            }

            set
            {
                _Accountable = value;
            }
        }

        /// <summary>
        /// Gets or sets whether diagnosis is primary.
        /// </summary>
        public bool IsPrimary
        {
            get
            {
                return _IsPrimary;
            }

            set
            {
                _IsPrimary = value;
            }
        }

        /// <summary>
        /// Gets or sets whether diagnosis is continuous.
        /// </summary>
        public bool IsContinuous
        {
            get
            {
                return _IsContinuous;
            }

            set
            {
                _IsContinuous = value;
            }
        }

        /// <summary>
        /// Indicates whether the current diagnosis is equal to another one
        /// </summary>
        /// <param name="other">Another diagnosis</param>
        /// <returns>True if the objects are equal, false otherwise</returns>
        public bool Equals(FormDiagnosis other)
        {
            // A null argument is never equal to a diagnosis.
            if (other == null)
                return false;

            // Same reference short-circuits before the field-by-field comparison.
            if(ReferenceEquals(this, other))
                return true;

            // Text fields compare ordinally by case under the invariant culture, so "a" and "A"
            // differ; two nulls compare as equal.
            bool sureness = string.Compare(DiagnosisSureness, other.DiagnosisSureness, false, CultureInfo.InvariantCulture) == 0;
            bool diagtext = string.Compare(DiagnosisText, other.DiagnosisText, false, CultureInfo.InvariantCulture) == 0;
            bool icdCode =  string.Compare(IcdCode, other.IcdCode, false, CultureInfo.InvariantCulture) == 0;
            bool sideloc =  string.Compare(SideLocalization, other.SideLocalization, false, CultureInfo.InvariantCulture) == 0;
            bool diagId =  DiagnosisId == other.DiagnosisId;
            bool discountable =  Accountable == other.Accountable;
            bool isPrim =  IsPrimary == other.IsPrimary;
            // Only the calendar day counts: 2020-03-05 08:00 and 2020-03-05 17:30 are equal, while
            // a null date equals only another null date.
            bool datum =  (!Date.HasValue && !other.Date.HasValue)
                        ||
                        (Date.HasValue && other.Date.HasValue &&
                        new DateTime(Date.Value.Year, Date.Value.Month,
                            Date.Value.Day) ==
                        new DateTime(other.Date.Value.Year,
                            other.Date.Value.Month, other.Date.Value.Day));
	        bool isConstinuous = IsContinuous == other.IsContinuous;
            bool result = sureness && diagtext && icdCode && sideloc && diagId
                            && datum && discountable && isPrim && isConstinuous;
            
            // Any field mismatch falls through to the empty-record check below.
            if (result)
					return result;
			
			// Two records with no date, sureness, ICD code, side or ID are treated as equal even
			// if their text or flags differ.
			if (IsEmptyDiagnosis(this) && IsEmptyDiagnosis(other))
				return true;

            return false;
        }

        /// <summary>
        /// Indicates whether the current diagnosis is equal to another one
        /// </summary>
        /// <param name="obj">Another diagnosis</param>
        /// <returns>True if the objects are equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            var ad = obj as FormDiagnosis;

            if (ad == null)
                return false;

            return Equals(ad);
        }

        /// <summary>
        /// Retrieves a hash code
        /// </summary>
        /// <returns>Hash</returns>
        public override int GetHashCode()
        {
            // The hash uses only the ID and the date part, which every pair of equal diagnoses
            // shares (empty diagnoses have ID 0 and no date).
            int dateHash = Date.HasValue ? Date.Value.Date.Ticks.GetHashCode() : 0;
            return DiagnosisId.GetHashCode() ^ dateHash;
        }

        /// <summary>
        /// An empty record has a null date, zero ID and null or empty sureness, ICD code and side
        /// localisation; text and flags are not checked.
        /// </summary>
        private static bool IsEmptyDiagnosis(FormDiagnosis diag)
        {
            Guard.ArgumentNotNull(diag, "diag");

            if (diag.Date == null &&
                string.IsNullOrEmpty(diag.DiagnosisSureness) &&
                string.IsNullOrEmpty(diag.IcdCode) &&
                diag.DiagnosisId == 0 &&
                string.IsNullOrEmpty(diag.SideLocalization))
                return true;

            return false;
        }

        /// <summary>
        /// Builds a coded condition for a sick note, always marked active and confirmed regardless
        /// of the sureness value carried.
        /// </summary>
        public Dorrezo.Common.FHIR.eAU.eAUConditionICD ToFHIRConditionICD(string Patient_ref_GUID, string Practitioner_ref_GUID)
        {
            // Without a diagnosis date the year of illness falls back to the current local year,
            // for example a dateless record in 2024 yields "2024".
            string YearOfIllness = DateTime.Now.Year.ToString();
            if (Date != null)
            {
                // Only the year of the diagnosis date is passed on; month and day are dropped.
                YearOfIllness = Date.Value.Year.ToString();
            }

            Dorrezo.Common.FHIR.eAU.eAUConditionICD DiagnoseAsICD = new Dorrezo.Common.FHIR.eAU.eAUConditionICD(YearOfIllness);
            DiagnoseAsICD.ClinicalStatus = Dorrezo.Common.FHIR.DiMus_Common.ConditionClinicalStatus.active;
            DiagnoseAsICD.VerificationStatus = Dorrezo.Common.FHIR.DiMus_Common.ConditionVerificationStatus.confirmed;
            DiagnoseAsICD.ICDCode = IcdCode;
            DiagnoseAsICD.Seitenlokalisation = SideLocalization;
            DiagnoseAsICD.Diagnosesicherheit = DiagnosisSureness;
            DiagnoseAsICD.Patient_ref_GUID = Patient_ref_GUID;
            DiagnoseAsICD.Practitioner_ref_GUID = Practitioner_ref_GUID;

            return DiagnoseAsICD;
        }
    }
}
