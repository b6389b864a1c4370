using System;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interaction;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Keeps a collection of all messages and also pushes each message onto its element, so each
    /// message is held in two places.
    /// </summary>
    internal class NotificationFacade : INotificationFacade
    {
        /// <summary>
        /// Not readonly, because clearing one id replaces the whole collection.
        /// </summary>
        private NotificationCollection _Notifications = new NotificationCollection();
        private DisplayNotificationsArt _DisplayArt = new DisplayNotificationsArt();
        /// <summary>
        /// Used only to resolve component ids to elements.
        /// </summary>
        private readonly IComponentQueryable _QueryFacade;

        public NotificationFacade(IComponentQueryable queryFacade)
        {
            _QueryFacade = queryFacade;
        }
        #region Implementation of INotificationFacade

        /// <summary>
        /// Inserts a new notification.
        /// </summary>
        /// <param name="componentId">The unique identifier of the message's related component.</param>
        /// <param name="message">The message.</param>
        /// <remarks>
        /// <para>The <paramref name="componentId"/> references the unique <see cref="FormElement.Id"/> that is contains within a <see cref="FormManager"/>.</para>
        /// <para>This instance searches for the faulty component within its parent <see cref="FormManager"/>. If no component is found, a <see cref="ElementNotFoundException"/> is thrown.</para>
        /// </remarks>
        public void AddError(string componentId, string message)
        {
            // Both guards run before the lookup, so bad arguments throw ArgumentException before
            // any search is made.
            Guard.ArgumentNotNullOrEmptyString(componentId, "componentId");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            FormElement element = FindElement(componentId);

            // A null alias makes CreateNotification build the notification without an alias.
            AddErrorInternal(element, null, message);
        }

        /// <summary>
        /// Adds an error.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="alias">The displayed error text</param>
        /// <param name="message">The message.</param>
        public void AddError(string componentId, string alias, string message)
        {
            Guard.ArgumentNotNullOrEmptyString(componentId, "componentId");
            Guard.ArgumentNotNullOrEmptyString(alias, "alias");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            FormElement element = FindElement(componentId);

            AddErrorInternal(element, alias, message);
        }

        /// <summary>
        /// Inserts a new notification.
        /// </summary>
        /// <param name="relatedElement">The related element.</param>
        /// <param name="message">The message.</param>
        public void AddError(FormElement relatedElement, string message)
        {
            Guard.ArgumentNotNull(relatedElement, "relatedElement");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            AddErrorInternal(relatedElement, null, message);
        }

        /// <summary>
        /// Inserts a new notification for specified <paramref name="relatedElement"/>.
        /// </summary>
        /// <param name="relatedElement">The element to whom the notification is related.</param>
        /// <param name="alias">an alias text that compensate the placeholders defined in <paramref name="message"/>.</param>
        /// <param name="message">The message.</param>
        public void AddError(FormElement relatedElement, string alias, string message)
        {
            Guard.ArgumentNotNull(relatedElement, "relatedElement");
            Guard.ArgumentNotNullOrEmptyString(message, "message");
            // Only the message is checked here; the alias may be null or empty and then falls back
            // to the form without an alias.
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            AddErrorInternal(relatedElement, alias, message);
        }

        /// <summary>
        /// Inserts a new warning.
        /// </summary>
        /// <param name="componentId">The unique identifier of the message's related component.</param>
        /// <param name="message">The message.</param>
        /// <remarks>
        /// <para>The <paramref name="componentId"/> references the unique <see cref="FormElement.Id"/> that is contains within a <see cref="FormManager"/>.</para>
        /// <para>This instance searches for the faulty component within its parent <see cref="FormManager"/>. If no component is found, a <see cref="ElementNotFoundException"/> is thrown.</para>
        /// </remarks>
        public void AddWarning(string componentId, string message)
        {
            Guard.ArgumentNotNullOrEmptyString(componentId, "componentId");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            FormElement element = FindElement(componentId);

            AddWarningInternal(element, null, message);
        }

        /// <summary>
        /// Adds a warning.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="message">The message.</param>
        public void AddWarning(string componentId, string alias, string message)
        {
            Guard.ArgumentNotNullOrEmptyString(componentId, "componentId");
            Guard.ArgumentNotNullOrEmptyString(alias, "alias");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            FormElement element = FindElement(componentId);

            AddWarningInternal(element, alias, message);
        }

        /// <summary>
        /// Inserts a new warning.
        /// </summary>
        /// <param name="relatedElement">The related element.</param>
        /// <param name="message">The message.</param>
        public void AddWarning(FormElement relatedElement, string message)
        {
            Guard.ArgumentNotNull(relatedElement, "relatedElement");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            AddWarningInternal(relatedElement, null, message);
        }

        /// <summary>
        /// Inserts a new warning for specified <paramref name="relatedElement"/>.
        /// </summary>
        /// <param name="relatedElement">The element to whom the notification is related.</param>
        /// <param name="alias">an alias text that compensate the placeholders defined in <paramref name="message"/>.</param>
        /// <param name="message">The message.</param>
        public void AddWarning(FormElement relatedElement, string alias, string message)
        {
            Guard.ArgumentNotNull(relatedElement, "relatedElement");
            Guard.ArgumentNotNullOrEmptyString(message, "message");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            AddWarningInternal(relatedElement, alias, message);
        }

        /// <summary>
        /// Removes all notifications from this instance.
        /// </summary>
        public void ClearErrors()
        {
            ClearErrorsInternal();
        }

        /// <summary>
        /// Removes all warnings from this instance.
        /// </summary>
        public void ClearWarningsOnly()
        {
            ClearWarningsInternal();
        }

        /// <summary>
        /// Removes all notifications from this instance by <paramref name="componentId"/>.
        /// </summary>
        /// <param name="componentId">The identifier of the component which errors are to be removed.</param>
        public void ClearErrors(string componentId)
        {
            Guard.ArgumentNotNullOrEmptyString(componentId, "componentId");

            ClearErrorsInternal(componentId);
        }

        /// <summary>
        /// Determines if this instance contains errors.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance contains errors, otherwise <c>false</c>.
        /// </returns>
        public bool HasErrors()
        {
            // Counts only what is in the collection; errors that exist only on the elements are
            // not seen here.
            return _Notifications.ContainsErrors;
        }

        /// <summary>
        /// Determines whether the <paramref name="componentId"/> contains errors.
        /// </summary>
        /// <param name="componentId">The identifier of the component.</param>
        /// <returns>
        /// <c>true</c> if the component contains any errors, otherwise <c>false</c>.
        /// </returns>
        public bool HasErrors(string componentId)
        {
            Guard.ArgumentNotNullOrEmptyString(componentId, "componentId");
            // The id is matched ordinally, while clearing by id uses an invariant-culture
            // comparison.
            Predicate<Notification> predicate = notification => notification.IsError && notification.Key.EqualsOrdinal(componentId);

            // Any error for the id gives true; only error notifications are counted, not warnings
            // or information.
            return _Notifications.FindAll(predicate).Count() > 0;
        }

        /// <summary>
        /// Gets or sets the display art of notification messages.
        /// </summary>
        /// <value>
        /// The notification display kind.
        /// </value>
        public DisplayNotificationsArt DisplayNotificationsAs
        {
            get { return _DisplayArt; }
            set { _DisplayArt = value; }
        }

        public void AddInformation(string componentId, string alias, string message)
        {
            Guard.ArgumentNotNullOrEmptyString(componentId, "componentId");
            Guard.ArgumentNotNullOrEmptyString(alias, "alias");
            Guard.ArgumentNotNullOrEmptyString(message, "message");

            FormElement element = FindElement(componentId);
            
            AddInformationInternal(element, alias, message);
        }
        #endregion

        #region private methods

        private void AddErrorInternal(FormElement relatedElement, string alias, string message)
        {
            // Adds to the collection first and then to the element; if the element throws, the
            // collection already holds the error.
            Notification notification = CreateNotification(relatedElement, alias, message);

            _Notifications.AddError(notification);
            relatedElement.AddError(notification);
        }

        private void AddWarningInternal(FormElement relatedElement, string alias, string message)
        {
            Notification notification = CreateNotification(relatedElement, alias, message, NotificationType.Warning);

            _Notifications.AddWarning(notification);
            relatedElement.AddWarning(notification);
        }

        private void AddInformationInternal(FormElement relatedElement, string alias, string message)
        {
            Notification notification = CreateNotification(relatedElement, alias, message, NotificationType.Information);

            _Notifications.AddInformation(notification);
            relatedElement.AddInformation(notification);
        }

        /// <summary>
        /// Entries for other ids are copied into a new collection; notifications already stored on
        /// the elements are not removed here.
        /// </summary>
        private void ClearErrorsInternal(string componentId)
        {
            // Create a new notification to remove the errors which are to be removed.

            var newNotifications = new NotificationCollection();

            foreach (Notification notification in _Notifications)
            {
                // Every kept entry is re-added through AddError, whatever its original type.
                if (String.Compare(notification.Key, componentId, StringComparison.InvariantCulture) != 0)
                    newNotifications.AddError(notification);
            }

            // Anyone still holding the old collection through Notifications keeps the old
            // contents.
            _Notifications = newNotifications;
        }

        private void ClearErrorsInternal()
        {
            // Clears every kind of message, not only errors.
            _Notifications.ClearAllNotifications();
        }

        private void ClearWarningsInternal()
        {
            _Notifications.RemoveAllWarnings();
        }
        #endregion private methods
        private static Notification CreateNotification(FormElement element, string alias, string message, NotificationType type = NotificationType.Error)
        {
            // A null or empty alias gives the notification form without an alias.
            return String.IsNullOrEmpty(alias) ? new Notification(element.Id, message, type) : new Notification(element.Id, alias, message, type);
        }

        /// <summary>
        /// Gets the errors.
        /// </summary>
        /// <value>
        /// The errors.
        /// </value>
        public NotificationCollection Notifications
        {
            // Returns the current instance, which clearing by id replaces with a new one.
            get { return _Notifications; }
        }

        /// <summary>
        /// Throws instead of returning null, so the add methods never receive a null element.
        /// </summary>
        private FormElement FindElement(String componentId)
        {
            FormElement element = _QueryFacade.FindByIdAndCast<FormElement>(componentId);

            // The element was not found.
            if (element == null)
                throw new ElementNotFoundException(componentId);

            return element;
        }
    }
}
