/*
 * Builds a gallery item by finding or creating a popup gallery for the locator's tab, group and
 * chart, then adding the recipe to it as an item under a key that no other element uses.
 */
using System.Text;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions
{
    public class GalleryStrategy : UIBuilderStrategyBase
    {
        /// <summary>
        /// Produces Tab.Group.Chart, for example Home.Forms.Charts; index 0 is the separator.
        /// </summary>
        private const string _ChartFormatStr = "{1}{0}{2}{0}{3}";
        private const string _ButtonFormatStr = "{0}{1}";
        #region IUIElementBuilderStrategy Members

        protected override IUIBase OnCreateLeaf(Locator locator, UIElementInfo recipe, UIGroup group)
        {
            Guard.ArgumentNotNull(locator, "locator");
            Guard.ArgumentNotNull(recipe, "recipe");
            Guard.ArgumentNotNull(group, "group");

            StringBuilder builder = new StringBuilder();
// ReSharper disable RedundantStringFormatCall
            builder.AppendFormat(_ChartFormatStr, SeparatorChar, locator.Tab, locator.Group, locator.Chart);
            // Reuses a popup gallery found under this key or a suffixed one; keys held by other
            // element types are skipped and the builder is suffixed past them.
            UIBase existingChart = FindSuitable(builder, item => item.GetType() == typeof(UIPopupGallery));
            UIPopupGallery chart;
            if (existingChart != null)
            {
                chart = existingChart as UIPopupGallery;
            }
            else
            {
                // The new gallery's key includes any suffix FindSuitable appended to the builder.
                chart = new UIPopupGallery(builder.ToString(), group.Key);
            }
            // The item key extends the gallery key with the caption, for example
            // Home.Forms.Charts.Save.
            builder.AppendFormat(_ButtonFormatStr, SeparatorChar, recipe.Caption);
            // With no predicate the search keeps adding a counter until no element has the key, so
            // the item key is unique.
            FindSuitable(builder, null);
// ReSharper restore RedundantStringFormatCall
            return OnAddItemToChart(chart, builder.ToString(), recipe);
        }


        /// <summary>
        /// Virtual hook so derived strategies can change how the item is added; the default passes
        /// the caption, tooltip and large image.
        /// </summary>
        protected virtual IUIBase OnAddItemToChart(UIPopupGallery chart, string key, UIElementInfo recipe)
        {
            Guard.ArgumentNotNull(chart, "chart");
            Guard.ArgumentNotNull(recipe, "recipe");
            return chart.AddItem(key, recipe.Caption, recipe.ToolTip, recipe.ImageLarge);
        }
        #endregion
    }
}
