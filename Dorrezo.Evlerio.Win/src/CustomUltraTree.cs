/*
 * Changes node activation in an Infragistics tree. A node at or near the bottom edge of the
 * visible area is not activated at once. The first attempt is cancelled and its key remembered,
 * and a background thread waits one double-click interval before activating the node again on the
 * UI thread. That second attempt matches the remembered key and passes through.
 */
using System;
using System.Threading;
using FW = System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Win
{

    /// <summary>
    /// Dieser Code ist eine Anpassung der Infragistics-Tree-Komponente. 
    /// Grund der Anpassung:
    /// Solange die Mouse über einem Tree/TreeNode steht, ist diese Komponente etwas verändert worden, 
    /// beim Wechseln auf einen nicht mehr sichtbaren Node, scrollt der Tree immer auf den ausgewählten Node hin.
    /// </summary>
    internal class CustomUltraTree : UltraTree
    {
        /// <summary>
        /// Key of the node whose activation was last deferred; it is cleared when that node's retry
        /// arrives.
        /// </summary>
        private string _LastActivateTryNodeKey;

        internal CustomUltraTree()
        {
            _LastActivateTryNodeKey = null;
        }

        private delegate void ActivateNodeDelegate(UltraTreeNode node);

        private void OnBeforeActivate(object state)
        {
            CancelableNodeEventArgs ca;
            if ((ca = state as CancelableNodeEventArgs) == null) return;
            // Runs on the background thread: it waits one double-click interval, then activates
            // the node carried in the event arguments.
            Thread.Sleep(FW.SystemInformation.DoubleClickTime);
            ActivateNode(ca.TreeNode);
        }


        private void ActivateNode(UltraTreeNode node)
        {
            // Called from the background thread, it moves itself onto the UI thread. A node
            // disposed in the meantime is skipped, and argument or disposal errors thrown by
            // Invoke are swallowed.
            if (InvokeRequired)
            {
                try
                {
                    if (node != null && !node.Disposed)
                        Invoke(new ActivateNodeDelegate(ActivateNode), new object[] { node });
                }
                catch (ArgumentException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                return;
            }
            else
            {
                if (this.SelectedNodes != null)
                    this.SelectedNodes.Clear();

                // On the UI thread the selection is reset, and the node is selected and made
                // active only if its key is still in the tree; setting ActiveNode re-enters
                // OnBeforeActivate, where the remembered key lets it through.
                if (this.Nodes != null && this.Nodes.Count > 0 && this.GetNodeByKey(node.Key) != null)
                {
                    node.Selected = true;
                    this.ActiveNode = node;
                }
            }
        }

        protected override void OnBeforeActivate(CancelableNodeEventArgs e)
        {
            UltraTreeNode node;
            if ((node = e.TreeNode) == null)
                return;

            if (string.Compare(node.Key, _LastActivateTryNodeKey, StringComparison.InvariantCulture) == 0)
                _LastActivateTryNodeKey = null;
            else
            {
                lock (new object())
                {
                    // Defers when the node's bottom reaches the visible bottom minus the
                    // horizontal scroll bar height, when the node is the last visible one, or when
                    // the next visible node reaches that edge.
                    if (this.DisplayRectangle.Bottom - FW.SystemInformation.HorizontalScrollBarHeight <= node.Bounds.Bottom || node.NextVisibleNode == null || (node.NextVisibleNode != null && node.NextVisibleNode.Bounds.Bottom >= this.DisplayRectangle.Bottom - FW.SystemInformation.HorizontalScrollBarHeight))
                    {
                        e.Cancel = true;
                        _LastActivateTryNodeKey = node.Key;
                        new Thread(OnBeforeActivate).Start(e);
                        return;
                    }
                }
            }

            base.OnBeforeActivate(e);
        }
    }
}
