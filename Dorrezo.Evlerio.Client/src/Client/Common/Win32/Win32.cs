/*
 * Declares user32 and kernel32 imports for system-wide hotkeys, global atoms and global memory
 * locking. NativeWindowWithEvent raises ProcessMessage for each window message. A handler sets its
 * processed flag to keep the message from default handling, and with no handler attached every
 * message goes to the base WndProc. DummyWindowWithEvent creates a handle with default
 * CreateParams so that messages have a window to arrive at.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Client.Common.Win32
{
    /// <summary>
    /// Summary description for User32.
    /// </summary>
    public class User32
    {
        /// <summary>
        /// Returns false when the hotkey cannot be registered, for example when another window
        /// already holds that combination.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr windowHandle, int id, int fileSystemModifiers, int vlc);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr windowHandle, int id);
    }

    /// <summary>
    /// Summary description for Kernel32.
    /// </summary>
    public class Kernel32
    {
        [DllImport("kernel32.dll")]
        public static extern int GlobalAddAtom(string Name);

        [DllImport("kernel32.dll")]
        public static extern int GlobalDeleteAtom(Int32 atom);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalLock(IntPtr memoryHandle);
        
        [DllImport("kernel32.dll")]
        public static extern bool GlobalUnlock(IntPtr memoryHandle);
    }

    public class NativeWindowWithEvent : NativeWindow
    {
        // Event fired when the window receives the WM_KEY
        public event MessageEventHandler ProcessMessage;

        /// <summary>
        /// With several handlers attached, the ref processed flag is shared across the multicast
        /// call, so any one handler that sets it true suppresses base handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Fire an event and pass it the Message to handle it						

            if (ProcessMessage != null)
            {
                bool processed = false;
                ProcessMessage(this, ref m, ref processed);
                if (!processed)
                {
                    base.WndProc(ref m);
                }
            }
			else
			{
				base.WndProc (ref m);
			}
        }
    }

    public class DummyWindowWithEvent : NativeWindowWithEvent, IDisposable
    {
        public DummyWindowWithEvent()
        {
            CreateParams cp = new CreateParams();
            CreateHandle(cp);
        }

        /// <summary>
        /// DestroyHandle sets Handle back to zero, so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if (Handle != System.IntPtr.Zero)
            {
                DestroyHandle();
            }
        }
    }

}
