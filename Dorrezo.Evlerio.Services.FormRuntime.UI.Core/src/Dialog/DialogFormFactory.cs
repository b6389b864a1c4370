namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.Dialog
{
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Presentation;

    using StructureMap;

    /// <summary>
    ///     The dialog form factory.
    /// </summary>
    public class DialogFormFactory : AbstractFormFactory
    {
        #region Constructors and Destructors

        public DialogFormFactory( 
            IFormRuntimeIntegrationService integrationService,
            IFormTemplateAgent registry, 
            IFormEntityAgent entityService,
            IAutoCompleteCustomEntriesService autoCompleteAgent)
            : base(integrationService, registry, entityService, autoCompleteAgent)
        {
        }

        #endregion
        #region Public Methods and Operators

        /// <summary>
        ///     Will be overridden in the derived instances in order to create the appropriate
        ///     form presenter, that handles the different type of views as it's owner.
        /// </summary>
        /// <param name="config">
        ///     Form's configuration provided by the client.
        /// </param>
        /// <returns>
        ///     The actual (derived) presenter instance in resopnse to the underlying client configuration.
        /// </returns>
        public override sealed FormPresenter CreatePresenter(FormConfiguration config)
        {
            // The presenter comes from the StructureMap container, so its dependencies are
            // supplied there; the view is created by hand to join the two.
            var presenter = ObjectFactory.GetInstance<DialogFormPresenter>();
            var view = new DialogForm(presenter);

            // The window state must be set before the view is shown; DialogForm never changes it
            // again.
            if (config.Maximized)
            {
                view.WindowState = FormWindowState.Maximized;
            }

            // The view is attached only after it is fully set up, so the presenter never works
            // with a half-built dialog.
            presenter.View = view;

            return presenter;
        }
        #endregion
    }
}
