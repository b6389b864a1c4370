using System.Windows.Forms;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// How a view shows a set of notifications: the icon and the header message of the
    /// notification box. The default is the error icon with the default header.
    /// </summary>
    public class DisplayNotificationsArt
    {
        public DisplayNotificationsArt()
            : this(MessageBoxIcon.Hand, SR.NotificationMessageBoxDefaultHeader)
        {
        }

        public DisplayNotificationsArt(MessageBoxIcon icon, string message)
        {
            Icon = icon;
            Message = message;
        }

        public MessageBoxIcon Icon { get; }

        public string Message { get; }
    }
}
