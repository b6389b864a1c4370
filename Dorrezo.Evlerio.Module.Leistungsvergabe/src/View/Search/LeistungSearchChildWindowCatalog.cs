using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Child window of the service search window for the catalogue search: the fee schedule of the current Schein.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchChildWindowCatalog : SearchChildWindow
    {
        public LeistungSearchChildWindowCatalog()
        {
            // The base class creates the input and results controls from these types.
            this.SearchInputControlType = typeof(LeistungSearchInputControlCatalog);
            this.SearchResultsControlType = typeof(LeistungSearchResultsControlCatalog);
        }
    }
}
