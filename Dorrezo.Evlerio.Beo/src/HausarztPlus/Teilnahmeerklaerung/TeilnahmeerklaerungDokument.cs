namespace Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung
{
	/// <summary>
	/// Class TeilnahmeerklaerungDokument.
	/// </summary>
	public class TeilnahmeerklaerungDokument
	{
		#region Properties
		/// <summary>
		/// The dokumentation typ
		/// </summary>
		public string DokumentenTyp { get; set; }

		/// <summary>
		/// The signaturdatum
		/// </summary>
		public string Signaturdatum { get; set; }

		/// <summary>
		/// The Inhalt
		/// </summary>
		public string Inhalt { get; set; }

		#endregion Properties

	}
}
