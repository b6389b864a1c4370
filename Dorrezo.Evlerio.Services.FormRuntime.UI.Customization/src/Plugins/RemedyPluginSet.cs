using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// The plug-in set of the remedy forms before Muster13Neu, which the module registers ahead of
    /// RemedyNewPluginSet. None of its plug-ins is part of this code, so it installs none: the older
    /// remedy forms run with the form runtime's own behaviour only.
    /// </summary>
    public class RemedyPluginSet : FormPluginSet
    {
    }
}
