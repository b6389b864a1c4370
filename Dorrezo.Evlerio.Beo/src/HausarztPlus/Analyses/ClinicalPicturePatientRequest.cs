using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// The class ClinicalPicturePatientRequest.
	/// </summary>
	[DebuggerDisplay("ClinicalPicturePatientRequest-> CostCenterId: {CostCenterId}, Year: {Year}, Quarter: {Quarter}, Contract: {Contract}," +
		" Context: {Context}, Patients: {ClinicalPicturePatients.Count}")]
	public class ClinicalPicturePatientRequest
	{
		#region private-fields
		private List<ClinicalPicturePatient> _ClinicalPicturePatients;
		#endregion private-fields

		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse.
		/// </summary>
		public ClinicalPicturePatientRequest()
		{
			// Created here with no setter, so AddPatient's null check never fails unless a
			// subclass or reflection changes the field.
			_ClinicalPicturePatients = new List<ClinicalPicturePatient>();
		}
		#endregion Konstruktoren

		#region public-properties
		/// <summary>
		/// Die Kostenstellen Id.
		/// </summary>
		public long CostCenterId { get; set; }

		/// <summary>
		/// Die Id des Leistungserbringers
		/// </summary>
		public long CareProviderId { get; set; }

		/// <summary>
		/// Das Jahr in dem der Anspruch besteht.
		/// </summary>
		public int Year { get; set; }
		
		/// <summary>
		/// Quartal in dem der Anspruch besteht.
		/// </summary>
		public int Quarter { get; set; }
		
		/// <summary>
		/// Die Vertragsnummer.
		/// </summary>
		public string Contract { get; set; }

		/// <summary>
		/// Das Verwendungsziel.
		/// </summary>
		public string Context { get; set; }
		
		/// <summary>
		/// Hier werden die Patienten übergeben.
		/// </summary>
		public List<ClinicalPicturePatient> ClinicalPicturePatients
		{
			get
			{
				return _ClinicalPicturePatients;
			}
		}
		#endregion public-properties

		#region public-Methoden
		/// <summary>
		/// Nimmt ein Objekt eines ClinicalPicturePatient-Objektes entgegen und packt dieses in Patients-Array.
		/// </summary>
		/// <param name="cpp">das ClinicalPicturePatient-Objekt.</param>
		public void AddPatient(ClinicalPicturePatient cpp)
		{
			// Skips a patient whose PatientId already appears in the list, compared with case
			// ignored. So "p1" and "P1" count as the same patient. A null cpp, or a stored patient
			// with a null PatientId, throws NullReferenceException. With a null cpp.PatientId
			// nothing matches, so the patient is always added.
			if (_ClinicalPicturePatients != null && _ClinicalPicturePatients.Find(p => p.PatientId.Equals(cpp.PatientId, StringComparison.InvariantCultureIgnoreCase)) == null) _ClinicalPicturePatients.Add(cpp);
		}
		#endregion public-Methoden
	}
}
