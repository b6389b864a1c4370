/*
 * Exposes a WinForms CheckBox through the checked-button view interface. Checked reads and writes
 * the box's state, and every change of the box is raised again as CheckedChanged with the adapter
 * as sender.
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
    public class CheckBoxAdapter : Dorrezo.Evlerio.Gui.WinForms.GenericAdapter<System.Windows.Forms.CheckBox>, Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement, Dorrezo.Evlerio.Gui.IViewElement
    {
        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event System.EventHandler CheckedChanged = delegate { };
        public CheckBoxAdapter(System.Windows.Forms.CheckBox control) : base(control)
        {
            control.CheckedChanged += delegate
                                          { CheckedChanged(this, System.EventArgs.Empty); };
        }
        
        public bool Checked
        {
            get
            {
                return Control.Checked;
            }
            set
            {
                Control.Checked = value;
            }
        }
    }
}
