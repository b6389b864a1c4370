/*
 * A toolbox-visible form element with a checked state, serialized at order 12, after the base
 * properties ordered 1 to 11.
 */
using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface ICheckbox : IFormElement
    {
        [PropertySerializationOrder(12)]
        bool Checked
        {
            get;
            set;
        }
    }
}
