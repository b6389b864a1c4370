using System;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
    /// <summary>
    /// Exposes methods to perform operations that are related to what is shown on the pages and how.
    /// </summary>
    /// <typeparam name="TViewBaseControl">Type of the view.</typeparam>
    public interface IPresentationManager<TViewBaseControl> : IPresentationManager where TViewBaseControl : class
    {
        /// <summary>
        /// Gets the active view.
        /// </summary>
        /// <value>The view.</value>
        TViewBaseControl ActiveView { get; }

        /// <summary>
        /// Occurs when a view has been rendered by this presentation manager.
        /// </summary>
        event EventHandler<ViewEventArgs<TViewBaseControl>> ViewRendered;

        /// <summary>
        /// Occurs when a view is about to be closed.
        /// </summary>
        event EventHandler ViewUnloading;
    }
}
