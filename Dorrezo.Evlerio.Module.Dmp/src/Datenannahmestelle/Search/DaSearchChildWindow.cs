using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search
{
    /// <summary>
    /// Search child window of the receiving office search: the simple input control over the
    /// office results.
    /// </summary>
    [ToolboxItem(false)]
    public class DaSearchChildWindow : SearchChildWindow
    {
        public DaSearchChildWindow()
        {
            // The base class creates both controls from these types when the window loads.
            this.SearchInputControlType = typeof(DaSearchSimpleInputControl);
            this.SearchResultsControlType = typeof(DaSearchResultsControl);
        }
    }
}
