using Dorrezo.Common;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Presentation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Used for the event fired when the form has changed to a diferent page.
    /// </summary>
    public class PageChangedEventArgs : FormEventArgs
    {
        private readonly ViewSettings _Settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageChangedEventArgs"/> class.
        /// </summary>
        /// <param name="form">
        /// Identifies the form whose page changed. <paramref name="form"/> cannot be <b>null</b>
        /// </param>
        /// <param name="settings">The new view settings.</param>
        public PageChangedEventArgs(IForm form, ViewSettings settings)
            : base(form, settings)
        {
            // Both guards run after the base constructor has already received the arguments, so
            // the base sees null before these checks.
            Guard.ArgumentNotNull(settings, "settings");
            Guard.ArgumentNotNull(form, "form");

            _Settings = settings;
        }

        /// <summary>
        /// Gets the current page number.
        /// </summary>
        /// <value>The current page number.</value>
        public int CurrentPageNumber
        {
            // Read live from the settings on each access, not copied, so later changes to the
            // settings show up here.
            get { return _Settings.CurrentPage; }
        }

        /// <summary>
        /// Gets the prvious page number.
        /// </summary>
        /// <value>The previous page number.</value>
        public int PreviousPageNumber
        {
            get { return _Settings.PreviousPage; }
        }
    }
}
