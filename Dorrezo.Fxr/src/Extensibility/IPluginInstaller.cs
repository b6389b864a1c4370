/*
 * Installs plugins on one component; the context variant adds CanInstallOn to test a component.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Extensibility
{
    public interface IPluginInstaller
    {
        void InstallOn(Component candidate);
    }

    public interface IPluginContextInstaller : IPluginInstaller
    {
        bool CanInstallOn(Component component);
    }
}
