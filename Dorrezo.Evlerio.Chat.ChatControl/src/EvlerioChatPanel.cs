using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Chat.ChatControl
{
    /// <summary>
    /// A UI component that handles an Evlerio chat instance.
    /// </summary>
    public class EvlerioChatPanel : UserControl
    {
        #region Instance variables

        private IPAddress _RemoteClient; // IP address of remote client

        private int _RemotePort; // Port number for Evlerio chat

        private Font _HeaderFont; // Font used to display username of sender

        private Color _ClientColor; // Font coloring for offsite user content

        private Color _UserColor; // Font coloring for onsite user content
        #endregion

        #region Constructor

        public EvlerioChatPanel(IPAddress remoteClient, int remotePort)
        {
            _RemoteClient = remoteClient;
            _RemotePort = remotePort;

            InitializeComponent();

            // This must follow InitializeComponent, because the content box and its font do not
            // exist before it runs.
            _HeaderFont = new Font(_TxbChatContent.Font, FontStyle.Bold);
            // This captures the content box's colour after resources are applied, so local
            // messages match its default text colour.
            _UserColor = _TxbChatContent.ForeColor;
            _ClientColor = Color.FromArgb(255, 0, 122, 101);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the IP address of the remote client for Evlerio Chat.
        /// </summary>
        public IPAddress RemoteClient
        {
            get { return _RemoteClient; }
        }

        /// <summary>
        /// Gets the port number of the remote Evlerio Chat listener.
        /// </summary>
        public int RemotePort
        {
            get { return _RemotePort; }
        }

        /// <summary>
        /// Gets the current text in the message text box.
        /// </summary>
        public string MessageText
        {
            // This is only valid until SendMessage handlers return, because the box is cleared
            // afterwards.
            get { return _TxbChatMessage.Text; }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Occurs when a key is pressed. Identifies carriage returns and handles message event processing.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">KeyPressEventArgs object.</param>
        private void _TxbChatMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handle carriage return strokes
            if (e.KeyChar == '\r')
            {
                // Marking the key as handled stops the TextBox from processing the Enter
                // character, so no line break or beep is added before the message is sent.
                e.Handled = true;
                OnSendMessage(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the Click events for the send button.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">EventArgs object.</param>
        private void _BtnSend_Click(object sender, EventArgs e)
        {
            OnSendMessage(EventArgs.Empty);
        }
        #endregion

        #region Event definitions and firing

        /// <summary>
        /// Backing delegate for the SendMessage event.
        /// </summary>
        private event EventHandler _SendMessage;

        /// <summary>
        /// Occurs when submitting the message.
        /// </summary>
        public event EventHandler SendMessage
        {
            add
            {
                _SendMessage += value;
            }
            remove
            {
                _SendMessage -= value;
            }
        }

        /// <summary>
        /// Raises the SendMessage event.
        /// </summary>
        /// <param name="e">EventArgs object.</param>
        protected virtual void OnSendMessage(EventArgs e)
        {
            // The delegate is copied to a local so a handler removed between the null check and
            // the call cannot cause a null reference.
            EventHandler handler = _SendMessage;
            if (handler != null)
            {
                // Handlers run before the text box is cleared, so they can still read MessageText;
                // the box is cleared even when nobody is subscribed.
                handler(this, e);
            }

            // Clear the message text box for a new message
            _TxbChatMessage.Text = string.Empty;
        }
        #endregion

        #region Forwarded events

        /// <summary>
        /// Occurs when a link in the chat content has been clicked.
        /// </summary>
        public event LinkClickedEventHandler LinkClicked
        {
            add
            {
                // Subscriptions go straight to the rich text box, so handlers receive that box as
                // sender, not this panel.
                _TxbChatContent.LinkClicked += value;
            }
            remove
            {
                _TxbChatContent.LinkClicked -= value;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Adds text to the text box as a message from a given user.
        /// </summary>
        /// <param name="sender">The user ID of the sender.</param>
        /// <param name="text">The message text.</param>
        /// <param name="fromClient">False if the message is from the Evlerio user.</param>
        public void AddText(string sender, string text, bool fromClient)
        {
            // Bold the sender name
            _TxbChatContent.SelectionFont = _HeaderFont;
            _TxbChatContent.SelectionColor = Color.Black;
            // The formatting set above applies only to text appended next. The timestamp is the
            // local time at display.
            _TxbChatContent.AppendText(sender + " " + DateTime.Now.ToShortTimeString() + ": ");

            // Modify text color based on username and add message text to chat panel
            _TxbChatContent.SelectionFont = _TxbChatContent.Font;

            if (fromClient)
            {
                _TxbChatContent.SelectionColor = _ClientColor;
            }
            else
            {
                _TxbChatContent.SelectionColor = _UserColor;
            }

            // Each message ends with a newline so the next sender header starts on its own line.
            _TxbChatContent.AppendText(text + Environment.NewLine);
            // AppendText leaves the caret at the end, so this keeps the newest message in view.
            _TxbChatContent.ScrollToCaret();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_HeaderFont != null))
            {
                _HeaderFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvlerioChatPanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._TxbChatMessage = new System.Windows.Forms.TextBox();
            this._BtnSend = new System.Windows.Forms.Button();
            this._TxbChatContent = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._TxbChatMessage, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._BtnSend, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this._TxbChatContent, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _TxbChatMessage
            // 
            resources.ApplyResources(this._TxbChatMessage, "_TxbChatMessage");
            this._TxbChatMessage.Name = "_TxbChatMessage";
            this._TxbChatMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._TxbChatMessage_KeyPress);
            // 
            // _BtnSend
            // 
            resources.ApplyResources(this._BtnSend, "_BtnSend");
            this._BtnSend.Name = "_BtnSend";
            this._BtnSend.UseVisualStyleBackColor = true;
            this._BtnSend.Click += new System.EventHandler(this._BtnSend_Click);
            // 
            // _TxbChatContent
            // 
            resources.ApplyResources(this._TxbChatContent, "_TxbChatContent");
            this.tableLayoutPanel1.SetColumnSpan(this._TxbChatContent, 2);
            this._TxbChatContent.Name = "_TxbChatContent";
            this._TxbChatContent.ReadOnly = true;
            // 
            // EvlerioChatPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EvlerioChatPanel";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Designer fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RichTextBox _TxbChatContent;
        private System.Windows.Forms.TextBox _TxbChatMessage;
        private System.Windows.Forms.Button _BtnSend;
        #endregion
    }
}
