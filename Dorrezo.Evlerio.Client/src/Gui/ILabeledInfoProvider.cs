/*
 * An info provider that can also hand back its error text as a string.
 */
namespace Dorrezo.Evlerio.Gui
{
    public interface ILabeledInfoProvider : IInfoProvider
    {
        string GetError();
    }
}
