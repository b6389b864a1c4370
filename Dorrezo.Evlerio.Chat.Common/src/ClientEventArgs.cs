/*
 * Event data naming one socket; IP and Port read its remote endpoint each time they are called,
 * not when the args are built.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Dorrezo.Evlerio.Chat.Common
{
    public class ClientEventArgs : EventArgs
    {
        System.Net.Sockets.Socket socket;
        public IPAddress IP { get { return ((IPEndPoint)this.socket.RemoteEndPoint).Address; } }
        public int Port { get { return ((IPEndPoint)this.socket.RemoteEndPoint).Port; } }

        public ClientEventArgs(System.Net.Sockets.Socket clientManagerSocket)
        {
            this.socket = clientManagerSocket;
        }


    }
}
