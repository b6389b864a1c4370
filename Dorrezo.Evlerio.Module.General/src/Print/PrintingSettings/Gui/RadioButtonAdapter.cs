namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
    /// <summary>
    /// A radio button as a checked button view element, like CheckBoxAdapter for a check box.
    /// </summary>
    public class RadioButtonAdapter : Dorrezo.Evlerio.Gui.WinForms.GenericAdapter<System.Windows.Forms.RadioButton>, ICheckedButtonViewElement, Dorrezo.Evlerio.Gui.IViewElement
    {
        public event System.EventHandler CheckedChanged = delegate { };

        public RadioButtonAdapter(System.Windows.Forms.RadioButton control) : base(control)
        {
            // Re-raised with the adapter as sender rather than the RadioButton.
            control.CheckedChanged += delegate { CheckedChanged(this, System.EventArgs.Empty); };
        }

        public bool Checked
        {
            get { return Control.Checked; }
            set { Control.Checked = value; }
        }
    }
}
