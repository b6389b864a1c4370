#region Using directives

using System.Collections;
using System.Windows.Forms;
#endregion

namespace Dorrezo.Evlerio.Module.UserManagement
{
    /// <summary>
    /// Summary description for NodeSorter.
    /// </summary>
    public class NodeSorter : IComparer
    {
        #region IComparer Members

        /// <summary>
        /// Each node is keyed by its name, or by its display text when it has no name, and the
        /// keys are compared. A null or non-TreeNode argument throws here.
        /// </summary>
        public int Compare(object x, object y)
        {
            TreeNode tx = x as TreeNode;
            TreeNode ty = y as TreeNode;

            if (tx.Name != string.Empty)
            {
                // The ordering uses the current culture and is case-sensitive. Each node's key
                // is its own name, or its display text when it has no name.
                return string.Compare(tx.Name, ty.Name != string.Empty ? ty.Name : ty.Text);
            }
            return string.Compare(tx.Text, ty.Name != string.Empty ? ty.Name : ty.Text);
        }

        #endregion
    }
}
