#region Using Directives

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid Combo box item xml parser.
	/// </summary>
	public class GridComboBoxItemXmlParser : AbstractXmlParser<IGridComboBoxItem>
	{
		#region Member Variables

		private const string _ValuePropertyName = "Value";
		private const string _DefaultValue = " ";
		private readonly IXmlParser<string> _StringParser = new StringXmlParser();

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<IGridComboBoxItem> OnParseInternal(XPathNavigator navigator)
		{
			// The child elements of a row become its values in document order, one for each
			// column.
			var result = new GridComboBoxItem();
			if (!navigator.MoveToChild(XPathNodeType.Element))
				return new ParserResult<IGridComboBoxItem>(result);

			do
			{
				// A missing value becomes a single space, so the row keeps one entry for each
				// child.
				result.ItemValues.Add(_StringParser.Parse(_ValuePropertyName, navigator, _DefaultValue));
			} while (navigator.MoveToNext(XPathNodeType.Element));

			return new ParserResult<IGridComboBoxItem>(result);
		}

		#endregion
	}
}
