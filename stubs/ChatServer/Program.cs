// Plain stand-in for the chat server that 019's EvlerioChatControl logs in to through its
// EvlerioCommandClient, which this machine does not have: a TCP server reading and writing the
// client's commands (type, sender address, port and name, target address and port, meta data,
// online status, password hash; 013's CommandType and OnlineStatus numbers). It keeps the online
// clients in memory: a Join logs a client in under its name (LoginSuccessed to it, AddToClientlist
// to the others; a name already online gets AllReadyLoggedInFailed), GetOnlineClients is answered
// once per online client ("address:name:port"), a Message to the broadcast address goes to every
// other client and one to an address and port to that client, RequestNewContact is answered
// "Online:address:name:port" or "Offline:name", UpdateClientStatus goes to the others, and a client
// whose connection ends leaves the others' lists (RemoveFromClientList). The control sends a hash
// of the user name as password: there is nothing to check it against, so it is not checked.
// It listens at the appSetting "System/Server/Address" of the host's configuration file named as
// its first argument (the address the chat options default to) on the port of its second argument
// (default 8000, the chat options' default), until Enter or the end of its input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace ChatServer
{
    internal static class Program
    {
        // 013's CommandType and OnlineStatus numbers.
        private const int Message = 0, Join = 10, GetOnlineClients = 11, AddToClientlist = 12, RemoveFromClientList = 13,
            LoginSuccessed = 14, AllReadyLoggedInFailed = 16, RequestNewContact = 17, UpdateClientStatus = 18;
        private const int Online = 1;

        private static readonly List<Client> Clients = new List<Client>();
        private static IPEndPoint Server;

        private static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: ChatServer.exe HOST-CONFIG-FILE [PORT] (the back-end host's .exe.config; port 8000 if none)");
                return 2;
            }
            XmlDocument config = new XmlDocument();
            config.Load(args[0]);
            string host = ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='System/Server/Address']")).GetAttribute("value");
            IPAddress address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            TcpListener listener = new TcpListener(address, args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 8000);
            listener.Start();
            Server = (IPEndPoint)listener.LocalEndpoint;
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient tcp;
                    try
                    {
                        tcp = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    new Thread(() => Session(tcp)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Chat server stand-in: " + Server);
            Console.ReadLine();
            listener.Stop();
            return 0;
        }

        private sealed class Client
        {
            public BinaryWriter Writer;
            public IPEndPoint EndPoint;
            public string Name;
            public string Key { get { return EndPoint.Address + ":" + EndPoint.Port; } }
            public string MetaData { get { return EndPoint.Address + ":" + Name + ":" + EndPoint.Port; } }
        }

        private sealed class Command
        {
            public int Type, SenderPort, TargetPort, Status;
            public string SenderIP, SenderName, TargetIP, MetaData, PasswordHash;
        }

        private static void Session(TcpClient tcp)
        {
            Client me = new Client { Writer = new BinaryWriter(tcp.GetStream(), Encoding.UTF8), EndPoint = (IPEndPoint)tcp.Client.RemoteEndPoint };
            BinaryReader reader = new BinaryReader(tcp.GetStream(), Encoding.UTF8);
            try
            {
                while (true)
                {
                    Command cmd = new Command
                    {
                        Type = reader.ReadInt32(), SenderIP = reader.ReadString(), SenderPort = reader.ReadInt32(), SenderName = reader.ReadString(),
                        TargetIP = reader.ReadString(), TargetPort = reader.ReadInt32(), MetaData = reader.ReadString(),
                        Status = reader.ReadInt32(), PasswordHash = reader.ReadString()
                    };
                    lock (Clients)
                    {
                        Handle(me, cmd);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException)
            {
                // the client left
            }
            lock (Clients)
            {
                if (Clients.Remove(me))
                {
                    foreach (Client other in Clients)
                        Send(other, RemoveFromClientList, me, string.Empty, Online);
                }
            }
            tcp.Close();
        }

        private static void Handle(Client me, Command cmd)
        {
            bool joined = Clients.Contains(me);
            if (cmd.Type == Join && !joined)
            {
                if (Clients.Any(c => c.Name == cmd.SenderName))
                {
                    Send(me, AllReadyLoggedInFailed, null, string.Empty, 0);
                    return;
                }
                me.Name = cmd.SenderName;
                Clients.Add(me);
                Send(me, LoginSuccessed, null, string.Empty, Online);
                foreach (Client other in Clients.Where(c => c != me))
                    Send(other, AddToClientlist, me, me.MetaData, Online);
            }
            else if (!joined)
            {
                // commands before a login (or after a refused one) are not answered
            }
            else if (cmd.Type == GetOnlineClients)
            {
                foreach (Client online in Clients)
                    Send(me, GetOnlineClients, online, online.MetaData, Online);
            }
            else if (cmd.Type == Message)
            {
                foreach (Client to in Clients.Where(c => c != me && (cmd.TargetIP == IPAddress.Broadcast.ToString() || c.Key == cmd.TargetIP + ":" + cmd.TargetPort)))
                    Send(to, Message, me, cmd.MetaData, cmd.Status, cmd);
            }
            else if (cmd.Type == RequestNewContact)
            {
                Client contact = Clients.FirstOrDefault(c => c.Name == cmd.MetaData);
                Send(me, RequestNewContact, null, contact == null ? "Offline:" + cmd.MetaData : "Online:" + contact.MetaData, 0);
            }
            else if (cmd.Type == UpdateClientStatus)
            {
                foreach (Client other in Clients.Where(c => c != me))
                    Send(other, UpdateClientStatus, me, cmd.MetaData, cmd.Status);
            }
        }

        // Writes a command to a client, sent as from another client (or from the server where from
        // is null) and addressed to the receiving client (or to the target of a passed-on command).
        private static void Send(Client to, int type, Client from, string metaData, int status, Command passedOn = null)
        {
            try
            {
                BinaryWriter w = to.Writer;
                w.Write(type);
                w.Write(from == null ? Server.Address.ToString() : from.EndPoint.Address.ToString());
                w.Write(from == null ? Server.Port : from.EndPoint.Port);
                w.Write(from == null ? "server" : from.Name);
                w.Write(passedOn != null ? passedOn.TargetIP : to.EndPoint.Address.ToString());
                w.Write(passedOn != null ? passedOn.TargetPort : to.EndPoint.Port);
                w.Write(metaData);
                w.Write(status);
                w.Write(string.Empty);
                w.Flush();
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                // that client is leaving; its own session removes it
            }
        }
    }
}
