using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Klasse PatientClusterResponse
	/// </summary>
	[DebuggerDisplay("PatientClusterResponse-> HasMessage: {HasMessage}, Message: {Message}")]
	public class PatientClusterResponse
	{
		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse
		/// </summary>
		public PatientClusterResponse()
		{
		}
		#endregion Konstruktoren

		#region Properties
		/// <summary>
		/// Wenn true, wurde ein Fehler während der Transaktion abgeworfen.
		/// </summary>
		public bool HasError { get; set; }

		/// <summary>
		/// True, wenn Message einen Wert nicht Null oder Empty enthält.
		/// </summary>
		[XmlIgnore]
		public bool HasMessage
		{
			// Computed on every read from Message, so it can never disagree with it. XmlIgnore
			// keeps it out of XML output, and having no setter it could not be read back in
			// anyway.
			get
			{
				// A whitespace-only message still counts as a message here.
				return (!string.IsNullOrEmpty(Message));
			}
		}

		/// <summary>
		/// Eine Text-Message
		/// </summary>
		public string Message { get; set; }
		#endregion Properties
	}
}
