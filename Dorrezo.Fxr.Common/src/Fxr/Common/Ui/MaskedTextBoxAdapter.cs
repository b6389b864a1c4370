/*
 * Adapts a MaskedTextBox to IMaskedTextBoxElement and raises its TextChanged again with the
 * adapter as sender; the empty default handler means raising needs no null check.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    public class MaskedTextBoxAdapter : GenericAdapter<MaskedTextBox>, IMaskedTextBoxElement
    {
        public MaskedTextBoxAdapter(MaskedTextBox control) : base(control)
        {
            control.TextChanged += (sender, e) => TextChanged(this, e);
        }

        public event EventHandler TextChanged = delegate { };
    }
}
