using Dorrezo.Evlerio.Client.UI;
using StructureMap;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions
{
    /// <summary>
    /// Provides support for an extensible approach to ribbon control creation
    /// </summary>
    [PluginFamily(IsSingleton = true)]
    public interface IUIElementBuilderStrategy
    {
        /// <summary>
        /// The locator is passed in so a strategy can resolve what it needs while building.
        /// </summary>
        IUIBase Build(Locator locator, UIElementInfo recipe);
    }

    /// <summary>
    /// Provides support for an extensible approach to creating ribbon builder strategies
    /// </summary>
    public static class UIElementBuilderStrategies
    {
        /// <summary>
        /// Strategy keys are string constants; a recipe refers to its builder strategy through one
        /// of these values.
        /// </summary>
        public const string SimpleButton = "2";

        public const string Gallery = "3";
    }
}
