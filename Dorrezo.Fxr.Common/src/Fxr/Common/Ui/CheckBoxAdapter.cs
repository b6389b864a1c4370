using System;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    /// <summary>
    /// Wraps a CheckBox and re-raises its CheckedChanged with the adapter as sender.
    /// </summary>
    public class CheckBoxAdapter : GenericAdapter<CheckBox>, ICheckedButtonViewElement
    {
        /// <summary>
        /// Occurs when [checked changed].
        /// </summary>
        public event EventHandler CheckedChanged = delegate { };

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBoxAdapter"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public CheckBoxAdapter(CheckBox control)
            : base(control)
        {
            // Sender becomes the adapter, so subscribers never see the CheckBox itself.
            control.CheckedChanged += (sender, e) =>
                                          {
                                              CheckedChanged(this, EventArgs.Empty);
                                          };
        }

        public bool Checked
        {
            // Getter and setter reach the control directly, without a switch to the UI thread.
            get { return Control.Checked; }
            set { Control.Checked = value; }
        }
    }
}
