#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;
using System.Windows.Forms;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Data grid columns xml parser.
	/// </summary>
	public class DataGridColumnsXmlParser : AbstractXmlParser<List<IDataGridColumn>>
	{
		#region Member Variables

		private const string NameAttribute = "Name";
		private const string WidthAttribute = "Width";
		private const string SelectedColumnAttribute = "SelectedColumn";
		private const string BindingIndexAttribute = "BindingIndex";
		private const string ContentAlignmentAttribute = "ContentAlignment";
		private const string SortOrderAttribute = "SortOrder";
		private const string SortDirectionAttribute = "SortDirection";

		#endregion

		#region AbstractXmlParser Implementation

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<List<IDataGridColumn>> OnParseInternal(XPathNavigator navigator)
		{
			ParserResult<List<IDataGridColumn>> result = null;
			List<IDataGridColumn> column = new List<IDataGridColumn>();
			ReadItemElements(navigator, column);
			result = new ParserResult<List<IDataGridColumn>>(column);
			return result;
		}

		#endregion

		/// <summary>
		/// Reads every element child of the columns node as one column, in document order. The
		/// do-while adds a column before testing for a sibling, so it is entered only when a first
		/// child element exists.
		/// </summary>
		private static void ReadItemElements(XPathNavigator navigator, List<IDataGridColumn> resultList)
		{
			// The iterator is never read; only the navigator moves below.
			var iterator = navigator.SelectDescendants(navigator.Name, navigator.NamespaceURI, false);
			if (!navigator.MoveToChild(XPathNodeType.Element))
			{
				return;
			}

			do
			{
				// CreateInstance leaves the navigator on the same column element, so MoveToNext
				// steps to the following column.
				resultList.Add(CreateInstance(navigator));
			} while (navigator.MoveToNext(XPathNodeType.Element));
		}

		/// <summary>
		/// Builds one column from the attributes of the current element. Unknown attributes are
		/// ignored, and an attribute not present keeps the DataGridColumn default.
		/// </summary>
		private static IDataGridColumn CreateInstance(XPathNavigator navigator)
		{
			IDataGridColumn column = new DataGridColumn();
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
						// Convert.ToInt32 throws on non-numeric text; a missing Width attribute
						// leaves the default instead.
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
						// An empty BindingIndex means unbound and becomes -1; for example
						// BindingIndex="" gives -1 and BindingIndex="2" gives 2.
						int result = string.IsNullOrEmpty(bindingIndexAttribute) ? -1 : System.Convert.ToInt32(bindingIndexAttribute);
						column.BindingIndex = result;
					}

					if (navigator.Name.Equals(ContentAlignmentAttribute))
					{
						string value = navigator.Value;
						// Enum.Parse is case-sensitive here and throws on a name that is not a
						// ContentAlignment member, such as "Middle".
						column.ContentAlignment = (ContentAlignment) System.Enum.Parse(typeof (ContentAlignment), value);
					}
					if (navigator.Name.Equals(SortOrderAttribute))
					{
						// Same rule as BindingIndex: an empty SortOrder becomes -1.
						column.SortOrder = string.IsNullOrEmpty(navigator.Value) ? -1 : System.Convert.ToInt32(navigator.Value);
					}

					if (navigator.Name.Equals(SortDirectionAttribute))
					{
						// This is the Windows Forms SortOrder enum (None, Ascending, Descending),
						// not the integer SortOrder property above.
						column.SortDirection = (SortOrder)System.Enum.Parse(typeof(SortOrder), navigator.Value);
					}
				} while (navigator.MoveToNextAttribute());

				// Returns from the attribute axis to the element so the caller's sibling walk
				// continues from it.
				navigator.MoveToParent();
			}
			return column;
		}
	}
}
