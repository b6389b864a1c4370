/*
 * Derives an Infragistics status bar that is kept out of the designer toolbox and passes button
 * clicks straight to the base handler.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinStatusBar;

namespace Dorrezo.Evlerio.Client.Layouts
{
    [ToolboxItem(false)]
    class CustomStatusBar : UltraStatusBar
    {
        public CustomStatusBar()
            : base()
        {
        }

        protected override void OnButtonClick(PanelEventArgs e)
        {
            base.OnButtonClick(e);
        }
    }
}
