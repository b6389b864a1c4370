namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// Implicit values follow declaration order from 0. Add new channels at the end only.
	/// </summary>
	public enum DocumentChannel
	{
		/// <summary>
		/// Über Email
		/// </summary>
		Email,

		/// <summary>
		/// postalisch von uns verschickt
		/// </summary>
		PostalMail,

		/// <summary>
		/// Übergabe in der Arztpraxis
		/// </summary>
		Print,

		/// <summary>
		/// weder Email und noch von uns verschickt
		/// </summary>
		PostalMailAlt,
		ChipCard,
		Both,
		All,
	}
}
