using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.KT.Search
{
    /// <summary>
    /// Search child window of the insurer search: the KT input control over the KT results.
    /// </summary>
    [ToolboxItem(false)]
    public class KTSearchChildWindow : SearchChildWindow
    {
        public KTSearchChildWindow()
        {
            // The base class creates both controls from these types when the window loads.
            this.SearchInputControlType = typeof(KTSearchInputControl);
            this.SearchResultsControlType = typeof(KTSearchResultsControl);
        }
    }
}
