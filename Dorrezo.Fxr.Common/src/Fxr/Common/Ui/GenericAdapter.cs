/*
 * Typed ControlAdapter: the constructor takes a TControl, and Control casts the stored control
 * back to that type.
 */
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    public class GenericAdapter<TControl> : ControlAdapter where TControl : Control
    {
        public GenericAdapter(TControl control) : base(control)
        {
        }

        public virtual TControl Control
        {
            get { return (TControl) base.Control; }
        }
    }
}
