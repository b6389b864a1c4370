/*
 * Presents a form whose window is managed by an external IViewContainer: showing, closing,
 * bringing to front and the visibility queries are all forwarded to that container. ShowView
 * receives the view object itself, while every other call identifies the form by InstanceId. The
 * container must be assigned through ViewContainer before any of these operations run.
 */
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ExternalView
{
    /// <summary>
    /// Represents a IViewContainerPresenter
    /// </summary>
    public class ExternalViewFormPresenter : FormPresenter
    {
        #region fields
        /// <summary>
        /// Null until assigned through ViewContainer, and null again after Dispose.
        /// </summary>
        private IViewContainer _ViewContainer;
        #endregion

        #region Constructors & destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalViewFormPresenter"/> class.
        /// </summary>
        /// <param name="printGateway">Handles the printing per form sentivity for the printmanger</param>
        /// <param name="integrationService"> Provides service integration.</param>
        public ExternalViewFormPresenter(IPrintGateway printGateway, IFormRuntimeIntegrationService integrationService) : base(printGateway, integrationService)
        {
        }

        #endregion

        #region Internal properties
        internal IViewContainer ViewContainer
        {
            set
            {
                // Null is rejected, so after a successful set the forwarding methods below have a
                // container to call.
                Guard.ArgumentNotNull(value, "value");
                _ViewContainer = value;
            }

            get
            {
                return _ViewContainer;
            }
        }
        #endregion

        #region FormPresenter Implementations
        protected override void CloseViewInternal()
        {
            _ViewContainer.CloseView(InstanceId);
        }

        protected override bool DetermineDisplayState()
        {
            // Display state is the container's visibility for this instance.
            return _ViewContainer.IsVisible(InstanceId);
        }

        protected sealed override bool DetermineActiveState()
        {
            // Active state uses the same visibility query, so a visible form always counts as
            // active.
            return _ViewContainer.IsVisible(InstanceId);
        }

        protected override void ShowViewInternal()
        {
            // Showing passes the view control itself, not the instance id the other calls use.
            _ViewContainer.ShowView(View);
        }

        protected override void BringViewToFrontInternal()
        {
            _ViewContainer.BringViewToFront(InstanceId);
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
                _ViewContainer = null;
            }
        }
    }
}
