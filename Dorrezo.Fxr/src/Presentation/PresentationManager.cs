using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Presentation
{
	/// <summary>
	/// Defines a meaningfull base type from which <see cref="IPresentationManager{TViewBaseControl}"/>
	/// implementations can extend.
	/// </summary>
	/// <typeparam name="TViewBaseControl">
	/// The type of the view control that is base for all views.
	/// </typeparam>
	public abstract class PresentationManager<TViewBaseControl>
		: IPresentationManager<TViewBaseControl> where TViewBaseControl : class
	{
		#region Private fields

		/// <summary>
		/// _IsDisposing is true only while Dispose(true) runs and stops UnloadView from raising
		/// ViewUnloading. _IsDisposed makes every guarded member throw ObjectDisposedException.
		/// </summary>
		private bool _IsDisposing;
		private bool _IsDisposed;
		private TViewBaseControl _ActiveView;
		private ViewSettings _DisplaySettings;
		private Page _DisplayedPage;
		private IForm _Form;
		private int _PageNumber;

		#endregion

		#region Protected abstract methods

		/// <summary>
		/// Invoked when a <see cref="Page"/> should be rendered.
		/// </summary>
		/// <param name="page">
		/// The <see cref="Page"/> to render.
		/// </param>
		/// <returns>
		/// The resulting rendering.
		/// </returns>
		protected abstract TViewBaseControl OnRenderView(Page page);

		/// <summary>
		/// Invoked when a view should be focused on a specific control.
		/// </summary>
		/// <param name="control">
		/// The control on which the view should be focueed.
		/// </param>
		protected abstract void OnFocusControl(FormElement control);

		#endregion

		#region IPresentationManager<TViewBaseControl> Members

		/// <summary>
		/// Gets the active view rendering.
		/// </summary>
		public TViewBaseControl ActiveView
		{
			get
			{
				// Guard
				ThrowOnAllreadyDisposed();

				return _ActiveView;
			}
		}

		#endregion

		#region IViewRenderer Members

		/// <summary>
		/// Invoked when a view has been rendered.
		/// </summary>
		public event EventHandler<ViewEventArgs<TViewBaseControl>> ViewRendered;

		/// <summary>
		/// Invoked when a view is unloading.
		/// </summary>
		public event EventHandler ViewUnloading;

		/// <summary>
		/// Gets or sets the page number.
		/// </summary>
		/// <remarks>
		/// Gets the display number for the page currently being displayed.
		/// Sets the display number of the page the developer wish to display by default.
		/// </remarks>
		public int PageNumber
		{
			// Before InitSettings stores 1, _PageNumber is zero and the displayed page's own
			// number is reported. The setter never stores zero.
			get 
			{
				// By default we render the first page display number
				return _PageNumber == 0 && _DisplayedPage != null ? _DisplayedPage.Number : _PageNumber;
			}
			// Values below 1 are ignored without error, so the previous number stays in place.
			set 
			{
				// Only non-negative numbers
				if (value >= 1)
				{
					_PageNumber = value;
				}
			}
		}

		/// <summary>
		/// Renders the view.
		/// </summary>
		/// <param name="page">The page to render.</param>
		public void RenderView(Page page)
		{
			// Guard
			Guard.ArgumentNotNull(page, "page");
			ThrowOnAllreadyDisposed();
			// RenderView requires InitSettings to have run and not been undone by CloseView.
			// Passing the Page instance that is already displayed returns at once, with no render,
			// unload or events.
			ThrowOnMissingDisplaySettings();

			// Determine if the same page is attempted rendered again
			if (_DisplayedPage == page) return;

			// Render view
			TViewBaseControl renderResult = OnRenderView(page);

			// Verify renderer result
			ThrowOnInvalidRenderResult(renderResult);

			// The nested finally blocks keep state consistent when unloading throws. The new view
			// still becomes active and the page and settings are still updated, but the exception
			// then skips the rendered event.
			try
			{
				try
				{
					// Remember the active view
					TViewBaseControl localActiveView = _ActiveView;

					// Unload
					UnloadView(localActiveView);
					_ActiveView = default(TViewBaseControl);
				}
				finally
				{
					// Set new active view
					_ActiveView = renderResult;
				}
			}
			finally
			{	// Update display settings
				// Example: with _PageNumber 3, PreviousPage becomes 2 and CurrentPage 3. With
				// _PageNumber 1, PreviousPage becomes 0, meaning none.
				_DisplaySettings.PreviousPage = _PageNumber > 1 ? _PageNumber - 1 : 0;
				// The CurrentPage setter validates against PagesTotal and raises all page change
				// notifications.
				_DisplaySettings.CurrentPage = _DisplaySettings.PagesTotal == 0 ? 0 : _PageNumber;
				_DisplaySettings.PageSize = page.Size;
				_DisplayedPage = page;
			}

			// Rendered logic
			OnViewRenderedInternal(_ActiveView, _DisplaySettings);
			OnPageChanged(_Form, _DisplaySettings);
		}

		/// <summary>
		/// Invoked when the displayed page has changed.
		/// </summary>
		/// <param name="form"></param>
		/// <param name="settings"></param>
		private void OnPageChanged(IForm form, ViewSettings settings)
		{
		}

		/// <summary>
		/// Gets the active view display information.
		/// </summary>
		public ViewSettings DisplayInformation
		{
			get
			{
				ThrowOnAllreadyDisposed();

				return _DisplaySettings;
			}
		}

		/// <summary>
		/// Gets the displayed page.
		/// </summary>
		public Page DisplayedPage
		{
			get
			{
				ThrowOnAllreadyDisposed();

				return _DisplayedPage;
			}
		}

		/// <summary>
		/// Initializes the display settings for the specified FXR application <see cref="Form"/>.
		/// </summary>
		/// <remarks>
		/// Cannot be called if the display settings have already been initialized using this method.
		/// </remarks>
		/// <param name="form">
		/// The FXR application <see cref="Form"/> for which to initialize display settings.
		/// </param>
		public void InitSettings(IForm form)
		{
			// Guard
			Guard.ArgumentNotNull(form, "form");
			ThrowOnAllreadyDisposed();
			// Settings can be initialised again only after CloseView has cleared them.
			ThrowOnAlreadyInitializedSettings();

			_Form = form;
			_PageNumber = 1;

			// Example: a form with 5 visible pages starts on page 1 of 5.
			_DisplaySettings = new ViewSettings(form.VisiblePagesTotal == 0 ? 0 : 1, form.VisiblePagesTotal);

			// The manager is registered under the form's InternalGuid. Dispose removes that entry.
			PresentationManagerStack.Add(_Form.InternalGuid, this);
		}

		/// <summary>
		/// Refreshes the display information for the currently active view.
		/// </summary>
		public void RefreshDisplayInformation()
		{
			// Guard
			ThrowOnAllreadyDisposed();
			ThrowOnMissingDisplaySettings();

			// Reload the display settings
			_DisplaySettings.ReloadSettings();
		}

		/// <summary>
		/// Focus a specific control in the view.
		/// </summary>
		/// <remarks>
		/// Forwards the call to a control focus subscriber.
		/// </remarks>
		/// <param name="control">
		/// The control on which to focus.
		/// </param>
		public void FocusControl(FormElement control)
		{
			// Guard
			Guard.ArgumentNotNull(control, "control");
			ThrowOnAllreadyDisposed();
			ThrowOnMissingDisplaySettings();

			// Add focus logic
			OnFocusControl(control);
		}

		/// <summary>
		/// Forces any pending changes from the active view into the FXR application form.
		/// </summary>
		/// <remarks>
		/// Base implementation does nothing.
		/// </remarks>
		public void ForceWriteOfPendingChanges()
		{
			// Unlike FocusControl and RefreshDisplayInformation, this does not require display
			// settings.
			ThrowOnAllreadyDisposed();

			// Subclass responsibility
			OnForceWriteOfPendingChanges();
		}

		/// <summary>
		/// Invoked when pending view changes should be forcibly pushed into the data model.
		/// </summary>
		protected virtual void OnForceWriteOfPendingChanges()
		{
		}

		/// <summary>
		/// Closes the active view, if any, and releases allocated resources.
		/// </summary>
		/// <remarks>
		/// Because all but the <see cref="IPresentationManager"/>s and <see cref="FormDispatcher"/>
		/// depend on the active views and their display information, this method <b>closes</b>
		/// the active view as well.
		/// </remarks>
		public void CloseView()
		{
			ThrowOnAllreadyDisposed();

			// Remember active view
			TViewBaseControl localActiveView = _ActiveView;

			// Prepare view for unloading
			if (localActiveView != null)
			{
				// Reached only with an active view. Otherwise CloseView changes nothing and the
				// display settings are kept.
				UnloadView(localActiveView);

				// Clear display information and active view.
				_ActiveView = default(TViewBaseControl);
				_DisplayedPage = null;
				// Afterwards, members that need display settings throw until InitSettings runs
				// again.
				_DisplaySettings = null;
			}
		}

		/// <summary>
		/// Determines if there is an active view.
		/// </summary>
		public bool HasActiveView
		{
			get
			{
				// Guard
				ThrowOnAllreadyDisposed();

				return _ActiveView != null;
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Frees all resources allocated by this <see cref="IPresentationManager"/>.
		/// </summary>
		public void Dispose()
		{
			// Repeated calls do nothing. _IsDisposed is set only after Dispose(true) returns, so
			// if Dispose throws, the object is not marked disposed and can be disposed again.
			if (!_IsDisposed)
			{
				try
				{
					_IsDisposing = true;

					// Dispose
					Dispose(true);

					// Supress finalization
					GC.SuppressFinalize(this);

					// Set flag
					_IsDisposed = true;
				}
				finally
				{
					_IsDisposing = false;
				}
			}
		}

		/// <summary>
		/// Invoked when this <see cref="IPresentationManager"/> needs to perform work that complies with the disposal pattern.
		/// </summary>
		/// <param name="disposing">
		/// Is <b>true</b> when called from the public <see cref="Dispose()"/> method.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_ActiveView != null)
				{
					// Clear display settings
					_DisplayedPage = null;
					_DisplaySettings = null;

					try
					{
						// No more subscribers
						ViewRendered = null;
						// Subscribers are dropped before the view is unloaded. With _IsDisposing
						// set, no ViewUnloading is raised anyway.
						ViewUnloading = null;

						// Dispose view
						UnloadView(_ActiveView);
					}
					finally
					{
						// Clear active view
						_ActiveView = default(TViewBaseControl);

						// Clear preceding manager
						PresentationManagerStack.Remove(_Form.InternalGuid);
					}
				}
				else if (_Form != null)
				{
					// Clear preceding manager
					PresentationManagerStack.Remove(_Form.InternalGuid);
				}
			}
		}

		#endregion

		#region Events proxies

		/// <summary>
		/// Raises the <see cref="ViewRendered"/> event.
		/// </summary>
		/// <param name="view">
		/// The view that has been rendered.
		/// </param>
		/// <param name="settings">
		/// The settings used when rendering the <paramref name="view"/>.
		/// </param>
		protected virtual void OnViewRenderedInternal(TViewBaseControl view, ViewSettings settings)
		{
			// Guard
			Guard.ArgumentNotNull(view, "view");
			Guard.ArgumentNotNull(settings, "settings");

			// Subscribers?
			if (ViewRendered != null)
			{
				// Raise event
				ViewRendered(this, new ViewEventArgs<TViewBaseControl>(view, settings));
			}
		}

		/// <summary>
		/// Raises the <see cref="ViewUnloading"/> event.
		/// </summary>
		/// <param name="unloaded">
		/// The view that is unloading.
		/// </param>
		protected virtual void OnViewUnloading(TViewBaseControl unloaded)
		{
			// Subscribers?
			if (ViewUnloading != null)
			{
				// Raise event 
				ViewUnloading(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Private implementation

		/// <summary>
		/// ViewUnloading is raised inside the using block, so subscribers see the view before it is
		/// disposed. A null view, as on the first render, disposes nothing but outside Dispose
		/// still raises the event.
		/// </summary>
		private void UnloadView(TViewBaseControl view)
		{
			using (view as IDisposable)
			{
				// Determine if unloaded event should be raised or not
				if (!_IsDisposing) OnViewUnloading(view);
			}
		}

		#endregion

		#region ISynchronized and IDisposable Members

		/// <summary>
		/// Determines if this <see cref="IPresentationManager"/> has been disposed of.
		/// </summary>
		public bool IsDisposed
		{
			get { return this._IsDisposed; }
		}

		#endregion

		#region Argument validation

		private void ThrowOnAllreadyDisposed()
		{
			/* Guard */
			if (_IsDisposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private void ThrowOnMissingDisplaySettings()
		{
			/* Guard */
			if (_DisplaySettings == null)
				throw new InvalidOperationException(SR.ViewSettingsNotInitialized);
		}

		private void ThrowOnAlreadyInitializedSettings()
		{
			/* Guard */
			if (_DisplaySettings != null)
				throw new InvalidOperationException(SR.ViewSettingsAlreadyInitialized);
		}

		private static void ThrowOnInvalidRenderResult(TViewBaseControl renderResult)
		{
			/* Guard */
			if (renderResult == null)
				throw new InvalidOperationException(SR.InvalidRendererResult);
		}
		#endregion
	}
}
