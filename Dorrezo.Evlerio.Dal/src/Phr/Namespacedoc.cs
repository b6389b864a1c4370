namespace Dorrezo.Evlerio.Dal.Phr
{
	/// <summary>
	/// NamespaceDoc
	/// </summary>
	public class NamespaceDoc
	{
		/// <summary>
		/// The private constructor prevents instances. The class exists only to hold the namespace
		/// summary.
		/// </summary>
		private NamespaceDoc()
		{
		}
	}
}
