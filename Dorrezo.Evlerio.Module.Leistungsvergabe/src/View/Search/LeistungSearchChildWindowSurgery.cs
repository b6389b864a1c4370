using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Child window of the service search window for the practice search: the practice's most assigned and own codes.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchChildWindowSurgery : SearchChildWindow
    {
        public LeistungSearchChildWindowSurgery()
        {
            // The base class creates the input and results controls from these types.
            this.SearchInputControlType = typeof(LeistungSearchInputControlSurgery);
            this.SearchResultsControlType = typeof(LeistungSearchResultsControlSurgery);
        }
    }
}
