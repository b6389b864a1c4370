/*
 * Same shape as ClientEventArgs: holds one socket and reads IP and Port from its remote endpoint
 * on every access, casting to IPEndPoint.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Dorrezo.Evlerio.Chat.Common
{
    public class ServerEventArgs : EventArgs
    {
        System.Net.Sockets.Socket socket;
        public IPAddress IP { get { return ((IPEndPoint)this.socket.RemoteEndPoint).Address; } }
        public int Port { get { return ((IPEndPoint)this.socket.RemoteEndPoint).Port; } }

        public ServerEventArgs(System.Net.Sockets.Socket clientSocket)
        {
            this.socket = clientSocket;
        }
    }


}
