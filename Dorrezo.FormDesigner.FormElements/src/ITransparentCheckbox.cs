/*
 * A checkbox variant adding a check character string, serialized at order 12, the same order as
 * its inherited Checked.
 */
using System.Drawing.Design;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface ITransparentCheckbox : ICheckbox
    {
        [PropertySerializationOrder(12)]
        string CheckChar
        {
            get;
            set;
        }
    }
}
