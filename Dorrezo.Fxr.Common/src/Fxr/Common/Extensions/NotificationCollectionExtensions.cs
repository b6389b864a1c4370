using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class NotificationCollectionExtensions
    {
        #region Methods
        /// <summary>
        /// Retrieves a string with all error messages.
        /// Each message separated by end of line.
        /// </summary>
        /// <param name="collection"></param>
        /// <returns>A message string.</returns>
        public static string GetErrorMessages(this NotificationCollection collection)
        {
            // Each error message ends with a line break, including the last; an empty error list
            // gives an empty string.
            Guard.ArgumentNotNull(collection, "collection");
            Guard.ArgumentNotNull(collection.Errors, "collection.errors");

            StringBuilder builder = new StringBuilder();
            foreach (Notification error in collection.Errors)
            {
                builder.AppendLine(error.Message);
            }

            return builder.ToString();
        }

        #endregion
    }
}
