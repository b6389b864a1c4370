#region Using Directives
using System.Windows.Forms;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A Link LinkBehavior xml parser.
	/// </summary>
	public class LinkLinkBehaviorXmlParser : EnumXmlParser<LinkBehavior>
	{
	}
}
