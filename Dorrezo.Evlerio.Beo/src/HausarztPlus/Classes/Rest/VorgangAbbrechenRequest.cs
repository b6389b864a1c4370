using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
	/// <summary>
	/// Cancels a process, with the same keys plus the party that triggered the cancellation.
	/// </summary>
	public class VorgangAbbrechenRequest : AbstractRequest
	{

		public VorgangAbbrechenRequest()
		{
		}

		/// <summary>
		/// Eindeutiger Identifikator des DMP-Vertragspartners/ HzV-BP-Vertragspartners 
		/// </summary>
		public string vertragspartneridentifikator { get; set; }

		/// <summary>
		/// Vorgangsidentifikator 
		/// </summary>
		public string vorgangsidentifikator { get; set; }

		/// <summary> 
		/// Secret 
		/// </summary>
		public string secret { get; set; }

		/// <summary>
		/// Free text naming who cancelled; its values are not restricted here.
		/// </summary>
		public string ausloeserDesAbbruchs { get; set; }
	}

}
