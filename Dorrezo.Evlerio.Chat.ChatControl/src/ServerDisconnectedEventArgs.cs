/*
 * Event data for a server disconnect carrying one flag, ClientCalledDisconnect, which is set once
 * in the constructor and cannot change afterwards.
 */
using System;

namespace Dorrezo.Evlerio.Chat.ChatControl
{
    public class ServerDisconnectedEventArgs : EventArgs
    {
        private bool _ClientCalledDisconnect;

        public ServerDisconnectedEventArgs(bool ClientCalledDisconnect)
        {
            _ClientCalledDisconnect = ClientCalledDisconnect;
        }

        public bool ClientCalledDisconnect
        {
            get
            {
                return _ClientCalledDisconnect;
            }
        }
    }
}
