/*
 * Property path and key under which the workstation's PracMan address is stored.
 */
namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    public static class PracManConstants
    {
        internal static readonly string PropertyPath = "/System/PracMan/";
        internal static readonly string PropertyName = "PracManURL";
    }
}
