using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    /// <summary>The forms search's template tab: the form templates found for the search text.</summary>
    [ToolboxItem(false)]
    public class FormularsSearchChildWindowFormularTemplate : SearchChildWindow
    {
        public FormularsSearchChildWindowFormularTemplate()
        {
            SearchInputControlType = typeof(FormularsSearchInputControlFormularTemplate);
            SearchResultsControlType = typeof(FormularsSearchResultsControlFormularTemplate);
        }
    }

    /// <summary>The template tab's input: the search text.</summary>
    [ToolboxItem(false)]
    public class FormularsSearchInputControlFormularTemplate : SearchInputControl
    {
        public FormularsSearchInputControlFormularTemplate()
        {
            AddSearchInput("simple", SR.FormularsView_FormularSearch, typeof(FormularsSearchSimpleInputControl));
        }
    }
}
