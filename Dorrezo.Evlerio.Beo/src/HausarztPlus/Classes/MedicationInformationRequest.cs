using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
	/// <summary>
	/// Class MedicationInformationRequest
	/// </summary>
	[DebuggerDisplay("MedicationInformationRequest")]
	public class MedicationInformationRequest : AbstractRequest
	{
		#region public-Properties
		/// <summary>
		/// Der Anfragebereich als Zeichenkette.
		/// </summary>
		public string Contract { get; set; }

		/// <summary>
		/// IK-Nummer.
		/// </summary>
		public string Ik { get; set; }

		/// <summary>
		/// Aktuelles Datum.
		/// </summary>
		public DateTime Date { get; set; }

		/// <summary>
		/// Pharmazentralennummer
		/// </summary>
		public string PCN { get; set; }

		/// <summary>
		/// Pharmazentralennummer-Liste
		/// </summary>
		public List<String> PCNs { get; set; }
		#endregion public-Properties

		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse.
		/// </summary>
		public MedicationInformationRequest()
		{
			// The setter is public, so PCNs can still be set to null later. AddPCN allows for
			// that.
			PCNs = new List<string>();
		}
		#endregion Konstruktoren
		#region public-Methoden
		/// <summary>
		/// Fügt eine Pharmazentralennummer (PCN) der Liste an Pharmazentralen Nummern (PCNs) hinzu.
		/// </summary>
		/// <param name="pcn">PCN als Zeichenkette.</param>
		public void AddPCN(string pcn)
		{
			// Creates the list again if a caller has assigned null, so adding never throws.
			if (PCNs == null) PCNs = new List<string>();
			// Ordinal, case-sensitive check, so each exact PCN is stored once and in insertion
			// order. A null pcn is stored once, like any other value.
			if (!PCNs.Exists(p => string.Equals(p, pcn))) PCNs.Add(pcn);
		}
		#endregion public-Methoden
	}
}
