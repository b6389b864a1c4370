namespace Dorrezo.Evlerio.DataExchange.Xdt.Exceptions
{
	/// <summary>
	/// Namespace documentation.
	/// </summary>
	public class NamespaceDoc
	{
		/// <summary>
		/// The private constructor stops anyone from creating an instance; the type exists only to
		/// carry the namespace summary.
		/// </summary>
		private NamespaceDoc() {}
	}
}
