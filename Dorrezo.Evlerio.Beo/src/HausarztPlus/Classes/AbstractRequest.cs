namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
	/// <summary>
	/// Klasse AbstractRequest.
	/// </summary>
	public abstract class AbstractRequest
	{
		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse AbstractRequest.
		/// </summary>
		public AbstractRequest()
		{
		}
		#endregion Konstruktoren

		#region public-properties
		#region system
		/// <summary>
		/// Erstellt die die Anfrage z.B. https
		/// </summary>
		public string Scheme { get; set; }

		/// <summary>
		/// Host-URL.
		/// </summary>
		public string Host { get; set; }

		/// <summary>
		/// Der Anschluss an dem gearbeitet wird.
		/// </summary>
		public int Port { get; set; }

		/// <summary>
		/// Die Kostenstellen-Id.
		/// </summary>
		public long CostCenterId { get; set; }

		/// <summary>
		/// Die Betriebsstätte oder ArzId.
		/// </summary>
		public long CareProviderId { get; set; }
		#endregion system

		#region Nachschlagen
		/// <summary>
		/// Eindeutige VPID ProduktID
		/// </summary>
		public string VPID { get; set; }
		#endregion Nachschlagen

		#endregion public-properties
	}
}
