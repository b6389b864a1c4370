/*
 * Names the gradient panel settings: start and end colors, band colors, and animation.
 */
namespace Dorrezo.Evlerio.Client.UI
{
    public enum GradientPanelProperty
    {
        GradientStartColor,
        GradientEndColor,
        GradientBandStartColor,
        GradientBandEndColor,
        Animated
    }
}
