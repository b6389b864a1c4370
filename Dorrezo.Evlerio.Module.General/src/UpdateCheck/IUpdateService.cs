using System;

namespace Dorrezo.Evlerio.Module.General.UpdateCheck
{
    /// <summary>
    /// The update check the client asks through the service manager. Each call returns the
    /// result code UpdateCheckDialog reads: 0 no updates, 1 updates exist, 2 the server version
    /// is older, anything else an error; UpdateCheck reads a GALRAVIO result above 0 as the
    /// version of an available GALRAVIO update.
    /// </summary>
    public interface IUpdateService : IDisposable
    {
        int DoSilentUpdateCheck();

        int DoSilentGALRAVIOUpdateCheck();
    }
}
