/*
 * Accepts plugins added under a string identifier.
 */
namespace Dorrezo.Fxr.Extensibility
{
    public interface IPluginOwner
    {
        void AddPlugin(string identifier, IPlugin plugin);
    }
}
