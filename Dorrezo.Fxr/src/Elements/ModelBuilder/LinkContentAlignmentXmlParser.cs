#region Namespaces
using System.Drawing;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A Link Content aligment xml parser.
	/// </summary>
	public class LinkContentAlignmentXmlParser : EnumXmlParser<ContentAlignment>
	{
	}
}
