using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A table of rows (items) under the template's columns; the selected row is the state.
    /// </summary>
    public class DataGrid : CollectionBasedFormElement<IDataGridItem>
    {
        private List<IDataGridColumn> _Columns = new List<IDataGridColumn>();

        public DataGrid(string id)
            : base(id)
        {
        }

        public List<IDataGridColumn> Columns
        {
            get { return _Columns; }
            set { _Columns = value ?? new List<IDataGridColumn>(); }
        }

        public bool ColumnHeadersVisible { get; set; } = true;

        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
    }
}
