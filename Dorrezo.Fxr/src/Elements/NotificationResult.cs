using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Encapsulates the result of getting notifications.
    /// </summary>
    /// <remarks>
    /// This one includes the list of notifications as well as how they should be displayed. 
    /// </remarks>
	public class NotificationResult
	{
		private NotificationCollection _NotificationCollection;
        private DisplayNotificationsArt _DisplayArt;

        /// <summary>
        /// Constructs a new NotificationResult
        /// </summary>
        /// <param name="notificationCollection"></param>
        /// <param name="displayNotificationsArt"></param>
		public NotificationResult( NotificationCollection notificationCollection,  DisplayNotificationsArt displayNotificationsArt )
		{
			// The collection is kept by reference, so notifications added to it later show up
			// here. A null argument is stored as is, and ContainsErrors then throws.
			_NotificationCollection = notificationCollection;
            _DisplayArt = displayNotificationsArt;
		}

        /// <summary>
        /// Constructs an empty NotificationResult.
        /// </summary>
		public NotificationResult() : this( new NotificationCollection(), new DisplayNotificationsArt() )
		{
		}

        /// <summary>
        /// The NotificationCollection.
        /// </summary>
		public NotificationCollection NotificationCollection
		{
			get { return _NotificationCollection; }
		}

        /// <summary>
        /// The DisplayNotifications
        /// </summary>
		public DisplayNotificationsArt DisplayArt
		{
			get { return _DisplayArt; }
		}

        /// <summary>
        /// Indicates whether the collection of notifications includes at least one error.
        /// </summary>
        public bool ContainsErrors
        {
            // This is computed from the collection on each call, so it follows later changes
            // rather than the state at construction.
            get { return _NotificationCollection.ContainsErrors; }
        }
	}
}
