/*
 * Client presence values; None is the zero default, and Offline is 4.
 */
namespace Dorrezo.Evlerio.Chat.Common
{
    public enum OnlineStatus
    {
        None = 0,
        Online = 1,
        Offline = 4

      }
}
