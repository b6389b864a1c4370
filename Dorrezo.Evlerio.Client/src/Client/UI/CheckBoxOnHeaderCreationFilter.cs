using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// UIElement creation filter, used to add a CheckBox to the header of a column in a grid.
    /// </summary>
    public class CheckBoxOnHeaderCreationFilter : IUIElementCreationFilter
    {
        /// <summary>
        /// Keyed by column key; the bool says whether the header text stays beside the box (true)
        /// or is cleared so the box can be centred (false).
        /// </summary>
        private IDictionary<string, bool> _ModifiedColumns;
        private Infragistics.Win.UltraWinGrid.UltraGrid _UltraGrid;
        /// <summary>
        /// Keyed by column index. Only the first element created for an index is recorded, so the
        /// header Tag is what carries the check state into elements the grid creates later.
        /// </summary>
        private Dictionary<int, CheckBoxUIElement> _HeaderCheckBoxes = new Dictionary<int, CheckBoxUIElement>();
        private int _MaxEntries;
        private string _MaxText;
        private string _MaxGroupCol;

        /// <summary>
        /// Creates a new UIElementCreationFilter that will add a CheckBox to the grids headers of selected columns
        /// </summary>
        /// <param name="gridToModify">The grid this UIElementCreationFilter will work on</param>
        /// <param name="columnsToModify">A dictionary of column keys that the filter will work on. The bool value defines if
        /// the header text of the column is kept next to the CheckBox; if false, the text is removed and the CheckBox is centered.</param>
        public CheckBoxOnHeaderCreationFilter(UltraGrid gridToModify, IDictionary<string, bool> columnsToModify)
        {
            // The dictionary is kept by reference, so later changes to it change which columns get
            // a header box.
            _ModifiedColumns = columnsToModify;
            _UltraGrid = gridToModify;
            Init();
        }

        /// <summary>
        /// Creates a new UIElementCreationFilter that will add a CheckBox to the grids headers of selected columns
        /// </summary>
        /// <param name="gridToModify">The grid this UIElementCreationFilter will work on</param>
        /// <param name="columnsToModify">A collection of column keys that the filter will work on. The header text of
        /// these columns is replaced by the CheckBox.</param>
        public CheckBoxOnHeaderCreationFilter(UltraGrid gridToModify, ICollection<string> columnsToModify)
        {
            // Create a new List based on the passed in collection of keys
            SortedList<string, bool> colsToRefresh = new SortedList<string, bool>();

            // Populate the new list of keys with false by default
            foreach (string key in columnsToModify)
            {
                // SortedList.Add throws on a duplicate or null key, so the collection must hold
                // distinct, non-null keys.
                colsToRefresh.Add(key, false);
            }

            _ModifiedColumns = colsToRefresh;
            _UltraGrid = gridToModify;
            Init();
        }

        private void Init()
        {
            // Keeps the header box in step as the user edits individual cells.
            _UltraGrid.CellChange += new CellEventHandler(_UltraGridCellChange);
            BindingSource ds = _UltraGrid.DataSource as BindingSource;

            // DataSourceChanged is only hooked when the grid's data source is a BindingSource at
            // construction time.
            if (ds != null)
            {
                ds.DataSourceChanged += new EventHandler(DataSourceChanged);
            }

            // The filter subscribes to its own event, so this handler runs before any subscriber
            // added later and writes the row values.
            Clicked += new HeaderCheckBoxClickedHandler(HeaderCheckBoxClicked);
            // A limit of zero means no limit.
            _MaxEntries = 0;
            _MaxText = "";
        }

        #region IUIElementCreationFilter Members
        /// <summary>
        /// Called by the grid after it created the childrens of the parent element.
        /// </summary>
        /// <param name="parent"></param>
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is HeaderUIElement)
            {
                HeaderBase h = ((HeaderUIElement)parent).Header;

                // Check to see if this is a boolean column that needs to be modified
                if (h.Column.DataType == typeof(bool) && _ModifiedColumns.ContainsKey(h.Column.Key))
                {
                    // Reuse a box the grid kept from an earlier layout pass rather than adding a
                    // second one.
                    CheckBoxUIElement cc = (CheckBoxUIElement)parent.GetDescendant(typeof(CheckBoxUIElement));

                    // Create the CheckBoxUIElement that will be put on the header
                    bool isNewBox = cc == null;
                    if (cc == null)
                    {
                        cc = new CheckBoxUIElement(parent);

                        // Add element to our dictionary of managed elements
                        if (!_HeaderCheckBoxes.ContainsKey(h.Column.Index))
                        {
                            _HeaderCheckBoxes.Add(h.Column.Index, cc);
                        }
                    }

                    // Get the current header text element so we can align the CheckBox and text
                    TextUIElement headerTextElement = (TextUIElement)parent.GetDescendant(typeof(TextUIElement));

                    // Check to make sure we're not accessing after we've been destroyed
                    if (headerTextElement != null)
                    {
                        Infragistics.Win.UltraWinGrid.ColumnHeader columnHeader = (Infragistics.Win.UltraWinGrid.ColumnHeader)cc.GetAncestor(
                            typeof(HeaderUIElement)).GetContext(typeof(Infragistics.Win.UltraWinGrid.ColumnHeader));

                        // Grab our persisted Check State
                        if (columnHeader.Tag == null)
                        {
                            // First layout of this header: start unchecked and store the state in
                            // the Tag so later passes can restore it.
                            columnHeader.Tag = CheckState.Unchecked;
                            cc.CheckState = CheckState.Unchecked;
                        }
                        else
                        {
                            cc.CheckState = (CheckState)columnHeader.Tag;
                        }

                        if (isNewBox)
                        {
                            // Wire up the Click event
                            cc.ElementClick += new UIElementEventHandler(CheckBoxUIElementClick);

                            // Add the checkbox to the heading
                            parent.ChildElements.Add(cc);
                        }
                        bool isText = _ModifiedColumns[h.Column.Key];
                        // Pixel offset of the box from the header's left edge when the text is
                        // kept.
                        int TextStart = 3;
                        if (!isText)
                        {
                            headerTextElement.Text = ""; // removing header text because we have replaced it with the checkbox
                            int w = h.Column.Width;
                            if (w > cc.CheckSize.Width)
                            {
                                // Centre the box in the column. For a width of 100 and a box width
                                // of 13: (100 - 13) / 2 = 43.
                                TextStart = (w - cc.CheckSize.Width) / 2;
                            }
                        }
                        // Set the sizes of the CheckBoxes
                        cc.Rect = new Rectangle(parent.Rect.X + TextStart, parent.Rect.Y + ((parent.Rect.Height - cc.CheckSize.Height) / 2),
                            cc.CheckSize.Width, cc.CheckSize.Height);

                        // The text starts 3 pixels right of the box. Its width is the header width
                        // minus the part now covered by the box.
                        headerTextElement.Rect = new Rectangle(cc.Rect.Right + 3,
                            headerTextElement.Rect.Y,
                            parent.Rect.Width - (cc.Rect.Right - parent.Rect.X),
                            headerTextElement.Rect.Height);
                    }
                }
                else
                {
                    // Check for an already existing CheckBoxes that need to be removed
                    CheckBoxUIElement cc = (CheckBoxUIElement)parent.GetDescendant(typeof(CheckBoxUIElement));
                    // The column is not bool or is not in the list, so a box left from an earlier
                    // layout is removed.
                    if (cc != null)
                    {
                        parent.ChildElements.Remove(cc);
                        cc.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Called when the grid is about to create the child elements for a parent element.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            // False lets the grid build its normal children first; the box is added afterwards in
            // AfterCreateChildElements.
            return false;
        }
        #endregion

        private void UpdateHeaderCheckbox(UltraGridColumn column)
        {
            // The header is checked only when at least one visible cell reads "True" and none
            // reads "False". A band with no visible data rows leaves it unchecked.
            bool newValue = false;
            // Method is required to update checkbox value in the "select all box"

            //if any cells are set to True then display the shortcut to select all
            foreach (UltraGridRow grdDataRow in column.Band.GetRowEnumerator(GridRowType.DataRow))
            {
                // Compares display text, so this relies on bool cells showing "True" and "False".
                // Cells that are hidden are skipped.
                if (!grdDataRow.Cells[column.Index].Hidden && grdDataRow.Cells[column.Index].Text == "True")
                {
                    newValue = true;
                    break;
                    //do not need to look any further, at least 1 row has been set to true
                }
            }

            // Refine further and
            //
            // hide the shortcut to select all, if all cells are set to True,
            // as all the current cells must be checked and the end user will
            // not need to see the shortcut any more!

            if (newValue)
            {
                foreach (UltraGridRow grdDataRow in column.Band.GetRowEnumerator(GridRowType.DataRow))
                {
                    if (!grdDataRow.Cells[column.Index].Hidden && grdDataRow.Cells[column.Index].Text == "False")
                    {
                        newValue = false;
                        break;
                        //do not need to look any further, at least 1 row has been set to false
                    }
                }
            }

            if (_HeaderCheckBoxes.ContainsKey(column.Index))
            {
                CheckBoxUIElement box = _HeaderCheckBoxes[column.Index];
                HeaderUIElement headerElement = box.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                if (headerElement != null && headerElement.Header == column.Header)
                {
                    box.CheckState = newValue ? (CheckState.Checked) : (CheckState.Unchecked);
                }
                // The Tag is updated too, so an element the grid recreates shows the same state.
                column.Header.Tag = newValue ? (CheckState.Checked) : (CheckState.Unchecked);
            }
        }

        private void _UltraGridCellChange(object sender, CellEventArgs e)
        {
            if (_ModifiedColumns.ContainsKey(e.Cell.Column.Key))
            {
                UpdateHeaderCheckbox(e.Cell.Column);
            }
        }

        private void CheckBoxUIElementClick(object sender, UIElementEventArgs e)
        {
            CheckBoxUIElement checkBox = (CheckBoxUIElement)e.Element;
            Infragistics.Win.UltraWinGrid.ColumnHeader columnHeader = (Infragistics.Win.UltraWinGrid.ColumnHeader)checkBox.GetAncestor(
                typeof(HeaderUIElement)).GetContext(typeof(Infragistics.Win.UltraWinGrid.ColumnHeader));

            // Persist the current check state
            columnHeader.Tag = checkBox.CheckState;

            // Get reference to the rows
            Infragistics.Win.UltraWinGrid.RowsCollection rows =
                ((checkBox.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement).GetContext(
                typeof(Infragistics.Win.UltraWinGrid.RowsCollection)) as Infragistics.Win.UltraWinGrid.RowsCollection);

            if (Clicked != null)
            {
                Clicked(this, new HeaderCheckBoxEventArgs(columnHeader, checkBox.CheckState, rows));
            }
        }

        private void DataSourceChanged(object sender, EventArgs e)
        {
            // Make sure all checkboxes are properly updated after a refresh
            Update();
        }

        #region Update
        /// <summary>
        /// Updates the checkbox state in the column headers of all columns handled by this filter
        /// </summary>
        public void Update()
        {
            // Update the checkbox state for every necessary column
            foreach (UltraGridBand band in _UltraGrid.DisplayLayout.Bands)
            {
                foreach (UltraGridColumn col in band.Columns)
                {
                    // Is this column part of our filter options?
                    if (_ModifiedColumns.ContainsKey(col.Key))
                    {
                        UpdateHeaderCheckbox(col);
                    }
                }
            }
        }
        #endregion //Update

        #region Clicked

        #region HeaderCheckBoxEventArgs
        /// <summary>
        /// A modified event arguments class containing the header clicked, checkstate
        /// and the associative RowsCollection
        /// </summary>
        public class HeaderCheckBoxEventArgs : EventArgs
        {
            Infragistics.Win.UltraWinGrid.ColumnHeader _ColumnHeader;
            CheckState _CheckState;
            Infragistics.Win.UltraWinGrid.RowsCollection _RowsCollection;

            /// <summary>
            /// Creates a new HeaderCheckBoxEventArgs object
            /// </summary>
            /// <param name="columnHeader">The column associated with the event</param>
            /// <param name="checkState">The current check state of the column</param>
            /// <param name="rows">The rows the checkbox is attached too</param>
            public HeaderCheckBoxEventArgs(Infragistics.Win.UltraWinGrid.ColumnHeader columnHeader, CheckState checkState,
            Infragistics.Win.UltraWinGrid.RowsCollection rows)
            {
                _ColumnHeader = columnHeader;
                _CheckState = checkState;
                _RowsCollection = rows;
            }

            /// <summary>
            /// The column header associated with this event
            /// </summary>
            public Infragistics.Win.UltraWinGrid.ColumnHeader Header
            {
                get { return _ColumnHeader; }
            }

            /// <summary>
            /// The check state associated with this event
            /// </summary>
            public CheckState CurrentCheckState
            {
                get { return _CheckState; }
                set { _CheckState = value; }
            }

            /// <summary>
            /// The current rows associted with this event
            /// </summary>
            public Infragistics.Win.UltraWinGrid.RowsCollection Rows
            {
                get { return _RowsCollection; }
                set { _RowsCollection = value; }
            }

        }

        #endregion //HeaderCheckBoxEventArgs

        #region HeaderCheckBoxClickedHandler
        /// <summary>
        /// Delegate handler for the Clicked event
        /// </summary>
        public delegate void HeaderCheckBoxClickedHandler(object sender, HeaderCheckBoxEventArgs e);
        /// <summary>
        /// Event raised when our CheckBox inside the HeaderUIElement has been clicked
        /// </summary>
        public event HeaderCheckBoxClickedHandler Clicked;

        private void HeaderCheckBoxClicked(object sender, HeaderCheckBoxEventArgs e)
        {
            // Only bool columns are written, since a bool is assigned to each cell.
            if (e.Header.Column.DataType == typeof(bool))
            {
                bool canInside = true;

                // The limit applies only when checking, and only when there are more rows than the
                // limit. Unchecking always clears every row.
                if (_MaxEntries > 0 && e.CurrentCheckState == CheckState.Checked &&
                    e.Rows.Count > _MaxEntries)
                {
                    DialogResult result = MessageDialog.YesNo(_UltraGrid.Parent, _MaxText, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        // A Yes answer applies the limit. A No answer leaves canInside true, so
                        // every row is checked.
                        canInside = false;
                        int Cnt = 0;
                        string LastField = "";
                        bool isChecked = true;
                        bool MaxReached = false;

                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in e.Rows)
                        {
                            if (!MaxReached)
                            {
                                Cnt = Cnt + 1;
                                // On the row that reaches the limit, remember its group value. The
                                // cell must hold a string.
                                if (_MaxEntries == Cnt)
                                {
                                    if (_MaxGroupCol.Length > 0)
                                    {
                                        LastField = (string)row.Cells[_MaxGroupCol].Value;
                                    }
                                }
                                else if (_MaxEntries < Cnt)
                                {
                                    if (_MaxGroupCol.Length > 0)
                                    {
                                        // After the limit, rows stay checked while their group
                                        // value matches the value at the limit row. For a limit of
                                        // 3 and groups A,A,B,B,C, rows 1 to 4 are checked and row
                                        // 5 is not.
                                        if (LastField.CompareTo(row.Cells[_MaxGroupCol].Value) != 0)
                                        {
                                            MaxReached = true;
                                            isChecked = false;
                                        }
                                    }
                                    else
                                    {
                                        // With no group column, exactly the first _MaxEntries rows
                                        // are checked.
                                        MaxReached = true;
                                        isChecked = false;
                                    }
                                }
                            }
                            // Every row is written. Once the limit is passed, all remaining rows
                            // are set to false.
                            row.Cells[e.Header.Column.Index].Value = isChecked;
                        }
                    }
                    else
                    {
                        //no change
                    }
                }

                if(canInside)
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in e.Rows)
                    {
                        row.Cells[e.Header.Column.Index].Value = (e.CurrentCheckState == CheckState.Checked);
                    }
                }
            }
        }

        #endregion //HeaderCheckBoxClickedHandler
        #endregion //Clicked

        #region SetMaxCheckings
        /// <summary>
        /// Sets the limits applied when all grid entries are selected at once
        /// </summary>
        /// <param name="MaxEntries">Maximum number of entries while selecting</param>
        /// <param name="MaxText">Message in case of maximum number of entris reached</param>
        /// <param name="MaxGroupCol">Column name for checking maximum number of entries while selecting all</param>
        public void SetMaxCheckings(int MaxEntries, string MaxText, string MaxGroupCol)
        {
            // The limit branch only runs after a positive MaxEntries is set here, which also sets
            // the group column it reads.
            _MaxEntries = MaxEntries;
            _MaxText = MaxText;
            _MaxGroupCol = MaxGroupCol;
        }
        #endregion //SetMaxCheckings
    }

}
