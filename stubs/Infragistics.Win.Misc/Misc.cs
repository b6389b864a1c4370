// Stand-in for the Infragistics.Win.Misc assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A label on a plain Label.</summary>
    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; }
        public bool WrapText { get { return !AutoSize; } set { AutoSize = !value; } }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
    }

    /// <summary>A button on a plain Button.</summary>
    public class UltraButton : Button
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool UseAppStyling { get; set; }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
    }

    /// <summary>A group box on a plain GroupBox.</summary>
    public class UltraGroupBox : GroupBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
    }

    /// <summary>A panel whose controls sit in its ClientArea.</summary>
    public class UltraPanel : Panel
    {
        public UltraPanel() { ClientArea = new Panel { Dock = DockStyle.Fill }; Controls.Add(ClientArea); }
        public Panel ClientArea { get; private set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
