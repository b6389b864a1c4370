/*
 * Wraps an Infragistics ribbon PopupMenuTool as a UI element that holds buttons and sub-popups and
 * can act as a split button that remembers the last chosen item. A constructor or GetPopupMenu
 * creates the tool in the toolbar manager, places an instance in the named ribbon group unless it
 * is a sub-popup, and registers the wrapper with its UIGroup. The setters for tooltip, images,
 * text, value and linked command update the tool and also record the first value they are given in
 * a UIPopupMenuDefaultSettings. SetSplitButtonCommand copies a chosen button's look and command
 * into the popup and subscribes to that command. When that command's enabled or visible state
 * changes, the popups in its ExecutingControls are put back to their recorded defaults. A click
 * runs the chosen sub-command if one is set, and otherwise the popup's own linked command.
 */
namespace Dorrezo.Evlerio.Client.UI
{
    using Dorrezo.Evlerio.Client.Common;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Common;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SR = Dorrezo.Evlerio.Client.SR;

    public class UIPopupMenu : UIBase
    {
        private System.Drawing.Image _OriginalImageSmall;
        private System.Drawing.Image _OriginalImageLarge;
        /// <summary>
        /// The sub-popup added most recently by AddSubPopup; each call replaces it.
        /// </summary>
        private UIPopupMenu _SubPopup;
        private bool _SetLastActionAsDefault = true;
        /// <summary>
        /// The UI objects added to this popup, kept alongside the tools list of the underlying
        /// PopupMenuTool so that both can be managed together.
        /// </summary>
        internal List<UIBase> _Items;
        private string _OwningGroup;
        private object _Value;
        private bool _ShowLastCommand;
        /// <summary>
        /// When true, choosing an item or resetting to defaults also replaces the caption; when
        /// false, those paths leave the caption alone.
        /// </summary>
        private bool _UpdateText;
        private bool _DefaultActionSet;
        private UIPopupMenuDefaultSettings _DefaultSettings;
        /// <summary>
        /// The command of the last item chosen through SetSplitButtonCommand. Execute prefers it
        /// over LinkedCommand, and ResetPopupToDefault sets it back to the recorded default
        /// command.
        /// </summary>
        private ApplicationCommand _SubLinkedCommand;
        private object _BoundControl;
        public event UIButtonBeforeClick BeforeClick;

        public event UIButtonAfterClick AfterClick;

        public UIPopupMenu(string key, string groupKey)
        {
            // The list is created before the tool so that it exists whenever items are added.
            // CreateRibbonPopupMenu throws if the group is missing or the key is already taken,
            // and in that case the wrapper is never registered with the UIGroup.
            this._Items = new List<UIBase>();
            this.CreateRibbonPopupMenu(key, groupKey);
            this._OwningGroup = groupKey;
            UIGroup.FindUIGroupByKey(groupKey).UIControls.Add(this);
        }

        public UIPopupMenu(string key, string groupKey, bool sub)
        {
            this._Items = new List<UIBase>();
            this.CreateRibbonPopupMenu(key, groupKey, sub);
            this._OwningGroup = groupKey;
            UIGroup.FindUIGroupByKey(groupKey).UIControls.Add(this);
        }

        /// <summary>
        /// Removes the enabled and visible handlers that the LinkedCommand setter attached, but
        /// only if a command is still linked.
        /// </summary>
        ~UIPopupMenu()
        {
            if (this._LinkedCommand != null)
            {
                this._LinkedCommand.EnabledChanged -= new EnabledChangedHandler(this.OnEnabledChanged);
                this._LinkedCommand.VisibilityChanged -= new VisibilityChangedHandler(this.OnVisibilityChanged);
            }
        }

        /// <summary>
        /// A null button is ignored, and so is one already in the list, so adding it twice leaves a
        /// single entry both in the list and in the tool.
        /// </summary>
        public void AddItem(UIButton uicmd)
        {
            if ((uicmd != null) && !this._Items.Contains(uicmd))
            {
                this._Items.Add(uicmd);
                ((PopupMenuTool) this.infragisticsTool).Tools.AddTool(uicmd.Key);
            }
        }

        /// <summary>
        /// Both arguments are required; an empty name or an empty caption throws. The button is
        /// looked up or created under this popup's group, parented to this popup, and its caption
        /// is also used as its tooltip.
        /// </summary>
        public UIButton AddItem(string name, string caption)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ClientException(SR.ExcKeyNotFound);
            }
            if (string.IsNullOrEmpty(caption))
            {
                throw new ClientException(SR.ExcKeyNotFound);
            }
            UIButton btn = UIButton.GetButton(name, this._OwningGroup, false);
            btn.Text = caption;
            btn.Enabled = true;
            btn.Parent = this;
            btn.DefaultTooltip = caption;
            this.AddItem(btn);
            // If the popup already has a command, the new button takes it as its own. The
            // assignment runs inside the popup's latch, while the overload that receives an
            // explicit command uses the button's latch.
            if (this._LinkedCommand != null)
            {
                this._Latch.RunInsideLatch(delegate {
                    btn.LinkedCommand = this._LinkedCommand;
                });
            }
            return btn;
        }

        public UIButton AddItem(string name, string caption, ApplicationCommand cmd)
        {
            UIButton b = this.AddItem(name, caption);
            // This replaces any command the button took from the popup in the two-argument
            // overload.
            b._Latch.RunInsideLatch(delegate {
                b.LinkedCommand = cmd;
            });
            return b;
        }

        public UIButton AddItem(string name, string caption, ApplicationCommand cmd, object value)
        {
            UIButton b = this.AddItem(name, caption, cmd);
            b.Value = value;
            return b;
        }

        /// <summary>
        /// Unlike AddItem, this does not check whether the popup is already in the list.
        /// </summary>
        public void AddSubPopup(UIPopupMenu uicmd)
        {
            if (uicmd != null)
            {
                this._Items.Add(uicmd);
                ((PopupMenuTool) this.infragisticsTool).Tools.AddTool(uicmd.Key);
                this._SubPopup = uicmd;
            }
        }

        /// <summary>
        /// ChangeEnabledState and ChangeVisibleState are static so that the same handler can be
        /// removed and attached again in SetSplitButtonCommand, whichever popup made the
        /// subscription.
        /// </summary>
        private static void ChangeEnabledState(object sender, EventArgs e)
        {
            ResetPopupToDefault(sender as ApplicationCommand);
        }

        private static void ChangeVisibleState(object sender, EventArgs e)
        {
            ResetPopupToDefault(sender as ApplicationCommand);
        }

        /// <summary>
        /// Only the items are removed. The recorded defaults, the sub-popup reference and the
        /// chosen sub-command are kept.
        /// </summary>
        public void ClearList()
        {
            ((PopupMenuTool) this.infragisticsTool).Tools.Clear();
            this._Items.Clear();
        }

        private void CreateRibbonPopupMenu(string key, string groupKey)
        {
            this.CreateRibbonPopupMenu(key, groupKey, false);
        }

        /// <summary>
        /// The group key is compared without regard to case. A sub-popup keeps the root tool from
        /// the manager and is left out of the ribbon group so that it can be placed in another
        /// popup with AddSubPopup. Any other popup uses the instance that is added to the group.
        /// </summary>
        private void CreateRibbonPopupMenu(string key, string groupKey, bool sub)
        {
            RibbonGroup group = null;
            foreach (RibbonTab tab in ToolbarManager.Ribbon.Tabs)
            {
                foreach (RibbonGroup group2 in tab.Groups)
                {
                    if (string.Compare(group2.Key, groupKey, true) == 0)
                    {
                        group = group2;
                        break;
                    }
                }
            }
            if (group == null)
            {
                throw CreationFailed(SR.ExcGroupDoesntExist);
            }
            if (ToolbarManager.Tools.Contains(key))
            {
                throw CreationFailed(SR.ExcKeyAlreadyDefined);
            }
            PopupMenuTool tool = new PopupMenuTool(key);
            tool.Key = key;
            tool.SharedProps.Enabled = true;
            tool.SharedProps.Caption = key;
            tool.SharedProps.DisplayStyle = ToolDisplayStyle.Default;
            tool.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            // The click and drop-down handlers are attached to the root tool.
            tool.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.Execute);
            tool.BeforeToolDropdown += new BeforeToolDropdownEventHandler(this.OnDropDownMenu);
            int index = ToolbarManager.Tools.Add(tool);
            if (sub)
            {
                this.infragisticsTool = (PopupMenuTool) ToolbarManager.Tools[index];
            }
            else
            {
                this.infragisticsTool = (PopupMenuTool) group.Tools.AddTool(key, false);
            }
            this._DefaultSettings = new UIPopupMenuDefaultSettings();
        }

        /// <summary>
        /// This is called with the item that was executed. It reads the field rather than the
        /// ShowLastCommand property, so the popup still takes on the executed item in Segmented
        /// mode, where the property reports false.
        /// </summary>
        internal override void NotifyExecute(UIBase sender)
        {
            if (this._ShowLastCommand)
            {
                SetSplitButtonCommand(this.Key, sender);
            }
        }

        /// <summary>
        /// The wait cursor stays until the using block ends, even if the command throws. In that
        /// case AfterClick is not raised.
        /// </summary>
        protected internal override void Execute(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            using (new CursorControl())
            {
                if (this.BeforeClick != null)
                {
                    this.BeforeClick(this);
                }
                if (this._SubLinkedCommand != null)
                {
                    this._SubLinkedCommand.Execute(this);
                }
                else
                {
                    this.LinkedCommand.Execute(this);
                }
                if (this.AfterClick != null)
                {
                    this.AfterClick(this);
                }
            }
        }

        public static UIPopupMenu FindUIPopupByKey(string key)
        {
            // The key is looked up among all UI objects. Null is returned when nothing matches and
            // also when the match is not a popup menu.
            UIBase ctrl = UIBase.FindUIBaseByKey(key);
            if (ctrl is UIPopupMenu)
            {
                return (ctrl as UIPopupMenu);
            }
            return null;
        }

        private System.Drawing.Image GetEnabledOrDisabledImage(System.Drawing.Image original)
        {
            if (original == null)
            {
                return null;
            }
            if (this.UnderlyingInfragisticsTool.SharedProps.Enabled)
            {
                return original;
            }
            return DisabledImage(original);
        }

        public static UIPopupMenu GetPopupMenu(string key)
        {
            return FindUIPopupByKey(key);
        }

        /// <summary>
        /// Returns the popup with this key if it exists and otherwise creates it in the group. When
        /// the popup already exists, groupKey is only checked for being non-empty and is not
        /// compared with the popup's own group.
        /// </summary>
        public static UIPopupMenu GetPopupMenu(string key, string groupKey)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ClientException(SR.ExcKeyEmpty);
            }
            if (string.IsNullOrEmpty(groupKey))
            {
                throw new ClientException(SR.ExcGroupDoesntExist);
            }
            UIPopupMenu popup = FindUIPopupByKey(key);
            if (popup == null)
            {
                popup = new UIPopupMenu(key, groupKey);
            }
            return popup;
        }

        public static UIPopupMenu GetPopupMenu(string key, string groupKey, bool sub)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ClientException(SR.ExcKeyEmpty);
            }
            if (string.IsNullOrEmpty(groupKey))
            {
                throw new ClientException(SR.ExcGroupDoesntExist);
            }
            UIPopupMenu popup = FindUIPopupByKey(key);
            if (popup == null)
            {
                popup = new UIPopupMenu(key, groupKey, sub);
            }
            return popup;
        }

        /// <summary>
        /// The key is not checked here; the string overload it calls rejects an empty key.
        /// </summary>
        public static UIPopupMenu GetPopupMenu(string key, UIGroup group)
        {
            string groupKey = null;
            if (group == null)
            {
                throw new ClientException(SR.ExcGroupDoesntExist);
            }
            groupKey = group.Key;
            return GetPopupMenu(key, groupKey);
        }

        public static UIPopupMenu GetPopupMenu(string key, UIGroup group, bool sub)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ClientException(SR.ExcKeyEmpty);
            }
            if (group == null)
            {
                throw new ClientException(SR.ExcGroupDoesntExist);
            }
            return GetPopupMenu(key, group.Key, sub);
        }

        /// <summary>
        /// With no drop-down arrow, the whole tool behaves as a button: pressing it runs Execute
        /// with null event arguments, and the menu is kept from opening.
        /// </summary>
        private void OnDropDownMenu(object sender, BeforeToolDropdownEventArgs e)
        {
            if (this.UnderlyingInfragisticsTool.DropDownArrowStyle == DropDownArrowStyle.None)
            {
                this.Execute(sender, null);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Nothing happens unless a button with this key exists and its key is among this popup's
        /// tools. The tool is then removed by instance, and the button is also removed from the
        /// list.
        /// </summary>
        public void RemoveItem(string uicmd)
        {
            if (!string.IsNullOrEmpty(uicmd))
            {
                PopupMenuTool tool;
                try
                {
                    tool = this.infragisticsTool as PopupMenuTool;
                }
                catch (Exception)
                {
                    throw;
                }
                UIButton button = UIButton.GetButton(uicmd);
                if ((button != null) && tool.Tools.Exists(uicmd))
                {
                    tool.Tools.Remove(button.UnderlyingInfragisticsTool);
                    if (this._Items.Contains(button))
                    {
                        this._Items.Remove(button);
                    }
                }
            }
        }

        /// <summary>
        /// Only popups in the command's ExecutingControls are reset. Each popup's tooltip, images,
        /// sub-command and, when UpdateText is set, its caption go back to the recorded defaults.
        /// Value is restored only if a default value was recorded. Example: a popup first captioned
        /// "Print" that later showed "Print PDF" returns to "Print".
        /// </summary>
        private static void ResetPopupToDefault(ApplicationCommand cmd)
        {
            if (cmd != null)
            {
                foreach (UIBase control in cmd.ExecutingControls)
                {
                    if (control is UIPopupMenu)
                    {
                        UIPopupMenu p = (UIPopupMenu) control;
                        p.DefaultTooltip = p.DefaultSettings.DefaultTooltip;
                        p.LargeImage = p.DefaultSettings.LargeImage;
                        p.SmallImage = p.DefaultSettings.SmallImage;
                        if (p.UpdateText)
                        {
                            p.Text = p.DefaultSettings.Text;
                        }
                        p._SubLinkedCommand = p.DefaultSettings.LinkedCommand;
                        if (p.DefaultSettings.Value != null)
                        {
                            p.Value = p.DefaultSettings.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless sender is a UIButton. The popup is found by key, so this can be
        /// called for any popup, not only the caller. Because the setters fill in empty defaults, a
        /// popup with no image of its own takes the first chosen button's image as its default.
        /// </summary>
        public static void SetSplitButtonCommand(string popupMenu, object sender)
        {
            UIButton button = sender as UIButton;
            if (button != null)
            {
                UIPopupMenu pm = GetPopupMenu(popupMenu);
                pm.DefaultTooltip = button.DefaultTooltip;
                pm.LargeImage = button.LargeImage;
                pm.SmallImage = button.SmallImage;
                if (pm.UpdateText)
                {
                    pm.Text = button.Text;
                }
                pm._SubLinkedCommand = button.LinkedCommand;
                pm.Value = button.Value;
                pm._DefaultActionSet = true;
                // Any earlier subscription is removed first, so choosing the same command again
                // leaves a single handler and a reset runs once.
                pm._SubLinkedCommand.EnabledChanged -= new EnabledChangedHandler(UIPopupMenu.ChangeEnabledState);
                pm._SubLinkedCommand.VisibilityChanged -= new VisibilityChangedHandler(UIPopupMenu.ChangeVisibleState);
                pm._SubLinkedCommand.EnabledChanged += new EnabledChangedHandler(UIPopupMenu.ChangeEnabledState);
                pm._SubLinkedCommand.VisibilityChanged += new VisibilityChangedHandler(UIPopupMenu.ChangeVisibleState);
            }
        }

        /// <summary>
        /// The popup is updated before additionalControl is checked, so it already holds the new
        /// command when the check runs.
        /// </summary>
        public static void SetSplitButtonCommand(string popupMenu, object sender, UIBase additionalControl)
        {
            SetSplitButtonCommand(popupMenu, sender);
            Guard.ArgumentNotNull<UIBase>(additionalControl, "AdditonalControl");
            UIButton button = sender as UIButton;
            if (button != null)
            {
                additionalControl.LinkedCommand = button.LinkedCommand;
            }
        }

        private void SharedProps_SubObjectPropChanged(PropChangeInfo propChange)
        {
        }

        public override ApplicationCommand LinkedCommand
        {
            get
            {
                return this._LinkedCommand;
            }
            // A new command is registered with ShortcutManager unless the latch is held, and the
            // old command is detached first. Enabled and Visible are copied from the command on
            // every assignment, including the same command again. The first non-null command
            // becomes the default. Assigning null detaches the command and clears it.
            set
            {
                if (value != null)
                {
                    if (!value.Equals(this._LinkedCommand))
                    {
                        if (!this._Latch.IsLatched)
                        {
                            ShortcutManager.Instance.ChangeAppCommand(this._LinkedCommand, value);
                        }
                        this.DetachLinkedCommand();
                        value.ExecutingControls.Add(this);
                        this._LinkedCommand = value;
                        this._LinkedCommand.EnabledChanged += new EnabledChangedHandler(this.OnEnabledChanged);
                        this._LinkedCommand.VisibilityChanged += new VisibilityChangedHandler(this.OnVisibilityChanged);
                    }
                    base.Enabled = value.Enabled;
                    base.Visible = value.Visible;
                    if (this._DefaultSettings.LinkedCommand == null)
                    {
                        this._DefaultSettings.LinkedCommand = value;
                    }
                }
                else
                {
                    this.DetachLinkedCommand();
                    this._LinkedCommand = null;
                }
            }
        }

        public override string DefaultTooltip
        {
            get
            {
                return base.DefaultTooltip;
            }
            // Like the other setters, this records the value as the default only while no default
            // has been recorded; an empty or null default counts as not yet recorded.
            set
            {
                base.DefaultTooltip = value;
                if (string.IsNullOrEmpty(this._DefaultSettings.DefaultTooltip))
                {
                    this._DefaultSettings.DefaultTooltip = value;
                }
            }
        }

        public override object Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
                if (this._DefaultSettings.Value == null)
                {
                    this._DefaultSettings.Value = value;
                }
            }
        }

        public PopupMenuTool UnderlyingInfragisticsTool
        {
            get
            {
                return (PopupMenuTool) base.infragisticsTool;
            }
        }

        public override string Text
        {
            get
            {
                return this.UnderlyingInfragisticsTool.SharedProps.Caption;
            }
            set
            {
                this.UnderlyingInfragisticsTool.SharedProps.Caption = value;
                if (string.IsNullOrEmpty(this._DefaultSettings.Text))
                {
                    this._DefaultSettings.Text = value;
                }
            }
        }

        public override string Key
        {
            get
            {
                return this.UnderlyingInfragisticsTool.Key;
            }
        }

        public bool IsFirstInGroup
        {
            get
            {
                return this.UnderlyingInfragisticsTool.InstanceProps.IsFirstInGroup;
            }
            set
            {
                this.UnderlyingInfragisticsTool.InstanceProps.IsFirstInGroup = value;
            }
        }

        public System.Drawing.Image SmallImage
        {
            get
            {
                return this._OriginalImageSmall;
            }
            set
            {
                this._OriginalImageSmall = value;
                this.UnderlyingInfragisticsTool.SharedProps.AppearancesSmall.Appearance.Image = this._OriginalImageSmall;
                if (this._DefaultSettings.SmallImage == null)
                {
                    this._DefaultSettings.SmallImage = value;
                }
            }
        }

        public System.Drawing.Image LargeImage
        {
            get
            {
                return this._OriginalImageLarge;
            }
            // When no small image is set, the large image is used for the small appearance too.
            // That copy does not go through the SmallImage setter, so the default small image is
            // not recorded by it.
            set
            {
                this._OriginalImageLarge = value;
                this.UnderlyingInfragisticsTool.SharedProps.AppearancesLarge.Appearance.Image = this._OriginalImageLarge;
                if (this._OriginalImageSmall == null)
                {
                    this._OriginalImageSmall = value;
                    this.UnderlyingInfragisticsTool.SharedProps.AppearancesSmall.Appearance.Image = this._OriginalImageSmall;
                }
                if (this._DefaultSettings.LargeImage == null)
                {
                    this._DefaultSettings.LargeImage = value;
                }
            }
        }

        public bool IsBigTool
        {
            get
            {
                // The getter reads only the minimum size, while the setter sets the preferred and
                // minimum sizes together.
                return (this.UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon == RibbonToolSize.Large);
            }
            set
            {
                if (value)
                {
                    this.UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
                    this.UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = RibbonToolSize.Large;
                }
                else
                {
                    this.UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
                    this.UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = RibbonToolSize.Normal;
                }
            }
        }

        public Shortcut Shortcut
        {
            get
            {
                return this.UnderlyingInfragisticsTool.SharedProps.Shortcut;
            }
            set
            {
                this.UnderlyingInfragisticsTool.SharedProps.Shortcut = value;
            }
        }

        public bool StatusBar
        {
            // The getter always returns false. Setting true empties the "StatusbarUICommand" panel
            // of the main window, which must be a TabbedMainForm, and setting false does nothing.
            get
            {
                return false;
            }
            set
            {
                if (value)
                {
                    ((TabbedMainForm) AppRuntime.MainWindow).StatusBar.Panels["StatusbarUICommand"].Control = null;
                }
            }
        }

        public DropDownArrowStyle SegmentedMode
        {
            get
            {
                return this.UnderlyingInfragisticsTool.DropDownArrowStyle;
            }
            set
            {
                // When this is set to None, pressing the tool runs the command instead of opening
                // the menu (see OnDropDownMenu).
                this.UnderlyingInfragisticsTool.DropDownArrowStyle = value;
            }
        }

        public UIBase this[int index]
        {
            get
            {
                UIBase b = null;
                // An index at or beyond the item count returns null instead of throwing.
                if (this._Items.Count > index)
                {
                    b = this._Items[index];
                }
                return b;
            }
        }

        public bool ShowLastCommand
        {
            get
            {
                // Reports false in Segmented mode, whatever the stored flag holds.
                return (this._ShowLastCommand && (this.SegmentedMode != DropDownArrowStyle.Segmented));
            }
            set
            {
                this._ShowLastCommand = value;
            }
        }

        public bool SetLastActionAsDefault
        {
            get
            {
                return this._SetLastActionAsDefault;
            }
            set
            {
                this._SetLastActionAsDefault = value;
            }
        }

        public object BoundControl
        {
            get
            {
                return this._BoundControl;
            }
            set
            {
                this._BoundControl = value;
            }
        }

        public bool UpdateText
        {
            get
            {
                return this._UpdateText;
            }
            set
            {
                this._UpdateText = value;
            }
        }

        public bool DefaultActionSet
        {
            // Becomes true the first time SetSplitButtonCommand takes on an item, and nothing here
            // sets it back to false.
            get
            {
                return this._DefaultActionSet;
            }
        }

        public UIPopupMenuDefaultSettings DefaultSettings
        {
            get
            {
                return this._DefaultSettings;
            }
            // A replacement record takes effect for the next reset. While its entries are empty,
            // the setters fill them from the next values assigned.
            set
            {
                this._DefaultSettings = value;
            }
        }
    }
}
