/*
 * Drop-down grid combo that shows a model's items as rows of a DataTable and keeps its selection
 * in sync with that model in both directions. Initialize binds the model, builds the table from
 * the model's columns and items, sizes columns, and registers key predicates that
 * PreProcessMessage and OnKeyDown later query with a key plus a context string. Edits in the
 * control reach the model through OnValueChanged, while model property changes come back through
 * OnModelPropertyChanged. Enter, Escape and the remembered index share _LastSelectedIndex and
 * _ManuallyExpanded, so Escape can undo a selection made after Enter opened the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;

namespace Dorrezo.Fxr.WinForms
{
    [ToolboxItem(false)]
    public class GridComboBox : UltraCombo, IWidget
    {
        private Elements.GridComboBox _Model;
        private INotificationProvider _NotificationProvider;
        private bool _HasNotifications;
        private readonly UltraToolTipManager _ToolTipManager = new UltraToolTipManager
        {
            AutoPopDelay = Shared.TooltipAutoPopDelay,
            DisplayStyle = ToolTipDisplayStyle.Standard
        };
        /// <summary>
        /// Index saved on each Enter and restored by Escape while the list was opened by Enter; -1
        /// means no row.
        /// </summary>
        private int _LastSelectedIndex = -1;
        /// <summary>
        /// True from the Enter that opened the list until the next Enter or Escape.
        /// </summary>
        private bool _ManuallyExpanded = false;
        private const string EnterPressed = "EnterPressed";
        private const string RememberLastIndex = "RememberLastIndex";
        private const string ArrowKeysPressed = "ArrowKeysPressed";
        private const string LeftRightArrowKeyPressed = "LeftRightArrowKeyPressed";
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Keys are paired with a context string, so the same key can be tied to different
        /// predicates depending on the context the caller passes.
        /// </summary>
        private readonly PredicateFilter<ContextualKey<Keys>> _Filter = new PredicateFilter<ContextualKey<Keys>>(new ContextualKeyEqualityComparer<Keys>());

        public Control WidgetInstance => this;

        public void Initialize(INotificationProvider notificationProvider,
            Foundation.Component modelElement)
        {
            _Model = Shared.TryDownCast<Elements.GridComboBox>(modelElement);
            _NotificationProvider = notificationProvider;
            _Model.PropertyChanged += OnModelPropertyChanged;

            Shared.Initialize(this, _Model);
            Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");

            DisplayColumn = _Model.DisplayColumn;
            Tooltip = _Model.Tooltip;
            Appearance.ForeColor = _Model.ForeColor;
            ColumnHeaderVisible = _Model.ColumnHeaderVisible;
            DropDownStyle = _Model.IsEditable ? UltraComboStyle.DropDown : UltraComboStyle.DropDownList;
            // Zero or a negative MaxDropDownRows means no limit.
            MaxDropDownItems = _Model.MaxDropDownRows > 0 ? _Model.MaxDropDownRows : int.MaxValue;

            // The table must be bound before SelectedIndex is set, because the SelectedIndex
            // setter indexes Rows; the column sizing below likewise needs the band's columns,
            // which come from the bound table.
            DataSource = CreateDataSource();
            SelectedIndex = _Model.SelectedIndex;
            CreationFilter = new DropDownToLeftCreationFilter();
            SetColumnsWidthDependingOnColumnsData();

            _Filter.SetConditions(
                FilterEnterKeyDown,
                new ContextualKey<Keys>(Keys.Enter, EnterPressed)
            );
            _Filter.SetConditions(
                FilterEscapeKey,
                new ContextualKey<Keys>(Keys.Escape, RememberLastIndex)
            );
            // Left and Right are registered under two contexts, ArrowKeysPressed and
            // LeftRightArrowKeyPressed, each with its own predicate; PreProcessMessage queries
            // both.
            _Filter.SetConditions(
                FilterArrowKeyPressed,
                new ContextualKey<Keys>(Keys.Up, ArrowKeysPressed),
                new ContextualKey<Keys>(Keys.Down, ArrowKeysPressed),
                new ContextualKey<Keys>(Keys.Left, ArrowKeysPressed),
                new ContextualKey<Keys>(Keys.Right, ArrowKeysPressed)
            );
            _Filter.SetConditions(
                FilterLeftRightKeyPressed,
                new ContextualKey<Keys>(Keys.Left, LeftRightArrowKeyPressed),
                new ContextualKey<Keys>(Keys.Right, LeftRightArrowKeyPressed)
            );
        }

        private bool FilterEnterKeyDown(ContextualKey<Keys> contextKey)
        {
            // The index is saved on every Enter, so a later Escape restores the row that was
            // selected when the list was opened.
            _LastSelectedIndex = SelectedIndex;
            // A first Enter with the list closed opens it and sets the flag. Any other Enter
            // clears the flag and returns false.
            if (!IsDroppedDown && !_ManuallyExpanded)
            {
                ToggleDropdown();
                _ManuallyExpanded = true;
                return true;
            }
            {
                _ManuallyExpanded = false;
                return false;
            }
        }

        private bool FilterEscapeKey(ContextualKey<Keys> contextKey)
        {
            // The index is restored only when Enter opened the list; with a list opened another
            // way, Escape leaves the selection alone.
            if (_ManuallyExpanded)
            {
                SelectedIndex = _LastSelectedIndex;
            }
            _ManuallyExpanded = false;
            return !IsDroppedDown;
        }

        private bool FilterArrowKeyPressed(ContextualKey<Keys> contextKey)
        {
            // Returns true for arrow keys only while the list is closed.
            return !IsDroppedDown;
        }

        private bool FilterLeftRightKeyPressed(ContextualKey<Keys> contextKey)
        {
            // The inverse of FilterArrowKeyPressed: Left and Right give true only while the list
            // is open.
            return IsDroppedDown;
        }

        public Elements.IGridComboBoxColumn DisplayColumn
        {
            // Matches the model column whose Name equals DisplayMember by ordinal comparison. The
            // setter ignores null or unnamed columns and leaves DisplayMember as it was.
            get => DisplayMember.IsNotNull() ? _Model.Columns.FindFirst(column => column.Name.EqualsOrdinal(DisplayMember)) : null;
            set
            {
                if (value.IsNotNull() && !string.IsNullOrEmpty(value.Name))
                {
                    DisplayMember = value.Name;
                }
            }
        }

        public bool ColumnHeaderVisible
        {
            get => DisplayLayout.Bands[0].ColHeadersVisible;
            set => DisplayLayout.Bands[0].ColHeadersVisible = value;
        }

        public int SelectedIndex
        {
            // Out-of-range values clear the selection instead of throwing: with 3 rows, setting -1
            // or 3 sets SelectedRow to null.
            get => SelectedRow == null ? -1 : Rows.IndexOf(SelectedRow);
            set => SelectedRow = value > -1 && value < Rows.Count ? Rows[value] : null;
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            _Model.PropertyChanged -= OnModelPropertyChanged;
            _Model = null;
            _NotificationProvider = null;
        }

        public void ForceWriteOfPendingChanges()
        {
            // Re-runs OnValueChanged so the current row is written to the model's SelectedItem and
            // SelectedIndex, inside the model's ExecuteWithoutChangeNotifications wrapper.
            _Model.ExecuteWithoutChangeNotifications(c =>
            {
                OnValueChanged(EventArgs.Empty);
            });
        }

        public bool ValidateOnLeave => _Model.IsNotNull() && _Model.ValidateOnLeave;

        public void Validate()
        {
            if (ValidateOnLeave)
            {
                // Setting HasNotifications also refreshes the notification display through
                // Shared.UpdateNotifications.
                HasNotifications = _Model.Validate(new Dorrezo.Common.Validation.ValidationContext()).ContainsErrors;
            }
        }

        public string Tooltip
        {
            get => _ToolTipManager.GetUltraToolTip(this).ToolTipText;
            set => _ToolTipManager.GetUltraToolTip(this).ToolTipText = value;
        }

        public void ForceShowTooltip(int Duration)
        {
            UltraToolTipInfo toolTipInfo = _ToolTipManager.GetUltraToolTip(this);
            if (toolTipInfo != null && !string.IsNullOrEmpty(toolTipInfo.ToolTipText))
            {
                _ToolTipManager.ShowToolTip(this);
            }
        }

        public override bool PreProcessMessage(ref Message msg)
        {
            // Takes the low 16 bits of WParam as the key code. Query order matters. The filter is
            // asked only for WM_KEYDOWN. With the predicates as registered, Up while the list is
            // closed makes FilterArrowKeyPressed return true. In that case base.PreProcessMessage
            // is skipped.
            var keys = (Keys)(msg.WParam.ToInt64() & 0xffff);
            return (msg.Msg == WM_KEYDOWN &&
                    (_Filter.FilterMessage(new ContextualKey<Keys>(keys, ArrowKeysPressed)) ||
                     _Filter.FilterMessage(new ContextualKey<Keys>(keys, LeftRightArrowKeyPressed)))) ||
                   base.PreProcessMessage(ref msg);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base handling runs first. Enter and Escape then reach their predicates through the
            // EnterPressed and RememberLastIndex contexts.
            base.OnKeyDown(e);
            _Filter.FilterMessage(new ContextualKey<Keys>(e.KeyCode, EnterPressed));
            _Filter.FilterMessage(new ContextualKey<Keys>(e.KeyCode, RememberLastIndex));
        }

        public bool Visible
        {
            get => base.Visible;
            set
            {
                base.Visible = value;
                if (value)
                {
                    BringToFront();
                }
            }
        }

        public bool HasNotifications
        {
            get => _HasNotifications;
            set
            {
                _HasNotifications = value;
                Shared.UpdateNotifications(_NotificationProvider, this, _Model);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Selection is restored from the model's SelectedItem by cell text once the control
            // exists, not from the model's SelectedIndex.
            SelectedRow = FindSelectedItemInRows();
        }

        private UltraGridRow FindSelectedItemInRows()
        {
            // Gives null when the model has no SelectedItem or there are no rows. Otherwise it
            // gives the first row whose cell texts match the item's values.
            return _Model.SelectedItem.IsNull() || Rows.IsNullOrEmpty() ? null : Rows.FindFirst(row => HasSameCells(row, _Model.SelectedItem.ItemValues));
        }

        private static bool HasSameCells(UltraGridRow row, IList<string> cells)
        {
            // Compares only the first cells.Count cells, so extra row cells are ignored, and an
            // empty list matches the first row. For example, values ["A","1"] match a row with
            // cell texts "A" and "1".
            for (int index = 0; index < cells.Count; index++)
            {
                if (cells[index] != row.Cells[index].Text)
                {
                    return false;
                }
            }
            return true;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            DropDownWidth = -1; // automatically tries to grow to the correct width
            if (SelectedIndex >= 0)
            {
                // ListIndex is the row's position in the underlying table, which differs from its
                // on-screen index after header-click sorting. Because CreateRows adds rows in
                // model Items order, ListIndex also indexes _Model.Items.
                int listIndex = SelectedRow.ListIndex;
                _Model.SelectedItem = _Model.Items[listIndex];
                _Model.SelectedIndex = listIndex;
            }
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Rebuilds rows in the already-bound table, resizes columns, reselects by cell text,
            // and pushes that selection back to the model.
            if (e.PropertyName == "Items") // GridComboBoxItem collection has changed
            {
                CreateRows(DataSource as DataTable);
                SetColumnsWidthDependingOnColumnsData();
                SelectedRow = FindSelectedItemInRows();
                OnValueChanged(EventArgs.Empty);
            }
            else if (e.PropertyName == "Visible")
            {
                Visible = _Model.Visible;
            }
            else if (e.PropertyName == "Tooltip")
            {
                Tooltip = _Model.Tooltip;
            }
            else if (e.PropertyName == "Enabled")
            {
                Enabled = _Model.Enabled;
            }
            else if (e.PropertyName == "State")
            {
                SelectedRow = FindSelectedItemInRows();
            }
        }

        private void CreateRows(DataTable table)
        {
            // Clears and refills in _Model.Items order. Each item's ItemValues must line up with
            // the table's columns by position.
            table.Rows.Clear();
            _Model.Items.Each(item =>
            {
                DataRow row = table.NewRow();
                row.ItemArray = item.ItemValues.ToArray();
                table.Rows.Add(row);
            });
        }

        private DataTable CreateDataSource()
        {
            var table = new DataTable("GridComboBoxTable");

            // DataColumnCollection.Add(name) creates string-typed columns, one per model column
            // and in model order, which SetColumnsWidthDependingOnColumnsData relies on when it
            // pairs grid and model columns by index.
            _Model.Columns.Each(column => table.Columns.Add(column.Name));
            CreateRows(table);

            return table;
        }

        private void SetColumnsWidthDependingOnColumnsData()
        {
            int dropDownWidth = 0;

            for (int index = 0; index < _Model.Columns.Count; ++index)
            {
                UltraGridColumn column = DisplayLayout.Bands[0].Columns[index];
                Elements.IGridComboBoxColumn modelColumn = _Model.Columns[index];

                // A negative width auto-sizes the column to its visible rows, zero hides the
                // column and leaves it out of the total, and a positive width is used as is. For
                // example, widths -1 (auto-sized to 80), 0 and 120 give 80 + 120 + 2 = 202.
                if (modelColumn.Width < 0)
                {
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
                    dropDownWidth += column.Width;
                }
                else if (modelColumn.Width == 0)
                {
                    column.Hidden = true;
                }
                else
                {
                    column.Width = modelColumn.Width;
                    dropDownWidth += modelColumn.Width;
                }
            }

            // If no column adds width, the drop-down takes the combo's own width.
            DropDownWidth = dropDownWidth > 0 ? dropDownWidth + 2 : Size.Width;
        }

        /// <summary>
        /// Moves the drop-down popup so its top-left corner sits at the combo's bottom-left corner.
        /// The point is converted from the combo's parent coordinates to screen coordinates, then
        /// to the popup parent's client coordinates when there is one.
        /// </summary>
        private sealed class DropDownToLeftCreationFilter : IUIElementCreationFilter
        {
            bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent)
            {
                // Returning false lets the default child elements be created.
                return false;
            }

            void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent)
            {
                if (parent is UltraGridUIElement)
                {
                    var parentUIElement = ((UltraGridUIElement)parent);
                    Control parentGrid = parentUIElement.Grid;
                    Control popup = parentUIElement.Control.Parent;
                    if (popup != null)
                    {
                        var location = new System.Drawing.Point(parentGrid.Left, parentGrid.Bottom);
                        location = parentGrid.Parent.PointToScreen(location);
                        if (popup.Parent != null)
                        {
                            location = popup.Parent.PointToClient(location);
                        }
                        popup.Location = location;
                    }
                }
            }
        }

        protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            base.OnInitializeLayout(e);
            DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
            DisplayLayout.Appearance.ForeColor = _Model.ForeColor;
            DisplayLayout.MaxRowScrollRegions = 1;
            DisplayLayout.MaxColScrollRegions = 1;
            DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
            DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;
            DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

            // Header clicks can sort rows, which is why OnValueChanged maps selection through
            // ListIndex rather than the visible index.
            DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            DisplayLayout.TabNavigation = TabNavigation.NextControl;
            DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            DisplayLayout.Override.RowSizing = RowSizing.AutoFree;

            // Multi-line cells together with AutoFree row sizing let long cell text wrap inside
            // taller rows.
            foreach (UltraGridColumn col in DisplayLayout.Bands[0].Columns)
            {
                col.CellMultiLine = DefaultableBoolean.True;
            }
        }
    }
}
