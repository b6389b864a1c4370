/*
 * When the image picker button shows: Always, the zero default, or OnMouseOver.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum ImagePickerButtonVisibility
    {
        Always, 
        OnMouseOver
    }
}
