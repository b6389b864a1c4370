/*
 * Result of a card terminal status check, including when the check is unsupported.
 */
namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    public enum Terminalstatus
    {
        OK,
        Error,
        Warning_GetStatus_NotSupported
    }
}
