using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.General
{
    /// <summary>
    /// A hidden window that receives command lines sent by other processes.
    /// </summary>
    public class MsgReceiverForm : Form
    {
        #region Events

        /// <summary>
        /// Backing delegate for the explicit add/remove accessors of MessageReceived.
        /// </summary>
        private EventHandler<CmdLineEventArgs> _MessageReceived;

        /// <summary>
        /// Occurs when [message received].
        /// </summary>
        public event EventHandler<CmdLineEventArgs> MessageReceived
        {
            add
            {
                _MessageReceived += value;
            }

            remove
            {
                _MessageReceived -= value;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Used as both the Name and the window Text of the receiver.
        /// </summary>
        private readonly string _ReceiverWindowName = "DORREZO_RECEIVER_WIN_NAME";
        /// <summary>
        /// Values returned to the sender in the message result, so it can tell delivery (1) from
        /// refusal (2).
        /// </summary>
        private readonly int _SendOk = 1;
        private readonly int _SendNotAccepted = 2;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MsgReceiverForm"/> class.
        /// </summary>
        public MsgReceiverForm()
        {
            SuspendLayout();
            Name = _ReceiverWindowName;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = _ReceiverWindowName;
            WindowState = FormWindowState.Minimized;
            // Zero opacity, minimized state, off-screen position and zero size keep the window out
            // of sight while it still has a handle that can receive messages.
            Opacity = 0.0;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            // Move left and apply zero size in order to prevent the form from being visible
            // (a manual start position, else the default location replaces Left when it is shown)
            StartPosition = FormStartPosition.Manual;
            Left = 16000;
            Width = 0;
            Height = 0;
            ResumeLayout(false);

            // Command lines are accepted by default. Clearing AcceptCopyData makes senders get the
            // refusal code instead.
            _AcceptCopyData = true;
        }

        #endregion

        #region Properties

        private bool _AcceptCopyData;

        /// <summary>
        /// Gets or sets a value indicating whether [accept copy data].
        /// </summary>
        /// <value><c>true</c> if [accept copy data]; otherwise, <c>false</c>.</value>
        public bool AcceptCopyData
        {
            get
            {
                return _AcceptCopyData;
            }

            set
            {
                _AcceptCopyData = value;
            }
        }

        #endregion

        private void FireMessageEvent(CmdLineEventArgs e)
        {
            // The delegate is null while nobody is subscribed.
            if (_MessageReceived != null)
            {
                _MessageReceived(this, e);
            }
        }

        /// <summary>
        /// Processes a windows message
        /// </summary>
        /// <param name="message">The windows message</param>
        protected override void WndProc(ref Message message)
        {
            // 0x4A is WM_COPYDATA. Every other message must reach base.WndProc, or the form loses
            // its default window handling.
            if (message.Msg == NativeMethod.WM_CopyData)
            {
                if (AcceptCopyData == false)
                {
                    // Refuses without reading lParam, so no string is built and no event fires.
                    message.Result = (IntPtr) _SendNotAccepted;
                    return;
                }

                // Copies the COPYDATASTRUCT that lParam points to. The buffer behind lpData
                // belongs to the sender and stays valid only while this message is being handled.
                var ms = (NativeMethod.CopyDataStruct) message.GetLParam(typeof (NativeMethod.CopyDataStruct));

                // Only the tag 1001 is taken as a command line. Any other tag gets the refusal
                // code.
                if (ms.dwData == NativeMethod.CmdLineTransfer)
                {
                    string newCmd;
                    unsafe
                    {
                        // cbData counts bytes of UTF-16 text without a terminating null (027
                        // sends twice the character count), e.g. "ab" as 4 bytes gives 2 chars.
                        newCmd = new string((char*) ms.lpData, 0, ms.cbData/2);
                    }

                    // The result is set before subscribers run.
                    message.Result = (IntPtr) _SendOk;

                    FireMessageEvent(new CmdLineEventArgs(newCmd));
                }
                else
                {
                    message.Result = (IntPtr) _SendNotAccepted;
                }
            }
            else
            {
                base.WndProc(ref message);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgReceiverForm));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "MsgReceiverForm";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A driver class for computing the necessary calls to native functions needed by controls
    /// and applications
    /// </summary>

    public class NativeMethod
    {
        #region Fields

        /// <summary>
        /// The command line transfer
        /// </summary>
        public static readonly IntPtr CmdLineTransfer = new IntPtr(1001);

        /// <summary>
        /// The wm_ copy data
        /// </summary>
        public static readonly int WM_CopyData = 0x4A;

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves an ini property from a file.
        /// </summary>
        /// <param name="lpAppName">Application name or section name.</param>
        /// <param name="lpKeyName">Leave empty to dump all keys, or specify the name of the key to search for.</param>
        /// <param name="lpDefault">If no matching entry is found then this value is used.</param>
        /// <param name="lpReturnedString">The result returned here.</param>
        /// <param name="nSize">The maximum value of lpReturnedString .</param>
        /// <param name="lpFileName">Filename used to search within.</param>
        /// <returns>The return length of the result.</returns>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            System.Text.StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        #endregion

        /// <summary>
        /// Encapsulates necessary data in command line transfer
        /// </summary>
        public struct CopyDataStruct
        {
            /// <summary>
            /// The dw data
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// The cb data
            /// </summary>
            public int cbData;
            /// <summary>
            /// The lp data
            /// </summary>
            public IntPtr lpData;
        }
    }
}
