/*
 * Installs plugins on a whole form in one InstallOn call.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Extensibility
{
    public interface IMultiPluginInstaller
    {
        void InstallOn(IForm form);
    }
}
