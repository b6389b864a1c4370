namespace Dorrezo.Evlerio.DataExchange
{
	/// <summary>
	/// Kind of file an export writes; it chooses the package output and the package order.
	/// </summary>
	public enum OutputType
	{
		Adt,
		Bdt,
		BdtTM,
		Gdt,
		Xml,
	}
}
