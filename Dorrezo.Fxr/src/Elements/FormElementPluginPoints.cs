/*
 * Names three form element plugin points, numbered 0 to 2 in the order written.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum FormElementPluginPoints
    {
        StateChanged,
        StatePropertyChanged,
        MouseClick
    }
}
