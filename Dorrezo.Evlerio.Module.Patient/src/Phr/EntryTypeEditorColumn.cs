/*
 * Fills a grid combo column's drop-down with one item per entry type in the dictionary, in the
 * order of its values.
 */
using Infragistics.Win;
using Dorrezo.Evlerio.Beo.Phr;
using System.Collections.Generic;


namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    internal class EntryTypeEditorColumn : UltraComboEditorColumn
    {
        public EntryTypeEditorColumn(Dictionary<long, EntryType> types)
        {
            ValueList = new ValueList();
            foreach (EntryType t in types.Values)
            {
                ValueListItem i = new ValueListItem();
                // The whole EntryType object becomes the stored cell value, while TypeShort is
                // only the shown label.
                i.DataValue = t;
                i.DisplayText = t.TypeShort;
                ValueList.ValueListItems.Add(i);
            }
        }
    }
}
