/*
 * Adapts a WinForms button to a button element and re-raises the control's Click with the adapter
 * as sender.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    public class ButtonAdapter : GenericAdapter<Button>, IButtonElement
    {
        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check when nobody has
        /// subscribed.
        /// </summary>
        public event System.EventHandler Click = delegate { };

        public ButtonAdapter(Button control) : base(control)
        {
            control.Click += delegate(object sender, System.EventArgs e)
                             {
                                 Click(this, e);
                             };
        }
    }
}
