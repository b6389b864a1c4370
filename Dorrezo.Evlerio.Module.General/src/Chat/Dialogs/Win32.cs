using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.General.Chat.Dialogs
{
    /// <summary>
    /// Window calls of the chat dialog.
    /// </summary>
    internal static class Win32
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        // FLASHW_ALL | FLASHW_TIMERNOFG: caption and taskbar button flash until the window comes
        // to the foreground.
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes the window of <paramref name="form"/> to draw the user's attention; where the
        /// system has no window flashing (not Windows) the window is left as it is.
        /// </summary>
        internal static void Flash(Form form)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = (uint)Marshal.SizeOf(info);
            info.hwnd = form.Handle;
            info.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            FlashWindowEx(ref info);
        }
    }
}
