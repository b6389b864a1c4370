using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Fxr.Foundation;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ExternalView
{
    /// <summary>
    /// FormFactory creating a render control wrapped inside a IViewContainerView
    /// and an IViewContainerPresenter.
    /// Or to be more specific; this factory creates a IViewContainerPresenter
    /// with the RenderControl as its view.
    /// </summary>
    public class ExternalViewFormFactory : AbstractFormFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalViewFormFactory"/> class.
        /// </summary>
        /// <param name="integrationService"></param>
        /// <param name="registry">The registry.</param>
        /// <param name="entityService">The forms service.</param>
        /// <param name="autoCompleteAgent"></param>
        public ExternalViewFormFactory(IFormRuntimeIntegrationService integrationService, IFormTemplateAgent registry,
            IFormEntityAgent entityService, IAutoCompleteCustomEntriesService autoCompleteAgent)
            : base(integrationService, registry, entityService, autoCompleteAgent)
        {
        }

        /// <summary>
        /// Creates a new FormPresenter specific for the wrapped control.
        /// </summary>
        /// <returns></returns>
        public override FormPresenter CreatePresenter(FormConfiguration config)
        {
            // The container comes from the configuration; the ViewContainer setter throws if it is
            // null.
            ExternalViewFormPresenter presenter = ObjectFactory.GetInstance<ExternalViewFormPresenter>();

            presenter.View = new FormControl(presenter);
            presenter.ViewContainer = config.CustomViewContainer;

            return presenter;
        }
    }
}
