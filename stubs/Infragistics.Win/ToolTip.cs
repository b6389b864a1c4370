// Stand-in for Infragistics.Win.ToolTip (Infragistics.Win assembly): written from this project's
// callers, shows its text with a plain Windows Forms tool tip under the control it belongs to.
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum ToolTipDisplayStyle { Default, Standard, BalloonTip, Office2007, Office }

    /// <summary>A tool tip shown on demand under its control.</summary>
    public class ToolTip : System.IDisposable
    {
        private readonly Control _Control;
        private readonly System.Windows.Forms.ToolTip _Tip = new System.Windows.Forms.ToolTip();

        public ToolTip(Control control)
        {
            _Control = control;
        }

        public string ToolTipText { get; set; }
        public ToolTipDisplayStyle DisplayStyle { get { return _Tip.IsBalloon ? ToolTipDisplayStyle.BalloonTip : ToolTipDisplayStyle.Standard; } set { _Tip.IsBalloon = value == ToolTipDisplayStyle.BalloonTip; } }
        /// <summary>How long the tip stays shown, in milliseconds; 0 keeps it until Hide.</summary>
        public int AutoPopDelay { get; set; } = 5000;

        /// <summary>Takes the tip away.</summary>
        public void Hide()
        {
            if (_Control != null) _Tip.Hide(_Control);
        }

        /// <summary>Shows the text just below the control for a few seconds.</summary>
        public void Show()
        {
            if (_Control == null || string.IsNullOrEmpty(ToolTipText))
                return;
            if (AutoPopDelay > 0) _Tip.Show(ToolTipText, _Control, 0, _Control.Height, AutoPopDelay); else _Tip.Show(ToolTipText, _Control, 0, _Control.Height);
        }

        /// <summary>Releases the Windows Forms tool tip it shows with.</summary>
        public void Dispose()
        {
            _Tip.Dispose();
        }
    }
}
