using System.Collections.Generic;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A drop-down that lists its items as rows of the template's columns; the selected row is the
    /// state and the column marked as selected column is the one shown in the box.
    /// </summary>
    public class GridComboBox : CollectionBasedFormElement<IGridComboBoxItem>
    {
        private List<IGridComboBoxColumn> _Columns = new List<IGridComboBoxColumn>();

        public GridComboBox(string id)
            : base(id)
        {
        }

        public List<IGridComboBoxColumn> Columns
        {
            get { return _Columns; }
            set { _Columns = value ?? new List<IGridComboBoxColumn>(); }
        }

        public bool ColumnHeaderVisible { get; set; } = true;

        public int MaxDropDownRows { get; set; } = -1;

        /// <summary>
        /// Gets the column shown in the box: the one marked as selected column, else the first.
        /// </summary>
        public IGridComboBoxColumn DisplayColumn
        {
            get
            {
                var column = _Columns.Find(c => c.SelectedColumn);
                return column ?? (_Columns.Count > 0 ? _Columns[0] : null);
            }
        }

        /// <summary>
        /// Gets the selected row's value in the display column, or an empty string.
        /// </summary>
        public string SelectedDisplayValue
        {
            get
            {
                var column = DisplayColumn;
                if (SelectedItem == null)
                    return string.Empty;
                int index = column == null ? 0 : (column.BindingIndex >= 0 ? column.BindingIndex : _Columns.IndexOf(column));
                return SelectedItem.GetDisplayValue(index);
            }
        }

        /// <summary>
        /// Adds a row for each array of values (one value a column).
        /// </summary>
        public void AddRange(string[][] matrix)
        {
            if (matrix == null)
                return;
            foreach (var values in matrix)
                AddItem(new GridComboBoxItem { ItemValues = new List<string>(values) });
        }
    }
}
