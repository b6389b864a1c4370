/*
 * Wraps a Command as read-only event data so handlers receive the command that raised the event.
 */
using System;

namespace Dorrezo.Evlerio.Chat.Common
{
    public class CommandEventArgs : EventArgs
    {
        private Command command;

        public Command Command
        {
            get { return command; }
        }

        public CommandEventArgs(Command cmd)
        {
            this.command = cmd;
        }
    }
}
