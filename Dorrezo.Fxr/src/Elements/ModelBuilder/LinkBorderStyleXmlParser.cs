#region Namespaces
using System.Windows.Forms;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A Link border style xml parser.
	/// </summary>
	public class LinkBorderStyleXmlParser : EnumXmlParser<BorderStyle>
	{
	}
}
