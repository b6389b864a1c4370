using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Dorrezo.Evlerio.Chat.ChatControl;
using Dorrezo.Evlerio.Chat.Common;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Chat
{
    public class ChatClientTests
    {
        [Fact]
        public void ClientJoinsAndReceivesTheServersAnswer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var client = new EvlerioCommandClient(IPAddress.Loopback, port, "None", "None");
                var connected = new ManualResetEventSlim();
                var received = new ManualResetEventSlim();
                Command answer = null;
                client.ConnectingSuccessed += (s, e) => connected.Set();
                client.CommandReceived += (s, e) => { answer = e.Command; received.Set(); };

                client.NetworkName = "doctor";
                client.PasswordHash = "hash";
                client.ConnectToServer();
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    Assert.True(connected.Wait(5000));
                    // What the control sends once connected: it joins the public chat.
                    client.SendCommand(new Command(CommandType.Join, IPAddress.Broadcast, 0, client.IP + Command.MetaDataFieldDelimiter + client.NetworkName));

                    var reader = new BinaryReader(server.GetStream(), Encoding.UTF8);
                    Assert.Equal(CommandType.Join, (CommandType)reader.ReadInt32());
                    Assert.Equal("127.0.0.1", reader.ReadString());
                    Assert.Equal(client.Port, reader.ReadInt32());
                    Assert.Equal("doctor", reader.ReadString());
                    Assert.Equal(IPAddress.Broadcast.ToString(), reader.ReadString());
                    Assert.Equal(0, reader.ReadInt32());
                    Assert.Equal("127.0.0.1:doctor", reader.ReadString());
                    reader.ReadInt32();
                    Assert.Equal("hash", reader.ReadString());

                    var writer = new BinaryWriter(server.GetStream(), Encoding.UTF8);
                    writer.Write((int)CommandType.LoginSuccessed);
                    writer.Write("127.0.0.1");
                    writer.Write(port);
                    writer.Write("server");
                    writer.Write("127.0.0.1");
                    writer.Write(client.Port);
                    writer.Write(string.Empty);
                    writer.Write((int)OnlineStatus.Online);
                    writer.Write(string.Empty);
                    writer.Flush();

                    Assert.True(received.Wait(5000));
                    Assert.Equal(CommandType.LoginSuccessed, answer.CommandType);
                    Assert.Equal("server", answer.SenderName);
                    Assert.Equal(OnlineStatus.Online, answer.ClientStatus);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ServerGoneIsReportedAsADisconnectTheClientDidNotCall()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var client = new EvlerioCommandClient(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, "None", "None");
                var disconnected = new ManualResetEventSlim();
                bool? byClient = null;
                client.DisconnectedFromServer += (s, e) => { byClient = e.ClientCalledDisconnect; disconnected.Set(); };
                client.ConnectToServer();
                listener.AcceptTcpClient().Close();

                Assert.True(disconnected.Wait(5000));
                Assert.False(byClient);
                Assert.False(client.Connected);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
