/*
 * Base adapter between a WinForms control and the view element abstraction. Getters read control
 * properties directly. Setters and SelectElement go through InvokeIfNeeded, which moves the work
 * onto the control's UI thread when called from another thread. An implicit conversion lets an
 * adapter stand wherever a Control is expected, such as ErrorProvider.SetError.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    public abstract class ControlAdapter : IViewElement
    {
        /// <summary>
        /// A lambda passed to InvokeIfNeeded becomes this parameterless delegate type, which
        /// Control.Invoke accepts as a Delegate.
        /// </summary>
        public delegate void Action();

        protected ControlAdapter(Control control)
        {
            // The control is required up front because every member dereferences it without
            // further checks.
            Guard.ArgumentNotNull(control, "control");
            _Control = control;
        }

        public virtual Control Control
        {
            get { return _Control; }
        }

        #region IViewElement Members

        public virtual string Text
        {
            get { return Control.Text; }
            // Only the assignment is marshalled; the getter runs on the caller's thread.
            set { InvokeIfNeeded(() => Control.Text = value); }
        }

        public virtual bool Enabled
        {
            get { return Control.Enabled; }
            set { InvokeIfNeeded(() => Control.Enabled = value); }
        }

        public virtual bool Visible
        {
            get { return Control.Visible; }
            set { InvokeIfNeeded(() => Control.Visible = value); }
        }

        public virtual Color ForeColor
        {
            get { return Control.ForeColor; }
            set { InvokeIfNeeded(() => Control.ForeColor = value); }
        }

        public virtual Color BackColor
        {
            get { return Control.BackColor; }
            set { InvokeIfNeeded(() => Control.BackColor = value); }
        }

        public bool TabStop
        {
            get { return Control.TabStop; }
            set { InvokeIfNeeded(() => Control.TabStop = value); }
        }

        /// <summary>
        /// Select and Focus both run on the UI thread; validation calls this to bring the first
        /// failing element forward.
        /// </summary>
        public virtual void SelectElement()
        {
            InvokeIfNeeded(
                () =>
                {
                    Control.Select();
                    Control.Focus();
                }
            );
        }

        #endregion

        public static implicit operator Control(ControlAdapter adapter)
        {
            // A null adapter converts to a null Control instead of throwing.
            return adapter == null ? null : adapter.Control;
        }

        public void InvokeIfNeeded(Action action)
        {
            // Control.Invoke is synchronous, so a caller on another thread blocks until the UI
            // thread has run the action.
            if (Control.InvokeRequired)
            {
                Control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        #region Definition

        private readonly Control _Control;

        #endregion
    }
}
