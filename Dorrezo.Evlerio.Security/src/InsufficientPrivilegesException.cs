using System;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Exception thrown when a user does not have the group rights
    /// that are nescessary for an action.
    /// </summary>
    public class InsufficientPrivilegesException : SystemException
    {
        /// <summary>
        /// Every constructor sets this; the two shorter ones take whoever
        /// World.Instance.CurrentUser is at the moment the exception is created.
        /// </summary>
        public User ConcernedUser { get; set; }
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="InsufficientPrivilegesException"/> class.
        /// </summary>
        /// <param name="message">The message text displayed to the
        /// user.</param>
        public InsufficientPrivilegesException(string message)
            : base(message)
        {
            // Captured at construction rather than when caught, so a later user switch does not
            // change it.
            this.ConcernedUser = World.Instance.CurrentUser;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="InsufficientPrivilegesException"/> class.
        /// </summary>
        /// <param name="message">The message text displayed to the
        /// user.</param>
        /// <param name="innerException">The inner exception.</param>
        public InsufficientPrivilegesException(string message,
            Exception innerException)
            : base(message, innerException)
        {
            this.ConcernedUser = World.Instance.CurrentUser;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="InsufficientPrivilegesException"/> class with a message
        /// for that this exception is thrown and the concerned user who threw this exception.
        /// </summary>
        /// <param name="message">Message text which explains the exception.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="concernedUser">The concerned user.</param>
        public InsufficientPrivilegesException(string message, Exception innerException, User concernedUser)
            : base(message, innerException)
        {
            // Use this overload when the check concerned a user other than the current one; null
            // is stored as given.
            this.ConcernedUser = concernedUser;
        }
    }
}
