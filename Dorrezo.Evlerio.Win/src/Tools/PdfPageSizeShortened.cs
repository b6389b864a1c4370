namespace Dorrezo.Evlerio.Win.Tools
{

	/// <summary>
	/// PDF-Dein Seitenformat gekürzt
	/// </summary>
	public enum PdfPageSizeShortened
	{
		/// <summary>
		/// A4 is 0, the default. Inserting a member renumbers all later ones.
		/// </summary>
		A4,
		A5,
		A6,
	}
}
