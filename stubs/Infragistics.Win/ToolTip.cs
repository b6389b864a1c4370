// Stand-in for Infragistics.Win.ToolTip (Infragistics.Win assembly): written from this project's
// callers, shows its text with a plain Windows Forms tool tip under the control it belongs to.
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A tool tip shown on demand under its control.</summary>
    public class ToolTip
    {
        private readonly Control _Control;
        private readonly System.Windows.Forms.ToolTip _Tip = new System.Windows.Forms.ToolTip();

        public ToolTip(Control control)
        {
            _Control = control;
        }

        public string ToolTipText { get; set; }

        /// <summary>Shows the text just below the control for a few seconds.</summary>
        public void Show()
        {
            if (_Control == null || string.IsNullOrEmpty(ToolTipText))
                return;
            _Tip.Show(ToolTipText, _Control, 0, _Control.Height, 5000);
        }
    }
}
