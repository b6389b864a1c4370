/*
 * Places a ribbon leaf by resolving a tab, then a group under that tab, then passing the group to
 * the concrete strategy's OnCreateLeaf. Elements are looked up by key through
 * UIBase.FindUIBaseByKey, with keys made from locator names joined by the separator. FindSuitable
 * appends a numeric suffix when a key is held by an element of the wrong kind, so an existing tab
 * or group of the right type is reused and a missing one is created under the resolved key.
 */
using System;
using System.Globalization;
using System.Text;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using System.Text.RegularExpressions;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions 
{
    /// <summary>
    /// Will use basic tab group builder as abstract implementation
    /// Use group structure for placing leaves in UIElementInfo
    /// </summary>
    public abstract class UIBuilderStrategyBase : IUIElementBuilderStrategy
    {
        #region Consts
        /// <summary>
        /// The separator is not default a nullvalue
        /// </summary>
        protected const char SeparatorChar = '.';

        /// <summary>
        /// Yields Tab.Group, for example Home.Forms; index 0 is the separator.
        /// </summary>
        private const string _GroupFormatStr = "{1}{0}{2}";
        #endregion

        #region IUIElementBuilderStrategy Members
        public IUIBase Build(Locator locator, UIElementInfo recipe)
        {
            Guard.ArgumentNotNull(locator, "locator");
            Guard.ArgumentNotNull(recipe, "recipe");
            // Order matters: the group is created under the resolved tab's key, and the leaf needs
            // the resolved group.
            UITab tab = GetTab(locator, recipe);
            UIGroup group = GetGroup(locator, tab);
            return OnCreateLeaf(locator, recipe, group);
        }
        #endregion

        /// <summary>
        /// Creates the leaf. Must be implemented for creating build strategies.
        /// </summary>
        /// <param name="locator">The locator.</param>
        /// <param name="recipe">The recipe.</param>
        /// <param name="group">The group.</param>
        /// <returns></returns>
        protected abstract IUIBase OnCreateLeaf(Locator locator, UIElementInfo recipe, UIGroup group);

        /// <summary>
        /// Finds the suitable.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="containerCondition">The container condition.</param>
        /// <returns></returns>
        protected static UIBase FindSuitable(StringBuilder builder, Predicate<UIBase> containerCondition)
        {
            Guard.ArgumentNotNull(builder, "builder");
            // Probes key, key1, key2 and so on until a key is free or the predicate accepts its
            // element. Example: Home holds a button and Home1 a tab; with a tab predicate the
            // builder becomes Home1 and the tab is returned.
            UIBase lastFound = UIBase.FindUIBaseByKey(builder.ToString());
            int counter = 0;
            while (lastFound != null)
            {
                // With a null predicate the loop only ends on a free key, so the method returns
                // null and the builder holds an unused key.
                if (containerCondition != null && containerCondition(lastFound))
                {
                    break;
                }
                lastFound = UIBase.FindUIBaseByKey(builder.ToString() + (++counter).ToString(CultureInfo.InvariantCulture));
            }
            // The builder is changed in place only when a suffix was needed, and callers read the
            // final key back from it.
            if (counter > 0)
            {
                builder.Append(counter);
            }
            return lastFound;
        }

        private static UITab GetTab(Locator locator, UIElementInfo recipe)
        {
            UITab tab = null;
            StringBuilder tabKeyBuilder = new StringBuilder();
            // A tab's key is just the bare tab name.
            tabKeyBuilder.Append(locator.Tab);
            UIBase existingTab = FindSuitable(tabKeyBuilder,
                                              viewCommand => viewCommand.GetType() == typeof (UITab));
            if (existingTab != null)
            {
                tab = existingTab as UITab;
            }
            else
            {
                // A new tab shows the plain tab name as its text even if its key got a suffix; a
                // context group is set only when the recipe has a non-empty one.
                tab = UITab.GetTab(tabKeyBuilder.ToString());
                tab.Text = locator.Tab;
                if (!string.IsNullOrEmpty(recipe.Context))
                {
                    tab.ContextGroup = recipe.Context;
                }
            }
            return tab;
        }

        private static UIGroup GetGroup(Locator locator, UITab tab)
        {
            StringBuilder groupKeyBuilder = new StringBuilder();
            // The group key is built from the locator's tab name, not the resolved tab key, so a
            // suffix on the tab does not carry into it.
            groupKeyBuilder.AppendFormat(_GroupFormatStr,
                                         SeparatorChar,
                                         locator.Tab,
                                         locator.Group);
            
            UIGroup group = null;
            UIBase existingGroup = FindSuitable(groupKeyBuilder,
                viewCommand => viewCommand.GetType() == typeof(UIGroup));
            if (existingGroup != null)
            {
                group = existingGroup as UIGroup;
            }
            else
            {
                // A new group is created under the tab's key and labelled with the plain group
                // name.
                group = UIGroup.GetGroup(groupKeyBuilder.ToString(), tab.Key);
                group.Text = locator.Group;
            }
            return group;
        }
    }
}
