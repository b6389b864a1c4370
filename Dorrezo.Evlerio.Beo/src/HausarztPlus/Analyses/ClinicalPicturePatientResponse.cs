using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Klasse ClinicalPicturePatientResponse
	/// </summary>
	public class ClinicalPicturePatientResponse
	{
		#region private-fields
		private List<String> _ClinicalPictureCodes;

		private List<String> _ClinicalPictures;

		private List<String> _Diagnoses;
		#endregion private-fields

		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse.
		/// </summary>
		public ClinicalPicturePatientResponse()
		{
			// All three lists are created here and have no setters, so the joined properties below
			// never see a null list. The lists need not be in step with each other, and nothing
			// links position i across them.
			_ClinicalPictureCodes = new List<String>();
			_ClinicalPictures = new List<String>();
			_Diagnoses = new List<string>();
		}
		#endregion Konstruktoren

		#region public-properties
		/// <summary>
		/// Die Patient-ID
		/// </summary>
		public string PatientId { get; set; }

		/// <summary>
		/// Patientname
		/// </summary>
		public string PatientName { get; set; }

		/// <summary>
		/// Clinicla Picture Recommendations
		/// </summary>
		public List<String> ClinicalPictureCodes
		{
			get
			{
				return _ClinicalPictureCodes;
			}
		}

		/// <summary>
		/// Clinicla Picture Recommendations
		/// </summary>
		public List<String> ClinicalPictures
		{
			get
			{
				return _ClinicalPictures;
			}
		}

		/// <summary>
		/// Zu klassifizierende Diagnosen
		/// </summary>
		public List<String> Diagnoses
		{
			get
			{
				return _Diagnoses;
			}
		}

		/// <summary>
		/// Zu klassifizierende Diagnosen
		/// </summary>
		public string AllDiagnoses
		{
			get
			{
				string s = string.Empty;
				// Diagnoses are joined with ", ", while the two clinical-picture lists below use a
				// line break. That way each recommendation sits on its own line.
				foreach (string d in Diagnoses) s += (s.Length > 0 ? ", " : string.Empty) + d;
				return s;
			}
		}
		/// <summary>
		/// Clinical Pictures
		/// </summary>
		public string AllClinicalPictures
		{
			get
			{
				string s = string.Empty;
				// With Environment.NewLine as "\r\n" on Windows, ["X", "Y"] becomes "X\r\nY". An
				// empty list gives "".
				foreach (string d in ClinicalPictures) s += (s.Length > 0 ? Environment.NewLine : string.Empty) + d;
				return s;
			}
		}

		/// <summary>
		/// ClinicalPictureCodes
		/// </summary>
		public string AllClinicalPictureCodes
		{
			get
			{
				string s = string.Empty;
				foreach (string d in ClinicalPictureCodes) s += (s.Length > 0 ? Environment.NewLine : string.Empty) + d;
				return s;
			}
		}

		/// <summary>
		/// Anzahl der am Patient selektierten Diagnosen, die in der im Settings file reserviert definierten Fachgebieten selektiert wurden
		/// </summary>
		public int SpecialCypherCount { get; set; }

		#endregion public-properties
	}
}
