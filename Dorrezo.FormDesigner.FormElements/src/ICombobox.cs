/*
 * A toolbox-visible collection element over a WinForms combo box item collection, with a selected
 * value and a preselected index. Items serialize at order 12 and the index at 13.
 */
using System.Windows.Forms;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface ICombobox : ICollectionBasedElement
    {
        object SelectedValue
        {
            get;
            set;
        }

        [PropertySerializationOrder(12)]
        ComboBox.ObjectCollection Items
        {
            get;
        }

        [PropertySerializationOrder(13)]
        int PreSelectedIndex { get; set; }
    }
}
