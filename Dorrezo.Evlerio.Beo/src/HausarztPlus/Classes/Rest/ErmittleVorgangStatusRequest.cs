namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
	/// <summary>
	/// Status query keyed by process id and the secret from process start.
	/// </summary>
	public class ErmittleVorgangStatusRequest : AbstractRequest
	{

		public ErmittleVorgangStatusRequest()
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
