using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ChildWindow;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Adapts the workspace layout manager to the sub-view and child-window layout contracts used
    /// by form views.
    /// </summary>
    public class LayoutManagerAdapter : ISubViewLayoutManager, IChildWindowLayoutManager
    {
        private EventHandler _SubViewLoaded;
        private readonly LayoutManagerBase _LayoutManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutManagerAdapter"/> class.
        /// </summary>
        /// <param name="layoutManager">The layout manager.</param>
        public LayoutManagerAdapter(LayoutManagerBase layoutManager)
        {
            Guard.ArgumentNotNull(layoutManager, nameof(layoutManager));
            _LayoutManager = layoutManager;
        }

        /// <summary>
        /// Adds to active child window.
        /// </summary>
        /// <param name="formView">The form.</param>
        /// <param name="key">The key.</param>
        /// <param name="caption">The caption.</param>
        public void AddToActiveChildWindow (IFormView formView, string key, string caption)
        {
            Guard.ArgumentNotNull (formView, nameof (formView));
            Guard.ArgumentNotNullOrEmptyString (key, nameof (key));
            Guard.ArgumentNotNullOrEmptyString (caption, nameof (caption));

            IChildWindow childwindow = _LayoutManager.ActiveChildWindow;
            // Adding needs a target window; without an active child window this throws rather than
            // dropping the view.
            if(childwindow == null) throw new InvalidOperationException(Resources.NoActiveChildWindow);
            // The handler is detached before it is attached, so repeated adds to one window keep a
            // single subscription.
            childwindow.SubViewLoaded -= SubViewLoaded;
            childwindow.SubViewLoaded += SubViewLoaded;
            // A view that is not a SubView is passed on as null.
            childwindow.AddSubView(key, formView as Dorrezo.Evlerio.Client.DocumentView.SubView, caption);
            childwindow.ActivateSubView(key);
        }

        private void SubViewLoaded(object sender, EventArgs e)
        {
            // The event reports the active sub-view of the active window, not the sender, so only
            // form views that end up active are passed on.
            Dorrezo.Evlerio.Client.DocumentView.SubView subView = _LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView is IFormView)
            {
                IFormView view = subView as IFormView;
                OnSubViewLoaded(view);
            }
        }
        /// <summary>
        /// Removes from parent child window.
        /// </summary>
        /// <param name="formView">The user control.</param>
        public void RemoveFromParentChildWindow(IFormView formView)
        {
            Guard.ArgumentNotNull(formView, nameof(formView));

            var childwindow = formView.Owner as IChildWindow;
            if (childwindow != null)
            {
                // After removal, the window's new active form view is activated, unless its key
                // still matches the removed one.
                childwindow.RemoveSubView(formView.Key);

                if (childwindow.ActiveSubView.IsNotNull() && !childwindow.ActiveSubView.Key.EqualsOrdinal(formView.Key))
                {
                    IFormView formViewContainer = childwindow.ActiveSubView as IFormView;
                    if (formViewContainer != null)
                        formViewContainer.Activate();
                }
            }

        }

        /// <summary>
        /// Updates the view caption.
        /// </summary>
        /// <param name="view">The form.</param>
        /// <param name="caption">The caption.</param>
        public void UpdateViewCaption(IFormView view, string caption)
        {
            Guard.ArgumentNotNull(view, nameof(view));
            Guard.ArgumentNotNullOrEmptyString(caption, nameof(caption));

            var childwindow = view.Owner as IChildWindow;
            if (childwindow != null)
            {
                childwindow.ChangeSubViewCaption(view.Key, caption);
            }
        }

        /// <summary>
        /// Determines whether form is displaying.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>
        /// 	<c>true</c> if displaying; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDisplaying(IFormView view)
        {
            // A view counts as displayed whenever it has an owner, whatever type the owner is.
            return view.Owner != null;
        }

        /// <summary>
        /// Determines whether given form is active.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>
        /// 	<c>true</c> if form is active; otherwise, <c>false</c>.
        /// </returns>
        public bool IsActive(IFormView view)
        {
            // Each link is checked for null so an empty workspace yields false instead of
            // throwing; keys compare with string equality.
            return view != null && view.Owner != null && _LayoutManager != null &&
                   _LayoutManager.ActiveChildWindow != null && _LayoutManager.ActiveChildWindow.ActiveSubView != null &&
                   _LayoutManager.ActiveChildWindow.ActiveSubView.Key != null &&
                   _LayoutManager.ActiveChildWindow.ActiveSubView.Key.Equals(view.Key);
        }

        /// <summary>
        /// Activates the view.
        /// </summary>
        /// <param name="view">The form.</param>
        public void ActivateView(IFormView view)
        {
            var childwindow = view.Owner as IChildWindow;
            if (childwindow != null)
            {
                // Brings the window forward only when it is not already active, then switches
                // sub-views only if needed.
                if (_LayoutManager.ActiveChildWindow != childwindow)
                {
                    childwindow.BringToFront();
                }

                if (view != childwindow.ActiveSubView)
                {
                    childwindow.ActivateSubView(view.Key);
                }
            }
        }

        /// <summary>
        /// Creates the child window.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void CreateChildWindow(ChildWindowFormPresenter presenter)
        {
            _LayoutManager.CreateChildWindow(new ChildWindowFormDocument(presenter));
        }

        /// <summary>
        /// Closes the child window.
        /// </summary>
        /// <param name="id">The id.</param>
        public void CloseChildWindow(string id)
        {
            Document formDocument = _LayoutManager.FindDocument(id);
            if (formDocument != null)
            {
                // The window is closed before the presenter is disconnected.
                formDocument.ChildWindow.Close();

                if(formDocument is ChildWindowFormDocument)
                    (formDocument as ChildWindowFormDocument).DisconnectPresenter();
            }
        }

        /// <summary>
        /// Updates the child window caption.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="caption">The caption.</param>
        public void UpdateChildWindowCaption(string id, string caption)
        {
            Document formDocument = _LayoutManager.FindDocument(id);
            if (formDocument != null)
            {
                // Caption updates only apply to form documents; other document kinds with the same
                // id are ignored.
                if (formDocument is ChildWindowFormDocument)
                    (formDocument as ChildWindowFormDocument).UpdateCaption();
            }
        }

        /// <summary>
        /// Determines whether [is displaying child window] [the specified id].
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        ///   <c>true</c> if [is displaying child window] [the specified id]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDisplayingChildWindow(string id)
        {
            return _LayoutManager.FindDocument(id) != null;
        }

        /// <summary>
        /// Activates the child window.
        /// </summary>
        /// <param name="id">The id.</param>
        public void ActivateChildWindow(string id)
        {
            Document formDocument = _LayoutManager.FindDocument(id);
            if (formDocument != null)
            {
                formDocument.ChildWindow.BringToFront();
            }
        }

        public void RegisterSubViewLoadedEventHandler(EventHandler handler)
        {
            if (handler !=null)
            {
                _SubViewLoaded += handler;
            }
        }

        public void DeregisterSubViewLoadedEventHandler(EventHandler handler)
        {
            if (handler != null)
            {
                _SubViewLoaded -= handler;
            }
        }

        /// <summary>
        /// Called when [sub view loaded].
        /// </summary>
        /// <param name="subView">The sub view.</param>
        private void OnSubViewLoaded(IFormView subView)
        {
            // The sender is the loaded form view, not the child window.
            _SubViewLoaded?.Invoke(subView,EventArgs.Empty);
        }
    }
}
