/*
 * A toolbox-visible form element adding a border flag, serialized at order 12 after the base
 * properties.
 */
using System.Windows.Forms;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface ITextbox : IFormElement
    {
        [PropertySerializationOrder(12)]
        bool Border
        {
            get;
            set;
        }
    }
}
