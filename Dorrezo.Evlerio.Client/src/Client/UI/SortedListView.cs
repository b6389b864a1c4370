using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Collections.Specialized;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// A "sorted" List View control that supports sorting on almost any column
    /// Sorting can also be done for columns with custom drawn sub items.  Implement an event handler
    /// for the ColumnCompare event
    /// </summary>
    [ToolboxItem(false)]
    public class SortedListView : CustomDrawListView, IDisposable
    {

        #region Private Methods\Variables

        internal ListViewSorter _Sorter;

        internal bool _SortingEnabled = true;

        internal int _LastSortedColumn = -1;

        internal bool _PaintSortedColumnBackground = true;

        internal Color _SortedColumnBackgroundColor = Color.WhiteSmoke;

        internal ArrayList _HighlightedColumns = new ArrayList();

        internal Color _HighlightedColumnBackgroundColor = Color.WhiteSmoke;

        internal bool _AutoSizeLastColumn = true;

        private ListDictionary _Tags = null;

        private int _UpdateCount;

        private IComparer _PrevListViewItemSorter = null;

        private bool _Disposed = false;

        /// <summary>
        /// Events that is raised before the control is going to display a context menu
        /// </summary>
        public event MouseEventHandler ShowContextMenu;

        /// <summary>
        /// Events that is raised before the mouse has been double clicked within the control
        /// </summary>
        public event EventHandler LeftDoubleClick;

        /// <summary>
        /// Events that is raised before the mouse moves over an item
        /// </summary>
        public event ItemHoverEventHandler ItemHover;

        ///<summary>Raised when the control must compare two columns</summary>
        ///<remarks>This event allows the application to determine how to sort custom drawn columns</remarks>
        public event ColumnCompareEventHandler ColumnCompare;

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// SortListView Control Constructor
        /// </summary>
        public SortedListView()
        {
            // The sorter keeps a reference to this control, so it is created first and released in
            // Dispose before the base control goes away.
            _Sorter = new ListViewSorter(this);
            // EnableNotifyMessage is required for OnNotifyMessage to be called; without it the
            // tooltip text requests never reach TooltipNeedsText.
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            CustomDraw += new LVCustomDrawEventHandler(SortedCustomDraw);
            CustomDrawSubItem += new LVCustomDrawSubItemEventHandler(
                SortedCustomDrawSubItem);
            // Sorting, column shading and last column sizing all assume the details view with
            // column headers.
            View = View.Details;
            FullRowSelect = true;
        }

        /// <summary>
        /// Finalizer for SortedListView Control.  Invokes Dispose( false )
        /// </summary>
        ~SortedListView()
        {
            // This passes false so the managed cleanup is skipped, as those objects may already
            // have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// Implements the Dispose pattern to properly cleanup managed resources, 
        /// if called explicitly.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose( bool disposing ) executes in two distinct scenarios.
        ///
        /// If disposing equals true, managed resources held by the control
        /// are released.
        ///
        /// In both cases the base class is disposed as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_Disposed)
            {

                // The base dispose sits in finally so the native handle is released even if
                // clearing the image lists or the sorter throws.
                try
                {
                    // If this is a call to Dispose,
                    // dispose all managed resources.
                    if (disposing)
                    {
                        //Clean up managed objects

                        CustomDraw -= new LVCustomDrawEventHandler(SortedCustomDraw);
                        // Handlers are removed with new delegate instances; removal matches on
                        // target and method, so these undo the subscriptions made in the
                        // constructor.
                        CustomDrawSubItem -= new LVCustomDrawSubItemEventHandler(SortedCustomDrawSubItem);

                        LargeImageList = null;
                        SmallImageList = null;
                        StateImageList = null;

                        if (_Sorter != null)
                        {
                            // The field is cleared before disposing so that any callback during
                            // the sorter's dispose sees null instead of a half-disposed sorter.
                            ListViewSorter tmp = _Sorter;
                            _Sorter = null;
                            tmp.Dispose();
                        }

                        if (_HighlightedColumns != null)
                        {
                            _HighlightedColumns.Clear();
                            _HighlightedColumns = null;
                        }

                        if (_Tags != null)
                        {
                            _Tags.Clear();
                            _Tags = null;
                        }

                        _PrevListViewItemSorter = null;
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }

                // object is now disposed (will not be disposed twice)
                _Disposed = true;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Override IsInputKey so that user can detect tabs
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool IsInputKey(Keys keyData)
        {
            //accept tabs as input
            if (keyData == Keys.Tab)
            {
                // Returning true keeps Tab inside the list view so key handlers see it instead of
                // focus moving to the next control.
                return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Add the extended styles that we always want on
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Set Listview ExtendedStyles
            int style = (int)NativeMethods.SendMessage(Handle, (int)NativeMethods.ListViewMessages.LVM_GETEXTENDEDLISTVIEWSTYLE, new IntPtr(0), new IntPtr(0));
            // LVS_EX_INFOTIP makes the native control send the TTN_NEEDTEXT notifications handled
            // in OnNotifyMessage; LVS_EX_DOUBLEBUFFER reduces flicker while repainting the shaded
            // columns.
            style |= (int)NativeMethods.ListViewExStyles.LVS_EX_INFOTIP;
            style |= (int)NativeMethods.ListViewExStyles.LVS_EX_DOUBLEBUFFER;
            NativeMethods.SendMessage(Handle, NativeMethods.ListViewMessages.LVM_SETEXTENDEDLISTVIEWSTYLE, new IntPtr(0), new IntPtr(style));
        }

        /// <summary>
        /// Override Mouse WndProc to catch mouseResize
        /// </summary>
        /// <param name="m">Message</param>
        [SecurityPermission(SecurityAction.LinkDemand,
            Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // check for keystroke to bring up context menu, if the user handles the context_menu
            // event the message isn't passed to the parent, otherwise we process it
            if (m.Msg == (int)NativeMethods.WindowsMessages.WM_CONTEXTMENU)
            {
                // WM_CONTEXTMENU is never passed to the base class, so the default context menu
                // handling is replaced by the ShowContextMenu event.
                Point p;
                int lParam = unchecked((int)m.LParam.ToInt64());
                // An LParam of -1 means the menu was requested from the keyboard, so there are no
                // mouse coordinates and the centre of the control is used.
                if (lParam == -1)
                {
                    p = new Point(Width / 2, Height / 2);
                }
                else
                {
                    // The x position is stored in the low order word
                    int x = unchecked((short)lParam);

                    // The y position is stored in the high order word
                    int y = lParam >> 16;

                    // The packed coordinates are in screen space and the short cast keeps the
                    // sign, so positions on a monitor left of or above the primary one come out
                    // negative instead of near 65535.
                    p = PointToClient(new Point(x, y));
                }

                // Right clicks on the scroll bars or outside the client area raise no event.
                if (this.ClientRectangle.Contains(p))
                {
                    OnShowContextMenu(new MouseEventArgs(
                        MouseButtons.Right, 1, p.X, p.Y, 0));
                }
                return;
            }

            // Let the base class handle the message first
            base.WndProc(ref m);

            // Pause updating process when we receive a WM_SETREDRAW message 
            // from the listview itself

            if (m.Msg == (int)NativeMethods.WindowsMessages.WM_SETREDRAW)
            {
                // WParam zero means redraw is being switched off, which marks the start of a batch
                // of changes; any other value ends it.
                if (m.WParam == IntPtr.Zero)
                {
                    BeginUpdateInternal();
                }
                else
                {
                    EndUpdateInternal();
                }
            }

            // Respond to double click events if they are not handled
            if (m.Msg == (int)NativeMethods.WindowsMessages.WM_LBUTTONDBLCLK)
            {
                // Use custom double click event
                OnLeftDoubleClick(new EventArgs());
            }

            // Handle the auto resize on a WM_SHOWWINDOW message
            if (m.Msg == (int)NativeMethods.WindowsMessages.WM_SHOWWINDOW && _AutoSizeLastColumn)
            {
                // WM_SHOWWINDOW is used because the client width is only settled once the control
                // is shown; the size set before that may be stale.
                DoAutoSizeLastColumn();
            }
        }

        /// <summary>
        /// Override the NotifyMessage handler for messages being bubbled up from child controls
        /// so that we can react for WM_Notify events that are applicable to the list view itself
        /// </summary>
        /// <param name="m"></param>
        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg == (int)NativeMethods.WindowsMessages.WM_NOTIFY)
            {
                // Only the header is read first; its code decides whether the message is a tooltip
                // text request before anything else is interpreted.
                NativeMethods.NMHDR hdr = (NativeMethods.NMHDR)
                    Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.NMHDR));
                // Both the ANSI and Unicode forms are caught, because which one arrives depends on
                // the tooltip window.
                if ((hdr.code == NativeMethods.TTN_NEEDTEXTA) ||
                    (hdr.code == NativeMethods.TTN_NEEDTEXTW))
                {
                    TooltipNeedsText();
                    // The notification is consumed here and never passed on to the base handler.
                    return;
                }
            }
            base.OnNotifyMessage(m);
        }

        #endregion

        #region Sub Item Tooltip Support

        private void TooltipNeedsText()
        {
            NativeMethods.LVHITTESTINFO lvhi = new NativeMethods.LVHITTESTINFO();
            lvhi.pt = PointToClient(Control.MousePosition);
            NativeMethods.ListView_SubItemHitTest(Handle, ref lvhi);
            // A negative index means the point is not over an item or sub item, so no hover event
            // is raised.
            if ((lvhi.iItem < 0) || (lvhi.iSubItem < 0))
            {
                // No Sub Item under the current Mouse Position
                return;
            }

            // there is a sub item "hovered", show the tool tip for this sub item
            ItemHoverEventArgs e = new ItemHoverEventArgs(lvhi.iItem, lvhi.iSubItem, IsItemTextHidden(lvhi));
            OnItemHover(e);
        }

        /// <summary>
        /// Raises an event that is raised before the mouse moves over an item
        /// </summary>
        protected virtual void OnItemHover(ItemHoverEventArgs e)
        {
            if (ItemHover != null)
            {
                ItemHover(this, e);
            }
        }

        ///<summary>Raises the ColumnCompare event</summary>
        ///<param name="e">A ColumnCompareEventArgs containing event data</param>
        /// <remarks>Override this method or add an event handler to this event to use custom sorting</remarks>
        internal virtual void OnColumnCompare(ColumnCompareEventArgs e)
        {
            if (ColumnCompare != null)
            {
                ColumnCompare(this, e);
            }
        }

        ///<summary>Gets a value indicating whether assigned method is assigned to ColumnCompars event</summary>
        /// <value><c>true</c> if there is a method assigned to column compare event; otherwise, <c>false</c>.</value>
        internal bool ColumnCompareEventAssigned
        {
            get
            {
                return ColumnCompare != null;
            }
        }

        /// <summary>
        /// Decides whether the cell text is wider than its column so the hover handler can show a
        /// tooltip only for truncated text.
        /// </summary>
        private bool IsItemTextHidden(NativeMethods.LVHITTESTINFO lvhi)
        {
            Rectangle rc = Rectangle.Empty;

            if (lvhi.iSubItem > 0)
            {
                if (lvhi.iSubItem >= Items[lvhi.iItem].SubItems.Count)
                {
                    // An empty cell has no text to hide.
                    return false;
                }

                // Get the width of the text
                int textwidth = NativeMethods.ListView_GetStringWidth(Handle, Items[lvhi.iItem].SubItems[lvhi.iSubItem].Text);

                // Get the width of the column
                int columnwidth = NativeMethods.ListView_GetColumnWidth(Handle, lvhi.iSubItem);

                // The 12 pixel allowance covers the padding the list view draws around sub item
                // text; for example 90 pixels of text in a 100 pixel column counts as hidden.
                return (textwidth + 12 > columnwidth);
            }
            else
            {
                // Get the width of the text
                int textwidth = NativeMethods.ListView_GetStringWidth(Handle, Items[lvhi.iItem].Text);

                // Get the width of the column
                int columnwidth = NativeMethods.ListView_GetColumnWidth(Handle, 0);

                // Get item rectangle
                NativeMethods.ListView_GetItemRect(Handle, lvhi.iItem, (int)NativeMethods.ListViewLVIR.LVIR_LABEL, ref rc);

                // Remove margins from the width
                rc = Rectangle.Inflate(rc, -2, -2);

                // Return true if the text is not drawn complety
                return (rc.Left + textwidth + 4 > columnwidth);
            }
        }

        #endregion

        #region begin/end update

        private void BeginUpdateInternal()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            // The count is only ever raised from 0 to 1, so several nested redraw-off messages are
            // undone by a single redraw-on message.
            if (_UpdateCount == 0)
            {
                _UpdateCount++;
            }
            // BeginUpdateAction runs on every redraw-off message, even when a batch is already
            // open.
            BeginUpdateAction();
        }

        private void EndUpdateInternal()
        {
            if (_UpdateCount > 0)
            {
                _UpdateCount--;
                if (_UpdateCount == 0)
                {
                    EndUpdateAction();
                }
            }
        }

        /// <summary>
        /// Executes when updates to the control begin
        /// </summary>
        protected virtual void BeginUpdateAction()
        {
            // The sorter is detached during a batch so that each added or changed item does not
            // trigger a re-sort.
            _PrevListViewItemSorter = ListViewItemSorter;
            ListViewItemSorter = null;
        }

        /// <summary>
        /// Executes when updates to the control end
        /// </summary>
        protected virtual void EndUpdateAction()
        {
            // When nothing was saved, no sorter is restored and no sort runs.
            if (_PrevListViewItemSorter != null)
            {
                ListViewItemSorter = _PrevListViewItemSorter;
                _PrevListViewItemSorter = null;
                if (SortingEnabled)
                {
                    // One sort after the batch applies the restored order to all items changed
                    // while sorting was suspended.
                    Sort();
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Process the column click event by invoking our custom column sorter
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (_SortingEnabled)
            {
                _LastSortedColumn = e.Column;
                // Holding Ctrl while clicking adds the column to the current sort instead of
                // replacing it.
                bool add = ((ModifierKeys & Keys.Control) == Keys.Control);

                //Call the column sorter
                _Sorter.SortColumn(this, e.Column, add);
            }
            // The base ColumnClick event is raised even when sorting is disabled, so subscribers
            // still see the click.
            base.OnColumnClick(e);
        }

        /// <summary>
        /// On Resize, if the auto resize last column is set to true, we recalculate the column widths.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_AutoSizeLastColumn)
            {
                DoAutoSizeLastColumn();
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Raises an event that is raised before the control is going to display a context menu
        /// </summary>
        public virtual void OnShowContextMenu(MouseEventArgs e)
        {
            if (ShowContextMenu != null)
            {
                ShowContextMenu(this, e);
            }
        }

        /// <summary>
        /// Raises an event that is raised before the mouse has been double clicked within the control
        /// </summary>
        public virtual void OnLeftDoubleClick(EventArgs e)
        {
            if (LeftDoubleClick != null)
            {
                LeftDoubleClick(this, e);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sort the SortedListView by the specified Column
        /// </summary>
        /// <param name="column">Column to sort by</param>
        /// <param name="ascending">Sort in an ascending direction?</param>
        /// <param name="add">Append to the current sort (otherwise clear the current sort)</param>
        /// <param name="sortDirectly">Sort Directly, do not update _lastSortedColumn</param>
        public void SortColumn(int column, bool ascending, bool add, bool sortDirectly)
        {
            _Sorter.SortColumn(this, column, ascending, add, sortDirectly);
        }

        /// <summary>
        /// Sort the SortedListView by 2 Columns
        /// </summary>
        /// <param name="column1">The first column to sort by</param>
        /// <param name="column2">The second column to sort by</param>
        public void SortColumns(int column1, int column2)
        {
            _Sorter.SortColumns(this, column1, column2, false);
        }

        /// <summary>
        /// Sort the SortedListView by 2 columns in a specified direction
        /// </summary>
        /// <param name="column1"></param>
        /// <param name="column2"></param>
        /// <param name="ascending">Sort direction</param>
        public void SortColumns(int column1, int column2, bool ascending)
        {
            _Sorter.SortColumns(this, column1, column2, ascending);
        }

        /// <summary>
        /// Sort the SortedListView by 3 Columns
        /// </summary>
        /// <param name="column1"></param>
        /// <param name="column2"></param>
        /// <param name="column3"></param>
        public void SortColumns(int column1, int column2, int column3)
        {
            _Sorter.SortColumns(this, column1, column2, column3);
        }

        /// <summary>
        /// Recalculates the column widths for the visible columns of the control
        /// </summary>
        public void DoAutoSizeLastColumn()
        {
            if (Columns.Count == 0)
            {
                return;
            }

            int colsWidth = 0;
            for (int i = 0; i < Columns.Count - 1; i++)
            {
                colsWidth += Columns[i].Width;
            }
            // The last column gets the client width left after the other columns, less 4 pixels so
            // no horizontal scroll bar appears. With a client width of 500 and other columns of
            // 120 and 180, it becomes 196. If the other columns are wider than the control the
            // result is negative.
            Columns[Columns.Count - 1].Width = ClientRectangle.Width - colsWidth - 4;

            Invalidate();
        }

        //<summary>Do custom drawing of a column's header and buckground</summary>
        //<remarks>This is used for highlighted and sorted colmn drawing</remarks>
        private void DrawHighlightedColumn(Rectangle rect, ref CustomDrawParams p, int column,
            Color backColor)
        {
            ColumnHeader c;
            int left = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                c = Columns[i];
                if (i == column)
                {
                    NativeMethods.SCROLLINFO si = new NativeMethods.SCROLLINFO();
                    si.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(si);
                    si.fMask = (uint)(NativeMethods.ScrollInfoMask.SIF_ALL);
                    // The horizontal scroll position turns the column's logical left edge into its
                    // position on screen.
                    NativeMethods.GetScrollInfo(this.Handle, (int)NativeMethods.Orientation.SB_HORZ, ref si);

                    // Shading is clipped to the area being painted, so only the visible part of
                    // the column is filled.
                    Rectangle rc = Rectangle.Intersect(
                        new Rectangle(left - si.nPos, rect.Top, c.Width, rect.Height), rect);

                    if (!rc.IsEmpty)
                    {
                        using (Graphics g = Graphics.FromHdc(p.Hdc))
                        {
                            using (Brush fillBrush = new SolidBrush(backColor))
                            {
                                g.FillRectangle(fillBrush, rc);
                            }
                        }
                    }
                    // Only the requested column is filled, so the loop stops once it has been
                    // found.
                    break;
                }
                left += c.Width;
            }
        }

        //<summary>Handle custom draw events for columns of type CustomDraw</summary>
        //<remarks>This is used for highlighted and sorted colmn drawing</remarks>
        private void SortedCustomDraw(object sender, Rectangle rect, ref CustomDrawParams p,
            ref bool defaultDraw)
        {
            // A sorted column being shaded takes priority and the highlighted columns are then not
            // painted in this pass.
            if (_PaintSortedColumnBackground && _LastSortedColumn >= 0)
            {
                DrawHighlightedColumn(rect, ref p, _LastSortedColumn, _SortedColumnBackgroundColor);
            }
            else
            {
                foreach (int column in _HighlightedColumns)
                {
                    DrawHighlightedColumn(rect, ref p, column, _HighlightedColumnBackgroundColor);
                }
            }
        }

        //<summary>Handle custom draw events for sub items</summary>
        //<remarks>This is used for highlighted and sorted colmn drawing</remarks>
        private void SortedCustomDrawSubItem(object sender, ListViewItem item, int subItem,
            CustomDrawState state, ref CustomDrawParams p, ref bool defaultDraw)
        {
            // The sorted column shading takes priority over any highlighted column colour for the
            // same sub item.
            if (_PaintSortedColumnBackground && _LastSortedColumn == subItem)
            {
                p.BackColor = _SortedColumnBackgroundColor;
                return;
            }

            // Get the index for this sub item
            bool useBaseColor = true;
            if (_HighlightedColumns.Count > 0)
            {
                foreach (object highlightedColumn in _HighlightedColumns)
                {
                    int colIndex = (int)highlightedColumn;
                    if (colIndex == subItem)
                    {
                        p.BackColor = _HighlightedColumnBackgroundColor;
                        useBaseColor = false;
                        break;
                    }
                }
            }

            // If this sub item is not set in _HighlightedColumns, set the default backcolor.
            if (useBaseColor && subItem >= 0 && item != null && item.SubItems != null && subItem < item.SubItems.Count)
            {
                p.BackColor = item.SubItems[subItem].BackColor;
                defaultDraw = true;
            }
        }

        ///<summary>Sort array list based on type of column</summary>
        /// <param name="arr">Array to sort</param>
        ///<param name="column">Column number to sort on</param>
        /// <param name="ascending">True to sort in acedning order</param>
        /// <param name="ignoreCase">Ignore case while sorting</param>
        public void SortArrayLikeColumn(ArrayList arr, int column, bool ascending, bool ignoreCase)
        {
            if (arr == null)
            {
                throw (new ArgumentNullException("arr"));
            }

            // Check for a valid column index
            if ((column < 0) || (column >= Columns.Count))
            {
                // An index outside the columns leaves the list unsorted without raising an error.
                return;
            }

            ColumnArraySorter sorter = new ColumnArraySorter(column, _Sorter, ascending, ignoreCase);
            arr.Sort(sorter);
        }

        /// <summary>
        /// Forces the items contained in the list view to be sorted
        /// </summary>
        public void SetLastSortedColumnPreSorted(int column)
        {
            // Setting the column it already has does nothing; otherwise the sorter is called with
            // no explicit sort list.
            if (column != _LastSortedColumn)
            {
                _LastSortedColumn = column;
                _Sorter.SortColumnInternal(this, _LastSortedColumn, false, false, null);
            }
        }

        /// <summary>
        /// Set the compare type for each column
        /// Types are stored in the tag property of the ColumnHeader
        /// </summary>
        /// <param name="compareTypes"></param>
        public void InitColumns(ListViewCompareType[] compareTypes)
        {
            _Sorter.InitColumns(compareTypes);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Represents the columns that will be drawn with a background color other than 
        /// the default list view's existing background color
        /// </summary>
        public ArrayList HighlightedColumns
        {
            get { return _HighlightedColumns; }
        }

        /// <summary>
        /// Tags are for storing addtional arbitrary data resulting from operations
        /// on the list view, set by the application
        /// </summary>
        public ListDictionary Tags
        {
            get
            {
                if (_Tags == null)
                {
                    _Tags = new ListDictionary();
                }
                return _Tags;
            }
        }

        /// <summary>
        /// Indicates whether the column whose results were last generated by a sort operation
        /// and whose column header is contained in the sort will be drawn with a custom background color
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool PaintSortedColumnBackground
        {
            get { return _PaintSortedColumnBackground; }
            set
            {
                if (value != _PaintSortedColumnBackground)
                {
                    _PaintSortedColumnBackground = value;
                    if (_SortingEnabled)
                        this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Represents the background color of the column whose results were last generated by a sort operation
        /// and whose column header is contained in the sort.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "WhiteSmoke")]
        public Color SortedColumnBackgroundColor
        {
            get { return _SortedColumnBackgroundColor; }
            set
            {
                if (value != _SortedColumnBackgroundColor)
                {
                    _SortedColumnBackgroundColor = value;
                    if (_SortingEnabled)
                        this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Represents the background color of columns that are set to be custom drawn within a list view.
        /// </summary>
        /// <remarks>
        /// This property must be set in the HighlightedColumns property of the SortedListView class
        /// (i.e. the custom columns with the background color).
        /// </remarks>
        [Browsable(true), DefaultValue(typeof(Color), "WhiteSmoke")]
        public Color HighlightedColumnBackgroundColor
        {
            get { return _HighlightedColumnBackgroundColor; }
            set
            {
                if (value != _HighlightedColumnBackgroundColor)
                {
                    _HighlightedColumnBackgroundColor = value;
                    if (_HighlightedColumns.Count > 0)
                        this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Indicates whether sorts are done on the list view
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool SortingEnabled
        {
            get { return _SortingEnabled; }
            set
            {
                if (value != _SortingEnabled)
                {
                    _SortingEnabled = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Last Sorted column index
        /// </summary>
        [Browsable(false), DefaultValue(-1)]
        public int LastSortedColumn
        {
            get { return _LastSortedColumn; }
            set
            {
                if (value != _LastSortedColumn)
                {
                    _LastSortedColumn = value;
                    // Assigning a new column starts a sort on it right away; assigning the current
                    // column does nothing.
                    _Sorter.SortColumn(this, _LastSortedColumn);
                }
            }
        }

        /// <summary>
        /// Indicates whether the last column (right-most) of the list view should be resized
        /// to fit the full width of the list view.  If false, a horizontal scroll bar will appear
        /// when the list columns exceed the control's width.
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool AutoSizeLastColumn
        {
            get { return _AutoSizeLastColumn; }
            set
            {
                if (value != _AutoSizeLastColumn)
                {
                    _AutoSizeLastColumn = value;
                    // This runs when the flag is turned off too, so the last column is sized one
                    // final time.
                    DoAutoSizeLastColumn();
                }
            }
        }
        #endregion
    }
}
