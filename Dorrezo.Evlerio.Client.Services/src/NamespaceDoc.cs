namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Doc-class for Doxygen documentation.
	/// </summary>
	public class NamespaceDoc
	{
		/// <summary>
		/// The private constructor keeps this doc-only class from being instantiated.
		/// </summary>
		private NamespaceDoc() {}
	}
}
