using System.Drawing;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// The look of the button an image box of the picker kind shows to choose its image.
    /// </summary>
    public class ImagePickerButton
    {
        public ImagePickerButtonVisibility Visible { get; set; } = ImagePickerButtonVisibility.OnMouseOver;

        public Font Font { get; set; }

        public Color ForeColor { get; set; } = Color.Black;

        public Color BackColor { get; set; } = Color.LightGray;

        public Size Size { get; set; } = new Size(30, 14);

        public string Text { get; set; }

        public ContentAlignment Align { get; set; } = ContentAlignment.BottomLeft;
    }
}
