using System;
using System.Text;
using System.Diagnostics;
using System.Globalization;

using Dorrezo.Common;
using Dorrezo.Common.FHIR;
using Dorrezo.Common.FHIR.eAU;
using Dorrezo.Common.FHIR.DiMus_Common;

namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// Represents a diagnosis for a specific schein and patient
	/// </summary>
	[DebuggerDisplay("{_DiagnosisText},{IsNew},{IsAccountable},{IsPrimary}")]
	public class Diagnosis : IEquatable<Diagnosis>
	{
		private string					_IcdCode;
		private string					_DiagnosisText;
		private DateTime?				_Date;
		private long					_ScheinDiagnosisId;
		private string					_DiagnosisSureness;
		private string					_SideLocalization;
		private bool					_IsDeleted;
		private bool					_IsContinuous;
		/// <summary>
		/// Primary and accountable default to true, so the parameterless constructor yields a
		/// primary, accountable diagnosis.
		/// </summary>
		private bool					_IsPrimary			= true;
		private bool					_IsAccountable		= true;
		private bool					_showDiagnosisText	= false;

		#region Constructors

		public Diagnosis() { }

		public Diagnosis(long scheinDiagnosisId, string icdCode, string diagnosesText, DateTime? date, string ds, string sl, bool isPrimary)
		{
			_ScheinDiagnosisId	= scheinDiagnosisId;
			_IcdCode			= icdCode;
			_DiagnosisText		= diagnosesText;
			_Date				= date;
			_DiagnosisSureness	= ds;
			_SideLocalization	= sl;
			_IsPrimary			= isPrimary;
		}

		#endregion

		#region Properties

		/// <summary>
		/// [ICD-Code] + [Sureness] + [SideLocalization] + [DiagnosisText]
		/// </summary>
		public string Display
		{
			get
			{
				StringBuilder sb = new StringBuilder(1);
				// Empty is built anew on each access and matched through Equals. Any diagnosis
				// with no ICD code, sureness, side, date and an id of 0 shows as an empty string,
				// whatever its text.
				if (!this.Equals(Empty))
				{
					sb.Append(_IcdCode);
					if (!string.IsNullOrEmpty(_DiagnosisSureness))
					{
						sb.Append(" ");
						sb.Append(_DiagnosisSureness);
					}
					if (!string.IsNullOrEmpty(_SideLocalization))
					{
						sb.Append(" ");
						sb.Append(_SideLocalization);
					}
					// The text is appended only when ShowDiagnosisText is set, which defaults to
					// false.
					if (_showDiagnosisText && !string.IsNullOrEmpty(_DiagnosisText))
					{
						sb.Append(" ");
						sb.Append(_DiagnosisText);
					}
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// The ICD 10 Code
		/// </summary>
		public string IcdCode
		{
			get { return _IcdCode; }
			set { _IcdCode = value; }
		}

		/// <summary>
		/// The ICD description
		/// </summary>
		public string DiagnosisText
		{
			get { return _DiagnosisText; }
			set { _DiagnosisText = value; }
		}

		/// <summary>
		/// The date of recovery
		/// </summary>
		public DateTime? Date
		{
			get { return _Date; }
			set { _Date = value; }
		}

		/// <summary>
		/// The id for the schein diagnosis table row
		/// </summary>
		public long ScheinDiagnosisId
		{
			get { return _ScheinDiagnosisId; }
			set { _ScheinDiagnosisId = value; }
		}

		/// <summary>
		/// The sureness of the diagnosis (Verdacht, Sicher, etc.)
		/// </summary>
		public string DiagnosisSureness
		{
			get { return _DiagnosisSureness; }
			set { _DiagnosisSureness = value; }
		}

		/// <summary>
		/// Side localization (Left, Right, etc.)
		/// </summary>
		public string SideLocalization
		{
			get { return _SideLocalization; }
			set { _SideLocalization = value; }
		}

		/// <summary>
		/// True if this diagnosis is the primary diagnosis of the schein, otherwise false
		/// </summary>
		public bool IsPrimary
		{
			get { return _IsPrimary; }
			set { _IsPrimary = value; }
		}

		/// <summary>
		/// True if this diagnosis should be used in calculating the patient's charge, otherwise false.
		/// </summary>
		public bool IsAccountable
		{
			get { return _IsAccountable; }
			set { _IsAccountable = value; }
		}

		/// <summary>
		/// True if this diagnosis is a continuous diagnosis, otherwise false.
		/// </summary>
		public bool IsContinuous
		{
			get { return _IsContinuous; }
			set { _IsContinuous = value; }
		}

		public string IsContinuousToString
		{
			get { return _IsContinuous ? "Ja" : string.Empty; }
		}

		/// <summary>
		/// True if this diagnosis has been removed from the schein, otherwise false.
		/// </summary>
		public bool Deleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}

		public bool ShowDiagnosisText
		{
			get { return _showDiagnosisText; }
			set { _showDiagnosisText = value; }
		}

		#endregion

		#region Equals
		public bool Equals(Diagnosis other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			// Comparisons are case-sensitive. Null equals null, but null does not equal an empty
			// string here; the IsEmptyDiagnosis fallback below treats both as empty.
			var desEquals				= String.Compare(DiagnosisSureness, other.DiagnosisSureness, false, CultureInfo.InvariantCulture) == 0;
			var diagEquals				= String.Compare(DiagnosisText, other.DiagnosisText, false, CultureInfo.InvariantCulture) == 0;
			var icdCodeEquals			= String.Compare(IcdCode, other.IcdCode, false, CultureInfo.InvariantCulture) == 0;
			var slEquals				= String.Compare(SideLocalization, other.SideLocalization, false, CultureInfo.InvariantCulture) == 0;
			var scheindiagnosisidEquals	= ScheinDiagnosisId == other.ScheinDiagnosisId;
			// Only the calendar day counts, so 08:00 and 17:30 on the same day are equal. A null
			// date never equals a set one.
			var dateEquals				= (Date == null && other.Date == null) || ((Date != null && other.Date != null) &&

			   (new DateTime(Date.Value.Year,       Date.Value.Month,       Date.Value.Day) ==
				new DateTime(other.Date.Value.Year, other.Date.Value.Month, other.Date.Value.Day)));

			var isPrimaryEquals			= IsPrimary == other.IsPrimary;
			var isAccountableEquals		= IsAccountable == other.IsAccountable;
			var isContinuousEquals		= IsContinuous == other.IsContinuous;
			var dataEquals				= desEquals && diagEquals && icdCodeEquals && slEquals && scheindiagnosisidEquals && dateEquals && isPrimaryEquals && isAccountableEquals && isContinuousEquals;

			if (dataEquals) { return true; }
			// Two empty diagnoses are equal even when their text or flags differ. For example,
			// Empty (with SR.NoDiagnosisSelected) equals new Diagnosis().
			return IsEmptyDiagnosis(this) && IsEmptyDiagnosis(other);
		}

		public override bool Equals(object obj)
		{
			Diagnosis diag = obj as Diagnosis;
			if (diag != null)
				return Equals(diag);
			return false;
		}

		public override int GetHashCode()
		{
			int dateHash = Date.HasValue ? Date.Value.Date.GetHashCode() : 0;
			return ScheinDiagnosisId.GetHashCode() ^ dateHash;
		}

		/// <summary>
		/// Null counts as empty. DiagnosisText and the three flags are not considered.
		/// </summary>
		public static bool IsEmptyDiagnosis(Diagnosis diag)
		{
			if (diag == null)
				return true;

			return diag.Date == null &&
				string.IsNullOrEmpty(diag.DiagnosisSureness) &&
				string.IsNullOrEmpty(diag.IcdCode) &&
				string.IsNullOrEmpty(diag.SideLocalization) &&
				diag.ScheinDiagnosisId == 0;
		}

		#endregion

		#region Shared

		/// <summary>
		/// Gets the empty diagnosis.
		/// </summary>
		public static Diagnosis Empty
		{
			// A new instance is returned on every access, so changing the returned object never
			// affects later callers.
			get { return new Diagnosis(0, string.Empty, SR.NoDiagnosisSelected, null, null, string.Empty, true); }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb;
			sb = new StringBuilder(1);

			// Unlike Display, the text is always included and parts are joined with ", ", e.g.
			// "code, text, sureness, side".
			if (!this.Equals(Empty))
			{
				sb.Append(_IcdCode);
				sb.Append(", ");
				sb.Append(_DiagnosisText);
				
				if (!string.IsNullOrEmpty(_DiagnosisSureness))
				{	
					sb.Append(", ");
					sb.Append(_DiagnosisSureness);
				}

				if (!string.IsNullOrEmpty(_SideLocalization))
				{	
					sb.Append(", ");
					sb.Append(_SideLocalization);
				}
			}
			return sb.ToString();
		}

		#endregion

		/// <summary>
		/// Create FHIR ICD Condition resource for this diagnosis
		/// </summary>
		public eAUConditionICD ToFHIRConditionICD(string Patient_ref_GUID, string Practitioner_ref_GUID, string catalogVersionYear)
		{
			// Without a catalog year, the current year is used.
			if (string.IsNullOrEmpty(catalogVersionYear))
				catalogVersionYear = DateTime.Now.Year.ToString();

			// between ICD catalog version and Diagnosis Date: use Diagnosis Date if possible

			if (this.Date != null)
			{
				// A set Date overrides both the passed catalog year and the current-year fallback.
				catalogVersionYear = this.Date.Value.Year.ToString();
			}

			var eAU = new eAUConditionICD(catalogVersionYear);

			// Every condition built here is marked active.
			eAU.ClinicalStatus = ConditionClinicalStatus.active;

			if (!String.IsNullOrEmpty(this.DiagnosisSureness))
			{
				// Only "V" in any case maps to provisional, and any other non-empty sureness maps
				// to confirmed. When sureness is empty, neither the verification status nor
				// Diagnosesicherheit is set.
				eAU.VerificationStatus = (String.Compare(this.DiagnosisSureness, "V", true) == 0) ? ConditionVerificationStatus.provisional : ConditionVerificationStatus.confirmed;
				eAU.Diagnosesicherheit = this.DiagnosisSureness;
			}

			// The code is copied as it stands, including null or empty.
			eAU.ICDCode = this.IcdCode;

			if (!String.IsNullOrEmpty(this.SideLocalization))
			{
				eAU.Seitenlokalisation = this.SideLocalization;
			}
			eAU.Patient_ref_GUID = Patient_ref_GUID;
			eAU.Practitioner_ref_GUID = Practitioner_ref_GUID;

			return eAU;
		}
	}
}
