#region Namespaces

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Link Action type parser.
	/// </summary>
	public class LinkActionTypeParser : AbstractXmlParser<ILinkAction>
	{
		private const string _LinkActionType = "LinkActionType";
		private const string _Content = "Content";

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<ILinkAction> OnParseInternal(XPathNavigator navigator)
		{
			ILinkAction result = CreateInstance(navigator);
			return new ParserResult<ILinkAction>(result);
		}

		/// <summary>
		/// LinkActionType picks the concrete action from the factory, and Content becomes its
		/// Target.
		/// </summary>
		private ILinkAction CreateInstance(XPathNavigator navigator)
		{
			IXmlParser<string> stringParser = new StringXmlParser();
			// Read without a default, so the parser's own result for a missing node is passed to
			// the factory.
			string linkActionType = stringParser.Parse(_LinkActionType, navigator);
			ILinkAction result = LinkActionFactory.GenerateLinkAction(linkActionType);
			result.Target = stringParser.Parse(_Content, navigator);
			return result;
		}
	}
}
