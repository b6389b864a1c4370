namespace Dorrezo.Evlerio.Module.Aid
{
	/// <summary>
	/// Describes the kinds of aid search.
	/// </summary>
	public enum AidSearchType
	{
		/// <summary>
		/// None is the default value, used when no search kind is chosen.
		/// </summary>
		None = 0,
		Product = 1,
		ProductType = 2,
		Manufacturer = 3,
		ProductNumber = 4,
		Amount = 5,
		ProductGroup = 6,
		Location = 7,
		SubGroup = 8,
	}
}
