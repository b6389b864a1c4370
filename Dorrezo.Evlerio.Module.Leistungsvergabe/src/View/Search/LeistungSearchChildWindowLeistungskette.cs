using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Child window of the service search window for the service chain search: the text chains of the practice.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchChildWindowLeistungskette : SearchChildWindow
    {
        public LeistungSearchChildWindowLeistungskette()
        {
            // The base class creates the input and results controls from these types.
            this.SearchInputControlType = typeof(LeistungSearchInputControlLeistungskette);
            this.SearchResultsControlType = typeof(LeistungSearchResultsControlLeistungskette);
        }
    }
}
