using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Common;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Statusbar button.
    /// </summary>
    public class UIStatusButton : UIBase
    {
        Image _OriginalImageSmall;
        string _Key;
        bool _Enabled;
        bool _Visible;

        /// <summary>
        /// Inits the UIStatusButton
        /// </summary>
        /// <param name="key">KeyName</param>
        public UIStatusButton(string key)
        {
            CreateStatusButton(key);
        }//end fct

        /// <summary>
        /// Creates a UIStatusButton
        /// </summary>
        /// <param name="key"></param>
        private void CreateStatusButton(string key)
        {
            UltraStatusBar sbar = ((TabbedMainForm)AppRuntime.MainWindow).StatusBar;
            // The panel is keyed as the last one added, so a key already used by another panel
            // makes the lookups below ambiguous or fail.
            sbar.Panels.Add(PanelStyle.Button);
            sbar.Panels[(sbar.Panels.Count - 1)].Key = key;
            sbar.Panels[key].Padding = new Size(0, 2);
            sbar.Panels[key].Style = PanelStyle.Button;
            sbar.Panels[key].SizingMode = PanelSizingMode.Automatic;
            sbar.Panels[key].SubObjectPropChanged += new SubObjectPropChangeEventHandler(UIStatusButton_SubObjectPropChanged);

            // Each button subscribes to the bar-wide ButtonClick, so every instance sees every
            // click; Execute filters by panel.
            sbar.ButtonClick += new PanelEventHandler(Execute);

            infragisticsTool = sbar.Panels[key];
            _Key = key;
        }
        /// <summary>
        /// get or sets the default tooltip text
        /// </summary>
        public override string DefaultTooltip
        {
            get
            {
                return this._DefaultToolTip;
            }
            set
            {
                this._DefaultToolTip = value;
                this.UnderlyingInfragisticsTool.ToolTipText = value;
            }
        }

        /// <summary>
        /// Handles the SubObjectPropChanged event of the UIStatusButton control.
        /// </summary>
        /// <param name="propChange">The <see cref="Infragistics.Shared.PropChangeInfo"/> instance containing the event data.</param>
        void UIStatusButton_SubObjectPropChanged(PropChangeInfo propChange)
        {
        }//end fct
        /// <summary>
        /// Handles a tool click by executing this control.
        /// </summary>
        protected virtual void ToolClick(object sender, ToolClickEventArgs e)
        {
            Execute(sender, e);
        }//end fct
        /// <summary>
        /// Returns the image as is when the panel is enabled, else its disabled version.
        /// </summary>
        /// <param name="original">The original image.</param>
        /// <returns>The image to display.</returns>
        private Image GetEnabledOrDisabledImage(Image original)
        {
            if (original == null) return null;
            UltraStatusPanel state = UnderlyingInfragisticsTool;
            // Reads the panel's current state, so an image set before disabling is not re-grayed
            // until ReloadImages runs.
            return state.Enabled ? original : DisabledImage(original);
        }//end fct

        /// <summary>
        /// (Executes action if command is bound, else execute event if bound)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Execute(object sender, PanelEventArgs e)
        {
            if (e.Panel == UnderlyingInfragisticsTool)
            {
                if (this.LinkedCommand != null) this.LinkedCommand.Execute(this);
            }
        }//end fct
        #region Properties
        /// <summary>
        /// Returns the underlying toolbarItem.
        /// </summary>
        public UltraStatusPanel UnderlyingInfragisticsTool
        {
            get
            {
                // The panel is looked up by key on every access, so removing the panel makes this
                // null.
                return ((TabbedMainForm)AppRuntime.MainWindow).StatusBar.Panels[_Key];
            }
        }

        #region IUIBase Members
        /// <summary>
        /// Gets or sets the text.
        /// </summary>        
        public override string Text
        {
            get { return ""; }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the button is enabled.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // The getter also refreshes the cached _Enabled from the panel.
                return _Enabled = UnderlyingInfragisticsTool.Enabled;
            }
            set
            {
                // Issue (TWO66-121): Do this only if LinkedCommand is not null
                if (this._LinkedCommand != null)
                {
                    // When the linked command is disabled, only disabling takes effect; a request
                    // to enable is ignored.
                    if (this._LinkedCommand.Enabled)// if Linkedcommand is Enabled then the value of the parameter is important otherwise the state of the Command is important
                    {
                        if (value)
                        {
                            _Enabled = true;
                            UnderlyingInfragisticsTool.Enabled = true;
                        }
                        else if (!value)
                        {
                            _Enabled = false;
                            UnderlyingInfragisticsTool.Enabled = false;
                        }
                        //set or reset image Grayed-Scale
                        ReloadImages();
                    }
                    else
                    {
                        if (!value)
                        {
                            _Enabled = false;
                            UnderlyingInfragisticsTool.Enabled = false;
                        }
                        //set or reset image Grayed-Scale
                        ReloadImages();
                    }


                }
                else
                {
                    if (value)
                    {
                        _Enabled = true;
                        UnderlyingInfragisticsTool.Enabled = true;
                    }
                    else if (!value)
                    {
                        _Enabled = false;
                        UnderlyingInfragisticsTool.Enabled = false;
                    }
                    //set or reset image Grayed-Scale
                    ReloadImages();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the button is visible.
        /// </summary>
        public override bool Visible
        {
            get
            {
                // The getter also refreshes the cached _Visible from the panel.
                return _Visible = UnderlyingInfragisticsTool.Visible;
            }
            set
            {
                // Issue (TWO66-121): Do this only if LinkedCommand is not null
                if (this._LinkedCommand != null)
                {
                    if (this._LinkedCommand.Enabled) // if Linkedcommand is Enabled then the value of the parameter is important otherwise the state of the Command is important
                    {

                        if (value)
                        {
                            _Visible = true;
                            UnderlyingInfragisticsTool.Visible = true;
                        }
                        else if (!value)
                        {
                            _Visible = false;
                            UnderlyingInfragisticsTool.Visible = false;
                        }

                    }
                    else
                    {
                        // With a disabled command, hiding always works; showing works only when
                        // the cached state is hidden, which makes that branch effectively an
                        // unconditional show.
                        if (!value)
                        {
                            _Visible = false;
                            UnderlyingInfragisticsTool.Visible = false;
                        }
                        else if (!_Visible)
                        {
                            _Visible = value;
                            UnderlyingInfragisticsTool.Visible = value;
                        }
                    }

                }
                else
                {
                    if (value)
                    {
                        _Visible = true;
                        UnderlyingInfragisticsTool.Visible = true;
                    }
                    else if (!value)
                    {
                        _Visible = false;
                        UnderlyingInfragisticsTool.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>        
        public override string Key
        {
            get { return _Key; }
        }

        #endregion
        /// <summary>
        /// Gets or sets the _small image.
        /// </summary>
        /// <value>The _small image.</value>
        public Image SmallImage
        {
            get
            {
                return _OriginalImageSmall;
            }
            set
            {
                _OriginalImageSmall = value;
                UnderlyingInfragisticsTool.Appearance.Image = GetEnabledOrDisabledImage(_OriginalImageSmall);
            }
        }

        /// <summary>
        /// Gets or sets the shortcut.
        /// </summary>
        /// <value>The shortcut.</value>
        public Shortcut Shortcut
        {
            get
            {
                return Shortcut.None;
            }
            set
            {
            }
        }//end fct
        #endregion

        #region static methods
        /// <summary>
        /// Finds a UIStatusButton-Object by its Key.
        /// </summary>
        /// <param name="key">The Key. </param>
        /// <returns>UIStatusButton</returns>
        public static UIStatusButton FindUIStatusButtonByKey(string key)
        {
            UIBase control = UIBase.FindUIBaseByKey(key);
            if (control is UIStatusButton)
            {
                return control as UIStatusButton;
            }//end if
            else
            {
                return null;
            }//end else
        }//end fct

        public static UIStatusButton GetStatusButton(string key)
        {
            // Creates the panel on first request, so looking up an unknown key always adds a new
            // status bar button.
            UIStatusButton retValue = FindUIStatusButtonByKey(key);
            if (retValue == null)
            {
                retValue = new UIStatusButton(key);
            }
            return retValue;
        }//end fct
        #endregion
    }//end class
}
