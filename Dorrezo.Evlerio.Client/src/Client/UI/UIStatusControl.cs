/*
 * Wraps one panel of the TabbedMainForm status bar as a UIBase. The constructor appends a
 * control-style panel, keys it, sizes it and stores it in infragisticsTool. Most members then find
 * the panel again by key through UnderlyingInfragisticsTool on every access, so the main window
 * must be a TabbedMainForm. Enabled and Visible setters obey LinkedCommand: while that command is
 * disabled, only switching off takes effect. GetStatusControl returns an existing instance for the
 * key or builds a new one.
 */
#region Using Directives

using System;
using System.Drawing;
using Infragistics.Win.UltraWinStatusBar;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

#endregion

#pragma warning disable  0618

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// UIStatusControl encapsulates an Infragistics StatusBarPanel as a UIBase control.
    /// </summary>
    public class UIStatusControl : UIBase
    {
        /// <summary>
        /// Unaltered small image, kept so the enabled or disabled version can be recomputed from
        /// it.
        /// </summary>
        private Image _OriginalImageSmall;
        /// <summary>
        /// Key used to find the panel again on every UnderlyingInfragisticsTool lookup; set at the
        /// end of CreateStatusControl.
        /// </summary>
        private String _Key;
        /// <summary>
        /// Written by the Ctrl setter; the Ctrl getter reads the panel's Control instead of this
        /// field.
        /// </summary>
        private Control _Ctrl;
        /// <summary>
        /// Cache that the Enabled getter refreshes from the panel on each read.
        /// </summary>
        private bool _Enabled;
        /// <summary>
        /// Cache that the Visible getter refreshes from the panel on each read.
        /// </summary>
        private bool _Visible;

        public UIStatusControl(string key, Control ctrl)
        {
            CreateStatusControl(key, ctrl);
        }

        /// <summary>
        /// Add appends the new panel, so Count - 1 is its index; with three panels before the call,
        /// index is 3.
        /// </summary>
        private void CreateStatusControl(string key, Control ctrl)
        {
            UltraStatusBar statusBar = (AppRuntime.MainWindow as Dorrezo.Evlerio.Client.Layouts.TabbedMainForm).StatusBar;
            statusBar.Panels.Add(PanelStyle.Control);
            int index = statusBar.Panels.Count - 1;
            Ctrl = ctrl;
            statusBar.Panels[index].Key = key;
            
            statusBar.Panels[index].Padding = new Size(5, 5);
            statusBar.Panels[index].Style = PanelStyle.Control;
            // The panel starts disabled, and the Enabled getter reports false until Enabled is set
            // to true.
            statusBar.Panels[index].Enabled = false;
            statusBar.Panels[index].SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(UICommandStatusControl_SubObjectPropChanged);
            // The default width of 100 is kept only when no control is hosted; otherwise the next
            // branch takes the control's width.
            statusBar.Panels[index].Width = 100;
            if (ctrl != null)
            {
                statusBar.Panels[index].Control = ctrl;
                statusBar.Panels[index].Width = ctrl.Width;
            }
            // Each new instance adds another handler to the shared status bar's ButtonClick event.
            statusBar.ButtonClick += new PanelEventHandler(Execute);
            // Lets UIBase code reach the panel without a key lookup.
            infragisticsTool = statusBar.Panels[index];
            _Key = key;
        }

        /// <summary>
        /// Sets/Gets default tool tip for status control
        /// </summary>
        public override string DefaultTooltip
        {
            get { return _DefaultToolTip; }
            set
            {
                _DefaultToolTip = value;
                // Needs the panel to exist; a null from UnderlyingInfragisticsTool would throw
                // here.
                UnderlyingInfragisticsTool.ToolTipText = value;
            }
        }

        private void UICommandStatusControl_SubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
        {
        }

        /// <summary>
        /// Returns null for a null image, the original while the panel is enabled, and the base
        /// class DisabledImage rendering otherwise.
        /// </summary>
        private Image GetEnabledOrDisabledImage(Image original)
        {
            if (original == null)
            {
                return null;
            }
            if (UnderlyingInfragisticsTool.Enabled)
            {
                return original;
            }
            return DisabledImage(original);
        }

        /// <summary>
        /// Receives ButtonClick for every panel of the status bar; it has no body.
        /// </summary>
        protected void Execute(object sender, PanelEventArgs e)
        {
        }

        /// <summary>
        /// Returns the Infragistics StatusBar panel tool that this control manages.
        /// </summary>
        public UltraStatusPanel UnderlyingInfragisticsTool
        {
            // Scans the panels for a key equal to _Key, ignoring case, then returns the panel
            // found by the Panels indexer with _Key as stored. It returns null when no key
            // matches.
            get
            {
                UltraStatusBar statusBar = (AppRuntime.MainWindow as Dorrezo.Evlerio.Client.Layouts.TabbedMainForm).StatusBar;
                foreach (UltraStatusPanel statusbarPanel in statusBar.Panels)
                {
                    if (statusbarPanel.Key.Equals(_Key, StringComparison.InvariantCultureIgnoreCase))
                        return statusBar.Panels[_Key];
                }

                return null;
            }
        }

        /// <summary>
        /// Gets/Sets whether the command is enabled
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Reading also overwrites the _Enabled cache with the panel's state.
                return _Enabled = UnderlyingInfragisticsTool.Enabled;
            }
            // With no LinkedCommand, the panel follows the value. With an enabled command, it also
            // follows the value. With a disabled command, only false applies, so setting true
            // leaves the panel as it was. Every path ends with ReloadImages.
            set
            {
                if(LinkedCommand != null)
                {
                    if(LinkedCommand.Enabled)
                    {
                        if(value)
                        {
                            _Enabled = true;
                            UnderlyingInfragisticsTool.Enabled = true;

                        }
                        else if(!value)
                        {
                            _Enabled = false;
                            UnderlyingInfragisticsTool.Enabled = false;
                        }
                    }
                    else 
                    {
                        if (!value)
                        {
                            _Enabled = false;
                            UnderlyingInfragisticsTool.Enabled = false;
                        }
                    }
                    // The return skips the unlinked branch below, which would otherwise apply the
                    // value a second time.
                    ReloadImages();
                    return;
                }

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
                ReloadImages();
            }
        }

        public override bool Visible
        {
            get
            {
                // Reading also overwrites the _Visible cache with the panel's state.
                return _Visible = UnderlyingInfragisticsTool.Visible;
            }
            // Works like the Enabled setter but without reloading images. Visibility depends on
            // whether the linked command is enabled, not on its visibility, so a disabled command
            // blocks showing the panel but not hiding it.
            set
            {
                if (LinkedCommand != null)
                {
                    if (LinkedCommand.Enabled)
                    {
                        if (value)
                        {
                            _Visible = true;
                            UnderlyingInfragisticsTool.Visible = true;
                            return;
                        }
                        else if (!value)
                        {
                            _Visible = false;
                            UnderlyingInfragisticsTool.Visible = false;
                            return;
                        }
                    }
                    else
                    {
                        if (!value)
                        {
                            _Visible = false;
                            UnderlyingInfragisticsTool.Visible = false;
                            return;
                        }
                    }
                }
                else
                {
                    if (value)
                    {
                        _Visible = true;
                        UnderlyingInfragisticsTool.Visible = true;
                        return;
                    }
                    else if (!value)
                    {
                        _Visible = false;
                        UnderlyingInfragisticsTool.Visible = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the key/name of the command
        /// </summary>
        public override string Key
        {
            // Returns the key given at creation, not the panel's own Key.
            get
            {
                return _Key;
            }
        }

        /// <summary>
        /// Gets/Sets the small (16x16) image of the command
        /// </summary>
        public Image SmallImage
        {
            get
            {
                return _OriginalImageSmall;
            }
            // The image shown is chosen from the enabled state at the moment of assignment.
            set
            {
                _OriginalImageSmall = value;
                UnderlyingInfragisticsTool.Appearance.Image = GetEnabledOrDisabledImage(_OriginalImageSmall);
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
        /// Always an empty string; assignments are ignored.
        /// </summary>
        public override string Text
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// The getter returns the panel's hosted control, or null when the panel cannot be found.
        /// The setter only resizes the panel to the control's width, when both exist, and stores
        /// _Ctrl. It does not put the control into the panel.
        /// </summary>
        public Control Ctrl
        {
            get
            {
                if (UnderlyingInfragisticsTool == null)
                    return null;
                return UnderlyingInfragisticsTool.Control;
            }
            set 
            {
                if (UnderlyingInfragisticsTool != null &&
                    value != null)
                {
                    UnderlyingInfragisticsTool.Width = value.Width;
                }
                _Ctrl = value;
            }
        }

        /// <summary>
        /// Find a UIStatusControl by its key
        /// </summary>
        /// <param name="key">name of the statuscontrol</param>
        /// <returns>the status control, or null if not found</returns>
        public static UIStatusControl FindUIStatusControlByKey(string key)
        {
            // Yields null when the key is unknown or belongs to another kind of UIBase.
            UIBase uiControl = UIBase.FindUIBaseByKey(key);
            if(uiControl is UIStatusControl)
                return uiControl as UIStatusControl;
            return null;
        }

        /// <summary>
        /// Get an UIStatusControl, create it if it doesn't already exist.
        /// </summary>
        /// <param name="key">name of the statuscontrol</param>
        /// <param name="control">control to add to status control</param>
        /// <returns>the status control</returns>
        public static UIStatusControl GetStatusControl(string key, Control control)
        {
            // When a control is given, it replaces the hosted control even for an existing
            // instance. In that case the panel keeps its old width, because only the constructor
            // copies the control's width.
            UIStatusControl statuscontrol = FindUIStatusControlByKey(key);
            if(statuscontrol == null)
                statuscontrol = new UIStatusControl(key, control);
            if(control != null)
                statuscontrol.UnderlyingInfragisticsTool.Control = control;
            return statuscontrol;
        }

        /// <summary>
        /// Get an UIStatusControl, create it if it doesn't already exist.
        /// </summary>
        /// <param name="key">name of the statuscontrol</param>
        /// <returns>the status control</returns>
        public static UIStatusControl GetStatusControl(string key)
        {
            // An existing instance keeps whatever control it hosts. A new one gets a 100-wide
            // panel with no control.
            UIStatusControl statuscontrol = FindUIStatusControlByKey(key);
            if (statuscontrol == null)
                statuscontrol = new UIStatusControl(key, null);
            return statuscontrol;
        }
    }

}
