#region Namespaces
using System.Windows.Forms;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A ScrollBars xml parser.
	/// </summary>
	public class ScrollBarsXmlParser : EnumXmlParser<ScrollBars>
	{
	}
}
