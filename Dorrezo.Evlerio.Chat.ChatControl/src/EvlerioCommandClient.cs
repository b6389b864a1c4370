using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Dorrezo.Evlerio.Chat.Common;

namespace Dorrezo.Evlerio.Chat.ChatControl
{
    /// <summary>
    /// The chat control's connection to the chat server: a TCP connection over which commands go
    /// out and come in, one after another. Each command is written as its type, sender (address,
    /// port, name), target (address, port), meta data, online status and password hash. The events
    /// are raised in the synchronization context the client was created in (the control's UI
    /// thread), or on the reading thread where there is none.
    /// </summary>
    public class EvlerioCommandClient
    {
        private readonly object _WriteLock = new object();
        private readonly SynchronizationContext _Context;
        private IPAddress _ServerIP;
        private int _ServerPort;
        private TcpClient _Tcp;
        private BinaryWriter _Writer;
        private bool _ClientCalledDisconnect;

        public EvlerioCommandClient(IPAddress serverIP, int serverPort, string networkName, string passwordHash)
        {
            _ServerIP = serverIP;
            _ServerPort = serverPort;
            NetworkName = networkName;
            PasswordHash = passwordHash;
            _Context = SynchronizationContext.Current;
        }

        public event EventHandler<CommandEventArgs> CommandReceived;

        public event EventHandler ConnectingSuccessed;

        public event EventHandler ConnectingFailed;

        public event EventHandler CommandFailed;

        public event EventHandler<ServerDisconnectedEventArgs> DisconnectedFromServer;

        public event EventHandler<ServerEventArgs> ServerDisconnected;

        public string NetworkName { get; set; }

        public string PasswordHash { get; set; }

        public IPAddress ServerIP
        {
            get { return _ServerIP; }
        }

        public int ServerPort
        {
            get { return _ServerPort; }
        }

        public bool Connected
        {
            get { return _Tcp != null && _Tcp.Connected; }
        }

        /// <summary>The local address of the connection (Loopback before it is made).</summary>
        public IPAddress IP
        {
            get { return Connected ? ((IPEndPoint)_Tcp.Client.LocalEndPoint).Address : IPAddress.Loopback; }
        }

        /// <summary>The local port of the connection (0 before it is made).</summary>
        public int Port
        {
            get { return Connected ? ((IPEndPoint)_Tcp.Client.LocalEndPoint).Port : 0; }
        }

        /// <summary>
        /// Connects in the background; raises ConnectingSuccessed and then reads the server's
        /// commands until the connection ends, or raises ConnectingFailed.
        /// </summary>
        public void ConnectToServer()
        {
            var thread = new Thread(Run) { IsBackground = true, Name = "Chat client" };
            thread.Start();
        }

        /// <summary>Sends a command as this client (sender, name and password hash are set here).</summary>
        public void SendCommand(Command cmd)
        {
            if (cmd == null)
            {
                throw new ArgumentNullException("cmd");
            }
            cmd.SenderIP = IP;
            cmd.SenderPort = Port;
            cmd.SenderName = NetworkName;
            cmd.PasswordHash = PasswordHash;
            try
            {
                lock (_WriteLock)
                {
                    if (_Writer == null)
                    {
                        throw new IOException("Not connected.");
                    }
                    Write(_Writer, cmd);
                    _Writer.Flush();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                Raise(CommandFailed, EventArgs.Empty);
            }
        }

        /// <summary>Closes the connection; clientCalled tells the handlers who ended it.</summary>
        public void Disconnect(bool clientCalled)
        {
            TcpClient tcp;
            lock (_WriteLock)
            {
                tcp = _Tcp;
                _Tcp = null;
                _Writer = null;
                _ClientCalledDisconnect = true;
            }
            if (tcp != null)
            {
                tcp.Close();
                Raise(DisconnectedFromServer, new ServerDisconnectedEventArgs(clientCalled));
            }
        }

        private void Run()
        {
            TcpClient tcp = new TcpClient();
            try
            {
                tcp.Connect(_ServerIP, _ServerPort);
            }
            catch (SocketException)
            {
                tcp.Close();
                Raise(ConnectingFailed, EventArgs.Empty);
                return;
            }

            NetworkStream stream = tcp.GetStream();
            lock (_WriteLock)
            {
                _Tcp = tcp;
                _Writer = new BinaryWriter(stream, Encoding.UTF8);
                _ClientCalledDisconnect = false;
            }
            Raise(ConnectingSuccessed, EventArgs.Empty);

            var reader = new BinaryReader(stream, Encoding.UTF8);
            try
            {
                while (true)
                {
                    Raise(CommandReceived, new CommandEventArgs(Read(reader)));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException)
            {
                // the connection ended
            }

            bool byClient;
            lock (_WriteLock)
            {
                byClient = _ClientCalledDisconnect || _Tcp != tcp;
            }
            if (!byClient)
            {
                Raise(ServerDisconnected, new ServerEventArgs(tcp.Client));
                Disconnect(false);
            }
        }

        private static void Write(BinaryWriter writer, Command cmd)
        {
            writer.Write((int)cmd.CommandType);
            writer.Write(cmd.SenderIP == null ? string.Empty : cmd.SenderIP.ToString());
            writer.Write(cmd.SenderPort);
            writer.Write(cmd.SenderName ?? string.Empty);
            writer.Write(cmd.TargetIP == null ? string.Empty : cmd.TargetIP.ToString());
            writer.Write(cmd.TargetPort);
            writer.Write(cmd.MetaData ?? string.Empty);
            writer.Write((int)cmd.ClientStatus);
            writer.Write(cmd.PasswordHash ?? string.Empty);
        }

        private static Command Read(BinaryReader reader)
        {
            var type = (CommandType)reader.ReadInt32();
            IPAddress senderIP = ParseAddress(reader.ReadString());
            int senderPort = reader.ReadInt32();
            string senderName = reader.ReadString();
            IPAddress targetIP = ParseAddress(reader.ReadString());
            int targetPort = reader.ReadInt32();
            var cmd = new Command(type, targetIP, targetPort, reader.ReadString());
            cmd.SenderIP = senderIP;
            cmd.SenderPort = senderPort;
            cmd.SenderName = senderName;
            cmd.ClientStatus = (OnlineStatus)reader.ReadInt32();
            cmd.PasswordHash = reader.ReadString();
            return cmd;
        }

        private static IPAddress ParseAddress(string text)
        {
            IPAddress address;
            return IPAddress.TryParse(text, out address) ? address : null;
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler == null)
            {
                return;
            }
            if (_Context != null)
            {
                _Context.Post(delegate { handler(this, args); }, null);
            }
            else
            {
                handler(this, args);
            }
        }

        private void Raise(EventHandler handler, EventArgs args)
        {
            if (handler == null)
            {
                return;
            }
            if (_Context != null)
            {
                _Context.Post(delegate { handler(this, args); }, null);
            }
            else
            {
                handler(this, args);
            }
        }
    }
}
