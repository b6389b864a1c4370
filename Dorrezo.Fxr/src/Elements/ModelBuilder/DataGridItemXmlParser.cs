#region Using Directives

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid item xml parser.
	/// </summary>
	public class DataGridItemXmlParser : AbstractXmlParser<IDataGridItem>
	{
		#region Member Variables

		private const string _ValuePropertyName = "Value";
		private const string _DefaultValue = " ";
		private readonly IXmlParser<string> _StringParser = new StringXmlParser();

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
		protected override ParserResult<IDataGridItem> OnParseInternal(XPathNavigator navigator)
		{
			// Each child of an Item is one cell value, kept in document order so that it matches
			// the column order.
			var result = new DataGridItem();
			if (!navigator.MoveToChild(XPathNodeType.Element))
				return new ParserResult<IDataGridItem>(result);

			do
			{
				// A single space, not an empty string, is stored for a missing or unreadable
				// Value, so every cell still holds text.
				result.ItemValues.Add(_StringParser.Parse(_ValuePropertyName, navigator, _DefaultValue));
			} while (navigator.MoveToNext(XPathNodeType.Element));

			return new ParserResult<IDataGridItem>(result);
		}

		#endregion
	}
}
