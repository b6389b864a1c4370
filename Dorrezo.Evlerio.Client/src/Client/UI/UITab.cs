/*
 * Wraps a ribbon tab of the shared ToolbarManager as a UIBase. The constructor reuses a ribbon tab
 * that already has the key or adds a new one, records the instance in the static _Tabs list, and
 * hooks AfterRibbonTabSelected once until ClearTabs resets the flag. On each tab selection the
 * handler moves the ribbon groups of UIGroup.StaticGroups to the front of the selected tab, so
 * those groups follow the user. Setting Enabled pushes the value to the linked commands of the
 * controls in the tab's groups. Static helpers create, caption and show contextual tab groups on
 * the TabbedMainForm ribbon, and showing or hiding raises PatientContextChanged.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Common.EventHelper;
using System.Reflection;

using Dorrezo.Evlerio.Client.Layouts;

#endregion

#pragma warning disable  0618

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// UITab encapsulates an Infragistics ribbon tab as a UIBase control.  Typically, you would not use this class directly.
    /// </summary>
    public class UITab : UIBase
    {
        /// <summary>
        /// Set true by the first constructor so the selection handler is attached once. ClearTabs
        /// clears it so the next UITab built attaches the handler again.
        /// </summary>
        private static bool _TabSelectedIsInitialized = false;

        /// <summary>
        /// Registry of every UITab constructed; emptied when the main window closes (ClearTabs).
        /// </summary>
        static List<UITab> _Tabs = new List<UITab>();

        /// <summary>
        /// Forgets the tabs of a closed main window (AppRuntime.Shutdown).
        /// </summary>
        static internal void ClearTabs()
        {
            _Tabs.Clear();
            _TabSelectedIsInitialized = false;
        }

        /// <summary>
        /// Key of the ribbon contextual tab group this tab belongs to; null or empty means the tab
        /// is not contextual.
        /// </summary>
        private String _ContextGroup;
        /// <summary>
        /// Value last given to Enabled. The ribbon tab itself is never disabled; only the commands
        /// and controls of its groups change.
        /// </summary>
        private bool _Enabled;
        /// <summary>
        /// UIGroups of this tab, walked by the Enabled setter and the static report helpers. The
        /// constructor creates an empty list, and the Groups setter can replace it.
        /// </summary>
        private List<UIGroup> _Groups;

        /// <summary>
        /// Walks every registered tab, group and control. Popup menus and popup galleries are
        /// enumerated item by item through their _Items fields; other controls are passed over.
        /// </summary>
        static internal void GenerateRibbonReport()
        {
            foreach (UITab tab in _Tabs)
            {
                foreach (UIGroup group in tab.Groups)
                {
                    foreach (UIBase item in group.UIControls)
                    {
                        string name = item.GetType().ToString();
                        if (item is UIPopupMenu)
                        {
                            UIPopupMenu menu = (UIPopupMenu)item;
                            List<UIButton> buttons = new List<UIButton>();
                            foreach (UIBase menuitem in menu._Items)
                            {
                                UIButton button = menuitem as UIButton;
                            }
                            continue;
                        }
                        if (item is UIPopupGallery)
                        {
                            UIPopupGallery gallery = (UIPopupGallery)item;
                            List<UIPopupGalleryItem> items = new List<UIPopupGalleryItem>();
                            foreach (KeyValuePair<GalleryToolItem, ApplicationCommand> kvp in gallery._Items)
                            {
                                GalleryToolItem galleryToolItem = kvp.Key;
                                ApplicationCommand command = kvp.Value;
                            }
                            continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as GenerateRibbonReport, limited to visible tabs and to controls whose linked
        /// command exists and is enabled.
        /// </summary>
        static internal void FindEnabledControls()
        {
            foreach (UITab tab in _Tabs)
            {
                if (tab.Visible)
                {
                    foreach (UIGroup group in tab.Groups)
                    {
                        foreach (UIBase item in group.UIControls)
                        {
                            if (item.LinkedCommand != null && item.LinkedCommand.Enabled)
                            {
                                string name = item.GetType().ToString();
                                if (item is UIPopupMenu)
                                {
                                    UIPopupMenu menu = (UIPopupMenu)item;
                                    List<UIButton> buttons = new List<UIButton>();
                                    foreach (UIBase menuitem in menu._Items)
                                    {
                                        UIButton button = menuitem as UIButton;
                                    }
                                    continue;
                                }

                                if (item is UIPopupGallery)
                                {
                                    UIPopupGallery gallery = (UIPopupGallery)item;
                                    List<UIPopupGalleryItem> items = new List<UIPopupGalleryItem>();
                                    foreach (KeyValuePair<GalleryToolItem, ApplicationCommand> kvp in gallery._Items)
                                    {
                                        GalleryToolItem galleryToolItem = kvp.Key;
                                        ApplicationCommand command = kvp.Value;
                                    }
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First maps the value of each public RibbonRes field to the field's name. Two fields with
        /// the same value raise a ClientException naming that value. Then it visits the controls on
        /// tabs without a context group and reads their linked command's Enabled state.
        /// </summary>
        static internal void GenerateEnabled(bool enabled)
        {
            FieldInfo[] fields = typeof(RibbonRes).GetFields();
            Dictionary<string, string> uiidDictionary = new Dictionary<string, string>();
            foreach (FieldInfo field in fields)
            {
                object fieldValue = field.GetValue(null);
                string name = (string)fieldValue;
                if (!uiidDictionary.ContainsKey(name))
                {
                    uiidDictionary.Add((string)field.GetValue(null), field.Name);
                }
                else
                {
                    throw new ClientException(String.Format("Key \"{0}\" already added to UiIds Dictionary!", name));
                }
            }

            foreach (UITab tab in _Tabs)
            {
                if (string.IsNullOrEmpty(tab.ContextGroup))
                {
                    foreach (UIGroup group in tab.Groups)
                    {
                        foreach (UIBase item in group.UIControls)
                        {
                            if (item.LinkedCommand != null)
                            {
                                bool itemenabled = item.LinkedCommand.Enabled;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same value-to-field-name map, with the same duplicate check, then looks up
        /// each tab, group and control key in it.
        /// </summary>
        static internal void GenerateKeyTips()
        {
            FieldInfo[] fields = typeof(RibbonRes).GetFields();
            Dictionary<string, string> uiidDictionary = new Dictionary<string, string>();
            foreach (FieldInfo field in fields)
            {
                object fieldValue = field.GetValue(null);
                string name = (string)fieldValue;
                if (!uiidDictionary.ContainsKey(name))
                {
                    uiidDictionary.Add((string)field.GetValue(null), field.Name);
                }
                else
                {
                    throw new ClientException(String.Format("Key \"{0}\" already added to UiIds Dictionary!", name));
                }
            }

            foreach (UITab tab in _Tabs)
            {
                uiidDictionary.ContainsKey(tab.Key);
                foreach (UIGroup group in tab.Groups)
                {
                    uiidDictionary.ContainsKey(group.Key);
                    foreach (UIBase item in group.UIControls)
                    {
                        uiidDictionary.ContainsKey(item.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless static groups exist. It first removes each static ribbon group from
        /// every UITab in AppRuntime.UIControls, including the selected one, so a group is never
        /// inserted twice. The loop below then inserts them into the newly selected tab.
        /// </summary>
        internal static void ToolbarsManager_AfterRibbonTabSelected(Object sender, RibbonTabEventArgs e)
        { 
            List<UIGroup> StaticGroups = UIGroup.StaticGroups;
            if(StaticGroups != null && StaticGroups.Count > 0)
            {
                foreach (UIBase u in AppRuntime.UIControls)
                {
                    if (u is UITab)
                    {
                        UITab t = (UITab)u;
                        RibbonTab RibbonTabToUpdate = t.UnderlyingInfragisticsTool;
                        if (RibbonTabToUpdate != null)
                        { 
                            foreach(UIGroup sg in StaticGroups)
                            {
                                // Null entries and groups without a ribbon group are skipped
                                // during removal.
                                if(sg != null && sg.UnderlyingInfragisticsTool != null)
                                { 
                                    if(RibbonTabToUpdate.Groups.Contains(sg.UnderlyingInfragisticsTool))
                                    { 
                                        RibbonTabToUpdate.Groups.Remove(sg.UnderlyingInfragisticsTool);
                                    }
                                }
                            }
                        }
                    }
                }

                // Inserts at positions 0 to n-1 in list order. With static groups A and B, the
                // selected tab reads A, B, then its own groups.
                for (int i = 0; i < StaticGroups.Count; i++)
                {
                    e.Tab.Groups.Insert(i, StaticGroups[i].UnderlyingInfragisticsTool);
                }
            }
        }

        /// <summary>
        /// Override of base Execute.  This does nothing, since Tabs are not executable.
        /// </summary>
        /// <param name="sender">n/a</param>
        /// <param name="e">n/a</param>
        protected internal override void Execute(Object sender, ToolClickEventArgs e)
        {
            //Not Applicable to Tabs
        }

        /// <summary>
        /// Returns the Infragistics RibbonTab that this control wraps.
        /// </summary>
        public RibbonTab UnderlyingInfragisticsTool
        {
            // A direct cast; the result is null before the constructor sets infragisticsTool.
            get
            {
                return (RibbonTab)this.infragisticsTool;
            }
        }

        /// <summary>
        /// Gets/Sets the text of the ribbion tab.
        /// </summary>
        public override string Text
        {
            get
            {
                // Returns an empty string while no ribbon tab is attached.
                if (this.infragisticsTool == null)
                    return "";

                return (this.infragisticsTool as RibbonTab).Caption;
            }
            set
            {
                if (this.infragisticsTool == null)
                    return;

                (this.infragisticsTool as RibbonTab).Caption = value;
            }
        }

        /// <summary>
        /// Gets the enabled state of the tab; setting it enables/disables the commands of the controls in the tab.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return _Enabled;
            }
            // Controls with a linked command get the value on that command. Controls without one
            // are only ever disabled: setting true leaves them as they are, so re-enabling a tab
            // does not re-enable them.
            set
            {
                _Enabled = value;
                foreach (UIGroup g in _Groups)
                {
                    foreach (UIBase uic in g.UIControls)
                    {
                        if (uic.LinkedCommand != null)
                        {
                            uic.LinkedCommand.Enabled = value;
                        }
                        else if (!value)
                        {
                            uic.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the key/name of the ribbon tab.
        /// </summary>
        public override string Key
        {
            // Returns "(none)" while no ribbon tab is attached.
            get
            {
                if (this.infragisticsTool == null)
                    return "(none)";

                return (this.infragisticsTool as RibbonTab).Key;
            }
        }

        /// <summary>
        /// not implemented
        /// </summary>
        public Shortcut Shortcut
        {
            // Always None; assignments are ignored.
            get
            {
                return Shortcut.None;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Gets/Sets whether the ribbon tab is visible
        /// </summary>
        public override bool Visible
        {
            // Reads and writes the ribbon tab directly, with no null check, so a ribbon tab must
            // be attached.
            get
            {
                return UnderlyingInfragisticsTool.Visible;
            }
            set
            {
                UnderlyingInfragisticsTool.Visible = value;
            }
        }

        /// <summary>
        /// Returns/Sets the context group of this tab
        /// </summary>
        public String ContextGroup
        {
            get
            {
                return this._ContextGroup;
            }
            // Adds the contextual tab group to the tab's ribbon if it is missing, then attaches
            // this tab to it.
            set
            {
                this._ContextGroup = value;
                if (!this.UnderlyingInfragisticsTool.Ribbon.ContextualTabGroups.Exists(this._ContextGroup))
                {
                    // Add the new group here.
                    Ribbon rb = this.UnderlyingInfragisticsTool.Ribbon;
                    rb.ContextualTabGroups.Add(this._ContextGroup);
                    object tabSettings = rb.ContextualTabGroups[value].TabSettings;
                }
                // Assign the contextual tab group to this tab.
                this.UnderlyingInfragisticsTool.ContextualTabGroup = this.UnderlyingInfragisticsTool.Ribbon.ContextualTabGroups[this._ContextGroup];
            }
        }

        /// <summary>
        /// Raised by SetContextGroupVisible each time a contextual group is shown or hidden.
        /// </summary>
        internal static event GenericEventHandler<object, bool> PatientContextChanged;

       
        /// <summary>
        /// Invokes the handlers only when at least one is subscribed; the sender is passed through
        /// unchanged.
        /// </summary>
        internal static void OnPatientContextChanged(object sender, bool visible)
        {
            if (PatientContextChanged != null)
            {
                PatientContextChanged(sender, visible);
            }
        }

        public List<UIGroup> Groups
        {
            get
            {
                return this._Groups;
            }
            // Replaces the list that Enabled and the report helpers walk; it is not synchronized
            // with the ribbon.
            set
            {
                this._Groups = value;
            }
        }

        public override string KeyTip
        {
            get
            {
                return base.KeyTip;
            }
            // Null or empty values are ignored and the previous key tip stays. Otherwise the value
            // goes to the base field and to the ribbon tab.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _KeyTip = value;
                    this.UnderlyingInfragisticsTool.KeyTip = value;
                }
            }
        }

        /// <summary>
        /// The caption starts equal to the key. If the ribbon already has a tab with this key, that
        /// tab is wrapped and the new RibbonTab is discarded, so several UITabs can share one
        /// ribbon tab.
        /// </summary>
        public UITab(string key)
        {
            RibbonTab newTab = new RibbonTab(key);
            newTab.Caption = key;

            if (!ToolbarManager.Ribbon.Tabs.Exists(newTab.Key))
            {
                ToolbarManager.Ribbon.Tabs.Add(newTab);
            }
            else
            {
                newTab = ToolbarManager.Ribbon.Tabs[newTab.Key];
            }

            infragisticsTool = newTab;
            this._Enabled = true;
            this._Groups = new List<UIGroup>();
            if (!_Tabs.Contains(this))
            {
                _Tabs.Add(this);
            }
            // Only the first tab built after start-up or ClearTabs subscribes. The handler is
            // static, so a single subscription serves all tabs.
            if (!_TabSelectedIsInitialized)
            {
                this.UnderlyingInfragisticsTool.Ribbon.ToolbarsManager.AfterRibbonTabSelected += new RibbonTabEventHandler(ToolbarsManager_AfterRibbonTabSelected);
                _TabSelectedIsInitialized = true;
            }

        }

        /// <summary>
        /// Find a UITab from its key
        /// </summary>
        /// <param name="key">name of the tab</param>
        /// <returns>the UITab</returns>
        public static UITab FindUITabByKey(String key)
        {
            // Returns null when the key is unknown or belongs to another kind of UIBase.
            UIBase uiControl = UIBase.FindUIBaseByKey(key);
            if(uiControl is UITab)
                return uiControl as UITab;
            return null;
        }

        /// <summary>
        /// Get an UITab, create it if it doesn't already exist.
        /// </summary>
        /// <param name="key">the name of the tab</param>
        /// <returns>the UITab</returns>
        public static UITab GetTab(String key)
        {
            // A null or empty key throws ClientException before any lookup; otherwise an existing
            // tab is returned or a new one is built.
            if (String.IsNullOrEmpty(key))
                throw new ClientException(SR.ExcKeyEmpty);

            UITab tab = FindUITabByKey(key);
            if(tab == null)
                tab = new UITab(key);
            return tab;
        }

        /// <summary>
        /// Creates the group if it is missing, then sets its caption. The cast throws unless the
        /// main window is a TabbedMainForm.
        /// </summary>
        public static void SetContextGroupName(String contextGroupKey, String caption)
        {
            if (!((TabbedMainForm)AppRuntime.MainWindow).ToolbarManager.Ribbon.ContextualTabGroups.Exists(contextGroupKey))
            {
                ((TabbedMainForm)AppRuntime.MainWindow).ToolbarManager.Ribbon.ContextualTabGroups.Add(contextGroupKey);
            }

            ((TabbedMainForm)AppRuntime.MainWindow).ToolbarManager.Ribbon.ContextualTabGroups[contextGroupKey].Caption = caption;
        }

        /// <summary>
        /// A null key returns at once, without changing any group or raising the event.
        /// </summary>
        public static void SetContextGroupVisible(String contextGroupKey, bool visible)
        {
            if (contextGroupKey == null)
            {
                return;
            }

            if (!((TabbedMainForm)AppRuntime.MainWindow).ToolbarManager.Ribbon.ContextualTabGroups.Exists(contextGroupKey))
            {
                ((TabbedMainForm)AppRuntime.MainWindow).ToolbarManager.Ribbon.ContextualTabGroups.Add(contextGroupKey);
            }


            ((TabbedMainForm)AppRuntime.MainWindow).ToolbarManager.Ribbon.ContextualTabGroups[contextGroupKey].Visible = visible;

            EventArgs args = new EventArgs();
            // Fires for any group key, passing a null sender and only the visible flag, so
            // handlers cannot tell which group changed.
            OnPatientContextChanged(null, visible);
        }

    }
}
