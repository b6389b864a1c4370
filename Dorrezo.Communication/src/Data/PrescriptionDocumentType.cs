namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// Values 0 to 3. The Btm variants follow the plain ones.
	/// </summary>
	public enum PrescriptionDocumentType
	{
		/// <summary>
		/// eRezept
		/// </summary>
		Ere = 0,
		/// <summary>
		/// ePrivatrezept
		/// </summary>
		Epre = 1,
		/// <summary>
		/// BtmRezept
		/// </summary>
		BtmEre = 2,
		/// <summary>
		/// BtmPrivatrezept
		/// </summary>
		BtmEpre = 3
	}
}
