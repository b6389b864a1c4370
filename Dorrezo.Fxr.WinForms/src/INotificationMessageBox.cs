using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.WinForms
{
    /// <summary>
    /// Shows a list of notifications (errors, warnings …) modally, with an icon and a header.
    /// </summary>
    public interface INotificationMessageBox
    {
        void Show(IWin32Window parent, IEnumerable<Notification> notifications, MessageBoxIcon icon);

        void Show(IWin32Window parent, IEnumerable<Notification> notifications, MessageBoxIcon icon, string headerMessage);

        void Show(IEnumerable<Notification> notifications);

        void Show(IWin32Window parent, IEnumerable<Notification> notifications);

        void Show(IEnumerable<Notification> notifications, MessageBoxIcon icon);

        void Show(IEnumerable<Notification> notifications, MessageBoxIcon icon, string headerMessage);
    }
}
