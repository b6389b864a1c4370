/*
 * A RichTextBox that stays read-only, cannot be tabbed to or focused, and always shows the arrow
 * cursor; new ReadOnly and TabStop properties report fixed values and ignore writes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Common.Ui
{
    public class ReadOnlyRichTextBox : RichTextBox
    {
        private const int WmSetCursor = 0x0020;
        private const int IdcArrow = 32512;

        public ReadOnlyRichTextBox()
        {
            base.ReadOnly = true;
            base.TabStop = false;
            Cursor = Cursors.Default;
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override void WndProc(ref Message m)
        {
            // Answers WM_SETCURSOR itself with the standard arrow and skips the base handler, so
            // the text I-beam never appears.
            if (m.Msg == WmSetCursor)
            {
                UnsafeNativeMethods.SetCursor(UnsafeNativeMethods.LoadCursor(IntPtr.Zero, new IntPtr(IdcArrow)));
            }
            else
                base.WndProc(ref m);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Parent.Focus();
        }

        protected override void OnEnter(EventArgs e)
        {
            // Passes focus to the next tab stop going forward, first without wrapping and then
            // with wrapping, and falls back to the parent when no other control takes it.
            if (!FindForm().SelectNextControl(this, true, true, true, false))
                if (!FindForm().SelectNextControl(this, true, true, true, true))
                    Parent.Focus();
        }

        [DefaultValue(true)]
        public new bool ReadOnly
        {
            get { return true; }
            set { /* do nothing */ }
        }

        [DefaultValue(false)]
        public new bool TabStop
        {
            get { return false; }
            set { /* do nothing */ }
        }
    }
}
