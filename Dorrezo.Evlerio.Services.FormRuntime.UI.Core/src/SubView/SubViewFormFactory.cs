using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Fxr.Foundation;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView 
{
    /// <summary>
    /// Represents a forms factory for subview forms.
    /// </summary>
    public sealed class SubViewFormFactory : AbstractFormFactory
    {
        #region ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="SubViewFormFactory"/> class.
        /// </summary>
        /// <param name="integrationService"> </param>
        /// <param name="registry">The registry.</param>
        /// <param name="entityService">The forms service.</param>
        /// <param name="autoCompleteAgent">The auto completion service</param>
        public SubViewFormFactory(IFormRuntimeIntegrationService integrationService, IFormTemplateAgent registry,
            IFormEntityAgent entityService, IAutoCompleteCustomEntriesService autoCompleteAgent)
            : base(integrationService, registry, entityService, autoCompleteAgent)
        {
        }


        #endregion

        /// <summary>
        /// Creates a new IForm object with specific syntax
        /// </summary>
        /// <param name="config">The configuration.</param>
        /// <returns></returns>
        public override sealed FormPresenter CreatePresenter(FormConfiguration config)
        {
            // The presenter comes from the StructureMap container; the view is created here and
            // then wired to it both ways.
            SubViewFormPresenter presenter = ObjectFactory.GetInstance<SubViewFormPresenter>();

            SubViewForm sbWin = new SubViewForm(presenter);
            presenter.View = sbWin;

            return presenter;
        }
    }
}
