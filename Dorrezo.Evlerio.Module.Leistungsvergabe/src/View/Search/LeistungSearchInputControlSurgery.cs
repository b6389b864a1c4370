using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Sidebar of the practice search: the practice's lists (most assigned, own codes).
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchInputControlSurgery : SearchInputControl
    {
        public LeistungSearchInputControlSurgery()
        {
            this.AddSearchInput("surgerySearch", SR.Surgery, typeof(LeistungSearchCatalogInputControlSurgery));
        }
    }
}
