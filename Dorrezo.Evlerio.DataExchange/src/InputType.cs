namespace Dorrezo.Evlerio.DataExchange
{
	/// <summary>
	/// Kind of file an import reads; it chooses the importer and the mapping definition.
	/// </summary>
	public enum InputType
	{
		Adt,
		AdtFile,
		Bdt,
		BdtTM,
		Gdt,
		GdtCardioDemo,
		Ldt,
		Pdt,
		SatzFile,
		Xdt_3_0,
	}
}
