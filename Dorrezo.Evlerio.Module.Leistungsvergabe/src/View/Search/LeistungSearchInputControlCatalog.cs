using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Sidebar of the catalogue search: free-text search and catalogue browsing.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchInputControlCatalog : SearchInputControl
    {
        public LeistungSearchInputControlCatalog()
        {
            // The order of AddSearchInput calls sets the order of the masks in the sidebar.
            this.AddSearchInput("simpleSearch", SR.Search, typeof(LeistungSearchSimpleInputControl));
            this.AddSearchInput("catalogSearch", SR.Catalogue, typeof(LeistungSearchCatalogInputControlCatalog));
        }
    }
}
