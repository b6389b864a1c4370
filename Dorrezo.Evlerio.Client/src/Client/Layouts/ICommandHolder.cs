/*
 * Exposes command event handlers keyed by a string command name.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Layouts
{
    public interface ICommandHolder
    {
        IDictionary<string, CommandEventHandler> ExecuteHandlers { get; }
    }
}
