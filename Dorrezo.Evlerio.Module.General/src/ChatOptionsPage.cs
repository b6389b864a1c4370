/*
 * Bridges the chat options page and the static ChatOptions settings. InitializePage copies each
 * setting into its control, ApplyChanges writes the controls back in the same order, and
 * ValidateData checks the port text on its own.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Chat.ChatControl;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.General
{
    [ToolboxItem(false)]
    public partial class ChatOptionsPage : OptionPage
    {
        #region Constructor

        public ChatOptionsPage()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region OptionPage-overrides

        protected override void InitializePage()
        {
            base.InitializePage();

            // Each control is loaded from the ChatOptions property that ApplyChanges later writes
            // from it, so the two methods must stay paired.
            chkAutoStart.Checked = ChatOptions.AutoStart;
            textBoxAlias.Text = ChatOptions.User;
            textBoxPort.Text = ChatOptions.PortNumber.ToString();
            chkFlashWindow.Checked = ChatOptions.FlashWindow;
            chkShowIcon.Checked = ChatOptions.NotifyIcon;
            chkShowDialog.Checked = ChatOptions.ShowDialog;
        }

        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            ChatOptions.AutoStart = chkAutoStart.Checked;
            ChatOptions.User = textBoxAlias.Text;
            // The port text is parsed with Convert.ToInt32 here, while ValidateData uses a
            // narrower parse.
            ChatOptions.PortNumber = Convert.ToInt32(textBoxPort.Text);
            ChatOptions.FlashWindow = chkFlashWindow.Checked;
            ChatOptions.NotifyIcon = chkShowIcon.Checked;
            ChatOptions.ShowDialog = chkShowDialog.Checked;
        }

        #endregion

        #region IValidation

        /// <summary>
        /// Accepts only text that parses as an unsigned 16-bit value, 0 to 65535. For example,
        /// "8080" passes, but "70000" or "-1" show the message and move focus back to the port box.
        /// </summary>
        public bool ValidateData()
        {
            ushort port;
            if (!ushort.TryParse(textBoxPort.Text, out port))
            {
                MessageDialog.Show(this, string.Format(SR.Msg_PortNumberInvalid, ushort.MinValue, ushort.MaxValue));
                textBoxPort.Focus();
                return false;
            }
            return true;
        }

        #endregion
    }
}
