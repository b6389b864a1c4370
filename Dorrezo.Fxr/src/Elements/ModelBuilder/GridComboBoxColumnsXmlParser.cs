#region Using Directives

using System.Collections.Generic;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid Combo box columns xml parser.
	/// </summary>
	public class GridComboBoxColumnsXmlParser : AbstractXmlParser<List<IGridComboBoxColumn>>
	{
		#region Member Variables

		private const string NameAttribute = "Name";
		private const string WidthAttribute = "Width";
		private const string SelectedColumnAttribute = "SelectedColumn";
		private const string BindingIndexAttribute = "BindingIndex";

		#endregion

		#region AbstractXmlParser Implementation

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<List<IGridComboBoxColumn>> OnParseInternal(XPathNavigator navigator)
		{
			ParserResult<List<IGridComboBoxColumn>> result = null;
			List<IGridComboBoxColumn> column = new List<IGridComboBoxColumn>();			
			ReadItemElements(navigator, column);			
			result = new ParserResult<List<IGridComboBoxColumn>>(column);
			return result;
		}

		#endregion

		/// <summary>
		/// Same walk as the data grid columns: each element child is one column, and a first child
		/// is not assumed.
		/// </summary>
		private static void ReadItemElements(XPathNavigator navigator, List<IGridComboBoxColumn> resultList)
		{
			// The iterator is never read.
			var iterator = navigator.SelectDescendants(navigator.Name, navigator.NamespaceURI, false);
			if (!navigator.MoveToChild(XPathNodeType.Element))
			{
				return;
			}

			do
			{
				resultList.Add(CreateInstance(navigator));
			} while (navigator.MoveToNext(XPathNodeType.Element));
		}

		/// <summary>
		/// Reads only Name, Width, SelectedColumn and BindingIndex; grid combo box columns have no
		/// alignment or sort attributes.
		/// </summary>
		private static IGridComboBoxColumn CreateInstance(XPathNavigator navigator)
		{
			IGridComboBoxColumn column = new GridComboBoxColumn();
			if (navigator.MoveToFirstAttribute())
			{
				do
				{
					if (navigator.Name.Equals(NameAttribute))
					{
						column.Name = navigator.Value;
					}

					if (navigator.Name.Equals(WidthAttribute))
					{
						string value = navigator.Value;
						column.Width = System.Convert.ToInt32(value);
					}

					if (navigator.Name.Equals(SelectedColumnAttribute))
					{
						string value = navigator.Value;
						column.SelectedColumn = System.Convert.ToBoolean(value);
					}
					if (navigator.Name.Equals(BindingIndexAttribute))
					{
						string bindingIndexAttribute = navigator.Value;
						// An empty BindingIndex becomes -1; for example "" gives -1 and "3" gives
						// 3.
						int result = string.IsNullOrEmpty(bindingIndexAttribute) ? -1 : System.Convert.ToInt32(bindingIndexAttribute);
						column.BindingIndex = result;
					}
				} while (navigator.MoveToNextAttribute());
				// Goes back to the column element so the sibling walk in ReadItemElements can
				// continue.
				navigator.MoveToParent();
			}
			return column;
		}
	}
}
