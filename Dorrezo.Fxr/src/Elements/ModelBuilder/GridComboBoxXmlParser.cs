#region Using Directives

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid Combo box xml parser.
	/// </summary>
	public class GridComboBoxXmlParser : FormElementXmlParser<GridComboBox>
	{
		#region Member Variables

		private const string SelectedItemPropertyName = "SelectedItem";
		private const string ColumnsPropertyName = "Columns";
		private const string ItemsPropertyName = "Items";
		private const string EditablePropertyName = "Editable";
		private const string ColumnHeaderVisiblePropertyName = "ColumnHeaderVisible";
		private const string MaxDropDownRowsPropertyName = "MaxDropDownRows";
		private const string PreSelectedIndexPropertyName = "PreSelectedIndex";
		private readonly GridComboBoxColumnsXmlParser _ColumnsParser = new GridComboBoxColumnsXmlParser();
		private readonly GridComboBoxItemsXmlParser _ItemsParser = new GridComboBoxItemsXmlParser();
		private readonly GridComboBoxItemXmlParser _ItemParser = new GridComboBoxItemXmlParser();

		#endregion

		#region Allocantion and Deallocation

		/// <summary>
		/// Construtor.
		/// </summary>
		public GridComboBoxXmlParser()
			: base("IDataGridComboBox")
		{
		}

		#endregion

		#region FormElementXmlParser Implementation

		/// <summary>
		/// Hook to allow derived classes to provide the instance.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <returns>New instance.</returns>
		protected override GridComboBox CreateInstance(string name)
		{
			return new GridComboBox(name);
		}

		#endregion

		#region AbstractXmlParser Implementation

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<GridComboBox> OnParseInternal(XPathNavigator navigator)
		{
			// The base creates the GridComboBox and fills the shared element properties before the
			// combo-specific reads below.
			ParserResult<GridComboBox> result = base.OnParseInternal(navigator);

			GridComboBox grid = result.Result;

			grid.Columns = _ColumnsParser.Parse(ColumnsPropertyName, navigator, new System.Collections.Generic.List<IGridComboBoxColumn>());

			grid.AddRange(_ItemsParser.Parse(ItemsPropertyName, navigator, new System.Collections.Generic.List<IGridComboBoxItem>()));

			// A grid combo box is read-only unless Editable is true.
			grid.IsEditable = BooleanParser.Parse(EditablePropertyName, navigator, false);

			// The node name is ColumnHeaderVisible, singular, unlike the data grid's
			// ColumnHeadersVisible.
			grid.ColumnHeaderVisible = BooleanParser.Parse(ColumnHeaderVisiblePropertyName, navigator, true);

			// -1 is stored when MaxDropDownRows is absent.
			grid.MaxDropDownRows = IntParser.Parse(MaxDropDownRowsPropertyName, navigator, -1);

			// The XML name PreSelectedIndex feeds SelectedIndex; -1 means nothing is preselected.
			grid.SelectedIndex = IntParser.Parse(PreSelectedIndexPropertyName, navigator, -1);

			// Read after the rows are added, with the same shape as one row; null when absent.
			grid.SelectedItem = _ItemParser.Parse(SelectedItemPropertyName, navigator, null);

			return result;
		}

		#endregion
	}
}
