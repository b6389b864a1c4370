/*
 * Builds the presenter and view pair for a form shown in a child window. The presenter is resolved
 * from the StructureMap container, which supplies its constructor dependencies, and is then linked
 * to a new ChildWindowForm. The factory's constructor only forwards its services to the base
 * factory.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Infragistics.Shared;
using Dorrezo.Common;
using Dorrezo.Fxr;
using StructureMap;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ChildWindow
{
    /// <summary>
    /// Factory responsible for the creation of embedded Forms
    /// </summary>
    public class ChildWindowFormFactory : AbstractFormFactory
    {
        public ChildWindowFormFactory(IFormRuntimeIntegrationService integrationService, IFormTemplateAgent registry, IFormEntityAgent entityService, IAutoCompleteCustomEntriesService autoCompleteAgent) 
            : base(integrationService, registry, entityService, autoCompleteAgent)
        {
        }

        /// <summary>
        /// The incoming configuration is not read here; each call returns a new presenter whose
        /// View is already set.
        /// </summary>
        public sealed override Dorrezo.Evlerio.Services.FormRuntime.UI.Core.FormPresenter CreatePresenter(FormConfiguration config)
        {
            ChildWindowFormPresenter presenter = ObjectFactory.GetInstance<ChildWindowFormPresenter>();
            // The form gets the presenter in its constructor, and the next line sets the
            // presenter's View to this form, so each side refers to the other before the presenter
            // is returned.
            ChildWindowForm form = new ChildWindowForm(presenter);
            presenter.View = form;

            return presenter;
        }
    }
}
