/*
 * Sets a toolbar tool's shared caption, doing nothing when the tool or its SharedProps is null.
 */
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Aid.View
{
    internal static class ToolBaseExtensions
    {
        internal static void SetCaption(this ToolBase tool, string caption)
        {
            if (tool == null || tool.SharedProps == null)
            {
                return;
            }

            tool.SharedProps.Caption = caption;
        }
    }
}
