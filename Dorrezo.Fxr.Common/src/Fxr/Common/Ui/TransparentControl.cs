/*
 * A UserControl that lets its parent show through. The window gets the transparent extended style
 * and paints no background, and on focus changes the parent area under it is redrawn before the
 * control itself. Its designer removes the resize handles while AutoSize is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    [Designer(typeof (TransparentControlDesigner))]
    public class TransparentControl : UserControl
    {
        private const int WsExTransparent = 0x20;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // Adds WS_EX_TRANSPARENT to the styles the base builds, so windows beneath it are
                // painted before it.
                parms.ExStyle |= WsExTransparent;
                return parms;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do not draw background.
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // The parent must repaint the area behind the control first, since the control draws
            // no background of its own.
            InvalidateParent();
            InvalidateCurrent();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InvalidateParent();
            InvalidateCurrent();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Enter raises Click, so the control acts like a button from the keyboard; the key is
            // marked handled before the base handlers run.
            if (e.KeyChar == '\r')
            {
                OnClick(EventArgs.Empty);
                e.Handled = true;
            }
            base.OnKeyPress (e);
        }

        protected virtual void InvalidateCurrent()
        {
            Invalidate();
        }

        protected void InvalidateParent()
        {
            if (Parent == null) return;
            // Location is in parent coordinates, so this rectangle covers exactly the control's
            // area in the parent.
            Rectangle rect = new Rectangle(Location, Size);
            Parent.Invalidate(rect);
        }

        /// <summary>
        /// Hidden from the property grid and not serialized by the designer; it behaves as the base
        /// property does.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }
    }

    public sealed class TransparentControlDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        public TransparentControlDesigner()
        {
            AutoResizeHandles = true;
        }

        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                var srules = base.SelectionRules;
                object component = Component;
                var pdcAutoSize = TypeDescriptor.GetProperties(component)["AutoSize"];

                // When the component has an AutoSize property and it is true, all sizing handles
                // are removed, because the size is computed; moving stays allowed.
                if ((pdcAutoSize != null) && ((bool)pdcAutoSize.GetValue(component)))
                {
                    srules &= ~System.Windows.Forms.Design.SelectionRules.AllSizeable;
                }
                return srules;
            }
        }
    }
}
