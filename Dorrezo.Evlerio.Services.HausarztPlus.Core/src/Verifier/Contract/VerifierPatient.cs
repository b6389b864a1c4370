/*
 * Holds one patient's data for the verifier: personal details, KVK, participations, Leistungen,
 * diagnoses, prescriptions, diagnosis flags and collected errors. Birthdate, EndOfParticipation
 * and SignatureDate are kept as strings, not dates. The debugger display shows Name, FirstName and
 * PatientId.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
	[DebuggerDisplay("VerifierPatient -> Name: {Name}, FirstName: {FirstName}, PatientId: {PatientId}")]
	public class VerifierPatient
	{
		public String Birthdate { get; set; }

		public String City { get; set; }

		public String EndOfParticipation { get; set; }

		public List<VerifierError> Errors { get; set; }

		public String FirstName { get; set; }

		public String Gender { get; set; }

		/// <summary>
		/// Patient hat ein verantwortliches Diagnose
		/// </summary>
		public bool HasAccountableDiagnosis { get; set; }

		/// <summary>
		/// Patient hat Diagnosen
		/// </summary>
		public bool HasDiagnosis { get; set; }

		/// <summary>
		/// Patient hat eine gültige Diagnose
		/// </summary>
		public bool HasValidContinuousDiagnosis { get; set; }

		public VerifierHistoricData HistoricData { get; set; }

		public bool IsChroniker { get; set; }

		public VerifierKVK KVK { get; set; }

		public List<VerifierLeistung> Leistungen { get; set; }

		public String Name { get; set; }

		public List<VerifierPatientParticipation> PatientParticipations { get; set; }

		public String SignatureDate { get; set; }

		public String Zip { get; set; }

		/// <summary>
		/// Only Errors and Leistungen start as empty lists. Diagnoses, Prescriptions and
		/// PatientParticipations stay null until assigned, so callers must check or set them.
		/// </summary>
		public VerifierPatient()
		{
			Errors = new List<VerifierError>();
			Leistungen = new List<VerifierLeistung>();
		}

		public String PatientId { get; set; }

		public List<VerifierDiagnose> Diagnoses { get; set; }

		public List<VerifierVerordnung> Prescriptions { get; set; }

		public bool HasPrescriptions { get; set; }

		public bool RestartValidation { get; set; }
	}
}
