/*
 * A toolbox-visible form element showing a background image. The image serializes at order 13,
 * while the image layout is hidden from designer serialization and keeps whatever value the
 * implementation sets.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface IImagebox : IFormElement
    {
        [PropertySerializationOrder(13)]
        Image BackgroundImage
        {
            get;
            set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        ImageLayout BackgroundImageLayout
        {
            get;
            set;
        }
    }
}
