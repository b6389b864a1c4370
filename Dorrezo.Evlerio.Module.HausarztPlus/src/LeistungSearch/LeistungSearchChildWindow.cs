using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    /// <summary>
    /// Child window of the contract service search: the catalog search by code or text.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchChildWindow : SearchChildWindow
    {
        public LeistungSearchChildWindow()
        {
            // The base class creates the input and results controls from these types.
            this.SearchInputControlType = typeof(LeistungSearchSimpleInputControl);
            this.SearchResultsControlType = typeof(LeistungSearchResultsControl);
        }
    }
}
