// Stand-in for the Infragistics.Win assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>Base of the stand-in controls: a plain control with an appearance.</summary>
    public class UltraControlBase : UserControl, System.ComponentModel.ISupportInitialize
    {
        public UltraControlBase() { Appearance = new Appearance(); }

        // The designers bracket their setup with BeginInit/EndInit; nothing is deferred here.
        public void BeginInit() { }
        public void EndInit() { }

        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        /// <summary>How translucent images are drawn; the plain controls draw them as they are.</summary>
        public AlphaBlendMode AlphaBlendMode { get; set; }

        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); Invalidate(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }
    }
}
