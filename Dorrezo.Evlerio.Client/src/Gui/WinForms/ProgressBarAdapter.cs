using System.Windows.Forms;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    /// <summary>
    /// Repurposes Enabled on a progress bar to switch between marquee animation and block style.
    /// </summary>
    public class ProgressBarAdapter : GenericAdapter<ProgressBar>
    {
        public ProgressBarAdapter(ProgressBar control) : base(control)
        {
        }

        public override bool Enabled
        {
            // True only while the marquee style is set; the control's own Enabled is neither read
            // nor changed.
            get { return Control.Style == ProgressBarStyle.Marquee; }
            set { InvokeIfNeeded(() => Control.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks); }
        }
    }
}
