/*
 * Wraps a NotificationResult as the outcome of an operation. It exposes the notifications, how
 * they are to be displayed, and a success flag that holds when the notifications contain no
 * errors.
 */
using System.Collections.ObjectModel;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Util
{
    public class OperationResult
    {
        #region fields

        private readonly DisplayNotificationsArt _DisplayNotificationsArt;
        /// <summary>
        /// The constructor always replaces this initial collection with the one from the
        /// NotificationResult.
        /// </summary>
        private readonly NotificationCollection _NotificationCollection = new NotificationCollection();

        #endregion fields

        public OperationResult(NotificationResult notificationResult)
        {
            Guard.ArgumentNotNull(notificationResult, "notificationResult");
            // Both parts of the result are checked, so a constructed OperationResult never has a
            // null collection or display art.
            Guard.ArgumentNotNull(notificationResult.NotificationCollection, "notifications");
            Guard.ArgumentNotNull(notificationResult.DisplayArt, "displayArt");

            _NotificationCollection = notificationResult.NotificationCollection;
            _DisplayNotificationsArt = notificationResult.DisplayArt;
        }

        #region properties

        public bool Succeeded
        {
            // This is computed from the collection on each read, not stored.
            get { return !_NotificationCollection.ContainsErrors; }
        }

        public ReadOnlyCollection<Notification> Notifications
        {
            get { return _NotificationCollection.Notifications; }
        }

        public DisplayNotificationsArt DisplayArt
        {
            get { return _DisplayNotificationsArt; }
        }

        #endregion properties
    }
}
