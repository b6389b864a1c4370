/*
 * Presents a form inside a sub-view by delegating display, activation, captions and closing to an
 * ISubViewLayoutManager, passing the view itself as the handle for each call.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr.Presentation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView
{
    /// <summary>
    /// The subview form control. Responsible for displaying a
    /// FXR backed form.
    /// </summary>
    public sealed class SubViewFormPresenter : FixedViewFormPresenter
	{
        #region fields

        /// <summary>
        /// Required at construction and kept until Dispose clears it.
        /// </summary>
        private ISubViewLayoutManager _LayoutManager;

        #endregion

        #region ctors & detor

        /// <summary>
        /// Initializes a new instance of the <see cref="SubViewFormPresenter"/> class.
        /// </summary>
        /// <param name="viewService"> </param>
        /// <param name="layoutManager">The layout manager.</param>
        /// <param name="printGateway">Handels the printing per form sentivity for the printmanger</param>
        /// <param name="integrationService">Provides service integration.</param>
        public SubViewFormPresenter(IUIService viewService, 
            ISubViewLayoutManager layoutManager,
            IPrintGateway printGateway,
            IFormRuntimeIntegrationService integrationService)
            : base(viewService, printGateway, integrationService)
        {
            Guard.ArgumentNotNull(layoutManager, "layoutManager");
            _LayoutManager = layoutManager;
        }

        #endregion

        #region override methods
        protected override void CloseViewInternal()
        {
            // Closing removes the view from its parent child window.
            _LayoutManager.RemoveFromParentChildWindow(View);
        }

        protected override void OnRenderUpdate(object sender, ViewEventArgs<Control> renderArgs)
        {
            // The base handles the render update first; the caption is refreshed only while the
            // view is displayed.
            base.OnRenderUpdate(sender, renderArgs);
            if (ViewIsDisplayed)
            {
                _LayoutManager.UpdateViewCaption(View, CreateCaption());
            }
        }

        protected override bool DetermineDisplayState()
        {
            // Display and active states are asked of the layout manager each time rather than
            // tracked here.
            return _LayoutManager.IsDisplaying(View);
        }

        protected sealed override bool DetermineActiveState()
        {
            return _LayoutManager.IsActive(View);
        }

        protected sealed override void ShowViewInternal()
        {
            // Showing adds the view to the currently active child window, together with the
            // instance id and a freshly built caption.
            _LayoutManager.AddToActiveChildWindow(View, InstanceId, CreateCaption());
        }

        protected sealed override void ActivateViewInternal()
        {
            _LayoutManager.ActivateView(View);
        }

		protected sealed override void BringViewToFrontInternal()
		{
			// Bringing to front uses the same activation call as ActivateViewInternal.
			_LayoutManager.ActivateView(View);
	    }
        #endregion

        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
            }
            finally
            {
                // Cleared in finally so the reference is dropped even if base disposal throws.
                _LayoutManager = null;
            }
        }
	}

}
