/*
 * Forwards messages received by a MsgReceiverForm as CmdLineReceived events. The static
 * constructor creates and shows that form once, on first use of the class. Start and Stop only
 * toggle the form's AcceptCopyData flag, which IsRunning reports.
 */
using System;

namespace Dorrezo.Evlerio.Module.General
{
    public static class CmdLineReceiver
    {
        private static MsgReceiverForm _Form;

        static CmdLineReceiver()
        {
            _Form = new MsgReceiverForm();
            // Acceptance starts off, so nothing is accepted until Start is called.
            _Form.AcceptCopyData = false;
            _Form.Show();
        }

        public static void Start()
        {
            _Form.AcceptCopyData = true;
        }

        public static void Stop()
        {
            _Form.AcceptCopyData = false;
        }

        public static event EventHandler<CmdLineEventArgs> CmdLineReceived
        {
            add { _Form.MessageReceived += value; }
            remove { _Form.MessageReceived -= value; }
        }

        public static bool IsRunning()
        {
            return _Form.AcceptCopyData;
        }

        public static IntPtr GetWindowHandle()
        {
            return _Form.Handle;
        }
    }
}
