/*
 * Wraps an Infragistics UltraExplorerBar as a typed toolbox. Assigning DataSource rebuilds the
 * bar's groups and items from ToolBoxGroup data, and each item's object is stored both in the bar
 * item's Tag and in a lookup dictionary. SelectedItem reads the active item's Tag, and setting it
 * uses the dictionary to activate the matching group and item. The bar's ActiveItemChanged and
 * DoubleClick events are raised again as SelectionChanged and ItemDoubleClicked, with the selected
 * item as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;
using Dorrezo.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui
{
    public class ToolBoxAdapter<TItem> : GenericAdapter<UltraExplorerBar>, IToolBoxElement<TItem>
    	where TItem : class
    {
        /// <summary>
        /// Starting with empty delegates lets the handlers be raised without a null check.
        /// </summary>
        public event EventHandler SelectionChanged = delegate { };
        public event EventHandler ItemDoubleClicked = delegate { };

        private IList<ToolBoxGroup<TItem>> _ToolBoxItems;
        /// <summary>
        /// Maps each item object to its bar item so SelectedItem can be set; lookups use TItem's
        /// equality.
        /// </summary>
        private readonly Dictionary<TItem, UltraExplorerBarItem> _Items = new Dictionary<TItem, UltraExplorerBarItem>();

        public ToolBoxAdapter(UltraExplorerBar toolBox)
            : base(toolBox)
        {
            // The sender is SelectedItem and is null when no item is active.
            Control.ActiveItemChanged += delegate { SelectionChanged(SelectedItem, EventArgs.Empty); };
            Control.DoubleClick += delegate { ItemDoubleClicked(SelectedItem, EventArgs.Empty); };

            // Removes every key action mapping bound to Tab, so the bar no longer handles that key
            // through its mappings.
            RemoveTabActionForToolBox();
        }

        private void RemoveTabActionForToolBox()
        {
            UltraExplorerBarKeyActionMappingsCollection keyActions = Control.KeyActionMappings;
            // Runs backwards so removing an entry does not shift entries that have not been
            // visited yet.
            for (int index = keyActions.Count - 1; index >= 0; --index)
            {
                UltraExplorerBarKeyActionMapping keyActionMapping = keyActions[index];
                if (keyActionMapping.KeyCode == Keys.Tab)
                {
                    keyActions.Remove(keyActionMapping);
                }
            }
        }

        public void Select()
        {
            Control.Select();
        }

        public IList<ToolBoxGroup<TItem>> DataSource
        {
            get
            {
                return _ToolBoxItems;
            }
            set
            {
                _ToolBoxItems = value;
                // A null list throws from the Guard in CreateItems after the existing groups have
                // already been cleared.
                CreateItems(_ToolBoxItems);
                Control.NavigationPaneExpandedState = NavigationPaneExpandedState.Default;
            }
        }

        private void CreateItems(IList<ToolBoxGroup<TItem>> items)
        {
            // Cleared first so each DataSource assignment replaces the previous content instead of
            // adding to it.
            Control.Groups.Clear();
            _Items.Clear();

            Guard.ArgumentNotNull(items, "items");

            foreach (ToolBoxGroup<TItem> item in items)
                CreateToolBoxGroup(item);
        }

        private void CreateToolBoxGroup(ToolBoxGroup<TItem> item)
        {
            UltraExplorerBarGroup group = new UltraExplorerBarGroup(item.GroupKey);
            group.Text = item.GroupValue;
            Control.Groups.Add(group);

            AddItemsToGroup(group, item.Items);

            // Each group is collapsed once it has been filled.
            group.Expanded = false; // Alle Navigationselemente dicht
        }

        private void AddItemsToGroup(UltraExplorerBarGroup group, IList<ToolBoxItem<TItem>> items)
        {
            foreach (ToolBoxItem<TItem> item in items)
            {
                UltraExplorerBarItem uiEntry = new UltraExplorerBarItem(item.ItemKey);
                uiEntry.Text = item.ItemValue;
                uiEntry.Tag = item.Item;
                group.Items.Add(uiEntry);
                // If the same item object appears twice, the later bar item wins. A null Item
                // throws, because dictionary keys cannot be null.
                _Items[item.Item] = uiEntry;
            }
        }

        public TItem SelectedItem
        {
            get
            {
                if (Control.ActiveItem != null)
                    return (TItem)Control.ActiveItem.Tag;
                return null;
            }
            set
            {
                // Null clears both the active item and the active group.
                if (value == null)
                {
                    Control.ActiveItem = null;
                    Control.ActiveGroup = null;
                }
                
                else
                {
                    // A value that is not in the current DataSource throws KeyNotFoundException.
                    _Items[value].Group.Selected = true;
                    _Items[value].Group.Active = true;
                    _Items[value].Active = true;
                }
            }
        }
    }
}
