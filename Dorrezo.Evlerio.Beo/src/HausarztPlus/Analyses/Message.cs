using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Klasse Message.
	/// </summary>
	public class Message
	{
		#region private-fields
		/// <summary>
		/// Created in the constructor and exposed read-only, so callers add references to the list
		/// rather than assigning a new one. XmlSerializer fills a get-only list like this in place
		/// when it reads.
		/// </summary>
		private List<Reference> _References;
		#endregion private-fields

		#region public-properties
		/// <summary>
		/// Informationstext
		/// </summary>
		public string Information { get; set; }

		/// <summary>
		/// Code
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Indikator für Message-Typ, error, information, warning.
		/// </summary>
		public MessageType Type { get; set; }

		/// <summary>
		/// Indikator für Message-Category, informazion, success, clinicalpicture, bff.
		/// </summary>
		public MessageCategory Category { get; set; }

		/// <summary>
		/// Referenz
		/// </summary>
		public List<Reference> References
		{
			get
			{
				return _References;
			}
		}

		/// <summary>
		/// Transferstatus
		/// </summary>
		public TransferState TransferState { get; set; }
		#endregion public-properties

		#region Konstruktoren
		/// <summary>
		/// Konstruktor der Klasse.
		/// </summary>
		public Message()
		{
			// Without this list, References would return null and every caller would have to check
			// for it before adding.
			_References = new List<Reference>();
		}
		#endregion Konstruktoren
	}
}
