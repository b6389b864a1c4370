using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Ui
{
    /// <summary>
    /// Defines an abstraction to access <see cref="Control"/>-specific properties in an MVC-environment.
    /// The data of controls are too complex to be handled by metadata. So those should bridged by an presenter.
    /// </summary>
    public abstract class ControlAdapter : IViewElement
    {
        /// <summary>
        /// The wrapped control; never null after construction.
        /// </summary>
        private readonly Control _Control;

        /// <summary>
        /// Own parameterless delegate, so lambdas passed to InvokeIfNeeded bind to this type.
        /// </summary>
        public delegate void Action();

        protected ControlAdapter(Control control)
        {
            Guard.ArgumentNotNull(control, nameof(control));

            _Control = control;
        }

        #region IViewElement Members

        public virtual Control Control
        {
            get { return _Control; }
        }

        /// <summary>
        /// Accesses <see cref="Control.Text"/> with are marshalling if need.
        /// </summary>
        /// <value></value>
        public virtual string Text
        {
            // Getters read the control directly; only the setters switch to the UI thread.
            get
            {
                return Control.Text;
            }
            set
            {
                InvokeIfNeeded(() => Control.Text = value);
            }
        }

        /// <summary>
        /// Accesses <see cref="Control.Enabled"/> with are marshalling if need.
        /// </summary>
        /// <value></value>
        public virtual bool Enabled
        {
            get
            {
                return Control.Enabled;
            }
            set
            {
                InvokeIfNeeded(() => Control.Enabled = value);
            }
        }

        /// <summary>
        /// Accesses <see cref="Control.Visible"/> with are marshalling if need.
        /// </summary>
        /// <value></value>
        public virtual bool Visible
        {
            get
            {
                return Control.Visible;
            }
            set
            {
                InvokeIfNeeded(() => Control.Visible = value);
            }
        }

        /// <summary>
        /// Accesses <see cref="Control.ForeColor"/> with are marshalling if need.
        /// </summary>
        /// <value></value>
        public virtual Color ForeColor
        {
            get
            {
                return Control.ForeColor;
            }
            set
            {
                InvokeIfNeeded(() => Control.ForeColor = value);
            }
        }

        /// <summary>
        /// Accesses <see cref="Control.BackColor"/> with are marshalling if need.
        /// </summary>
        /// <value></value>
        public virtual Color BackColor
        {
            get
            {
                return Control.BackColor;
            }
            set
            {
                InvokeIfNeeded(() => Control.BackColor = value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control can receive focus with the TAB key.
        /// </summary>
        /// <value><c>true</c> if the control is a tab stop; otherwise, <c>false</c>.</value>
        public bool TabStop
        {
            get { return Control.TabStop; }
            set
            {
                InvokeIfNeeded(() => Control.TabStop = value);
            }
        }

        public virtual void SelectElement()
        {
            // Select and Focus both run on the UI thread, in that order.
            InvokeIfNeeded(() =>
            {
                Control.Select();
                Control.Focus();
            });
        }

        /// <summary>
        /// A null adapter converts to a null Control instead of throwing.
        /// </summary>
        public static implicit operator Control(ControlAdapter adapter)
        {
            if (adapter == null)
                return null;

            return adapter.Control;
        }
        #endregion

        /// <summary>
        /// Runs the action synchronously on the control's thread; Invoke blocks the caller until it
        /// finishes.
        /// </summary>
        public void InvokeIfNeeded(Action action)
        {
            if (Control.InvokeRequired)
                Control.Invoke(action);
            else
                action.Invoke();
        }
    }
}
