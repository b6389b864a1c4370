using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Klasse ClinicalPicturePatient
	/// </summary>
	[DebuggerDisplay("ClinicalPicturePatient-> PatientId: {PatientId}, count: {_Diagnoses.Count}")]
	public class ClinicalPicturePatient
	{
		#region private-fields
		/// <summary>
		/// Created in the constructor and never replaced, so Diagnoses is never null. Callers can
		/// change its contents but cannot swap the list.
		/// </summary>
		private List<String> _Diagnoses;
		#endregion private-fields

		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse.
		/// </summary>
		public ClinicalPicturePatient()
		{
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
		/// Anzahl der am Patient selektierten Diagnosen, die in der im Settings file reserviert definierten Fachgebieten selektiert wurden
		/// </summary>
		public int SpecialCypherCount { get; set; }

		#endregion public-properties

		#region public-methods
		/// <summary>
		/// Fügt die ausgewählte Diagnose zur Liste hinzu.
		/// </summary>
		/// <param name="diagnosisCode">Diagnose</param>
		public void AddDiagnosis(string diagnosisCode)
		{
			// Drops exact duplicates only. The comparison is ordinal and case-sensitive, so "i10"
			// and "I10" are both kept.
			if (!_Diagnoses.Contains(diagnosisCode)) _Diagnoses.Add(diagnosisCode);
		}
		#endregion public-methods

		#region pseudo-properties
		/// <summary>
		/// Zeichenkette aller Diagnosen, die am Patienten gesehen werden.
		/// </summary>
		public string AllDiagnoses
		{
			get
			{
				string s = string.Empty;
				// Joins with ", " and adds no trailing separator. For ["A", "B", "C"] it gives "A,
				// B, C", and an empty list gives "". The string is rebuilt by concatenation, so
				// the cost grows with the square of the list length.
				foreach (string d in Diagnoses) s += (s.Length > 0 ? ", " : string.Empty) + d;
				return s;
			}
		}
		#endregion pseudo-properties
	}
}
