using System;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Presentation
{
    /// <summary>
    /// Exposes methods to involve in client-specific view operations.
    /// </summary>
    /// <typeparam name="TViewBaseControl"></typeparam>
    public interface IClientForm<TViewBaseControl, TIdentity>
        : IPersistenceEnabledForm<TIdentity>, IForm, IComponentQueryable, IDisposable, ISupportSuspension where TViewBaseControl : class
    {
        /// <summary>
        /// Disables the all view elements.
        /// </summary>
        void DisableAllViewElements();

        /// <summary>
        /// Enables the all view elements.
        /// </summary>
        void EnableAllViewElements();

        /// <summary>
        /// Determines whether that a view is open an active.
        /// </summary>
        bool HasActiveView { get; }

        /// <summary>
        /// Gets the active view.
        /// </summary>
        /// <value>The view.</value>
        TViewBaseControl ActiveView { get; }

        /// <summary>
        /// Performs a set of generic view operations.
        /// </summary>
        /// <param name="operation">The operation.</param>
        void PerformViewOperation(ViewOperation operation);

        /// <summary>
        /// Gets the currently displayed page.
        /// </summary>
        /// <value>The currently displayed page.</value>
        Page CurrentlyDisplayedPage { get; }

        /// <summary>
        /// Gets the displayed page.
        /// </summary>
        /// <value>The displayed page.</value>
        Nullable<int> NumberOfDisplayedPage { get; }

        /// <summary>
        /// Gets the display settings of the form.
        /// </summary>
        /// <value>The display settings.</value>
        ViewSettings DisplaySettings { get; }

        /// <summary>
        /// Occurs before page is rendered
        /// </summary>
        event EventHandler ViewOnloading;

        /// <summary>
        /// Occurs when the form has been rendered.
        /// </summary>
        event EventHandler<ViewEventArgs<TViewBaseControl>> ViewRendered;
    }
}
