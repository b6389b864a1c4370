using UpdateClient;

namespace Dorrezo.Evlerio.Module.General.UpdateCheck
{
    /// <summary>
    /// The update check that UpdateCheck and UpdateCheckDialog ask the service manager for: each
    /// call runs on a new UpdateServiceHelper of the update client (stubs/UpdateClient here).
    /// </summary>
    public class UpdateService : IUpdateService
    {
        public int DoSilentUpdateCheck()
        {
            return new UpdateServiceHelper().DoSilentUpdateCheck();
        }

        public int DoSilentGALRAVIOUpdateCheck()
        {
            return new UpdateServiceHelper().DoSilentGALRAVIOUpdateCheck();
        }

        public void Dispose()
        {
        }
    }
}
