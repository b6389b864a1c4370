using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Die Funktionsliste hält die Funktion des Hausarztes die er zugewiesen bekommt.
	/// Hausarzt, Kontaktarzt, Stellvertreter
	/// </summary>
	[Serializable]
	[DebuggerDisplay("DoctorFunction -> Id: {Id}, Name: {Name}")]
	public class DoctorFunction
	{
		/// <summary>
		/// Function entry only carries an id and a display name; the parameterless constructor lets
		/// serializers create it.
		/// </summary>
		public int Id { get; set; }
		public string Name { get; set; }

		public DoctorFunction()
		{
		}
	}
}
