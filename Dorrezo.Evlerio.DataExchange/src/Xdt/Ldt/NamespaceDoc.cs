namespace Dorrezo.Evlerio.DataExchange.Xdt.Ldt
{
	/// <summary>
	/// Contains classes for importing and exporting ldt.
	/// </summary>
	public class NamespaceDoc
	{
		/// <summary>
		/// Private so that no instance can be created; the class only carries the namespace
		/// summary.
		/// </summary>
		private NamespaceDoc(){}
	}
}
