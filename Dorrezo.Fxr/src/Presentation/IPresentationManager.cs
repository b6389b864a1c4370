using System;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
    /// <summary>
    /// Exposes methods to perform operations that are related to what is shown on the pages and how.
    /// </summary>
    public interface IPresentationManager : IDisposable
    {
        /// <summary>
        /// Renders a element on a form.
        /// </summary>
        /// <param name="page">The element.</param>
        void RenderView(Page page);

        /// <summary>
        /// Gives the currently displayed page the focus.
        /// </summary>
        /// <param name="control">The control to focus - if it was rendered.</param>
        void FocusControl(FormElement control);

        /// <summary>
        /// Gets or sets the page number.
        /// </summary>
        /// <value>The number.</value>
        int PageNumber { get; set; }

        /// <summary>
        /// Gets the display information.
        /// </summary>
        /// <value>The display information.</value>
        ViewSettings DisplayInformation { get; }

        /// <summary>
        /// Gets the displayed page.
        /// </summary>
        /// <value>The displayed page.</value>
        Page DisplayedPage { get; }

        /// <summary>
        /// Initializes the specified form by applying view settings.
        /// </summary>
        /// <param name="form">The form.</param>
        void InitSettings(Dorrezo.Fxr.Elements.IForm form);

        /// <summary>
        /// Refreshes the display info by reading the state of the view and gathering relevant information.
        /// </summary>
        void RefreshDisplayInformation();

        /// <summary>
        /// Forces an write to the form of any pending changes.
        /// </summary>
        void ForceWriteOfPendingChanges();

        /// <summary>
        /// Closes the view.
        /// </summary>
        /// <exception cref="PresentationManagerException">Is thrown if presentationmanager has no active view.</exception>
        void CloseView();

        /// <summary>
        /// Determines whether that a view is open an active.
        /// </summary>
        bool HasActiveView { get; }
    }
}
