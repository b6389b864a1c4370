using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Infragistics.Win.AppStyling;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions
{
    /// <summary>
    /// Extensible mechanism for building ribbon controls from a recipe
    /// </summary>
    public interface IUIElementBuilder
    {
        /// <summary>
        /// Builds a single ribbon element from its recipe.
        /// </summary>
        IUIBase Build(UIElementInfo recipe);
    }
}
