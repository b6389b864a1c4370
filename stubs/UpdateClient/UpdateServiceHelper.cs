// Plain stand-in for the outside update client that 099's update check drives (UpdateCheckDialog
// names it: "im Service wird UpdateServiceHelper verwendet"). The real client asks the maker's
// update server, which no machine here reaches, and shows its own dialog; this one shows none and
// answers each check with 0, the result code for "the installed version is the newest".
namespace UpdateClient
{
    /// <summary>The update client's checks; each answers 099's result code (0: no update).</summary>
    public class UpdateServiceHelper
    {
        /// <summary>Checks for a newer client version: 0, none is offered.</summary>
        public int DoSilentUpdateCheck()
        {
            return 0;
        }

        /// <summary>Checks for a newer GALRAVIO medication database: 0, none is offered.</summary>
        public int DoSilentGALRAVIOUpdateCheck()
        {
            return 0;
        }
    }
}
