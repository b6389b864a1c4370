using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Wraps an UltraWinToolbars combo box plus a disabled text box that acts as its caption label.
    /// Both are registered with the toolbars manager under the keys key and key + "lbl".
    /// </summary>
    public class UIComboBox : UIBase 
    {
        #region Private Fields

        private Infragistics.Win.UltraWinToolbars.ComboBoxTool _Cmb;
        private Infragistics.Win.UltraWinToolbars.TextBoxTool _Lbl;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a combo box with a caption label in the given ribbon group
        /// </summary>
        /// <param name="key"></param>
        /// <param name="groupKey"></param>
        public UIComboBox(string key, string groupKey)
        {
            // This must run before registering with the group. If the ribbon group is missing or
            // the key is taken, it throws and the instance is never added to UIControls.
            CreateRibbonComboBox(key, groupKey);
            // This assumes a UIGroup wrapper already exists for groupKey. If only the Infragistics
            // ribbon group exists, FindUIGroupByKey returns null and this line throws.
            Dorrezo.Evlerio.Client.UI.UIGroup.FindUIGroupByKey(groupKey).UIControls.Add(this);
        }

        #endregion

        #region Alternate Constructors
        /// <summary>
        /// The checks come first so that a bad group or a duplicate key throws before any tool is
        /// added to the manager. Both key comparisons ignore case.
        /// </summary>
        private void CreateRibbonComboBox(string key, string groupKey)
        {
            //1) make sure the ribbon is valid and exists... in an exhaustive approach. Dont let the contract down on that one :)
            RibbonGroup foundRibbonGroup = null;
            // Every tab is scanned. The break leaves only the inner loop, so a later tab holding a
            // group with the same key, ignoring case, replaces an earlier match.
            foreach (RibbonTab ribbonTab in ToolbarManager.Ribbon.Tabs)
            {
                foreach (RibbonGroup ribbonGroup in ribbonTab.Groups)
                {
                    if (string.Compare(ribbonGroup.Key, groupKey, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        foundRibbonGroup = ribbonGroup;
                        break;
                    }
                }
            }
            if (foundRibbonGroup == null)
            {
                throw CreationFailed(Dorrezo.Evlerio.Client.SR.ExcGroupDoesntExist);
            }

            // Only the combo key itself is checked against existing tools. The label key (key +
            // "lbl") is not checked here.
            foreach (ToolBase itemTool in ToolbarManager.Tools)
            {
                if (string.Compare(itemTool.Key, key, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    throw CreationFailed(Dorrezo.Evlerio.Client.SR.ExcKeyAlreadyDefined);
                }
            }
            //create a label tool and add it to the ribbons caption area
            _Lbl = new Infragistics.Win.UltraWinToolbars.TextBoxTool(key + "lbl");
            // The label is disabled so it cannot be typed into. The disabled colors are set to
            // match the enabled ones, so it still reads as plain dark blue text.
            _Lbl.SharedProps.Enabled = false;
            _Lbl.EditAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _Lbl.EditAppearance.BackColorDisabled = Color.Transparent;
            _Lbl.EditAppearance.ForeColorDisabled = Color.DarkBlue;
            _Lbl.EditAppearance.BackColor = Color.Transparent;
            _Lbl.EditAppearance.ForeColor = Color.DarkBlue;
            _Lbl.EditAppearance.BorderColor = Color.Transparent;
            ToolbarManager.Tools.Add(_Lbl);

            //create a combobox tool and add it to the screen tool area
            _Cmb = new Infragistics.Win.UltraWinToolbars.ComboBoxTool(key);
            _Cmb.SharedProps.Enabled = true;
            _Cmb.EditAppearance.ImageHAlign = Infragistics.Win.HAlign.Right;
            // Hooks the library's value-changed event so it can be forwarded as SelectionChanged
            // with the item's DataValue.
            _Cmb.ToolValueChanged += new ToolEventHandler(OnSelectionChanged);
            // The combo must be in the manager's Tools before the group can add an instance of it
            // by key below.
            ToolbarManager.Tools.Add(_Cmb);

            //add the tool to the ribbon
            infragisticsTool = (ComboBoxTool)foundRibbonGroup.Tools.AddTool(key, false);

        }

        #endregion

        #region Events

        public event SelectionChangedHandler SelectionChanged;

        /// <summary>
        /// Internal method that true-ups and translates the Infragistics selection changed event to our API
        /// </summary>
        /// <param name="sender">control sending the event (the combobox)</param>
        /// <param name="e"></param>
        protected void OnSelectionChanged(object sender, ToolEventArgs e)
        {
            if (SelectionChanged != null)
            {
                // SelectedItem is null when nothing is selected, for example after Clear. In that
                // case subscribers receive null instead of a DataValue.
                object val = ((ComboBoxTool)e.Tool).SelectedItem;
                if (val != null)
                {
                    SelectionChanged(sender, ((ValueListItem)val).DataValue);
                }
                else
                {
                    SelectionChanged(sender, null);
                }
            }

        }

        #endregion

        #region Public methods

        public void Clear()
        {
            this.UnderlyingInfragisticsTool.ValueList.ValueListItems.Clear();
            // The items are removed before Value is reset, so the selection cannot keep pointing
            // at an item that is gone.
            this.UnderlyingInfragisticsTool.Value = null;
        }

        /// <summary>
        /// Allows for a new value to be added to the combobox list
        /// </summary>
        /// <param name="key">the key or description</param>
        /// <param name="value">the reference item which is the backing entity behind the selection</param>
        public void AddItem(string key, object value)
        {
            // An item with an empty key or a null value is silently ignored, never added.
            if ((!string.IsNullOrEmpty(key)) && (value != null))
            {
                this._Cmb.ValueList.ValueListItems.Add(new ValueListItem(value, key));
            }
        }

        /// <summary>
        /// Allows for the removal of an item from the combobox
        /// </summary>
        /// <param name="key">the description</param>
        /// <param name="value">the underlying item held and displayed in the list</param>
        public void RemoveItem(string key, object value)
        {
            if ((!string.IsNullOrEmpty(key)) && (value != null))
            {
                // The stored item is looked up by its display text and data value, and the first
                // match is removed.
                for (int i = 0; i < this._Cmb.ValueList.ValueListItems.Count; i++)
                {
                    ValueListItem temp = this._Cmb.ValueList.ValueListItems[i];
                    if (temp.DisplayText == key && value.Equals(temp.DataValue))
                    {
                        this._Cmb.ValueList.ValueListItems.Remove(temp);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Helper method to make stepping forward very easy. Stops at the last item and returns null once the end is reached.
        /// </summary>
        /// <returns></returns>
        public object MoveNext()
        {
            int Count = _Cmb.ValueList.ValueListItems.Count;
            object result = null;
            // With 3 items, indexes 0 and 1 step to 1 and 2, and index 2 returns null with no
            // change. With no selection, index -1, it steps to the first item.
            if (_Cmb.SelectedIndex < (Count - 1))
            {
                // A list with a single item never moves, even from no selection, so MoveNext
                // returns null for it.
                if (Count > 1)
                {
                    _Cmb.SelectedIndex++;
                    result = (_Cmb.SelectedItem as ValueListItem).DataValue;
                }
            }
            return result;
        }

        /// <summary>
        /// Helper method to make stepping back very easy. Stops at the first item and returns null once the beginning is reached.
        /// </summary>
        /// <returns><see cref="MoveNext">MoveNext</see></returns>
        public object MovePrevious()
        {
            int Count = _Cmb.ValueList.ValueListItems.Count;
            object result = null;
            // With no selection, index -1, nothing changes. Index 0 also returns null, so the
            // start of the list and an empty selection look the same.
            if (_Cmb.SelectedIndex > 0)
            {
                if (Count > 1)
                {
                    _Cmb.SelectedIndex--;
                    result = (_Cmb.SelectedItem as ValueListItem).DataValue;
                }
            }
            return result;
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Does nothing on purpose. Selection is reported through ToolValueChanged, not through
        /// tool clicks.
        /// </summary>
        internal protected override void Execute(object sender, ToolClickEventArgs e)
        {
        }


        /// <summary>
        /// A property which tells whether this image is on the quick access toolbar
        /// Also, we can use this property to put this image on the quick access toolbar.
        /// </summary>
        public override bool ShowInQuickAccess
        {
            get
            {
                if (this.UnderlyingInfragisticsTool == null)
                {
                    return false;
                }

                if (this.UnderlyingInfragisticsTool.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.Contains(this.Key))
                {
                    return true;
                }

                return false;
            }
            set
            {
                //true: put this image on the quick access toolbar
                if (value)
                {
                    //But check to see if underlying infragistics tool is valid
                    if (this.UnderlyingInfragisticsTool != null)
                    {
                        //and get the other tools
                        ToolBase iImageTool = this.UnderlyingInfragisticsTool;
                        // The label is added to the quick access toolbar alongside the combo, so
                        // the combo keeps its caption there.
                        ToolBase label = this._Lbl;

                        //Now we need to check to see if our quick access toolbar already contains this image
                        //We check by creating a copy of the underlying Infragistics tool on the quick access toolbar.
                        //This copy's Key is the as this image's Infragistics tool
                        //This copy's Visible property is set to true when we want to show this tool on the quick access 
                        //toolbar.
                        //This copy is useably only on the quick access toolbar, so no point searching for the
                        //copy on any other ribbon tab.
                        if (!label.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.Contains(this.Key + "lbl"))
                        {
                            label.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.AddTool(this.Key + "lbl");
                        }
                        else
                        {
                            // The looked-up tool is not used afterwards. This branch only skips
                            // the add when the label is already present.
                            ToolBase qatTool3 = iImageTool.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools[this.Key + "lbl"];
                        }

                        ToolBase qatTool;
                        if (!iImageTool.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.Contains(this.Key))
                        {
                            qatTool = iImageTool.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.AddTool(this.Key);
                        }
                        else
                        {
                            qatTool = iImageTool.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools[this.Key];  //else just get a pointer to this image's copy
                        }

                        //hide the ribbon instance of the tool and show its quick access toolbar copy and the label
                        iImageTool.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
                        qatTool.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
                        label.SharedProps.Visible = true;
                    }
                }
                else
                {
                    //else we remove this image from the quick access toolbar 
                    //but first lookup the tools
                    ToolBase globalThisImageTool = this.UnderlyingInfragisticsTool;
                    ToolBase lblTool = _Lbl;

                    //if any of the tools contains the specified image then we remove that tool
                    Ribbon r = this.ToolbarManager.Ribbon;
                    // This is a check by key, and the removal below passes the toolbar's copy
                    // found under that same key.
                    if (r.QuickAccessToolbar.Tools.Contains(this.Key))
                    {
                        r.QuickAccessToolbar.Tools.Remove(r.QuickAccessToolbar.Tools[this.Key]);
                    }

                    //remove the label toool!
                    if (r.QuickAccessToolbar.Tools.Contains(this.Key + "lbl"))
                    {
                        r.QuickAccessToolbar.Tools.Remove(r.QuickAccessToolbar.Tools[this.Key + "lbl"]);
                    }
                    
                    //and make sure the global image tool is still visible
                    globalThisImageTool.InstanceProps.Visible = DefaultableBoolean.True;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Our implementation of IUIBase property accessor. Returns the Infragistics tool.
        /// </summary>
        public ComboBoxTool UnderlyingInfragisticsTool
        {
            // The cast holds because infragisticsTool is assigned from the ribbon group's AddTool
            // result in CreateRibbonComboBox.
            get { return (ComboBoxTool)infragisticsTool; }
        }

        /// <summary>
        /// Our ibase implementation of the property.
        /// </summary>
        public override string Text
        {
            get { return this._Cmb.SharedProps.Caption; }
            set {
                // The label text and the combo caption are written together. The getter reads only
                // the caption.
                this._Lbl.Text = value;
                this._Cmb.SharedProps.Caption = value; 
            }
        }

        /// <summary>
        /// Returns whether this component is enabled
        /// </summary>
        public override bool Enabled
        {
            get { return UnderlyingInfragisticsTool.SharedProps.Enabled; }
        }

        /// <summary>
        /// Identifying Key for this combobox
        /// </summary>
        public override String Key
        {
            get { return UnderlyingInfragisticsTool.Key; }
        }

        /// <summary>
        /// Returns the object instance - CAN be null
        /// </summary>
        public object SelectedItem
        {
            get
            {
                ValueListItem item = _Cmb.SelectedItem as ValueListItem;
                if (item != null)
                {
                    return item.DataValue;
                }

                return null;

            }
            set
            {
                for (int i = 0; i < _Cmb.ValueList.ValueListItems.Count; i++)
                {
                    // This throws NullReferenceException if any item's DataValue is null. If
                    // several items match, the last one wins. If nothing matches, the selection is
                    // left unchanged.
                    if (_Cmb.ValueList.ValueListItems[i].DataValue.Equals(value))
                    {
                        _Cmb.SelectedIndex = (int)i;
                    }
                }

            }


        }

        public int SelectedIndex
        {
            get { return _Cmb.SelectedIndex; }
            set
            {
                // Negative values are not rejected. Values at or beyond Count are dropped
                // silently.
                if (Count > 0)
                {
                    if (value < Count)
                    {
                        _Cmb.SelectedIndex = value;
                    }
                }
            }
        }
        /// <summary>
        /// The list of available items in the combo box's list
        /// </summary>
        public Infragistics.Win.ValueListItemsCollection Items
        {
            get
            {
                return _Cmb.ValueList.ValueListItems;
            }
        }
        /// <summary>
        /// Retrieve the total number of items in the combo box's list
        /// </summary>
        public int Count
        {
            get
            {
                return this._Cmb.ValueList.ValueListItems.Count;
            }
        }

        public Shortcut Shortcut
        {
            get { return this.UnderlyingInfragisticsTool.SharedProps.Shortcut; }
            set { this.UnderlyingInfragisticsTool.SharedProps.Shortcut = value; }
        }

        public string CaptionText
        {
            get { return _Lbl.Text; }
            set
            {
                this._Lbl.Text = value;
                _Cmb.SharedProps.Caption = value;
            }
        }

        ///// <summary>
        ///// Change the Width of this UIComboBox. Do this BEFORE adding it to its ribbon tab.
        ///// </summary>
        public int Width
        {
            get { return this.UnderlyingInfragisticsTool.WidthResolved; }
            // WidthResolved can differ from the value set here. Setting it before the tool is
            // placed on its ribbon group avoids a visible resize.
            set { this.UnderlyingInfragisticsTool.SharedProps.Width = value; }
        }

        #endregion

        #region Manager

        /// <summary>
        /// Finds UIComboBox with given key
        /// </summary>
        /// <param name="key">Key to look for</param>
        /// <returns>Item if found or null if not found</returns>
        public static UIComboBox FindUIComboBoxByKey(String key)
        {
            UIBase ibase = UIBase.FindUIBaseByKey(key);
            if (ibase is UIComboBox)
            {
                // This returns null for an existing item of another UIBase type with the same key.
                // GetComboBox would then try to create a new one, and that fails as a duplicate
                // key.
                return (UIComboBox)ibase as UIComboBox;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a UIComboBox with given key. Creates if not found
        /// </summary>
        /// <param name="key">Key for UIComboBox</param>
        /// <param name="groupKey">Key of parent UIGroup if one wants to create it</param>
        /// <returns>Returns the UIComboBox</returns>
        public static UIComboBox GetComboBox(String key, String groupKey)
        {
            if (String.IsNullOrEmpty(key)) throw new ClientException(Dorrezo.Evlerio.Client.SR.ExcKeyEmpty);
            // An empty group key is reported as a missing group, not as an empty key.
            if (string.IsNullOrEmpty(groupKey)) throw new ClientException(Dorrezo.Evlerio.Client.SR.ExcGroupDoesntExist);

            UIComboBox uiCombobox = FindUIComboBoxByKey(key);
            if (uiCombobox == null)
            {
                uiCombobox = new UIComboBox(key, groupKey);
            }
            return uiCombobox;
        }

        /// <summary>
        /// Returns a UIComboBox with given key. Creates if not found
        /// </summary>
        /// <param name="key">Key for UIComboBox</param>
        /// <param name="group">The group if one wants to create it</param>
        /// <returns>Returns the UIComboBox</returns>
        public static UIComboBox GetComboBox(String key, UIGroup group)
        {
            string groupKey = null;
            if (group == null) throw new ClientException(Dorrezo.Evlerio.Client.SR.ExcGroupDoesntExist);
            groupKey = group.Key;
            return GetComboBox(key, groupKey);
        }
        #endregion
    }
}
