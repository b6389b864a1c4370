using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    /// <summary>
    /// The forms search's patient tab: the current patient's forms, chosen in the patient tree,
    /// with their details beside the results.
    /// </summary>
    [ToolboxItem(false)]
    public class FormularsSearchChildWindowPatient : SearchChildWindow
    {
        public FormularsSearchChildWindowPatient()
        {
            SearchInputControlType = typeof(FormularsSearchInputControlPatient);
            SearchResultsControlType = typeof(FormularsSearchResultsControlPatient);
            SearchResultDetailsControlType = typeof(FormularsSearchResultDetailsControlCatalog);
        }
    }

    /// <summary>The patient tab's input: the patient tree of forms.</summary>
    [ToolboxItem(false)]
    public class FormularsSearchInputControlPatient : SearchInputControl
    {
        public FormularsSearchInputControlPatient()
        {
            AddSearchInput("patientCatalog", SR.FormularsView_PatientBasedSearch, typeof(FormularsSearchCatalogInputControlPatient));
        }
    }
}
