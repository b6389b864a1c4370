using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.WoundspecificDocumentation
{
	/// <summary>
	/// Used for XMLDoc of this namespace.
	/// </summary>
	[XmlRoot(ElementName = "NamespaceDoc", Namespace = "Dorrezo.Evlerio.Beo.WoundDocumentation.WoundspecificDocumentation")]
	public class NamespaceDoc
	{
		/// <summary>
		/// Private, so this documentation-only class is never created elsewhere.
		/// </summary>
		private NamespaceDoc()
		{
		}
	}
}
