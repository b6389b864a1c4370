using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Child window of the service search window for the patient search: the patient's services.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchChildWindowPatient : SearchChildWindow
    {
        public LeistungSearchChildWindowPatient()
        {
            // The base class creates the input and results controls from these types.
            this.SearchInputControlType = typeof(LeistungSearchInputControlPatient);
            this.SearchResultsControlType = typeof(LeistungSearchResultsControlPatient);
        }
    }
}
