namespace Dorrezo.Evlerio.DataExchange.Xdt.Ldt
{
	/// <summary>
	/// definition of ldt services
	/// </summary>
	public interface ILdtService
	{
		/// <summary>
		/// Starts the import with a ldt source file.
		/// </summary>
		/// <param name="sourceFile">The source file.</param>
		/// <returns>
		/// StructuredDataCollection with containing the ldt data
		/// </returns>
		StructuredDataCollection ImportLdt(string sourceFile);
	}
}
