/*
 * Chooses a ribbon builder strategy by the number of fragments in the recipe's locator key and has
 * that strategy build the element.
 */
using System.Globalization;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Common;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions
{
    public class UIElementBuilder : IUIElementBuilder
    {
        #region IUIElementBuilder Members

        /// <summary>
        /// Creates the leaf.
        /// </summary>
        /// <param name="recipe">The info.</param>
        /// <returns></returns>
        public IUIBase Build(UIElementInfo recipe)
        {
            Guard.ArgumentNotNull(recipe, "info");
            Locator locator = new Locator(recipe.LocatorKey);
            IUIElementBuilderStrategy builder = GetBuilderAccordingToFragmentCount(locator);
            return builder.Build(locator, recipe);
        }
        #endregion

        private static IUIElementBuilderStrategy GetBuilderAccordingToFragmentCount(Locator locator)
        {
            // Looks up the StructureMap instance registered under the fragment count as an
            // invariant string, for example "3" for a three-fragment locator.
            return ObjectFactory.GetNamedInstance<IUIElementBuilderStrategy>(locator.FragmentCount.ToString(CultureInfo.InvariantCulture));
        }
    }
}
