#region Using Directives

using System.Collections.Generic;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid items xml parser.
	/// </summary>
	public class DataGridItemsXmlParser : AbstractXmlParser<List<IDataGridItem>>
	{
		#region Member Variables

		private const string _ItemPropertyName = "Item";

		private readonly IXmlParser<IDataGridItem> _ItemParser = new DataGridItemXmlParser();

		#endregion

		#region Allocantion and Deallocation

		#endregion

		#region Properties and Indexers

		#endregion

		#region Methods

		#endregion

		#region Event Handlers

		#endregion

		#region Event Firers

		#endregion

		#region AbstractXmlParser Implementation

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<List<IDataGridItem>> OnParseInternal(XPathNavigator navigator)
		{
			// Each child element is one row; every row is parsed by the item parser under the name
			// "Item".
			List<IDataGridItem> itemsList = new List<IDataGridItem>();

			// The do-while parses the first child before any check, so it runs only when the
			// Items node has an element child to move to.
			if (navigator.MoveToChild(XPathNodeType.Element))
			do
			{
				// A fresh DataGridItem is the fallback when an Item cannot be read, so the list
				// gets one entry for each child.
				itemsList.Add(_ItemParser.Parse(_ItemPropertyName, navigator, new DataGridItem()));
			} while (navigator.MoveToNext(XPathNodeType.Element));

			return new ParserResult<List<IDataGridItem>>(itemsList);
		}

		#endregion
	}
}
