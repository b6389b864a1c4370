/*
 * Hosts a chat control that fills the window and reacts to its events. Login and logout change the
 * title, and a new message can raise a tray balloon, flash the window or open a message box. When
 * the form is first shown, its bounds are restored from ChatOptions and an automatic login runs.
 * On close, the bounds are written back and the control logs out. Double-clicking the tray icon
 * restores and activates the window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Chat.ChatControl;
using Dorrezo.Evlerio.Module.General.Burner;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.General.Chat.Dialogs
{
    /// <summary>
    /// Shows a chatDialog to the user.
    /// </summary>
    public class ChatDialog : Form
    {
        /// <summary>
        /// The EvlerioChatControl for the Dialog
        /// </summary>
        private EvlerioChatControl _ChatControl;
        private System.ComponentModel.IContainer components;

        private NotifyIcon notifyChat;

        /// <summary>
        /// Constructor
        /// </summary>
        public ChatDialog()
        {
            // InitializeComponent must run first because it creates notifyChat, which the
            // NewMessage handler uses.
            InitializeComponent();

            this.Text = SR.P4MChat;
            
            _ChatControl = new EvlerioChatControl();
            this.Controls.Add(_ChatControl);
            _ChatControl.Dock = DockStyle.Fill;
            _ChatControl.Visible = true;

            _ChatControl.NewMessage += new EventHandler<NewMessageEventArgs>(_ChatControl_NewMessage);
            _ChatControl.UserLogin += new EventHandler(_ChatControl_UserLogin);
            _ChatControl.UserLogout += new EventHandler(_ChatControl_UserLogout);
        }

        void _ChatControl_UserLogout(object sender, EventArgs e)
        {
            this.Text = SR.P4MChat;            
        }

        void _ChatControl_UserLogin(object sender, EventArgs e)
        {
            this.Text = SR.P4MChat+" - "+_ChatControl.Uname;
        }

        void _ChatControl_NewMessage(object sender, NewMessageEventArgs e)
        {
            string s=e.Sender;

            // An empty sender is shown as System in the balloon caption and the message box title.
            if (s == "") s = "System";

            // The balloon and the flash happen only while neither the form nor any child control
            // has focus; the balloon asks for a 2000 ms timeout.
            if (this.ContainsFocus == false)
            {
                if (e.ShowIcon)
                {
                    // Create a TrayIcon (category info) and pop-up alarm
                    notifyChat.ShowBalloonTip(2000, SR.Chat_NewMessage + " " + s, e.Message, ToolTipIcon.Info);
                }


                if (e.FlashWindow)
                {
                    Win32.Flash(this);
                }
            }

            // Tests the raw sender rather than s, so a message without a sender never opens a
            // message box, even when ShowDialog is set.
            if (e.ShowDialog && e.Sender != "")
            {
                MessageBox.Show(this, e.Message, s, MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Position and size are applied before maximizing, so they become the restore bounds. The
        /// title is rebuilt after AutoLogin with the current Uname.
        /// </summary>
        private void ChatDialog_Shown(object sender, EventArgs e)
        {
            this.Left = ChatOptions.Left;
            this.Top = ChatOptions.Top;
            this.Width = ChatOptions.Width;
            this.Height = ChatOptions.Height;

            if (ChatOptions.Maximized) this.WindowState = FormWindowState.Maximized;

            _ChatControl.AutoLogin();
            this.Text = SR.P4MChat + " - " + _ChatControl.Uname;
        }

        private void notifyChat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
        }

        private void ChatDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Bounds and the Maximized flag are saved only when the window is not minimized, so a
            // minimized window never overwrites the stored values.
            if (WindowState != FormWindowState.Minimized)
            {
                ChatOptions.Left = this.Left;
                ChatOptions.Top = this.Top;
                ChatOptions.Width = this.Width;
                ChatOptions.Height = this.Height;
                ChatOptions.Maximized = this.WindowState == FormWindowState.Maximized;
            }

            // Logout runs after the bounds are saved, once the form has closed.
            _ChatControl.Logout();

        }


        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns notifyChat, so disposing it also disposes the tray icon.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatDialog));
            this.notifyChat = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // notifyChat
            // 
            this.notifyChat.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyChat.BalloonTipText = "Praxis4More Chat";
            this.notifyChat.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyChat.Icon")));
            this.notifyChat.Text = "Praxis4More Chat";
            this.notifyChat.Visible = true;
            this.notifyChat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyChat_MouseDoubleClick);
            // 
            // ChatDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 501);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(150, 300);
            this.Name = "ChatDialog";
            this.Text = "Praxis4More Chat";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChatDialog_FormClosed);
            this.Shown += new System.EventHandler(this.ChatDialog_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
