namespace Dorrezo.Evlerio.DataExchange
{
	/// <summary>
	/// <para>
	/// Dorrezo.Evlerio.DataExchange reads xml data structures and ldt/xdt files and forwards them to
	/// observer classes.<br/>
	/// With observers different mappings files used in Germany can be implemented and used to
	/// export documentations data into a standardized format for exchanging with the US.
	/// </para>
	/// <seealso cref="Dorrezo.Evlerio.DataExchange.StructuredDataCollection"/>
	/// </summary>
	public class NamespaceDoc
	{
		/// <summary>
		/// The private constructor prevents instances; the class only carries the namespace
		/// documentation.
		/// </summary>
		private NamespaceDoc() { }
	}
}
