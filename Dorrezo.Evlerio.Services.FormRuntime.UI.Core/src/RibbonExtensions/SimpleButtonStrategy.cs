/*
 * Builds a button leaf for the recipe under a key made from the tab, group and caption, labelled
 * and illustrated from the recipe.
 */
using System.Text;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions
{
    public class SimpleButtonStrategy : UIBuilderStrategyBase
    {
        /// <summary>
        /// Unlike the group and chart formats, this key starts with the separator, as in
        /// .Home.Forms.Save.
        /// </summary>
        private const string _FormatStr = "{0}{1}{0}{2}{0}{3}";
        protected override IUIBase OnCreateLeaf(Locator locator, UIElementInfo recipe, UIGroup group)
        {
            Guard.ArgumentNotNull(locator, "locator");
            Guard.ArgumentNotNull(recipe, "recipe");
            Guard.ArgumentNotNull(group, "group");

            // ReSharper disable RedundantStringFormatCall
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(_FormatStr, SeparatorChar, locator.Tab, locator.Group, recipe.Caption);
            // ReSharper restore RedundantStringFormatCall

            FindSuitable(builder, null);

            UIButton button = UIButton.GetButton(builder.ToString(), group);
            
            // Images are assigned only when the recipe supplies them; caption and tooltip are
            // assigned every time.
            if (recipe.ImageLarge != null)
            {
                button.LargeImage = recipe.ImageLarge;
            }

            if (recipe.ImageSmall != null)
            {
                button.SmallImage = recipe.ImageSmall;
            }
            
            button.Text = recipe.Caption;
            button.DefaultTooltip = recipe.ToolTip;
            
            return button;

        }
    }
}
