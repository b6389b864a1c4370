/*
 * Collects validation notifications into four separate lists: errors, warnings, questions and
 * informations. Every add path goes through one of the four single-item Add methods. Each of those
 * sets the notification's Type to match its list and skips duplicates. Read access comes in two
 * forms. The per-category properties wrap the live lists, while Notifications and the enumerator
 * work on a fresh combined copy. That copy is ordered errors, warnings, questions, informations.
 * Removal is by index within one category, or by clearing warnings or everything.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Class used for storing attribute notifications during execution of individual validator
    /// attribute checks.
    /// </summary>
    [System.Serializable]
    public sealed class NotificationCollection : IEnumerable<Notification>
    {
        #region Constructors

        public NotificationCollection()
        {
        }

        /// <summary>
        /// Sorts the given notifications into categories through Insert, so each keeps the category
        /// it already has.
        /// </summary>
        public NotificationCollection(IEnumerable<Notification> notifications)
        {
            Guard.ArgumentNotNull(notifications, "notifications");
            Insert(notifications);
        }

        #endregion


        #region Insert Methods

        /// <summary>
        /// Each notification is routed by its own flags, tested in the order error, warning,
        /// question, information. The first flag that matches decides the list. A notification with
        /// none of the four set is dropped without notice. Duplicates are filtered by the Add
        /// methods.
        /// </summary>
        public void Insert(IEnumerable<Notification> notifications)
        {
            Guard.ArgumentNotNull(notifications, "notifications");

            foreach (Notification notification in notifications)
            {
                if(notification.IsError)
                    AddError(notification);
                else if (notification.IsWarning)
                    AddWarning(notification);
                else if (notification.IsQuestion)
                    AddQuestion(notification);
                else if (notification.IsInformation)
                    AddInformation(notification);

            }
        }
        #endregion

        #region AddErrors Methods

        /// <summary>
        /// The passed instance is changed in place. A notification of any other type becomes an
        /// Error, so the caller's object now reports IsError. An instance the list already Contains
        /// (by Equals) is not added a second time.
        /// </summary>
        public void AddError(Notification notification)
        {
            Guard.ArgumentNotNull(notification, "notification");
            if (!notification.IsError)
                notification.Type = NotificationType.Error;
            // IsError is read again after the assignment, so the add happens only if setting Type
            // actually made the notification an error.
            if (!_Errors.Contains(notification) && notification.IsError)
                _Errors.Add(notification);
        }

        /// <summary>
        /// Same pattern as AddError: the instance is retyped to Warning, then added unless already
        /// present.
        /// </summary>
        public void AddWarning(Notification notification)
        {
            Guard.ArgumentNotNull(notification, "notification");
            if (!notification.IsWarning)
                notification.Type = NotificationType.Warning;
            if (!_Warnings.Contains(notification) && notification.IsWarning)
                _Warnings.Add(notification);
        }

        /// <summary>
        /// Same pattern as AddError: the instance is retyped to Information, then added unless
        /// already present.
        /// </summary>
        public void AddInformation(Notification notification)
        {
            Guard.ArgumentNotNull(notification, "notification");
            if (!notification.IsInformation)
                notification.Type = NotificationType.Information;
            if (!_Informations.Contains(notification) && notification.IsInformation)
                _Informations.Add(notification);
        }

        /// <summary>
        /// Same pattern as AddError: the instance is retyped to Question, then added unless already
        /// present.
        /// </summary>
        public void AddQuestion(Notification notification)
        {
            Guard.ArgumentNotNull(notification, "notification");
            if (!notification.IsQuestion)
                notification.Type = NotificationType.Question;
            if (!_Questions.Contains(notification) && notification.IsQuestion)
                _Questions.Add(notification);
        }

        #endregion

        #region AddsErrors Methods

        /// <summary>
        /// Unlike Insert, this retypes every item as an error whatever its original type. The same
        /// holds for the three bulk methods that follow, each with its own category.
        /// </summary>
        public void AddErrors(IEnumerable<Notification> notifications)
        {
            Guard.ArgumentNotNull(notifications, "notifications");

            foreach (Notification notification in notifications)
                AddError(notification);
        }
        public void AddWarnings(IEnumerable<Notification> notifications)
        {
            Guard.ArgumentNotNull(notifications, "notifications");

            foreach (Notification notification in notifications)
                AddWarning(notification);
        }
        public void AddQuestions(IEnumerable<Notification> notifications)
        {
            Guard.ArgumentNotNull(notifications, "notifications");

            foreach (Notification notification in notifications)
                AddQuestion(notification);
        }
        public void AddInformations(IEnumerable<Notification> notifications)
        {
            Guard.ArgumentNotNull(notifications, "notifications");

            foreach (Notification notification in notifications)
                AddInformation(notification);
        }

        #endregion

        #region RemoveAt Methods
        /// <summary>
        /// An index equal to or above the error count is ignored without notice. A valid removal
        /// shifts the later errors down one place. For example, removing index 0 from three errors
        /// leaves the old index 1 at index 0.
        /// </summary>
        public void RemoveErrorAt(int ErrorIndex)
        {
            if ((_Errors != null) && (_Errors.Count > ErrorIndex))
            {
                _Errors.RemoveAt(ErrorIndex);
            }
        }
        public void RemoveWarningAt(int WarningIndex)
        {
            if ((_Warnings != null) && (_Warnings.Count > WarningIndex))
            {
                _Warnings.RemoveAt(WarningIndex);
            }
        }
        /// <summary>
        /// Only warnings have a clear-all method. Use ClearAllNotifications to empty every
        /// category.
        /// </summary>
        public void RemoveAllWarnings()
        {
            if ((_Warnings != null) && (_Warnings.Count > 0))
            {
                _Warnings.Clear();
            }
        }
        public void RemoveInformationAt(int InformationIndex)
        {
            if ((_Informations != null) && (_Informations.Count > InformationIndex))
            {
                _Informations.RemoveAt(InformationIndex);
            }
        }
        public void RemoveQuestionAt(int QuestionIndex)
        {
            if ((_Questions != null) && (_Questions.Count > QuestionIndex))
            {
                _Questions.RemoveAt(QuestionIndex);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Builds the full combined list on each call just to test whether it has any entries.
        /// </summary>
        public bool ContainsNotifications
        {
            get
            {
                return (Notifications.Count > 0);
            }
        }

        public bool ContainsErrors
        {
            get
            {
                return (_Errors.Count > 0);
            }
        }

        public bool ContainsWarnings
        {
            get
            {
                return (_Warnings.Count > 0);
            }
        }
        public bool ContainsQuestions
        {
            get
            {
                return (_Questions.Count > 0);
            }
        }
        public bool ContainsInformations
        {
            get
            {
                return (_Informations.Count > 0);
            }
        }
        /// <summary>
        /// Equals the sum of the four category counts, computed by building the combined list.
        /// </summary>
        public int CountNotifications
        {
            get
            {
                return Notifications.Count;
            }
        }
        public int CountErrors
        {
            get
            {
                return _Errors.Count;
            }
        }

        public int CountWarnings
        {
            get
            {
                return _Warnings.Count;
            }
        }

        public int CountQuestions
        {
            get
            {
                return _Questions.Count;
            }
        }
        public int CountInformations
        {
            get
            {
                return _Informations.Count;
            }
        }

        /// <summary>
        /// ReadOnlyCollection wraps the live list without copying. Later adds and removals show
        /// through a wrapper obtained earlier, but callers cannot change the list through it.
        /// </summary>
        public ReadOnlyCollection<Notification> Errors
        {
            get
            {
                return new ReadOnlyCollection<Notification>(_Errors);
            }
        }

        public ReadOnlyCollection<Notification> Warnings
        {
            get
            {
                return new ReadOnlyCollection<Notification>(_Warnings);
            }
        }

        public ReadOnlyCollection<Notification> Questions
        {
            get
            {
                return new ReadOnlyCollection<Notification>(_Questions);

            }
        }

        public ReadOnlyCollection<Notification> Informations
        {
            get
            {
                return new ReadOnlyCollection<Notification>(_Informations);

            }
        }
        /// <summary>
        /// Builds a new list on every call, in the fixed order errors, warnings, questions,
        /// informations. For example, with one error and two warnings, index 0 is the error and
        /// indexes 1–2 are the warnings. Unlike the category properties, this result is a snapshot
        /// and does not follow later changes.
        /// </summary>
        public ReadOnlyCollection<Notification> Notifications
        {
            get
            {
                List<Notification> all = new List<Notification>();
                all.AddRange(_Errors);
                all.AddRange(_Warnings);
                all.AddRange(_Questions);
                all.AddRange(_Informations);
                return new ReadOnlyCollection<Notification>(all);
            }
                
        }
        #endregion

        /// <summary>
        /// Enumerates the combined snapshot. Code inside a foreach may therefore add or remove
        /// notifications without disturbing the enumeration.
        /// </summary>
        public IEnumerator<Notification> GetEnumerator()
        {
            ReadOnlyCollection<Notification> temp = this.Notifications;
            return temp.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #region Member Variables

        /// <summary>
        /// The four backing lists are created with the object and never reassigned, so they are
        /// never null.
        /// </summary>
        private readonly List<Notification> _Warnings = new List<Notification>();

        private readonly List<Notification> _Errors = new List<Notification>();

        private readonly List<Notification> _Questions = new List<Notification>();

        private readonly List<Notification> _Informations = new List<Notification>();
       #endregion
        /// <summary>
        /// Empties all four lists. Wrappers from the category properties become empty too, but
        /// earlier Notifications snapshots keep their items.
        /// </summary>
        public void ClearAllNotifications()
        {
            _Errors.Clear();
            _Warnings.Clear();
            _Questions.Clear();
            _Informations.Clear();
        }
    }
}
