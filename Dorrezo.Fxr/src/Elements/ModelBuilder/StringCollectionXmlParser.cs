#region Namespaces

using System.Collections.Generic;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// String collection xml parser.
	/// </summary>
	public class StringCollectionXmlParser : AbstractXmlParser<List<string>>
	{
		private const string _ItemPropertyName = "Item";
		private const string _ItemsPropertyName = "Items";

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<List<string>> OnParseInternal(XPathNavigator navigator)
		{
			ParserResult<List<string>> result = null;
			List<string> items = new List<string>();
			ReadItemElements(navigator, items);
			result = new ParserResult<List<string>>(items);
			return result;
		}

		/// <summary>
		/// Each child element is one string, read as an "Item"; one with no readable text becomes a
		/// single space.
		/// </summary>
		private void ReadItemElements(XPathNavigator navigator, List<string> list)
		{
			// The iterator is never read.
			var iterator = navigator.SelectDescendants(navigator.Name, navigator.NamespaceURI, false);
			// The do-while runs only once the navigator is on the first child element.
			if (!navigator.MoveToChild(XPathNodeType.Element))
			{
				return;
			}

			do
			{
				IXmlParser<string> strParser = new StringXmlParser();
				string value = strParser.Parse(_ItemPropertyName, navigator, " ");
				list.Add(value);
			} while (navigator.MoveToNext(XPathNodeType.Element));
		}
	}
}
