/*
 * Windows message numbers used by the client; 0x100 is the standard WM_KEYDOWN.
 */
namespace Dorrezo.Evlerio.Client.Common
{
    internal enum WindowsMessage : int
    {
        KeyDownMessage = 0x100
    }
}
