using System;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// The debugger shows the key and the short type name, for example "Tools : UIGroup".
    /// </summary>
    [DebuggerDisplay("{Key} : {this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf('.')+1)}")]
    public class UIGroup : UIBase
    {
        #region Static Variables
        /// <summary>
        /// This list is shared by all instances and is never pruned here. A group stays static for
        /// as long as the process runs.
        /// </summary>
        private static System.Collections.Generic.List<UIGroup> _StaticGroups = new System.Collections.Generic.List<UIGroup>();
        #endregion

        #region Internal Fields

        private Infragistics.Win.UltraWinToolbars.ButtonTool _GroupLauncher;

        #endregion

        #region Constructors

        public UIGroup(string key, string barKey)
            : this(key, UITab.GetTab(barKey))
        {
        }

        private System.Collections.Generic.List<UIBase> _UIControls = new System.Collections.Generic.List<UIBase>();

        /// <summary>
        /// Creates a group on the given UITab
        /// </summary>
        /// <param name="key">UIGroup's identifying key</param>
        /// <param name="bar">The UITab on which we will draw this UIGroup</param>
        public UIGroup(string key, UITab bar)
        {
            if (bar == null)
            {
                throw new ClientException(Dorrezo.Evlerio.Client.SR.ExcTabIsNull);
            }
            // The group is registered on the UITab before its ribbon group exists. If any later
            // step throws, the tab still holds this half-built group.
            bar.Groups.Add(this);
            //Create an Infragistics RibbonGroup and add it to the tab's ribbon tab.
            Infragistics.Win.UltraWinToolbars.RibbonGroup rg = new Infragistics.Win.UltraWinToolbars.RibbonGroup(key);
            rg.Caption = key;
            bar.UnderlyingInfragisticsTool.Groups.Add(rg);
            this.infragisticsTool = rg;

            //we create a hidden ButtonTool that serves as the dialog box launcher in the right hand corner of the group
            //and runs the linked command when clicked
            _GroupLauncher = new ButtonTool(key + "_grouplauncher");
            _GroupLauncher.ToolClick += new ToolClickEventHandler(Execute);
            UnderlyingInfragisticsTool.Ribbon.ToolbarsManager.Tools.Add(_GroupLauncher);
            // The launcher is hidden by default. ShowGroupLauncher toggles this same flag.
            _GroupLauncher.SharedProps.Visible = false;

            // The group points at its launcher by key. The tool has to be in the manager first, so
            // it is added above.
            UnderlyingInfragisticsTool.DialogBoxLauncherKey = key + "_grouplauncher";
        }

        #endregion

        #region Virtual and Abstract Methods
        /// <summary>
        /// Internal protected overriden method for execute, internal use only.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected internal void Execute(object sender, ToolClickEventArgs e)
        {
            // Launcher clicks do nothing unless a command is linked.
            if (this.LinkedCommand != null)
            {
                this.LinkedCommand.Execute(this);
            }
        }

        #endregion




        #region Properties

        public bool ShowGroupLauncher
        {
            get
            {
                return _GroupLauncher.SharedProps.Visible;
            }
            set
            {
                _GroupLauncher.SharedProps.Visible = value;
            }
        }

        /// <summary>
        /// Returns Infragistics tool back
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.RibbonGroup UnderlyingInfragisticsTool
        {
            get { return (Infragistics.Win.UltraWinToolbars.RibbonGroup)infragisticsTool; }
        }

        /// <summary>
        /// Our ibase implementation of the property.
        /// </summary>
        public override string Text
        {
            get { return this.UnderlyingInfragisticsTool.Caption; }
            set { this.UnderlyingInfragisticsTool.Caption = value; }
        }

        /// <summary>
        /// Returns whether this component is enabled
        /// </summary>
        public override bool Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// Identifying Key for this group
        /// </summary>
        public override String Key
        {
            get { return UnderlyingInfragisticsTool.Key; }
        }

        /// <summary>
        /// Property to query if this group is designated as a STATIC, unclosable, undockable tab
        /// </summary>
        public Boolean IsStatic
        {
            get
            {
                if (_StaticGroups.Contains(this))
                    return true;
                else
                    return false;
            }
            set
            {
                // This can only be switched on. Setting false is ignored, so the setting cannot be
                // undone.
                if ((value == true) && (_StaticGroups.Contains(this)==false))
                {
                    _StaticGroups.Add(this);
                    // Re-runs the tab-selection handler for the current tab so the new static
                    // group takes effect at once. The static list is passed as the sender.
                    UITab.ToolbarsManager_AfterRibbonTabSelected(_StaticGroups, new RibbonTabEventArgs(this.UnderlyingInfragisticsTool.Ribbon.SelectedTab));
                }
            }
        }


        /// <summary>
        /// To have a vertical or horizontally laid out group
        /// </summary>
        public LayoutDirection LayoutDirection
        {
            get
            {
                if (this.UnderlyingInfragisticsTool.LayoutDirection == RibbonGroupToolLayoutDirection.Vertical)
                {
                    return Dorrezo.Evlerio.Client.UI.LayoutDirection.vertical;
                }
                else
                {
                    return Dorrezo.Evlerio.Client.UI.LayoutDirection.horizontal;
                }
            }
            set
            {
                if (value == LayoutDirection.vertical)
                {
                    this.UnderlyingInfragisticsTool.LayoutDirection = RibbonGroupToolLayoutDirection.Vertical;
                }
                else
                {
                    this.UnderlyingInfragisticsTool.LayoutDirection = RibbonGroupToolLayoutDirection.Horizontal;

                }
            }
        }

        public Shortcut Shortcut
        {
            // Groups have no shortcut, so writes are discarded.
            get { return Shortcut.None; }
            set { }
        }

        public System.Collections.Generic.List<UIBase> UIControls
        {
            get
            {
                return this._UIControls;
            }
            set
            {
                this._UIControls = value;
            }
        }

        public override string KeyTip
        {
            get
            {
                return base.KeyTip;
            }
            set
            {
                // Empty values are ignored, so an existing key tip cannot be cleared through this
                // setter.
                if (!string.IsNullOrEmpty(value))
                {
                    _KeyTip = value;
                    this.UnderlyingInfragisticsTool.KeyTip = value;
                }
            }
        }

        #endregion
        #region Internal Members
        /// <summary>
        /// Static internal helper member to make groups not get closed when follow drop/ operations are being conducted on edit
        /// screens. For example, to stop the View groups being closed when an Address Edit view is shown. (Since two 'edit' views
        /// are then shown in the Ribbon).
        /// </summary>
        internal static System.Collections.Generic.List<UIGroup> StaticGroups { get { return UIGroup._StaticGroups; } }
        #endregion

        #region Manager

        /// <summary>
        /// Finds UIGroup with given key
        /// </summary>
        /// <param name="key">Key to look for</param>
        /// <returns>Item if found or null if not found</returns>
        public static UIGroup FindUIGroupByKey(String key)
        {
            UIBase ibase = UIGroup.FindUIBaseByKey(key);
            if (ibase is UIGroup)
            {
                return (UIGroup)ibase as UIGroup;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a UIGroup with given key. Creates if not found
        /// </summary>
        /// <param name="key">Key for UIGroup</param>
        /// <param name="barKey">Key of parent UIBar if one wants to create it</param>
        /// <returns>Returns the UIGroup</returns>
        public static UIGroup GetGroup(string key, string barKey)
        {
            if (String.IsNullOrEmpty(key)) throw new ClientException(Dorrezo.Evlerio.Client.SR.ExcKeyEmpty);
            if (String.IsNullOrEmpty(barKey)) throw new ClientException(Dorrezo.Evlerio.Client.SR.ExcTabIsNull);

            UIGroup uiGroup = FindUIGroupByKey(key);
            if (uiGroup == null)
            {
                // A missing tab is resolved or created through UITab.GetTab before the group is
                // built.
                UITab uiBar = UITab.GetTab(barKey);

                uiGroup = new UIGroup(key, uiBar);
            }
            return uiGroup;
        }

        /// <summary>
        /// Returns a UIGroup with given key. Creates if not found
        /// </summary>
        /// <param name="key">Key for UIGroup</param>
        /// <param name="bar">The bar if one wants to create it</param>
        /// <returns>Returns the UIGroup</returns>
        public static UIGroup GetGroup(string key, UITab bar)
        {
            // A null tab becomes a null barKey. GetGroup then throws ExcTabIsNull even if the
            // group already exists.
            string barKey = null; if (bar!= null) barKey = bar.Key;
            return GetGroup(key,barKey);
        }
        #endregion
    }
}
