using System;
using System.Runtime.InteropServices;

namespace Dorrezo.Fxr.Common.Util
{
    /// <summary>
    /// The user32 calls of the controls: the stock arrow cursor.
    /// </summary>
    internal static class UnsafeNativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr LoadCursor(IntPtr hInstance, IntPtr lpCursorName);

        [DllImport("user32.dll")]
        internal static extern IntPtr SetCursor(IntPtr hCursor);
    }
}
