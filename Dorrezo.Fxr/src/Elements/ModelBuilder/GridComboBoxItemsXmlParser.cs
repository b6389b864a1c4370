#region Using Directives

using System.Collections.Generic;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid Combo box items xml parser.
	/// </summary>
	public class GridComboBoxItemsXmlParser : AbstractXmlParser<List<IGridComboBoxItem>>
	{
		#region Member Variables

		private const string _ItemPropertyName = "Item";

		private readonly IXmlParser<IGridComboBoxItem> _ItemParser = new GridComboBoxItemXmlParser();

		#endregion

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<List<IGridComboBoxItem>> OnParseInternal(XPathNavigator navigator)
		{
			// One GridComboBoxItem for each child element; a new empty item is the fallback for a
			// row that cannot be read.
			List<IGridComboBoxItem> itemsList = new List<IGridComboBoxItem>();

			// As in the data grid, the loop starts at the first child element and then tests for
			// siblings; with no child element the list stays empty.
			if (!navigator.MoveToChild(XPathNodeType.Element))
				return new ParserResult<List<IGridComboBoxItem>>(itemsList);

			do
			{
				itemsList.Add(_ItemParser.Parse(_ItemPropertyName, navigator, new GridComboBoxItem()));
			} while (navigator.MoveToNext(XPathNodeType.Element));

			return new ParserResult<List<IGridComboBoxItem>>(itemsList);
		}
	}
}
