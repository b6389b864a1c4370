/*
 * Status values numbered from zero, so the default is EvlerioIsStarted, not StatusUnknown.
 */
namespace SOLVORO.DBAdmin.Tools
{
    public enum EvlerioStatus
    {
        EvlerioIsStarted,
        EvlerioIsStarting,
        EvlerioIsStopped,
        EvlerioIsStopping,
        EvlerioIsNotInstalled,
        StatusUnknown
    }
}
