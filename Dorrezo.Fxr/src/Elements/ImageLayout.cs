/*
 * Five image layout modes; None comes first and so is the default value zero.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum ImageLayout
    {
        None,

        Tile,

        Center,

        Stretch,
        
        Zoom
    }
}
