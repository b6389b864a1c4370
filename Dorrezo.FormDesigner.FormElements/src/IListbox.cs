/*
 * A toolbox-visible collection element over a WinForms list box item collection. Items serialize
 * at order 12 and the preselected index at 13, while the selected item is hidden from designer
 * serialization.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface IListbox : ICollectionBasedElement
    {
        [PropertySerializationOrder(12)]
        ListBox.ObjectCollection Items
        {
            get;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        object SelectedItem
        {
            get;
            set;
        }

        [PropertySerializationOrder(13)]
        int PreSelectedIndex { get; set; }
    }
}
