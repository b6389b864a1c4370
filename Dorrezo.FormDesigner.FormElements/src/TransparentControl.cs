using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    ///     Custom control for the designer that allows transparency and handles
    ///     moving the control.
    /// </summary>
    [DesignerAttribute(typeof(TransparentControlDesigner))]
    public class TransparentControl : UserControl
    {
        #region Properties

        /// <summary>
        ///     Override creation parameters to turn on transparency
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20 is the WS_EX_TRANSPARENT extended style, so sibling windows beneath are
                // painted before this control and show through.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        /// <summary>
        ///     Override base AutoScroll property to suppress it.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        #endregion

        #region Override method

        /// <summary>
        ///     Stop background painting to get the transparency to paint correctly.
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        ///     Hook into the Lost focus event and fire a parent invalidation to clear
        ///     the old one.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Because the control is transparent, the parent area under it must repaint as well,
            // or the old focus rendering stays visible.
            InvalidateParent();
            InvalidateCurrent();
        }

        /// <summary>
        ///     Hook into the Got focus event and fire a parent invalidation to clear
        ///     the old one.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InvalidateParent();
            InvalidateCurrent();
        }

        /// <summary>
        ///     Allow the enter key to fire the onClick event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Enter raises Click and is marked handled before the base handler runs, so it acts
            // like a button press.
            if (e.KeyChar == '\r')
            {
                OnClick(EventArgs.Empty);
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        ///     Invalidates the physical area that my control takes up, clears any render of it
        ///     left over.
        /// </summary>
        protected virtual void InvalidateCurrent()
        {
            Invalidate();
        }

        #endregion

        #region Helpers

        /// <summary>
        ///     Allow the control to invalidate its parents rendering since we are
        ///     transparent.
        /// </summary>
        protected void InvalidateParent()
        {
            if (Parent == null)
                return;

            // Location is in parent coordinates, so this rectangle covers exactly the parent area
            // beneath the control.
            Rectangle rc = new Rectangle(Location, Size);

            Parent.Invalidate(rc);
        }

        #endregion
    }
}
