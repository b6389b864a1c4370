/*
 * Two drawing styles, Button and Flat; Button is zero and so the default value.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum FlatStyle
    {
        Button,
        Flat
    }
}
