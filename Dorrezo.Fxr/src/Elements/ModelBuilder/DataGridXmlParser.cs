#region Using Directives

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid xml parser.
	/// </summary>
	public class DataGridXmlParser : FormElementXmlParser<DataGrid>
	{
		#region Member Variables

		private const string SelectedItemPropertyName = "SelectedItem";
		private const string ColumnsPropertyName = "Columns";
		private const string ItemsPropertyName = "Items";
		private const string EditablePropertyName = "Editable";
		private const string ColumnHeaderVisiblePropertyName = "ColumnHeadersVisible";
		private const string ScrollBars = "ScrollBars";
		private readonly DataGridColumnsXmlParser _ColumnsParser = new DataGridColumnsXmlParser();
		private readonly DataGridItemsXmlParser _ItemsParser = new DataGridItemsXmlParser();
		private readonly DataGridItemXmlParser _ItemParser = new DataGridItemXmlParser();

		#endregion

		#region Allocantion and Deallocation

		/// <summary>
		/// Construtor.
		/// </summary>
		public DataGridXmlParser()
			: base("IDataGrid")
		{
		}

		#endregion

		#region FormElementXmlParser Implementation

		/// <summary>
		/// Hook to allow derived classes to provide the instance.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <returns>New instance.</returns>
		protected override DataGrid CreateInstance(string name)
		{
			return new DataGrid(name);
		}

		#endregion

		#region AbstractXmlParser Implementation

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<DataGrid> OnParseInternal(XPathNavigator navigator)
		{
			// The base parser creates the DataGrid and reads the common form-element properties;
			// the grid-specific reads below rely on result.Result already being set.
			ParserResult<DataGrid> result = base.OnParseInternal(navigator);

			DataGrid grid = result.Result;

			// Columns are read before the rows are added, so they are in place when AddRange runs.
			grid.Columns = _ColumnsParser.Parse(ColumnsPropertyName, navigator, new System.Collections.Generic.List<IDataGridColumn>());

			// With no Items node the empty default list is added, leaving the grid without rows.
			grid.AddRange(_ItemsParser.Parse(ItemsPropertyName, navigator, new System.Collections.Generic.List<IDataGridItem>()));
			
			grid.IsEditable = BooleanParser.Parse(EditablePropertyName, navigator, false);

			// Headers are shown unless the XML sets ColumnHeadersVisible to false. The grid combo
			// box reads the singular name ColumnHeaderVisible instead.
			grid.ColumnHeadersVisible = BooleanParser.Parse(ColumnHeaderVisiblePropertyName, navigator, true);

			// ScrollBars is assigned only when the node exists, so a missing node keeps the
			// DataGrid default rather than a parser default.
			if(navigator.SelectSingleNode(ScrollBars) != null)
			{
				grid.ScrollBars = new ScrollBarsXmlParser().Parse(ScrollBars, navigator);
			}

			// The SelectedItem node has the same shape as one row; it stays null when the node is
			// absent.
			grid.SelectedItem = _ItemParser.Parse(SelectedItemPropertyName, navigator, null);

			return result;
		}

		#endregion
	}
}
