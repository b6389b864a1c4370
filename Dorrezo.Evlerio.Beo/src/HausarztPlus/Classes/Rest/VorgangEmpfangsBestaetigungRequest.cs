using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
	/// <summary>
	/// Receipt acknowledgement for a process; it needs the same id and secret as the status query.
	/// </summary>
	public class VorgangEmpfangsBestaetigungRequest : AbstractRequest
	{

		public VorgangEmpfangsBestaetigungRequest()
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
	}
			
}
