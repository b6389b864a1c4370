/*
 * Presenter that shows a form inside a child window by passing every display request to an
 * IChildWindowLayoutManager, keyed by the presenter's InstanceId. Showing hands the whole
 * presenter to the manager. Closing, activating, caption updates and state queries pass only the
 * id, so the manager must have stored the window under that same id when it was created.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Presentation;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Common;
using Dorrezo.Fxr.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ChildWindow
{
    /// <summary>
    /// Presenter for displaying a Form in a ChildWindow
    /// </summary>
    public class ChildWindowFormPresenter : FixedViewFormPresenter
    {
        #region Private - Fields

        /// <summary>
        /// Set once in the constructor and never null after it, so the overrides below can call it
        /// without checks.
        /// </summary>
        private IChildWindowLayoutManager _LayoutManager;

        #endregion

        /// <summary>
        /// Ctor for creating a new Presenter.
        /// </summary>
        /// <param name="userInterfaceService"></param>
        /// <param name="layoutManager"></param>
        /// <param name="printGateway"></param>
        /// <param name="integrationService"></param>
        public ChildWindowFormPresenter(IUIService userInterfaceService, IChildWindowLayoutManager layoutManager, IPrintGateway printGateway, IFormRuntimeIntegrationService integrationService)
            : base(userInterfaceService, printGateway, integrationService)
        {
            // Fails at construction rather than on the first show or close call.
            Guard.ArgumentNotNull(layoutManager, "layoutManager");

            _LayoutManager = layoutManager;
        }

        protected override void CloseViewInternal()
        {
            _LayoutManager.CloseChildWindow( InstanceId);
        }

        #region Event Handling

		/// <summary>
		/// The base handler runs first. The caption is then sent to the layout manager only while
		/// the view is displayed, so a window the manager is not showing is never asked to change
		/// its caption.
		/// </summary>
		protected override void OnRenderUpdate(object sender, ViewEventArgs<Control> renderArgs)
        {
            base.OnRenderUpdate(sender, renderArgs);

            if (ViewIsDisplayed)
            {
                _LayoutManager.UpdateChildWindowCaption(InstanceId, CreateCaption());
            }
        }

        #endregion

        /// <summary>
        /// Visibility is decided by whether the manager holds a child window for this InstanceId,
        /// not by the form control itself.
        /// </summary>
        protected override bool DetermineDisplayState()
        {
            return _LayoutManager.IsDisplayingChildWindow( InstanceId );
        }

        /// <summary>
        /// This makes the same query as DetermineDisplayState, so a child window that is displayed
        /// always counts as active.
        /// </summary>
        protected sealed override bool DetermineActiveState()
        {
            return _LayoutManager.IsDisplayingChildWindow( InstanceId );
        }

        /// <summary>
        /// The manager receives the presenter rather than its id, so it can read the view and
        /// caption it needs to build the window.
        /// </summary>
        protected override void ShowViewInternal()
        {
            _LayoutManager.CreateChildWindow(this);
        }

        protected override void BringViewToFrontInternal()
        {
            _LayoutManager.ActivateChildWindow(InstanceId);
        }
    }
}
