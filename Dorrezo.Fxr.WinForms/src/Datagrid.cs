/*
 * Shows a model's columns and items in a read-only DataGridView that selects one row at a time.
 * Initialize fills a private DataTable with the model's columns and rows, binds it through a new
 * BindingSource, and copies the tooltip, background colour, header visibility and scroll bars from
 * the model. Each bind ends with DataBindingComplete, which applies the model's column widths and
 * alignments, applies the model's sort once, and reselects the model's selected item. A row is
 * selected by value: it is the first grid row whose cell strings equal the item's values, and if
 * none matches the selection is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;

namespace Dorrezo.Fxr.WinForms
{
    [ToolboxItem(false)]
    public class DataGrid : System.Windows.Forms.DataGridView, IWidget
    {
        /// <summary>
        /// One table for the control's lifetime; UpdateColumns and UpdateItems refill it rather
        /// than replacing it.
        /// </summary>
        private readonly DataView _DataView = new DataView(new DataTable());
        private readonly UltraToolTipManager _ToolTipManager = new UltraToolTipManager()
        {
            AutoPopDelay   = Shared.TooltipAutoPopDelay,
            DisplayStyle   = ToolTipDisplayStyle.BalloonTip
        };

        private Dorrezo.Fxr.Elements.DataGrid _Model;
        private Dorrezo.Fxr.Elements.IDataGridItem _SelectedItem;
        /// <summary>
        /// Becomes true after the first sort, so later bindings do not apply the sort string again.
        /// </summary>
        private bool _Sorted;

        public Control WidgetInstance => this;

        public void Initialize(INotificationProvider notificationProvider, global::Dorrezo.Fxr.Foundation.Component modelElement)
        {
            _Model = Shared.TryDownCast<Dorrezo.Fxr.Elements.DataGrid>(modelElement);


            RowHeadersVisible       = false;
            SelectionMode           = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            ReadOnly                = true;
            MultiSelect             = false;
            StandardTab             = true;

            // Subscribed before the first Bind, so the initial binding already runs column setup,
            // sorting and selection.
            DataBindingComplete     += DataGrid_DataBindingComplete;

            Shared.Initialize(this, _Model);
            UpdateColumns();
            UpdateItems();

            Tooltip = _Model.Tooltip;

            BackgroundColor         = _Model.BackColor;
            ColumnHeadersVisible    = _Model.ColumnHeadersVisible;
            ScrollBars              = _Model.ScrollBars;
        }

        public void ReleaseResources()
        
        {}

        public void ForceWriteOfPendingChanges()
        
        {
        }

        public bool ValidateOnLeave => true;

        public void Validate()
        
        {}

        public void ForceShowTooltip(int Duration)
        {
            // Shows the balloon only when tooltip text is set.
            UltraToolTipInfo ToolTipInfo = _ToolTipManager.GetUltraToolTip(this);
            if (ToolTipInfo != null && !String.IsNullOrEmpty(ToolTipInfo.ToolTipText))
                _ToolTipManager.ShowToolTip(this);
        }

        public string Tooltip
        {
            get { return _ToolTipManager.GetUltraToolTip(this).ToolTipText; }
            set { _ToolTipManager.GetUltraToolTip(this).ToolTipText = value; }
        }

        /// <summary>
        /// Writes the value to the model first and then shows whatever the model holds.
        /// </summary>
        public new bool ColumnHeadersVisible
        {
            get { return _Model.ColumnHeadersVisible; }
            set
            {
                _Model.ColumnHeadersVisible = value;
                base.ColumnHeadersVisible = _Model.ColumnHeadersVisible;
            }
        }

        /// <summary>
        /// Setting this selects the matching grid row at once, or clears the selection if there is
        /// no match.
        /// </summary>
        public IDataGridItem SelectedItem
        {
            get { return _SelectedItem; }
            set
            {
                _SelectedItem = value;
                SynchronizeSelectedRow();
            }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                if (value)
                {
                    this.BringToFront();
                }
            }
        }

        private void DataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ApplyColumnProperties();
            // The sort string names model columns, so it waits until the bound table has one
            // column per model column.
            if (!_Sorted && _DataView.Table.Columns.Count == _Model.Columns.Count)
            {
                var sortCriteria = CreateColumnSorting();
                (DataSource as BindingSource).Sort = sortCriteria;
                _Sorted = true;
            }

            // Restores the model's selection, because rebinding resets the grid's rows.
            SelectedItem = _Model.SelectedItem;
            SynchronizeSelectedRow();
        }

        /// <summary>
        /// Orders a copy of the columns with the list's default sort and joins each column that has
        /// a SortOrder of 0 or more and a direction into a BindingSource sort string; for example,
        /// columns A ascending and B descending give "[A] ASC, [B] DESC". If no column qualifies,
        /// the result is an empty string.
        /// </summary>
        private string CreateColumnSorting()
        {
            var sortColumns = new List<IDataGridColumn>(_Model.Columns);
            sortColumns.Sort();

            var     sortBuilder = new StringBuilder();
            sortColumns.ForEach((col) =>
            {
                if (col.SortOrder > -1 && col.SortDirection != System.Windows.Forms.SortOrder.None)
                {
                    if (sortBuilder.Length > 0)
                    {
                        sortBuilder.Append(", ");
                    }

                    sortBuilder.AppendFormat("[{0}] {1}", col.Name,
                        col.SortDirection == System.Windows.Forms.SortOrder.Ascending ? "ASC" : "DESC");
                }
            });
            return sortBuilder.ToString();
        }

        private void UpdateColumns()
        {
            // Clear removes rows only; the existing columns stay, and adding a column whose name
            // already exists throws DuplicateNameException.
            _DataView.Table.Clear();
            _DataView.Sort = null;

            _Model.Columns.ForEach((col) =>
            {
                _DataView.Table.Columns.Add(new DataColumn(col.Name));
            });

            Bind();
        }

        private void UpdateItems()
        {
            _DataView.Table.Rows.Clear();

            _Model.Items.ForEach((row) =>
            {
                var dataRow = _DataView.Table.NewRow();
                // Values map to columns by position; more values than columns makes ItemArray
                // throw ArgumentException.
                dataRow.ItemArray = row.ItemValues.ToArray();
                _DataView.Table.Rows.Add(dataRow);
            });

            // Drops the selection if the selected item is no longer in the model's items.
            ClearSelectedItem();

            Bind();
        }

        private void ClearSelectedItem()
        {
            if ((SelectedItem != null) && (_Model.Items.IndexOf(SelectedItem) == -1))
            {
                SelectedItem = null;
            }
        }

        private void Bind()
        {
            var data    = new BindingSource();
            data.DataSource     = _DataView;

            // Setting null first forces the grid to drop the old binding, so the new BindingSource
            // binds from scratch and raises DataBindingComplete.
            DataSource          = null;         // Reset
            DataSource          = data;
        }

        private void ApplyColumnProperties()
        {
            // Skipped until the grid has generated one column per model column, because grid and
            // model columns are paired by index.
            if (Columns.Count == _Model.Columns.Count)
            {
                for (int Idx = 0; Idx < _Model.Columns.Count; ++Idx)
                {
                    Columns[Idx].Width = _Model.Columns[Idx].Width;
                    // The model's alignment value is cast straight to
                    // DataGridViewContentAlignment, so it must use that enum's numeric values.
                    Columns[Idx].DefaultCellStyle.Alignment = (DataGridViewContentAlignment) _Model.Columns[Idx].ContentAlignment;
                }
            }
        }

        private void SynchronizeSelectedRow()
        {
            if (_SelectedItem != null)
            {
                DataGridViewRow     selectedRow = FetchSelectedRow(_SelectedItem);
                if (selectedRow != null)
                {
                    selectedRow.Selected = true;
                    return;
                }
            }
            ClearSelection();
        }

        /// <summary>
        /// Returns the first row whose every cell equals the value at the same index; for example,
        /// an item with values "7","Bob" matches a row with cells "7","Bob" but not "7","Bobby". A
        /// row with no cells matches any item.
        /// </summary>
        private System.Windows.Forms.DataGridViewRow FetchSelectedRow(IDataGridItem selectedRow)
        {
            foreach (DataGridViewRow tableRow in  Rows)
            {
                var    areEquals = true;

                for (var idx = 0; idx < tableRow.Cells.Count; ++idx)
                {
                    // The table's columns are created without a type, so they hold strings and the
                    // cast compares text.
                    areEquals &= ((string) (tableRow.Cells[idx].Value) == selectedRow.ItemValues[idx]);
                    if (!areEquals)
                    {
                        break;
                    }
                }
                if (areEquals)
                {
                    return tableRow;
                }
            }
            return null;
        }
    }
}
