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
        /// Names are compared whenever the first node has a name; otherwise the display text is
        /// compared. A null or non-TreeNode argument throws here.
        /// </summary>
        public int Compare(object x, object y)
        {
            TreeNode tx = x as TreeNode;
            TreeNode ty = y as TreeNode;

            if (tx.Name != string.Empty)
            {
                // The ordering uses the current culture and is case-sensitive. Mixing named and
                // unnamed nodes can give an inconsistent order, because the key depends on x
                // alone.
                return string.Compare(tx.Name, ty.Name);
            }
            return string.Compare(tx.Text, ty.Text);
        }

        #endregion
    }
}
