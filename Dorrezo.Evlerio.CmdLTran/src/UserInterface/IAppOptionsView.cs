/*
 * Declares a view contract for application options: three settable integers (find-window retry
 * wait, retry count, protocol stack size), each paired with read-only Max and Min properties, plus
 * loading from and saving to AppConfigOptions.
 */
using Dorrezo.Evlerio.CmdLTran.Message;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    interface IAppOptionsView
    {
        int FindWndRetryWaitTime { get; set; }
        int MaxFindWndRetryWaitTime { get; }
        int MinFindWndRetryWaitTime { get; }

        int FindWndRetryCount { get; set; }
        int MaxFindWndRetryCount { get; }
        int MinFindWndRetryCount { get; }

        int ProtocolStackSize { get; set; }
        int MaxProtocolStackSize { get; }
        int MinProtocolStackSize { get; }

        void LoadAppOptions( AppConfigOptions options );
        AppConfigOptions SaveAppOptions();
    }
}
