namespace Dorrezo.Evlerio.Module.Imaging
{
	/// <summary>
	/// Dummy class required for NDoc documentation generation.
	/// </summary>
	public class NamespaceDoc
	{
		// Private constructor prevents instantiantion.
		private NamespaceDoc()
		{
		}
	}
}
