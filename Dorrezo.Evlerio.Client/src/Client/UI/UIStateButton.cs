using System;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Common;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// This Toolbar Tool acts like a ON/OFF Button.
    /// </summary>
    public class UIStateButton : UIBase
    {
        object _Value = null;
        UIBase _Parent;

        /// <summary>
        /// Inits the UIStateButton
        /// </summary>
        /// <param name="key">KeyName</param>
        /// <param name="groupKey">GroupKey</param>
        public UIStateButton(string key, string groupKey)
        {
            // Unlike the three-argument constructor, this one does not add the button to its
            // UIGroup's control list.
            CreateRibbonStateButton(key, groupKey, true); //called with default values.
        }//end fct

        /// <summary>
        /// Inits the UIStateButton
        /// </summary>
        /// <param name="key">KeyName</param>
        /// <param name="groupKey">GroupKey</param>
        /// <param name="showInRibbon">Show as a toolbarColum in the Ribbon</param>
        public UIStateButton(string key, string groupKey, bool showInRibbon)
        {
            CreateRibbonStateButton(key, groupKey, showInRibbon);
            // Throws if no UIGroup with this key is registered, even though the ribbon group was
            // found above.
            UIGroup.FindUIGroupByKey(groupKey).UIControls.Add(this);
        }//end fct

        /// <summary>
        /// Creates a simple Button
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="groupKey">key of the ribbon group</param>
        /// <param name="showInRibbon">Do we also need to add this button to a ribbon</param>
        private void CreateRibbonStateButton(string key, string groupKey, bool showInRibbon)
        {
            RibbonGroup ribbonGroup = null;
            // The inner break leaves only the group loop, so when several tabs contain the key the
            // group in the last such tab is used.
            foreach (RibbonTab tab in ToolbarManager.Ribbon.Tabs)
            {
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (group.Key.Equals(groupKey, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        ribbonGroup = group;
                        break;
                    }
                }
            }
            if (ribbonGroup == null)
            {
                throw CreationFailed(SR.ExcGroupDoesntExist);//ribbon.groupDoesntExist
            }

            // Keys must be unique in the tool collection regardless of case; a duplicate throws
            // before anything is added.
            foreach (ToolBase tool in ToolbarManager.Tools)
            {
                if (String.Compare(tool.Key, key, System.StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    throw CreationFailed(SR.ExcToolAlreadyRegistered);
                }
            }

            StateButtonTool tl = new StateButtonTool(key);
            // Starts disabled and unchecked, with the key as its caption, until a command or
            // caller changes it.
            tl.SharedProps.Enabled = false;
            tl.SharedProps.Caption = key;
            tl.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            tl.Checked = false;
            tl.ToolClick += new ToolClickEventHandler(Execute);
            tl.SharedProps.SubObjectPropChanged += new SubObjectPropChangeEventHandler(SharedProps_SubObjectPropChanged);

            ToolbarManager.Tools.Add(tl);

            if (showInRibbon)
            {
                // AddTool places an instance of the shared tool in the group; SharedProps such as
                // caption and enabled state are shared between the two.
                infragisticsTool = (StateButtonTool)ribbonGroup.Tools.AddTool(key, false);
            }
            else
            {
                infragisticsTool = tl; //only unique tools are allowed
            }
        }//end fct

        /// <summary>
        /// Changes the properties of the Tool
        /// </summary>
        /// <param name="propChange">the property setter</param>
        private void SharedProps_SubObjectPropChanged(PropChangeInfo propChange)
        {
        }//end fct

        /// <summary>
        /// (Executes action if command is bound, else execute event if bound)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ToolClickEventArgs"/> instance containing the event data.</param>
        protected internal override void Execute(object sender, ToolClickEventArgs e)
        {
            // The cursor is restored when the using block ends, even if a handler throws.
            using (new CursorControl())
            {
                if (BeforeClick != null)
                {
                    BeforeClick(this);
                }

                // The parent is notified only when a command is linked, and before that command
                // runs.
                if (this.LinkedCommand != null)
                {
                    if (this.Parent != null)
                    {
                        Parent.NotifyExecute(this);
                    }
                    this.LinkedCommand.Execute(this);
                }

                // In a segmented popup with last-action-as-default, the clicked button becomes the
                // split button's action, keeping the menu's bound control when it has one.
                UIPopupMenu menu = _Parent as UIPopupMenu;
                if (menu != null
                    && menu.SetLastActionAsDefault
                    && menu.SegmentedMode == DropDownArrowStyle.Segmented)
                {
                    if (menu.BoundControl == null)
                        UIPopupMenu.SetSplitButtonCommand(menu.Key, this);
                    else
                        UIPopupMenu.SetSplitButtonCommand(menu.Key, this, menu.BoundControl as UIBase);

                }

                if (AfterClick != null)
                {
                    AfterClick(this);
                }
            }

        }//end fct
        /// <summary>
        /// Gets or sets an object associated with this instance.
        /// </summary>
        public override object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        ///  Gets the underlying button tool associated with this instance.
        /// </summary>
        /// <returns>The button tool associated with this UIStateButton instance.</returns>
        public ButtonTool UnderlyingInfragisticsTool
        {
            get
            {
                return (ButtonTool)infragisticsTool;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this tool is currently checked.
        /// </summary>
        public bool Checked
        {
            // Throws an InvalidCastException if the underlying tool is not a StateButtonTool.
            get { return ((StateButtonTool)UnderlyingInfragisticsTool).Checked; }
            set { ((StateButtonTool)UnderlyingInfragisticsTool).Checked = value; }
        }//end fct

        #region IUIBase Members

        /// <summary>
        /// Gets or sets the text.
        /// </summary>        
        public override string Text
        {
            get { return UnderlyingInfragisticsTool.SharedProps.Caption; }
            set { UnderlyingInfragisticsTool.SharedProps.Caption = value; }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>        
        public override string Key
        {
            get { return UnderlyingInfragisticsTool.Key; }
        }

        /// <summary>
        /// Sets the unit type of the UIButton and the behavior of a new clicked Command
        /// </summary>
        public bool IsBigTool
        {
            get
            {
                // Only the minimum size is read, so a tool whose preferred size alone is Large
                // reports false.
                if (UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon == RibbonToolSize.Large)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
                    UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = RibbonToolSize.Large;
                }
                else
                {
                    UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
                    UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = RibbonToolSize.Normal;
                }
            }
        }

        /// <summary>
        /// Gets the UIBase Object.
        /// </summary>
        public UIBase Parent
        {
            get
            {
                return _Parent;
            }
            set { _Parent = value; }
        }
        #endregion

        /// <summary>
        /// Finds a UIStateButton-Object by its Key.
        /// </summary>
        /// <param name="key">The Key. </param>
        /// <returns>UIStateButton</returns>
        public static UIStateButton FindUIStateButtonByKey(string key)
        {
            UIBase control = UIBase.FindUIBaseByKey(key);
            if (control is UIStateButton)
            {
                return control as UIStateButton;
            }//end if
            else
            {
                return null;
            }//end else
        }//end fct

        public static UIStateButton GetStateButton(string key)
        {
            // A null or empty key is rejected here, whereas the lookup-only path would otherwise
            // just return null.
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            return FindUIStateButtonByKey(key);
        }//end fct

        /// <summary>
        /// creates a statebutton if it not exist.
        /// </summary>
        /// <param name="key">the key of the button</param>
        /// <param name="groupKey">the key of the ribbon group.</param>
        /// <param name="showInRibbon">if it shall be placed within a ribbon</param>
        /// <returns></returns>
        public static UIStateButton GetStateButton(string key, string groupKey, bool showInRibbon)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ClientException(SR.ExcKeyEmpty);
            }
            if (string.IsNullOrEmpty(groupKey))
            {
                throw new ClientException(SR.ExcGroupDoesntExist);
            }

            UIStateButton retValue = FindUIStateButtonByKey(key);
            if (retValue == null)
            {
                // Created only when no UIStateButton has this key; a different control type using
                // the key leads to a duplicate-key exception in CreateRibbonStateButton.
                retValue = new UIStateButton(key, groupKey, showInRibbon);
            }
            return retValue;
        }//end fct

        /// <summary>
        /// creates a statebutton if it not exist. default does not generate any ribbon information
        /// </summary>
        /// <param name="key">the key of the button</param>
        /// <param name="groupKey">the key of the ribbon group.</param>
        /// <returns></returns>
        public static UIStateButton GetStateButton(string key, string groupKey)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ClientException(SR.ExcKeyEmpty);
            }
            if (string.IsNullOrEmpty(groupKey))
            {
                throw new ClientException(SR.ExcGroupDoesntExist);
            }

            UIStateButton retValue = FindUIStateButtonByKey(key);
            if (retValue == null)
            {
                retValue = new UIStateButton(key, groupKey);
            }
            return retValue;
        }//end fct

        /// <summary>
        /// creates a statebutton if it not exist. default does not generate any ribbon information
        /// </summary>
        /// <param name="key">the key of the button</param>
        /// <param name="group">the ribbon group.</param>
        /// <returns></returns>
        public static UIStateButton GetStateButton(string key, UIGroup group)
        {
            // A null group leaves groupKey null, which the overload below rejects with the
            // group-missing exception.
            string groupKey = null;
            if (group != null)
            {
                groupKey = group.Key;
            }
            return GetStateButton(key, groupKey);
        }//end fct

        /// <summary>
        /// Returns the underlying toolManager.
        /// </summary>
        /// <returns>The Toolmanager.</returns>
        public static UltraToolbarsManager ToolbarManager
        {
            get { return ((TabbedMainForm)AppRuntime.MainWindow).ToolbarManager; }
        }//end fct

        public event UIStateButtonBeforeClick BeforeClick;
        public event UIStateButtonAfterClick AfterClick;
    }//end class
}
