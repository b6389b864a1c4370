// Stand-in for the Infragistics.Win.UltraWinToolTip assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    using ToolTip = System.Windows.Forms.ToolTip;

    /// <summary>The tip of one control: its text, title and image.</summary>
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText; ToolTipImage = toolTipImage; ToolTipTitle = toolTipTitle; Enabled = enabled;
        }
        internal UltraToolTipManager Manager;
        internal Control Control;
        private string text;
        public string ToolTipText { get { return text; } set { text = value; Manager?.Apply(Control, this); } }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public DefaultableBoolean Enabled { get; set; }
    }

    /// <summary>Shows the tips of controls through a plain ToolTip.</summary>
    public class UltraToolTipManager : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();

        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) : this() { container?.Add(this); }

        public Control ContainingControl { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public ToolTipDisplayStyle DisplayStyle
        {
            get { return tip.IsBalloon ? ToolTipDisplayStyle.BalloonTip : ToolTipDisplayStyle.Standard; }
            set { tip.IsBalloon = value == ToolTipDisplayStyle.BalloonTip; }
        }

        /// <summary>The tip of <paramref name="control"/>; made empty on first use.</summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            UltraToolTipInfo info;
            if (!infos.TryGetValue(control, out info)) SetUltraToolTip(control, info = new UltraToolTipInfo());
            return info;
        }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            infos[control] = info;
            info.Manager = this;
            info.Control = control;
            Apply(control, info);
        }

        internal void Apply(Control control, UltraToolTipInfo info)
        {
            if (control == null) return;
            bool on = info.Enabled != DefaultableBoolean.False;
            tip.SetToolTip(control, on ? info.ToolTipText : null);
        }

        public void ShowToolTip(Control control)
        {
            UltraToolTipInfo info = GetUltraToolTip(control);
            if (!string.IsNullOrEmpty(info.ToolTipText) && control.IsHandleCreated)
            {
                tip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
                tip.Show(info.ToolTipText, control, 0, control.Height, tip.AutoPopDelay);
            }
        }

        public void HideToolTip() { foreach (Control c in infos.Keys) tip.Hide(c); }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}
