/*
 * A radio button variant adding an IsNullable flag, serialized at order 16, after the inherited
 * properties at 13 to 15.
 */
using System.Drawing.Design;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface ITransparentRadiobutton : IRadiobutton
    {
        [PropertySerializationOrder(16)]
        bool IsNullable
        {
            get;
            set;
        }
    }
}
