namespace Dorrezo.Evlerio.Win
{
	/// <summary>
	/// Backed by byte. Tree is 0, so a default value means Tree, not Undefined.
	/// </summary>
	public enum SearchUltraTreeStyle : byte
	{
		Tree,
		Table,
		List,
		Undefined,
		UseSingleWidthForAllColumns,
		// Styles of 100's service and text search results.
		Colorful,
		Document
	}
}
