/*
 * Small null-tolerant setters for UltraTree node columns: width, visibility and caption. A null
 * column, such as an unmatched key from GetColumnByKey, is silently ignored.
 */
using System.Drawing;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Aid.View
{
    internal static class NodeColumnExtensions
    {
        internal static void SetDefaultWidth(this UltraTreeNodeColumn column, int defaultWidth)
        {
            if (column == null || column.LayoutInfo == null || defaultWidth < 0)
            {
                return;
            }

            // Only the width changes; the label height is kept. For example, a preferred size of
            // 100x20 with defaultWidth 220 becomes 220x20. Negative widths are rejected above, but
            // 0 is accepted.
            var sizeToSet = new Size
            {
                Height = column.LayoutInfo.PreferredLabelSize.Height,
                Width = defaultWidth
            };

            column.LayoutInfo.PreferredLabelSize = sizeToSet;
        }

        internal static void HideColumn(this UltraTreeNodeColumn column)
        {
            if (column == null)
            {
                return;
            }

            column.Visible = false;
        }

        internal static void ShowColumn(this UltraTreeNodeColumn column)
        {
            if (column == null)
            {
                return;
            }

            column.Visible = true;
        }

        internal static void SetCaption(this UltraTreeNodeColumn column, string caption)
        {
            if (column == null)
            {
                return;
            }

            column.Text = caption;
        }
    }
}
