/*
 * Two info provider styles, Button and Flat, with Button as zero.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum InfoProviderStyle
    {
        Button,

        Flat
    }
}
