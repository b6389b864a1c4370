using System;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Class MultiMorbiAccountingData.
	/// </summary>
	public class MultiMorbiAccountingData
	{
		#region public-properties
		/// <summary>
		/// Die PatientId.
		/// </summary>
		public long PatientId { get; set; }

		/// <summary>
		/// Der Identifizierungsname des Patienten: Vordruckkennzeichen: Versichertennummer oder Name Vorname Geburtsdatum.
		/// </summary>
		public string IdentifyingName { get; set; }
		
		/// <summary>
		/// Das Jahr.
		/// </summary>
		public int Year { get; set; }
		
		/// <summary>
		/// Das Quartal.
		/// </summary>
		public int Quarter { get; set; }
		
		/// <summary>
		/// Die ScheinId.
		/// </summary>
		public long ScheinId { get; set; }
		
		/// <summary>
		/// Patients Name.
		/// </summary>
		public string PatientName { get; set; }
		
		/// <summary>
		/// Patients First Name.
		/// </summary>
		public string PatientFirstName { get; set; }
		
		/// <summary>
		/// Das Geburtsdatum des Patienten.
		/// </summary>
		public string PatientBirthDate { get; set; }
		
		/// <summary>
		/// Die Nummer im Kartensatz.
		/// </summary>
		public long PatientNumber { get; set; }
		
		/// <summary>
		/// Entscheidungsparameter für Multimorbi-Abrechnung.
		/// </summary>
		public MultiMorbiType Type { get; set; }

		/// <summary>
		/// Anzahl der am Patient selektierten Diagnosen, die in der im Settings file reserviert definierten Fachgebieten selektiert wurden
		/// </summary>
		public int SpecialCypherCount { get; set; }
		#endregion public-properties

		#region pseudo-properties
		/// <summary>
		/// Type als Beschreibung oder Text ausgeben.
		/// </summary>
		public string TypeText
		{
			get
			{
				// The label text comes from ContainerTools, called with null as the second
				// argument, and is worked out again from Type on each read. It is not stored, so
				// changing Type changes TypeText at once.
				return ContainerTools.GetDisplayText(Type, null);
			}
		}
		#endregion pseudo-properties
	}
}
