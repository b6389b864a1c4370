/*
 * Declares a view that loads a list of Protocol entries.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.CmdLTran.Message;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    interface IProtocolView
    {
        void LoadProtocolEntries(List<Protocol> protocolList);
    }
}
