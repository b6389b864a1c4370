using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Allows the user to type a search string over a WinTree, WinTree will highlight a node that 
    /// best matches what the user has typed in.  Once the search expires then the search buffer 
    /// will be clear (default of 500ms, of no extra keys have been typed).
    /// 
    /// To use this then the consumer should create a new object of this type over valid instance 
    /// of WinTree.
    /// 
    /// </summary>
    public class WinTreeKeyboardSearchHelper : IDisposable
    {
        /// <summary>
        /// The timer is created lazily, and the buffer collects typed characters until the timer
        /// tick clears it.
        /// </summary>
        private UltraTree tree;
        private bool enabled = true;
        private int bufferTimeOut = 500;
        private Timer timer;
        private string keyboardBuffer = String.Empty;

        #region Constructor

        /// <summary>
        /// Initialise a new instance of the <see cref="T:WinTreeKeyboardSearchHelper"/> class.
        /// </summary>
        public WinTreeKeyboardSearchHelper(UltraTree tree)
        {
            // Assigning through the property attaches the KeyPress handler. A null tree is allowed
            // and attaches nothing.
            Tree = tree;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the buffer time out (in ms) before the user typed in search value is reset.  
        /// The search text is reset in this time frame if no new search string has been typed in. If 
        /// a new search string is typed in within this time frame then the timer is reset.
        /// </summary>
        public int BufferTimeOut
        {
            get
            {
                return bufferTimeOut;
            }
            set
            {
                // This creates the timer if it does not exist yet. A Windows Forms Timer throws
                // ArgumentOutOfRangeException for an interval below 1.
                bufferTimeOut = value;
                Timer.Interval = bufferTimeOut;
            }
        }

        /// <summary>
        /// Gets or sets whether this helper is activated or not.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the instance of <see cref="UltraTree"/> that this helper is associated with.
        /// </summary>
        public UltraTree Tree
        {
            get
            {
                return tree;
            }
            set
            {
                // Order matters: detach from the old tree first, and drop any pending reset and
                // typed text so a prefix never carries over to the new tree. Only then attach to
                // the new tree.
                UnHookKeyPress();
                tree = value;
                StopTimer();
                keyboardBuffer = String.Empty;
                HookKeyPress();
            }
        }

        private Timer Timer
        {
            get
            {
                // The timer is created on first use, so none exists until a key is handled or
                // BufferTimeOut is set.
                if (timer == null)
                {
                    timer = Utilities.CreateTimer();
                    timer.Interval = bufferTimeOut;
                    timer.Tick += OnTimerTick;
                }

                return timer;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Begins the timer
        /// </summary>
        private void StartTimer()
        {
            Timer.Start();
        }

        /// <summary>
        /// Stops the timer
        /// </summary>
        private void StopTimer()
        {
            // Uses the field rather than the property so stopping never creates a timer.
            if (timer != null)
                timer.Stop();
        }

        /// <summary>
        /// Hooks up to the KeyPress event in order to start monitoring the user using the tree. Will 
        /// check that a valid <see cref="UltraTree"/> instance has been supplied.
        /// </summary>
        private void HookKeyPress()
        {
            if (tree != null)
                tree.KeyPress += OnKeyPress;
        }

        /// <summary>
        /// Unhooks from the KeyPress event in order to stop monitoring the user using the tree. Will 
        /// check that a valid <see cref="UltraTree"/> instance has been supplied.
        /// </summary>
        private void UnHookKeyPress()
        {
            if (tree != null)
                tree.KeyPress -= OnKeyPress;
        }

        /// <summary>
        /// Retrieve the tree this column is on.
        /// </summary>
        /// <param name="column">column to find the tree for.</param>
        /// <returns>the instance of <see cref="UltraTree"/> that the column is on.</returns>
        private UltraTree GetTree(UltraTreeNodeColumn column)
        {
            // The tree is resolved from the column's column set, not from the Tree property.
            if (column == null || column.ColumnSet == null)
                return null;

            return column.ColumnSet.Control;
        }

        #region Node/ColumnSearch

        /// <summary>
        /// Will find the first matching node using the user entered search string and the sorted column.
        /// </summary>
        /// <returns>a matching node</returns>
        private UltraTreeNode FindNode()
        {
            return FindNode(keyboardBuffer);
        }

        /// <summary>
        /// Performs the search, highlighting the tree and highlighting the first matching node found.
        /// Please note that this method will return the instance of the <see cref="UltraTreeNode"/> 
        /// that was highlighted.
        /// </summary>
        /// <returns>The highlighted node.  Null if no match found.</returns>
        private UltraTreeNode PerformSearch()
        {
            return PerformSearch(keyboardBuffer);
        }

        /// <summary>
        /// Retrieve the first sorted column.  If not column is found then return null.
        /// </summary>
        /// <returns>an instance of <see cref="UltraTreeNodeColumn"/>.  May return null.</returns>
        private UltraTreeNodeColumn GetFirstSortedColumn()
        {
            if (tree == null)
                return null;

            UltraTreeColumnSet columnSet = GetTreeColumnSet();
            UltraTreeColumnSet set = columnSet;

            // Only the first sorted column of the first column set is searched. With no sorted
            // column every search returns null, so typing has no effect.
            if (columnSet == null || set.SortedColumns == null || set.SortedColumns.Count < 1)
                return null;

            return set.SortedColumns[0];
        }

        /// <summary>
        /// Returns the <see cref="UltraTreeColumnSet"/> for the tree.
        /// </summary>
        /// <returns></returns>
        protected UltraTreeColumnSet GetTreeColumnSet()
        {
            if (Tree == null || Tree.ColumnSettings == null || Tree.ColumnSettings.ColumnSets == null
                    || Tree.ColumnSettings.ColumnSets.Count < 1)
                return null;

            return Tree.ColumnSettings.ColumnSets[0];
        }

        /// <summary>
        /// Will test the supplied node against the supplied column to determine if the node starts with or matches 
        /// the search string (the search string will be supplied by the called).
        /// </summary>
        /// <param name="node"></param>
        /// <param name="column"></param>
        /// <param name="searchString"></param>
        /// <returns></returns>
        private bool DoesNodeMeetSearchCriteria(UltraTreeNode node, UltraTreeNodeColumn column, string searchString)
        {
            // Hidden nodes and nodes without a cell for the column never match.
            if (node == null || searchString == null || node.Visible == false || column == null || column.Key == null
                || node.Cells == null || !node.Cells.Exists(column.Key))
                return false;

            UltraTreeNodeCell cell = node.Cells[column.Key];

            if (cell == null)
                return false;

            string text = cell.Text;

            if (text == null)
                return false;

            // This is a prefix test that ignores case under the invariant culture, so "br" matches
            // "Bravo".
            return text.StartsWith(searchString, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Find a node using the supplied searchString and will use the first sorted column found on the tree.s
        /// </summary>
        /// <param name="searchString">the user entered search string</param>
        /// <returns>the first matching node, null otherwise.</returns>
        public UltraTreeNode FindNode(string searchString)
        {
            UltraTreeNodeColumn column = GetFirstSortedColumn();
            return FindNode(searchString, column);
        }

        /// <summary>
        /// Find a node using the user supplied search string and the supplies column to test against
        /// </summary>
        /// <param name="searchString">user entered search string</param>
        /// <returns>the first matching node, null otherwise.</returns>
        public UltraTreeNode FindNode(string searchString, UltraTreeNodeColumn column)
        {
            // A null search string throws NullReferenceException here; an empty one finds nothing.
            if (searchString.Length == 0)
                return null;

            if (column == null)
                return null;

            UltraTree tree;
            int count;
            // Only the tree's top-level nodes are searched, and child nodes are never returned.
            if ((tree = GetTree(column)) == null || (count = ((tree.Nodes == null) ? 0 : tree.Nodes.Count)) < 1)
                return null;

            UltraTreeNode activeNode;

            // The search starts at the active node, or at the first node when none is active.
            if ((activeNode = tree.ActiveNode) == null && (activeNode = tree.Nodes[0]) == null)
                return null;

            searchString = searchString.ToLower();

            UltraTreeNode foundNode;

            // The active node is checked first, so the selection stays put while the growing
            // prefix still matches it. With nodes Alpha, Beta, Bravo: if Bravo is active, "b"
            // keeps Bravo; if Alpha is active, "b" selects Beta.
            for (int i = activeNode.Index; i < count; i++)
            {
                if ((foundNode = tree.Nodes[i]) != null && DoesNodeMeetSearchCriteria(foundNode, column, searchString))
                    return foundNode;
            }

            // Wraps around to the nodes before the start point, so every top-level node is checked
            // once. The active node's Index is its position among its own siblings, and it is used
            // here as a position in the top-level list.
            if (activeNode.Index > 0)
            {
                for (int i = 0; i < activeNode.Index && i < count; i++)
                {
                    if ((foundNode = tree.Nodes[i]) != null && DoesNodeMeetSearchCriteria(foundNode, column, searchString))
                        return foundNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Do the highlighting process on the tree.
        /// </summary>
        /// <param name="searchString">the user supplied search string</param>
        /// <returns>the instance of the node that was actually highlighted.  Will return null if no match found.</returns>
        public UltraTreeNode PerformSearch(string searchString)
        {
            UltraTreeNodeColumn column = GetFirstSortedColumn();
            return PerformSearch(searchString, column);
        }

        /// <summary>
        /// Do the highlighting process on the tree
        /// </summary>
        /// <param name="searchString">the user entered search string</param>
        /// <param name="column">the column to test against</param>
        /// <returns>the instance of the node that was actually highlighted.  Will return null if no match found.</returns>
        public UltraTreeNode PerformSearch(string searchString, UltraTreeNodeColumn column)
        {
            UltraTreeNode matchingNode = FindNode(searchString, column);

            if (matchingNode != null)
            {
                // The previous selection is cleared so that only the match ends up selected.
                UltraTree tree = GetTree(column);
                if (tree.SelectedNodes != null)
                    tree.SelectedNodes.Clear();

                tree.ActiveNode = matchingNode;
                matchingNode.Selected = true;
            }

            return matchingNode;
        }

        #endregion Node/ColumnSearch

        #region Events

        /// <summary>
        /// Updates the buffer and then does the matching search on the tree.
        /// </summary>
        /// <param name="sender">The instance of <see cref="UltraTree"/> that is raising the event.</param>
        /// <param name="e">args</param>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!enabled)
                return;

            // The handler is attached only while the tree is not null, so the tree can be read
            // without a check.
            UltraTreeNodeCell cell = tree.ActiveCell;

            // if user is in edit mode then return
            if (cell != null && cell.IsInEditMode)
                return;

            // start ticking
            StopTimer();
            StartTimer();

            // update the buffer
            if (e.KeyChar != '\t')
                keyboardBuffer += e.KeyChar.ToString();

            // do the search
            PerformSearch();
        }

        /// <summary>
        /// Fires when the buffer should be reset.
        /// </summary>
        /// <param name="sender">the instance of <see cref="Timer"/> raising the tick</param>
        /// <param name="e">args</param>
        private void OnTimerTick(object sender, EventArgs e)
        {
            // After the tick, the next key starts a new prefix. Typing "b" then "r" before it
            // searches "br"; a key after it searches from scratch.
            StopTimer();
            keyboardBuffer = String.Empty;
        }

        #endregion Events

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // The tick handler is detached before disposal so a pending tick cannot clear the
            // buffer afterwards.
            if (timer != null)
            {
                timer.Tick -= OnTimerTick;
                timer.Dispose();
            }
            UnHookKeyPress();
        }

        #endregion
    }
}
