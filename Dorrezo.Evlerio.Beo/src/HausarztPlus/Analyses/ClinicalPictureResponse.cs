using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Klasse ClinicalPictureResponse
	/// </summary>
	[DebuggerDisplay("ClinicalPicturePatientResponse-> CostCenterId: {CostCenterId}, Year: {Year}, Quarter: {Quarter}, Contract: {Contract}," +
		" Context: {Context}, Patients: {_Patients.Count}, Messages: {_Messages.Count}, HasErrors: {HasErrors}")]
	public class ClinicalPictureResponse
	{
		#region private-felder
		private List<ClinicalPicturePatientResponse> _Patients;
		/// <summary>
		/// The null initialiser is replaced in the constructor, so the null checks below only
		/// matter if that changes.
		/// </summary>
		private List<Message> _Messages = null;
		#endregion private-felder

		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse.
		/// </summary>
		public ClinicalPictureResponse()
		{
			_Patients = new List<ClinicalPicturePatientResponse>();

			_Messages = new List<Message>();
		}
		#endregion Konstruktoren

		#region public-properties
		/// <summary>
		/// Die Kostenstellen Id.
		/// </summary>
		public long CostCenterId { get; set; }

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
		/// Klassenschlüssel, der sich für jedes Jahr/Quartal/Context/Vertrags-Gruppe unterscheidet.
		/// </summary>
		public string UniqueKey
		{
			get
			{
				// Plain concatenation with no separators, so different inputs can give the same
				// key. Year 2023, Quarter 1 and Contract "2X" gives "202312X", exactly as Year
				// 2023, Quarter 12 and Contract "X" does. A null Contract or Context adds nothing.
				return Year.ToString() + Quarter.ToString() + Contract + Context;
			} 
		}

		/// <summary>
		/// Alle typen Errors.
		/// </summary>
		public string Errors
		{
			get
			{
				return GetMessages(MessageType.Error);
			}
		}

		/// <summary>
		/// True, wenn Errors vorhanden sind.
		/// </summary>
		public bool HasErrors
		{
			get
			{
				// Find returns null when nothing matches, so this is true only when at least one
				// message has the Error type. The Count check is redundant with Find, but it lets
				// the method stop early on an empty list.
				return _Messages != null && _Messages.Count > 0 && _Messages.Find(p => p.Type == MessageType.Error) != null;
			}
		}

		/// <summary>
		/// True, wenn Informations vorhanden sind.
		/// </summary>
		public bool HasInformations
		{
			get
			{
				return _Messages != null && _Messages.Count > 0 && _Messages.Find(p => p.Type == MessageType.Information) != null;
			}
		}

		/// <summary>
		/// True, wenn Warnings vorhanden sind.
		/// </summary>
		public bool HasWarnings
		{
			get
			{
				return _Messages != null && _Messages.Count > 0 && _Messages.Find(p => p.Type == MessageType.Warning) != null;
			}
		}

		/// <summary>
		/// Alle Informations.
		/// </summary>
		public string Informations
		{
			get
			{
				return GetMessages(MessageType.Information);
			}
		}

		/// <summary>
		/// Eine Sammlung von Fehlermeldungen, Infomations, Warnings
		/// </summary>
		public List<Message> Messages
		{
			get
			{
				return _Messages;
			}
		}

		/// <summary>
		/// Hier werden die Patienten übergeben.
		/// </summary>
		public List<ClinicalPicturePatientResponse> Patients
		{
			get
			{
				return _Patients;
			}
		}

		/// <summary>
		/// Alle Warnings.
		/// </summary>
		public string Warnings
		{
			get
			{
				return GetMessages(MessageType.Warning);
			}
		}
		#endregion public-properties

		#region private-Methoden
		/// <summary>
		/// Holt sich die, im Parameter definierten, Meldungen als Zeichenkette.
		/// </summary>
		/// <param name="mt">Die Art der Message.</param>
		/// <returns>Meldungsgesamttext.</returns>
		private string GetMessages(MessageType mt)
		{
			var message = string.Empty;
			if (Messages != null)
			{
				// Keeps the order of Messages and puts a line break between entries. A null
				// Information still adds the separator, so two null texts give a single newline.
				// The result is "" when no message has the given type.
				foreach (Message msg in Messages.FindAll(p => p.Type.Equals(mt))) message += (message.Length > 0 ? Environment.NewLine : string.Empty) + msg.Information;
			}
			return message;
		}
		#endregion private-Methoden

		#region public-Methoden
		/// <summary>
		/// Sucht einen speziellen Patienten über seine ID.
		/// </summary>
		/// <param name="id">Der Suchbegriff.</param>
		/// <returns>Die gefundene PatientenEmpfehlung, wenn id vorhanden, andernfalls null.</returns>
		public ClinicalPicturePatientResponse GetPatient(string id)
		{
			// Uses the same case-insensitive match as AddPatient. It returns the first hit, or
			// null when the list is empty or nothing matches. A stored patient with a null
			// PatientId throws NullReferenceException.
			return (Patients != null && Patients.Count > 0) ? Patients.Find(p => p.PatientId.Equals(id, StringComparison.InvariantCultureIgnoreCase)) : null;
		}
		#endregion public-Methoden
	}
}
