namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Marks a component as being able to support the "suspension" notion.
    /// </summary>
    public interface ISupportSuspension
    {
        /// <summary>
        /// Suspends oncoming notifications.
        /// </summary>
        void SuspendNotifications();

        /// <summary>
        /// Resumes oncoming notifications.
        /// </summary>
        void ResumeNotifications();

        /// <summary>
        /// Determines whether notifications is suspended
        /// </summary>
        /// <value><c>true</c> if this instance is suspended; otherwise, <c>false</c>.</value>
        bool IsSuspended { get; }
    }
}
