/*
 * A toolbox-visible, validatable form element with a checked state, a group name and a value,
 * serialized at orders 13 to 15. The part that owns it is exposed read-only and hidden from
 * designer serialization.
 */
using System.ComponentModel;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface IRadiobutton : IFormElement, IValidatable
    {
        [PropertySerializationOrder(13)]
        bool Checked
        {
            get;
            set;
        }

        [PropertySerializationOrder(14)]
        string Group
        {
            get;
            set;
        }

        [PropertySerializationOrder(15)]
        string Value
        {
            get;
            set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IPart OwningPart
        {
            get;
        }
    }
}
