/*
 * Plain data holders consumed by ToolBoxAdapter.DataSource: a group has a key, display text and an
 * item list, and each item has a key, display text and the wrapped object.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui
{
    public class ToolBoxGroup<TItem>
    {
        public string GroupKey { get; set; }
        public string GroupValue { get; set; }
        public IList<ToolBoxItem<TItem>> Items { get; set; }

        public ToolBoxGroup()
        {
            // Starts empty, so a new group can be filled without assigning a list.
            Items = new List<ToolBoxItem<TItem>>();
        }
    }

    public class ToolBoxItem<TItem>
    {
        public string ItemKey { get; set; }
        public string ItemValue { get; set; }
        public TItem Item { get; set; }
        public ToolBoxGroup<TItem> Group { get; set; }
    }
}
