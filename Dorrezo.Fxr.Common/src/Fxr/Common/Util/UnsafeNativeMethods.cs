using System;

namespace Dorrezo.Fxr.Common.Util
{
    /// <summary>
    /// The user32 cursor calls of the controls (the stock arrow cursor, set as the mouse cursor),
    /// through Windows Forms, so they also run where there is no user32 (Mono).
    /// </summary>
    internal static class UnsafeNativeMethods
    {
        internal static IntPtr LoadCursor(IntPtr hInstance, IntPtr lpCursorName)
        {
            return System.Windows.Forms.Cursors.Arrow.Handle;
        }

        internal static IntPtr SetCursor(IntPtr hCursor)
        {
            System.Windows.Forms.Cursor previous = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = hCursor == System.Windows.Forms.Cursors.Arrow.Handle ? System.Windows.Forms.Cursors.Arrow : new System.Windows.Forms.Cursor(hCursor);
            return previous != null ? previous.Handle : IntPtr.Zero;
        }
    }
}
