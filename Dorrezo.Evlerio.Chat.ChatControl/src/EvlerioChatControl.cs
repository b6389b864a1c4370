/*
 * A WinForms user control that signs in to a chat server through an EvlerioCommandClient, shows
 * who is online, and holds one tab per conversation plus a public tab. Login stores the account
 * and server settings, wires the client's events and connects. Once the connection succeeds the
 * control creates the public panel, sends Join and asks for the online clients; the server's
 * replies then arrive in client_CommandReceived, which routes each command type to the list view,
 * a chat panel or a dialog. Chat panels live in _ChatPanels keyed by "address:port", each inside
 * its own TabPage, so adding or removing a conversation must update both. Unselected tabs that
 * receive messages are flashed by a one-second timer, and a shared instance is handed out by
 * Instance with a reference count that Dispose consumes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Chat.Common;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Chat.ChatControl.Properties;



namespace Dorrezo.Evlerio.Chat.ChatControl
{
    public class EvlerioChatControl : UserControl
    {

        /// <summary>
        /// Shared instance, created when the type initializes; Instance replaces it with a new
        /// control once it is null or disposed.
        /// </summary>
        private static EvlerioChatControl _Singleton = new EvlerioChatControl();

        private string _Uname;

        private string _PasswordHash;

        /// <summary>
        /// -1 marks the port as unset; LoginToServer refuses any negative port.
        /// </summary>
        private int _ServerPort = -1;

        private EvlerioCommandClient _Client;

        private IPAddress _ServerIP;

        /// <summary>
        /// Counts reads of Instance; Dispose decrements it and only tears the control down when it
        /// reaches zero or below.
        /// </summary>
        private static int _RefCounter;

        private bool _OnlyMembers;

        private bool _FlashWindow;

        private bool _ShowIcon;

        private bool _ShowDialog;

        /// <summary>
        /// Array form is needed because String.Split with a string delimiter takes a string array
        /// plus StringSplitOptions.
        /// </summary>
        private static readonly string[] _MetaDataSplitter = new[] { Command.MetaDataFieldDelimiter };

        private Dictionary<String, EvlerioChatPanel> _ChatPanels = new Dictionary<String, EvlerioChatPanel>();

        /// <summary>
        /// Contact names; when _OnlyMembers is set, AddToList shows only clients whose name is in
        /// this collection.
        /// </summary>
        private ICollection<String> _ContactList = new List<String>();

        private event LinkClickedEventHandler _LinkClicked;

        /// <summary>
        /// Alternates between 0 and 1 on each timer tick; 0 shows the new-message text on flashing
        /// tabs, 1 shows their saved title.
        /// </summary>
        private int _BlinkTextIndex;


        /// <summary>
        /// Maps each flashing tab to its title as it was before flashing, so the title can be
        /// restored when the tab is selected.
        /// </summary>
        private IDictionary<TabPage, string> _BlinkTabList = new Dictionary<TabPage, string>();

        public EvlerioChatControl()
        {
            this.InitializeComponent();

            // LoadSettings runs while _Client is still null, so IsConnected is false and no logout
            // happens; its property setters can throw, so a blank user name or unparsable address
            // in the options makes construction throw.
            this.LoadSettings();

            this._ChatTabs.SelectedIndexChanged += this._ChatTabs_SelectedIndexChanged;

            // Subscribed after the first load so later option changes reload the settings; Dispose
            // removes this handler on the final release.
            ChatOptions.ChatOptionsChanged += this.ChatOptions_ChatOptionsChanged;
        }

        /// <summary>
        /// Each property setter validates its value and throws while a client is connected. A new
        /// client is created on every call, unlike Login(), which reuses an existing one;
        /// LoginToServer then sets the credentials and connects.
        /// </summary>
        public void Login(String username, String password, String serverAddress, int serverPort)
        {
            this.Uname = username;
            this.Password = password;
            this.ServerIP = serverAddress;
            this.ServerPort = serverPort;

            this._Client = new EvlerioCommandClient(this._ServerIP, this._ServerPort, "None", "None");
            this._Client.CommandReceived += this.client_CommandReceived;
            this._Client.ConnectingSuccessed += this.client_ConnectingSuccessed;
            this._Client.ConnectingFailed += this.client_ConnectingFailed;
            this._Client.CommandFailed += this._Client_CommandFailed;
            this._Client.DisconnectedFromServer += this._Client_DisconnectedFromServer;
            this._Client.ServerDisconnected += this._Client_ServerDisconnected;
            this._BtnSwitchStatus.Enabled = true;
            this._BtnStartChat.Enabled = true;
            this._BtnCloseChat.Enabled = true;
            // The new-contact button is only enabled when the control restricts the list to known
            // members.
            if (this._OnlyMembers)
            {
                this._BtnNewContact.Enabled = true;
            }
            this.LoginToServer();

        }

        void _Client_ServerDisconnected(object sender, ServerEventArgs e)
        {

        }

        /// <summary>
        /// Shows an error only when the server side ended the connection; in both cases Logout
        /// resets the tabs, list and buttons.
        /// </summary>
        void _Client_DisconnectedFromServer(object sender, ServerDisconnectedEventArgs e)
        {
            if (e.ClientCalledDisconnect == false)
            {
                MessageDialog.ShowError(this, Resources.ServerNotAvailable);
            }

            this.Logout();
        }

        void _Client_CommandFailed(object sender, EventArgs e)
        {
            MessageDialog.ShowError(this, Resources.ServerNotAvailable);
        }

        /// <summary>
        /// Connects only if ChatOptions.AutoStart is set, using the settings already loaded from
        /// the options.
        /// </summary>
        public void AutoLogin()
        {
            if (ChatOptions.AutoStart)
            {
                this.Login();
            }
        }

        /// <summary>
        /// Builds and wires a client only on first use; later calls reconnect the same client with
        /// the current name and password hash.
        /// </summary>
        public void Login()
        {

            
            if (this._Client == null)
            {
                this._Client = new EvlerioCommandClient(this._ServerIP, this._ServerPort, "None", "None");
                this._Client.CommandReceived += this.client_CommandReceived;
                this._Client.ConnectingSuccessed += this.client_ConnectingSuccessed;
                this._Client.ConnectingFailed += this.client_ConnectingFailed;
                this._Client.CommandFailed += this._Client_CommandFailed;
                this._Client.DisconnectedFromServer += this._Client_DisconnectedFromServer;
                this._Client.ServerDisconnected += this._Client_ServerDisconnected;
            }
            this.LoginToServer();
        }

        /// <summary>
        /// Safe to call before any login: with no client it only resets the UI. It clears every tab
        /// and panel, empties the online list, shows the offline icon and raises UserLogout.
        /// </summary>
        public void Logout()
        {
            if (this._Client != null)
            {
                this._Client.Disconnect(true);
            }
            this.FreeChatPanels();
            this.FreeClientView();
            this._BtnSwitchStatus.ImageKey = Resources.OfflineKey;
            this.toolTip1.SetToolTip(this._BtnSwitchStatus, Resources.Login);
            this._BtnStartChat.Enabled = false;
            this._BtnCloseChat.Enabled = false;
            this._BtnNewContact.Enabled = false;
            this.OnUserLogout(new EventArgs());
        }

        /// <summary>
        /// Replaces the contact names and clears the list, then asks the server for the online
        /// clients so the list is rebuilt through the GetOnlineClients replies; it reads _Client,
        /// so a login must have created the client first.
        /// </summary>
        public void SetContactList(ICollection<string> contacts)
        {
            this._ContactList.Clear();
            this.FreeClientView();
            foreach (string contact in contacts)
            {
                this._ContactList.Add(contact);
            }
            var cmd = new Command(CommandType.GetOnlineClients, this._Client.IP, this._Client.Port);
            this._Client.SendCommand(cmd);
        }

        /// <summary>
        /// Every read counts as a reference that a later Dispose releases, so callers that read it
        /// more than once hold more than one reference.
        /// </summary>
        public static EvlerioChatControl Instance
        {
            get
            {
                ++_RefCounter;
                if (_Singleton == null || _Singleton.IsDisposed)
                {
                    _Singleton = new EvlerioChatControl();
                }
                return _Singleton;
            }
        }

        /// <summary>
        /// When connected, logs out first because the setters throw while the client is connected,
        /// copies connection and notification options, then logs back in.
        /// </summary>
        private void LoadSettings()
        {
            var wasConnected = false;
            if (this.IsConnected)
            {
                this.Logout();
                wasConnected = true;
            }
            this.ServerIP = ChatOptions.IpAdress;
            this.ServerPort = ChatOptions.PortNumber;
            this.Uname = ChatOptions.User;
            this.Password = ChatOptions.User;
            this._FlashWindow = ChatOptions.FlashWindow;
            this._ShowIcon = ChatOptions.NotifyIcon;
            this._ShowDialog = ChatOptions.ShowDialog;
            if (wasConnected)
            {
                this.Login();
            }
        }

        /// <summary>
        /// Removing the tab pages and clearing the dictionary together keeps the key map and the
        /// visible tabs in step.
        /// </summary>
        private void FreeChatPanels()
        {
            this._ChatTabs.TabPages.Clear();
            this._ChatPanels.Clear();
        }

        private void FreeClientView()
        {
            this._ClientsView.Items.Clear();
        }

        private void client_ConnectingFailed(object sender, EventArgs e)
        {
            MessageDialog.ShowError(this, Resources.ServerNotAvailable);
        }

        /// <summary>
        /// Dictionary.Add throws if a public panel is already registered; the empty catch lets the
        /// Join and GetOnlineClients commands still be sent. Join carries the client's address and
        /// network name joined by the metadata delimiter.
        /// </summary>
        private void client_ConnectingSuccessed(object sender, EventArgs e)
        {
            try
            {
                EvlerioChatPanel panel = new EvlerioChatPanel(IPAddress.Broadcast, 0);
                this._ChatPanels.Add(IPAddress.Broadcast.ToString() + ":0", panel);
                TabPage tab = new TabPage(Resources.PublicChat);
                this._ChatTabs.TabPages.Add(tab);
                tab.Controls.Add(panel);
                panel.Dock = DockStyle.Fill;
                panel.SendMessage += this.Panel_SendMessage;
                panel.LinkClicked += this.panel_LinkClicked;
                this._ChatTabs.SelectedTab = tab;
            }
            catch (Exception)
            {

            }
            this._Client.SendCommand(new Command(CommandType.Join, IPAddress.Broadcast, 0, this._Client.IP + Command.MetaDataFieldDelimiter + this._Client.NetworkName));
            this._Client.SendCommand(new Command(CommandType.GetOnlineClients, this._Client.IP, this._Client.Port));
        }

        /// <summary>
        /// The text is echoed locally with fromClient false before sending, to the panel's remote
        /// address and port; for the public panel that is the broadcast address and port 0.
        /// </summary>
        private void Panel_SendMessage(object sender, EventArgs e)
        {
            EvlerioChatPanel panel = sender as EvlerioChatPanel;
            panel.AddText(this._Uname, panel.MessageText, false);
            this._Client.SendCommand(new Command(CommandType.Message, panel.RemoteClient, panel.RemotePort, panel.MessageText));
        }

        /// <summary>
        /// Routes each server command by type; commands of other types are ignored. The join, quit
        /// and broadcast cases index the public panel directly, so they rely on ConnectingSuccessed
        /// having registered it.
        /// </summary>
        private void client_CommandReceived(object sender, CommandEventArgs e)
        {
            int port = 0;
            switch (e.Command.CommandType)
            {
                case CommandType.Message:
                    // Broadcast messages go to the public tab; private ones go to the sender's
                    // panel, which is created with a tab titled with the sender's name on the
                    // first message.
                    if (e.Command.TargetIP.Equals(IPAddress.Broadcast))
                    {
                        this.AddTextToChatAndNotifyUser(this._ChatPanels[IPAddress.Broadcast.ToString() + ":0"], e.Command.SenderName, e.Command.MetaData, true);
                    }
                    else
                    {
                        if (this._ChatPanels.ContainsKey(e.Command.SenderIP.ToString() + ":" + e.Command.SenderPort.ToString()))
                        {
                            this.AddTextToChatAndNotifyUser(this._ChatPanels[e.Command.SenderIP.ToString() + ":" + e.Command.SenderPort.ToString()], e.Command.SenderName, e.Command.MetaData, true);
                        }
                        else
                        {
                            EvlerioChatPanel panel = new EvlerioChatPanel(e.Command.SenderIP, e.Command.SenderPort);
                            this._ChatPanels.Add(e.Command.SenderIP.ToString() + ":" + e.Command.SenderPort.ToString(), panel);
                            TabPage tab = new TabPage(e.Command.SenderName);
                            this._ChatTabs.TabPages.Add(tab);
                            tab.Controls.Add(panel);
                            panel.Dock = DockStyle.Fill;
                            panel.SendMessage += this.Panel_SendMessage;
                            this.AddTextToChatAndNotifyUser(panel, e.Command.SenderName, e.Command.MetaData, true);
                        }
                    }
                    break;
                case CommandType.AddToClientlist:
                    string[] data = e.Command.MetaData.Split(_MetaDataSplitter, StringSplitOptions.None);
                    port = 0;
                    if (data.Length > 2)
                    {
                        port = Convert.ToInt32(data[2]);
                    }
                    this.AddToList(data[0], data[1], port);
                    this.AddTextToChatAndNotifyUser(this._ChatPanels[IPAddress.Broadcast.ToString() + ":0"], string.Empty, string.Format(Resources.ClientJoined, data[1]), false);
                    break;
                case CommandType.GetOnlineClients:
                    // Same field layout as AddToClientlist, but without a join notice in the
                    // public chat.
                    string[] result = e.Command.MetaData.Split(_MetaDataSplitter, StringSplitOptions.None);
                    port = 0;
                    if (result.Length > 2)
                    {
                        port = Convert.ToInt32(result[2]);
                    }
                    this.AddToList(result[0], result[1], port);
                    break;
                case CommandType.RemoveFromClientList:
                    this.RemoveFromList(e.Command);
                    this.AddTextToChatAndNotifyUser(this._ChatPanels[IPAddress.Broadcast.ToString() + ":0"], string.Empty, string.Format(Resources.ClientQuit, e.Command.SenderName), false);
                    break;

                // Both rejection cases show the reason and drop the connection.
                case CommandType.LoginFailed:
                    MessageDialog.ShowError(this, Resources.InvalidLogin);
                    this._Client.Disconnect(true);
                    break;
                case CommandType.AllReadyLoggedInFailed:
                    MessageDialog.ShowError(this, Resources.AllreadyLoggedIn);
                    this._Client.Disconnect(true);
                    break;
                // Only a successful login switches the status button to online and enables
                // chatting; this is where UserLogin is raised.
                case CommandType.LoginSuccessed:
                    this._BtnSwitchStatus.ImageKey = Resources.OnlineKey;
                    this.toolTip1.SetToolTip(this._BtnSwitchStatus, Resources.Logout);
                    this._BtnStartChat.Enabled = true;
                    this._BtnCloseChat.Enabled = true;
                    if (this._OnlyMembers)
                    {
                        this._BtnNewContact.Enabled = true;
                    }
                    this.OnUserLogin(new EventArgs());
                    break;
                case CommandType.RequestNewContact:
                    // Field 0 is an OnlineStatus name and field 3 an optional port. For an online
                    // contact field 1 is passed as the address and field 2 as the name; for any
                    // other status field 1 is used as the name and the user is asked whether to
                    // add the contact anyway.
                    string[] newContactResult = e.Command.MetaData.Split(_MetaDataSplitter, StringSplitOptions.None);
                    port = 0;
                    if (newContactResult.Length > 3)
                    {
                        port = Convert.ToInt32(newContactResult[3]);
                    }
                    // Enum.Parse throws if field 0 is not an OnlineStatus name.
                    if ((OnlineStatus)Enum.Parse(typeof(OnlineStatus), newContactResult[0]) == OnlineStatus.Online)
                    {
                        if (!this._ContactList.Contains(newContactResult[2]))
                        {
                            this._ContactList.Add(newContactResult[2]);
                        }
                        this.AddToList(newContactResult[1], newContactResult[2], port);
                        this.OnNewContact(new NewContactEventArgs(newContactResult[2]));
                    }
                    else
                    {
                        if (MessageDialog.YesNo(this, string.Format(CultureInfo.CurrentUICulture, Resources.NewContactOffline, newContactResult[1]), MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            if (!this._ContactList.Contains(newContactResult[1]))
                            {
                                this._ContactList.Add(newContactResult[1]);
                            }
                            this.OnNewContact(new NewContactEventArgs(newContactResult[1]));
                        }
                    }
                    break;
                case CommandType.UpdateClientStatus:
                    this.SetClientStatus(e.Command);
                    break;
            }
        }

        /// <summary>
        /// Marks the panel's tab for flashing only if it is not selected and not already listed, so
        /// the saved title is never overwritten by the flashing text. NewMessage carries the
        /// window-flash, icon and dialog settings read by LoadSettings.
        /// </summary>
        private void AddTextToChatAndNotifyUser(EvlerioChatPanel evlerioChatPanel, string sender, string text, bool fromClient)
        {
            evlerioChatPanel.AddText(sender, text, fromClient);
            TabPage tp = evlerioChatPanel.Parent as TabPage;
            if (this._ChatTabs.SelectedTab != tp && !this._BlinkTabList.ContainsKey(tp))
            {
                this._BlinkTabList.Add(tp, tp.Text);
            }
            this.OnNewMessage(new NewMessageEventArgs(sender, text, this._FlashWindow, this._ShowIcon, this._ShowDialog));
        }

        /// <summary>
        /// ListView.FindItemWithText returns the first item whose text begins with the sender name.
        /// The entry tagged with this client's own address and port is never changed; Offline
        /// removes the entry and its private chat, and statuses other than Online and Offline get
        /// the no-status icon.
        /// </summary>
        private void SetClientStatus(Command command)
        {
            ListViewItem item = this._ClientsView.FindItemWithText(command.SenderName);
            if (item != null && !(this._Client.IP.ToString() + ":" + this._Client.Port.ToString()).Equals(item.Tag as string))
            {
                switch (command.ClientStatus)
                {
                    case OnlineStatus.Online:
                        item.ImageKey = Resources.OnlineKey;
                        break;
                    case OnlineStatus.Offline:
                        this.RemoveFromList(command);
                        break;
                    default:
                        item.ImageKey = Resources.NoStatusKey;
                        break;
                }
            }
        }

        /// <summary>
        /// The list entry is removed unless it is this client's own; the sender's private tab and
        /// panel are removed even when no list entry matched.
        /// </summary>
        private void RemoveFromList(Command cmd)
        {
            ListViewItem item = this._ClientsView.FindItemWithText(cmd.SenderName);
            if (item != null)
            {
                if (!(this._Client.IP.ToString() + ":" + this._Client.Port.ToString()).Equals(item.Tag as string))
                {
                    this._ClientsView.Items.Remove(item);
                }
            }
            if (this._ChatPanels.ContainsKey(cmd.SenderIP.ToString() + ":" + cmd.SenderPort.ToString()))
            {
                EvlerioChatPanel panel = this._ChatPanels[cmd.SenderIP.ToString() + ":" + cmd.SenderPort.ToString()];
                // Mono moves the focus out of a removed page before the tabs drop its index from the
                // selection (painting then reads the gone tab): the public chat is selected first.
                if (this._ChatTabs.SelectedTab == panel.Parent)
                {
                    this._ChatTabs.SelectedIndex = 0;
                }
                this._ChatTabs.TabPages.Remove(panel.Parent as TabPage);
                this._ChatPanels.Remove(cmd.SenderIP.ToString() + ":" + cmd.SenderPort.ToString());
                // The panel is disposed after its tab is removed and its key dropped, so no later
                // lookup reaches a disposed panel.
                panel.Dispose();
            }
        }

        /// <summary>
        /// Items.Add with a key sets the item name to the contact name, which is what ContainsKey
        /// checks, so a name already listed is not added twice even with a different address.
        /// </summary>
        private void AddToList(string ip, string name, int port)
        {
            if (this._ContactList.Contains(name) || !this._OnlyMembers)
            {
                if (!this._ClientsView.Items.ContainsKey(name))
                {
                    ListViewItem item = this._ClientsView.Items.Add(name, name, Resources.OnlineKey);
                    item.Tag = ip + ":" + port;
                    this._ClientsView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when the name is empty, no password was set, no server
        /// address was parsed or the port is still -1; otherwise the name and hash go to the client
        /// before it connects.
        /// </summary>
        private void LoginToServer()
        {
            if (String.IsNullOrEmpty(this._Uname) || this._PasswordHash == null || this._ServerIP == null || this._ServerPort < 0)
            {
                throw new InvalidOperationException(Resources.MissingLoginInformations);
            }
            this._Client.NetworkName = this._Uname;
            this._Client.PasswordHash = this._PasswordHash;
            this._Client.ConnectToServer();
        }

        private void _ClientsView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.FocusChat();
        }

        /// <summary>
        /// Returns false when nothing is selected. The selected item's tag "address:port" is split
        /// on ':' into address and port; an existing panel for that tag is focused, otherwise a new
        /// panel and tab are created and selected.
        /// </summary>
        private bool FocusChat()
        {
            if (this._ClientsView.SelectedItems.Count == 0)
            {
                return false;
            }

            string tag = this._ClientsView.SelectedItems[0].Tag as String;
            IPAddress ip = IPAddress.Parse(tag.Split(new[] { ':' })[0]);
            int port = Convert.ToInt32(tag.Split(new[] { ':' })[1]);
            if (this._ChatPanels.ContainsKey(tag))
            {
                this._ChatPanels[tag].Focus();
            }
            else
            {
                EvlerioChatPanel panel = new EvlerioChatPanel(ip, port);
                this._ChatPanels.Add(tag, panel);
                // The tab title is the item's text, which AddToList set to the contact name.
                TabPage tab = new TabPage(this._ClientsView.SelectedItems[0].SubItems[0].Text);
                this._ChatTabs.TabPages.Add(tab);
                tab.Controls.Add(panel);
                panel.Dock = DockStyle.Fill;
                panel.SendMessage += this.Panel_SendMessage;
                panel.LinkClicked += this.panel_LinkClicked;
                this._ChatTabs.SelectedTab = tab;
            }
            return true;
        }

        private void panel_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            this.OnLinkClicked(e);
        }

        /// <summary>
        /// Acts as a toggle: no client or a dropped connection means log in, otherwise log out.
        /// </summary>
        private void _BtnSwitchStatus_Click(object sender, EventArgs e)
        {
            if (this._Client == null || !this._Client.Connected)
            {
                this.Login();
            }
            else
            {
                this.Logout();
            }
        }

        private void _BtnStartChat_Click(object sender, EventArgs e)
        {
            if (!this.FocusChat())
            {
                MessageDialog.ShowError(this, Resources.SelectContactFirst);
            }
            else
            {
                this._BtnCloseChat.Enabled = true;
            }
        }

        /// <summary>
        /// The public tab is recognised by its title and cannot be closed.
        /// </summary>
        private void _BtnCloseChat_Click(object sender, EventArgs e)
        {
            TabPage selectedTab = this._ChatTabs.SelectedTab;
            if (selectedTab == null)
            {
                return;
            }
            if (selectedTab.Text.Equals(Resources.PublicChat))
            {
                return;
            }
            // TabCount is read before removal, so the button is disabled when the tab being closed
            // is the last one.
            if (this._ChatTabs.TabCount <= 1)
            {
                this._BtnCloseChat.Enabled = false;
            }
            // Each control in a chat tab is cast to EvlerioChatPanel, and its key is rebuilt from
            // the panel's remote address and port to drop it from _ChatPanels.
            foreach (EvlerioChatPanel panel in selectedTab.Controls)
            {
                this._ChatPanels.Remove(panel.RemoteClient.ToString() + ":" + panel.RemotePort.ToString());
            }
            this._ChatTabs.TabPages.Remove(selectedTab);
            // Disposing the tab page also disposes the panel it contains.
            selectedTab.Dispose();
        }

        /// <summary>
        /// Names are trimmed before the duplicate check, so " bob " and "bob" count as the same
        /// contact; a new name is sent to the server as RequestNewContact, and the reply is handled
        /// in client_CommandReceived.
        /// </summary>
        private void _BtnNewContact_Click(object sender, EventArgs e)
        {
            NewContactPopup popUp = new NewContactPopup();
            if (popUp.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
            {
                String result = popUp.NewContactName;
                if (result == null || String.IsNullOrEmpty(result.Trim()))
                {
                    MessageDialog.ShowError(this, Resources.InvalidContactName);
                }
                else
                {
                    result = result.Trim();
                    if (this._ContactList.Contains(result))
                    {
                        MessageDialog.Show(this, Resources.ContactAllreadyAdded);
                    }
                    else
                    {
                        this._Client.SendCommand(new Command(CommandType.RequestNewContact, this._Client.ServerIP, this._Client.ServerPort, result));
                    }
                }
            }
        }

        private ICollection<String> _Contacts = new List<String>();

        /// <summary>
        /// Link clicks from chat panels are forwarded through OnLinkClicked with this control as
        /// sender.
        /// </summary>
        public event LinkClickedEventHandler LinkClicked
        {
            add
            {
                this._LinkClicked += value;
            }
            remove
            {
                this._LinkClicked -= value;
            }
        }

        /// <summary>
        /// Raises the event only when at least one handler is attached; the remaining On methods
        /// follow the same pattern.
        /// </summary>
        protected virtual void OnLinkClicked(LinkClickedEventArgs e)
        {
            if (this._LinkClicked != null)
            {
                this._LinkClicked(this, e);
            }
        }

        private event EventHandler _UserLogout;

        /// <summary>
        /// Raised at the end of every Logout, including the one run after a server disconnect.
        /// </summary>
        public event EventHandler UserLogout
        {
            add
            {
                this._UserLogout += value;
            }
            remove
            {
                this._UserLogout -= value;
            }
        }

        protected virtual void OnUserLogout(EventArgs e)
        {
            if (this._UserLogout != null)
            {
                this._UserLogout(this, e);
            }
        }

        private event EventHandler _UserLogin;

        /// <summary>
        /// Raised when the server answers with LoginSuccessed, not when the connection opens.
        /// </summary>
        public event EventHandler UserLogin
        {
            add
            {
                this._UserLogin += value;
            }
            remove
            {
                this._UserLogin -= value;
            }
        }

        protected virtual void OnUserLogin(EventArgs e)
        {
            if (this._UserLogin != null)
            {
                this._UserLogin(this, e);
            }
        }

        private event EventHandler<NewMessageEventArgs> _NewMessage;

        /// <summary>
        /// Raised for every text added through AddTextToChatAndNotifyUser, including join and quit
        /// notices with an empty sender.
        /// </summary>
        public event EventHandler<NewMessageEventArgs> NewMessage
        {
            add
            {
                this._NewMessage += value;
            }
            remove
            {
                this._NewMessage -= value;
            }
        }

        protected virtual void OnNewMessage(NewMessageEventArgs e)
        {
            if (this._NewMessage != null)
            {
                this._NewMessage(this, e);
            }
        }

        private event EventHandler<NewContactEventArgs> _NewContact;

        /// <summary>
        /// Raised for an online contact and for an offline contact the user agreed to add.
        /// </summary>
        public event EventHandler<NewContactEventArgs> NewContact
        {
            add
            {
                this._NewContact += value;
            }
            remove
            {
                this._NewContact -= value;
            }
        }

        protected virtual void OnNewContact(NewContactEventArgs e)
        {
            if (this._NewContact != null)
            {
                this._NewContact(this, e);
            }
        }



        /// <summary>
        /// Write-only; stores the decimal string of value.GetHashCode() in invariant culture, and
        /// that string is what LoginToServer hands to the client. A null value throws
        /// ArgumentException.
        /// </summary>
        public string Password
        {
            set
            {
                if (this._Client != null && this._Client.Connected)
                {
                    throw new InvalidOperationException(Resources.ClientConnected);
                }
                if (value == null)
                {
                    throw new ArgumentException(Resources.PasswordNull);
                }
                this._PasswordHash = value.GetHashCode().ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Parse failures, including null, are wrapped in InvalidServerAddressException; the getter
        /// returns null until an address has been parsed.
        /// </summary>
        public string ServerIP
        {
            set
            {
                if (this._Client != null && this._Client.Connected)
                {
                    throw new InvalidOperationException(Resources.ClientConnected);
                }
                try
                {
                    this._ServerIP = IPAddress.Parse(value);
                }
                catch (ArgumentNullException ex)
                {
                    throw new InvalidServerAddressException(value, ex);
                }
                catch (FormatException ex)
                {
                    throw new InvalidServerAddressException(value, ex);
                }
            }
            get
            {
                return this._ServerIP == null ? null : this._ServerIP.ToString();
            }
        }

        /// <summary>
        /// Any value is accepted here; a negative port is only rejected when LoginToServer runs.
        /// </summary>
        public int ServerPort
        {
            set
            {
                if (this._Client != null && this._Client.Connected)
                {
                    throw new InvalidOperationException(Resources.ClientConnected);
                }
                this._ServerPort = value;
            }
            get
            {
                return this._ServerPort;
            }
        }

        /// <summary>
        /// Leading and trailing spaces are removed; a null or blank name throws
        /// InvalidUserNameException.
        /// </summary>
        public string Uname
        {
            get
            {
                return this._Uname;
            }
            set
            {
                if (this._Client != null && this._Client.Connected)
                {
                    throw new InvalidOperationException(Resources.ClientConnected);
                }
                value = value == null ? value : value.Trim();
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidUserNameException();
                }
                this._Uname = value;
            }
        }

        /// <summary>
        /// False when no client has been created yet.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this._Client == null ? false : this._Client.Connected;
            }
        }

        /// <summary>
        /// Reflects _OnlyMembers, which gates AddToList and the new-contact button.
        /// </summary>
        public bool OnlyKnownMenbers
        {
            get
            {
                return this._OnlyMembers;
            }
        }

        /// <summary>
        /// Each managed Dispose releases one reference taken through Instance; while references
        /// remain it returns without disposing anything, and only the final release unhooks the
        /// options handler and disposes the components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (--_RefCounter > 0)
                {
                    return;
                }
                ChatOptions.ChatOptionsChanged -= this.ChatOptions_ChatOptionsChanged;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        void ChatOptions_ChatOptionsChanged(object sender, EventArgs e)
        {
            this.LoadSettings();
        }

        /// <summary>
        /// Selecting a flashing tab restores its saved title and stops its flashing.
        /// </summary>
        void _ChatTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._ChatTabs.SelectedTab != null && this._BlinkTabList.ContainsKey(this._ChatTabs.SelectedTab))
            {
                this._ChatTabs.SelectedTab.Text = this._BlinkTabList[this._ChatTabs.SelectedTab];
                this._BlinkTabList.Remove(this._ChatTabs.SelectedTab);
            }
        }


        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private ListView _ClientsView;
        private System.Windows.Forms.TabControl _ChatTabs;
        private SplitContainer splitContainer2;
        private System.Windows.Forms.ImageList _ImgList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TableLayoutPanel tableLayoutPanel1;
        private Button _BtnNewContact;
        private Button _BtnStartChat;
        private Button _BtnCloseChat;
        private Button _BtnSwitchStatus;
        private ToolTip toolTip1;
        /// <summary>
        /// Enabled from the start with a one-second interval; each tick flips the titles of the
        /// tabs in _BlinkTabList.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Builds the layout: a button row on top, the online list on the left with the status
        /// image list, and the chat tabs on the right; it also starts the blink timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvlerioChatControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._ClientsView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._ImgList = new System.Windows.Forms.ImageList(this.components);
            this._ChatTabs = new System.Windows.Forms.TabControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._BtnNewContact = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this._BtnStartChat = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this._BtnCloseChat = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this._BtnSwitchStatus = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.toolTip1 = ((System.Windows.Forms.ToolTip)(new System.Windows.Forms.ToolTip(this.components)));
            this.timer1 = ((System.Windows.Forms.Timer)(new System.Windows.Forms.Timer(this.components)));
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._ClientsView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._ChatTabs);
            // 
            // _ClientsView
            // 
            this._ClientsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this._ClientsView, "_ClientsView");
            this._ClientsView.FullRowSelect = true;
            this._ClientsView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._ClientsView.HideSelection = false;
            this._ClientsView.MultiSelect = false;
            this._ClientsView.Name = "_ClientsView";
            this._ClientsView.SmallImageList = this._ImgList;
            this._ClientsView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._ClientsView.UseCompatibleStateImageBehavior = false;
            this._ClientsView.View = System.Windows.Forms.View.Details;
            this._ClientsView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._ClientsView_MouseDoubleClick);
            // 
            // _ImgList
            // 
            this._ImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_ImgList.ImageStream")));
            this._ImgList.TransparentColor = System.Drawing.Color.Transparent;
            this._ImgList.Images.SetKeyName(0, "gespraech_ende.png");
            this._ImgList.Images.SetKeyName(1, "gespraech_neu.png");
            this._ImgList.Images.SetKeyName(2, "kontakt_hinzu.png");
            this._ImgList.Images.SetKeyName(3, "offline.png");
            this._ImgList.Images.SetKeyName(4, "online.png");
            // 
            // _ChatTabs
            // 
            resources.ApplyResources(this._ChatTabs, "_ChatTabs");
            this._ChatTabs.Name = "_ChatTabs";
            this._ChatTabs.SelectedIndex = 0;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._BtnNewContact, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._BtnStartChat, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._BtnCloseChat, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this._BtnSwitchStatus, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _BtnNewContact
            // 
            resources.ApplyResources(this._BtnNewContact, "_BtnNewContact");
            this._BtnNewContact.ImageList = this._ImgList;
            this._BtnNewContact.Name = "_BtnNewContact";
            this.toolTip1.SetToolTip(this._BtnNewContact, resources.GetString("_BtnNewContact.ToolTip"));
            this._BtnNewContact.UseVisualStyleBackColor = true;
            this._BtnNewContact.Click += new System.EventHandler(this._BtnNewContact_Click);
            // 
            // _BtnStartChat
            // 
            resources.ApplyResources(this._BtnStartChat, "_BtnStartChat");
            this._BtnStartChat.ImageList = this._ImgList;
            this._BtnStartChat.Name = "_BtnStartChat";
            this.toolTip1.SetToolTip(this._BtnStartChat, resources.GetString("_BtnStartChat.ToolTip"));
            this._BtnStartChat.UseVisualStyleBackColor = true;
            this._BtnStartChat.Click += new System.EventHandler(this._BtnStartChat_Click);
            // 
            // _BtnCloseChat
            // 
            resources.ApplyResources(this._BtnCloseChat, "_BtnCloseChat");
            this._BtnCloseChat.ImageList = this._ImgList;
            this._BtnCloseChat.Name = "_BtnCloseChat";
            this.toolTip1.SetToolTip(this._BtnCloseChat, resources.GetString("_BtnCloseChat.ToolTip"));
            this._BtnCloseChat.UseVisualStyleBackColor = true;
            this._BtnCloseChat.Click += new System.EventHandler(this._BtnCloseChat_Click);
            // 
            // _BtnSwitchStatus
            // 
            resources.ApplyResources(this._BtnSwitchStatus, "_BtnSwitchStatus");
            this._BtnSwitchStatus.ImageList = this._ImgList;
            this._BtnSwitchStatus.Name = "_BtnSwitchStatus";
            this.toolTip1.SetToolTip(this._BtnSwitchStatus, resources.GetString("_BtnSwitchStatus.ToolTip"));
            this._BtnSwitchStatus.UseVisualStyleBackColor = true;
            this._BtnSwitchStatus.Click += new System.EventHandler(this._BtnSwitchStatus_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EvlerioChatControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "EvlerioChatControl";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// All flashing tabs switch together: on phase 0 they show the new-message text, on phase 1
        /// their saved titles. The phase then moves from 0 to 1 or from 1 back to 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            foreach (TabPage key in this._BlinkTabList.Keys)
            {
                key.Text = this._BlinkTextIndex == 0 ? Resources.NewMessage : this._BlinkTabList[key];
            }
            this._BlinkTextIndex = (this._BlinkTextIndex + 1) % 2;
        }
    }
}
