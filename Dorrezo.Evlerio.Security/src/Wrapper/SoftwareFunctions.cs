using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Hält einen Softwaresatz.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("SoftwareFunction -> Id: {Id}, Description: {Description}")]
	public class SoftwareFunction
	{
		/// <summary>
		/// Die Id für die Funktion.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Die Beschreibung für die Id für die Funktion.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public SoftwareFunction()
		{
		}
	}

	/// <summary>
	/// Speicherung der Softwaresätze.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {SoftwareFunctions.Count}")]
	public class SoftwareFunctionContainer
	{
		/// <summary>
		/// Die List der Funktionen.
		/// </summary>
		public List<SoftwareFunction> SoftwareFunctions { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public SoftwareFunctionContainer()
		{
			// Each id is stored at most once; see Add.
			this.SoftwareFunctions = new List<SoftwareFunction>();
		}

		/// <summary>
		/// Liefert die Funktionsnummer.
		/// </summary>
		/// <param name="Id">zu suchende Funktionsnummer</param>
		/// <returns>SoftwareFunction oder null</returns>
		public SoftwareFunction FindById(string Id)
		{
			// Exact, case-sensitive id match; throws if a stored Id is null.
			return SoftwareFunctions.Find((p) => { return p.Id.Equals(Id); });
		}

		/// <summary>
		/// Hinzufügen der Funktionen für die ASSi/CD
		/// </summary>
		/// <param name="dt">die Funktion für die ASSi-Amin/CD Abfrage</param>
		public void Add(SoftwareFunction dt)
		{
			// The first entry with an id wins; later ones with the same id are ignored.
			if (this.SoftwareFunctions.Find((p) => { return p.Id.Equals(dt.Id); }) == null)
			{
				this.SoftwareFunctions.Add(dt);
			}
		}

	}
}
