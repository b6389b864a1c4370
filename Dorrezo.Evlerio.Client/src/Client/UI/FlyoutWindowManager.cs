using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Drawing;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Provide a fly out window manager that pins and auto-hides.
    /// </summary>
    /// <remarks>
    ///     It hides the complexities surrounding the UltraDockManager.  The dock manager should not be used directly
    ///     otherwise this class is not needed. It also forces a size to prevent the frustration of the dock draging
    ///     over the whole screen!!!!! Pin issue fixed. 
    /// </remarks>
    internal class FlyoutWindowManager : IDisposable
    {
        private bool _Disposed = false;
        private ContainerControl _Owner;
		private bool _SeparateAreas;
        private bool _AnimationEnabled;
		private DockLocation _DockLocation;
        /// <summary>
        /// In milliseconds. It is kept here so a value set before the first AddWindow is still
        /// copied into the dock manager when it is created.
        /// </summary>
        private int _AutoHideDelay = 300;
        #region Infragistics components
        private UltraDockManager _DockManager;
        private AutoHideControl _AutoHideControl;
        private UnpinnedTabArea _UnpinnedTabAreaTop;
        private UnpinnedTabArea _UnpinnedTabAreaBottom;
        private UnpinnedTabArea _UnpinnedTabAreaLeft;
        private UnpinnedTabArea _UnpinnedTabAreaRight;
        private WindowDockingArea _WindowDockingArea;
        #endregion
        /// <summary>
        /// One flag shared by all panes. AddWindow can only raise it, ConstrainSize sets it from
        /// the user's pin button, and ActivateWindow makes the activated pane match it.
        /// </summary>
        private bool _IsPinned = false;
        /// <summary>How many PinFlyoutWindow instances are alive.</summary>
        internal static int PinCount;
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the<see cref="FlyoutWindowManager"/> class.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="location"></param>
		/// <param name="separateAreas"></param>
        public FlyoutWindowManager(ContainerControl owner, DockLocation location, bool separateAreas)
        {
            // The owner must already exist, since the dock manager is attached to it as its host
            // and its docking areas are added to its Controls on first use.
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            // This rejects integers cast to DockLocation; the next check still rejects any later
            // member that is none of Left, Right and TabGroup.
            if (!Enum.IsDefined(typeof(DockLocation), location))
            {
                throw new InvalidEnumArgumentException("location", (int)location, typeof(DockLocation));
            }
            // TabGroup (030's search windows ask for it) docks on the right, where the panes
            // group in tabs, as every area here does.
            if (location != DockLocation.Left && location != DockLocation.Right && location != DockLocation.TabGroup)
            {
				throw new ArgumentException(SR.ExcUnsupportedDockLocation, "location");
            }
            // Nothing is built here. The dock manager and its areas are created on the first
            // AddWindow, so a page that never adds a window adds no controls to the owner.
            _Owner = owner;
			_DockLocation = location;
			_SeparateAreas = separateAreas;
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="FlyoutWindowManager"/> is reclaimed by garbage collection.
        /// </summary>
        ~FlyoutWindowManager()
        {
            // This runs only when Dispose was never called, because Dispose(true) suppresses
            // finalization.
            Dispose(false);
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(Boolean disposing)
        {
            // The flag makes repeated Dispose calls no-ops. Each field is nulled after disposal so
            // no path disposes it twice. The managed UI objects are disposed only when disposing is
            // true; the finalizer leaves them alone.
            if (!_Disposed)
            {
                if (disposing)
                {
                    if (_DockManager != null)
                    {
                        _DockManager.Dispose();
                        _DockManager = null;
                    }
                    if (_AutoHideControl != null)
                    {
                        _AutoHideControl.Dispose();
                        _AutoHideControl = null;
                    }
                    if (_UnpinnedTabAreaBottom != null)
                    {
                        _UnpinnedTabAreaBottom.Dispose();
                        _UnpinnedTabAreaBottom = null;
                    }
                    if (_UnpinnedTabAreaTop != null)
                    {
                        _UnpinnedTabAreaTop.Dispose();
                        _UnpinnedTabAreaTop = null;
                    }
                    if (_UnpinnedTabAreaLeft != null)
                    {
                        _UnpinnedTabAreaLeft.Dispose();
                        _UnpinnedTabAreaLeft = null;
                    }
                    if (_UnpinnedTabAreaRight != null)
                    {
                        _UnpinnedTabAreaRight.Dispose();
                        _UnpinnedTabAreaRight = null;
                    }
                    if (_WindowDockingArea != null)
                    {
                        _WindowDockingArea.Dispose();
                        _WindowDockingArea = null;
                    }
                    GC.SuppressFinalize(this);
                }
                _Disposed = true;
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Adds a fly out window.
        /// </summary>
        /// <param name="key">The unique key.</param>
        /// <param name="flyoutControl">The control to dock as a fly out window.</param>
        /// <param name="captionText"></param>
        /// <param name="captionTooltip"></param>
        /// <param name="tabText"></param>
        /// <param name="tabTooltip"></param>
        /// <param name="minWidth"></param>
        /// <param name="resizable"></param>
        /// <exception cref="ArgumentNullException">
        /// The parameter key is a reference type null value.
        /// <para/>
        /// flyoutControl is a reference type null value.
        /// </exception>
        public void AddWindow(string key, Control flyoutControl, string captionText, string captionTooltip, string tabText, string tabTooltip, int minWidth, bool resizable)
        {
            // Passing false here never unpins anything, because pinned can only raise the shared
            // flag.
            AddWindow(key, flyoutControl, captionText, captionTooltip, tabText, tabTooltip, minWidth, resizable, false);
        }

        /// <summary>
        /// Adds a fly out window.
        /// </summary>
        /// <param name="key">The unique key.</param>
        /// <param name="flyoutControl">The control to dock as a fly out window.</param>
        /// <param name="captionText"></param>
        /// <param name="captionTooltip"></param>
        /// <param name="tabText"></param>
        /// <param name="tabTooltip"></param>
        /// <param name="minWidth"></param>
        /// <param name="resizable"></param>
        /// <param name="pinned">Pinned state of the flyout.</param>
        /// <exception cref="ArgumentNullException">
        /// The parameter key is a reference type null value.
        /// <para/>
        /// flyoutControl is a reference type null value.
        /// </exception>
        public void AddWindow(string key, Control flyoutControl, string captionText, string captionTooltip, string tabText, string tabTooltip, int minWidth, bool resizable, bool pinned)
        {
            // Empty strings are rejected as well as null, and both are reported as
            // ArgumentNullException. All four texts are required.
            if (String.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            if (String.IsNullOrEmpty(captionText))
            {
                throw new ArgumentNullException("captionText");
            }
            if (String.IsNullOrEmpty(captionTooltip))
            {
                throw new ArgumentNullException("captionTooltip");
            }
            if (String.IsNullOrEmpty(tabText))
            {
                throw new ArgumentNullException("tabText");
            }
            if (String.IsNullOrEmpty(tabTooltip))
            {
                throw new ArgumentNullException("tabTooltip");
            }
            if (flyoutControl == null)
            {
                throw new ArgumentNullException("flyoutControl");
            }
            if (_DockManager == null)
            {
                CreateDockManager();
            }
            // A false value never lowers the flag. The pane itself is still added unpinned below,
            // and the flag only takes effect when ActivateWindow runs.
            if (!_IsPinned & pinned)
            {
                _IsPinned = true;
            }
            
            DockableControlPane pane = new DockableControlPane();

            pane.Settings.AllowFloating = DefaultableBoolean.False;
            pane.Settings.DoubleClickAction = PaneDoubleClickAction.None;
            pane.Key = key; // key for determining the pane
            pane.Control = flyoutControl; // this is the control that the pane will contain
            // The width comes from the control's current width, so size the control before adding
            // it. ActivateWindow later sizes the pane and its parent from this width.
            pane.FlyoutSize = new System.Drawing.Size(flyoutControl.Width, -1); //need to set the Size of the flyout
            pane.OriginalControlBounds = new Rectangle(flyoutControl.Location, flyoutControl.Size);
            pane.Settings.AllowPin = DefaultableBoolean.True;  //allow the control to be Pinned
            pane.Pinned = false; //False = in AutoHide mode, True = in True Docked mode!!!
            pane.Settings.ShowCaption = DefaultableBoolean.True;  //show caption/title bar for the pane
            pane.Settings.AllowClose = DefaultableBoolean.True;
            pane.Text = captionText; //the caption or title of the pane
            pane.ToolTipCaption = captionTooltip;
            pane.TextTab = tabText; // the tab text (usually the same as the caption/title bar text)!
            pane.ToolTipTab = tabTooltip;
            pane.Settings.AllowResize = resizable ? DefaultableBoolean.True : DefaultableBoolean.False;
            // Only the width is given a minimum.
            pane.MinimumSize = new System.Drawing.Size(minWidth, 0);
            pane.Settings.TabAppearance.ForeColor = Color.Black; //bit of a hack to ensure black text on tabs always - Bad for accessibility
            // Create a dockable window to contain the control
            DockableWindow window = new DockableWindow();
            window.Owner = _DockManager;
            window.Controls.Add(flyoutControl);  //add the control to the flyoutcntainer

            // Now dock the window
            bool _CreateNewArea = (_DockManager.DockAreas.Count == 0) || _SeparateAreas; //the flag determines if we really want to create a new area

            // A new area is made for the first window, or for every window when separate areas
            // were asked for. Otherwise the pane joins DockAreas[0] as a tab. For example, three
            // AddWindow calls give one area with three tabs, or three areas when _SeparateAreas is
            // true.
            DockAreaPane area;
            if (_CreateNewArea)
            {
                area = new DockAreaPane(_DockLocation == DockLocation.Left ? DockedLocation.DockedLeft : DockedLocation.DockedRight);
                area.ChildPaneStyle = ChildPaneStyle.TabGroup;
            }
            else
            {
                area = _DockManager.DockAreas[0];
            }

            // We just always use the first area and add the fly out window as a pane to the area, that means
            // that all fly out windows will be grouped in one area, where the tabs can be clicked to open their
            // window.
            area.Panes.AddRange(new DockablePaneBase[] { pane});

            // We only need to add new dock areas in our manager, all existing ones are reused.
            if (_CreateNewArea)
            {
                // The area is added to the manager only once its pane is in it.
                _DockManager.DockAreas.Add(area); //add the area to the docking area!
            }
            
            // The AfterHideFlyout and BeforeShowFlyout handlers toggle the visibility of the
            // control this window is placed in.
            _AutoHideControl.Controls.Add(window);//required to close the window after the flyout has been flown out
        }

        /// <summary>
        /// Activates a window given the key.
        /// </summary>
        /// <param name="key">The key of the window to activate.</param>
        /// <exception cref="InvalidOperationException">There are no windows added.</exception>
        /// <exception cref="ArgumentNullException">The key is a reference type null value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">The key does not exist.</exception>
        public void ActivateWindow(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            if (_DockManager == null)
            {
                throw new InvalidOperationException(SR.InvalidOperationExceptionNoWindowDefined);
            }
            // The "as" cast means a key that names a non-control pane is treated the same as a
            // missing key.
            DockableControlPane pane = _DockManager.PaneFromKey(key) as DockableControlPane;

            if (pane == null)
            {
                throw new ArgumentOutOfRangeException(SR.ArgumentOutOfRangeExceptionKeyNotFound);
            }

            // A pane the user closed is reopened here. If the shared flag is not set, it is
            // returned to auto-hide first.
            if (pane.Closed)
            {
                pane.Closed = false;
                if (!_IsPinned)
                {
                    pane.Unpin(); //unpin the pane so that it can autohide, the default state is pin (NB- the pin strip is hidden)!!!
                }
                
                //This prevents a flickered state of pane at infinity???? (explained in help)
                try
                {
                    // Any failure of FlyIn is swallowed. The resizing and pin handling below still
                    // run.
                    _DockManager.FlyIn();
                }
                catch
                {
                    // Leave it, the manual FlyIn below sorts this out
                }

            }
			//Set the flyout location to a place where the all control windows fit inside, or else they will not be drawn propery 
            pane.Parent.Size = new System.Drawing.Size(pane.FlyoutSize.Width, pane.Size.Height);

			// set the height of the pane to the flyout size for docked strips
			pane.Size = new System.Drawing.Size(pane.FlyoutSize.Width, -1);

            // Note that if no actual change occurs then the pinned state is unchanged.
            if (_IsPinned && !pane.Pinned)
            {
                // The activated pane always ends up in the shared pinned state, whatever state it
                // had before.
                pane.Pin();
            }
            else if (!_IsPinned && pane.Pinned)
            {
                pane.Unpin();
            }
            // The pane is activated before it is shown.
            pane.Activate(); 
            pane.Show();
        }

        /// <summary>
        /// Removes a fly out window given the key.
        /// </summary>
        /// <param name="key">The key of the window to remove.</param>
        /// <exception cref="InvalidOperationException">There are no windows added.</exception>
        /// <exception cref="ArgumentNullException">The key is a reference type null value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">The key does not exist.</exception>
        public void RemoveWindow(string key)
        {
            if (String.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            if (_DockManager == null)
            {
                throw new InvalidOperationException(SR.InvalidOperationExceptionNoWindowDefined);
            }
            // This scans every area and acts on the first pane whose key matches.
            foreach (DockAreaPane area in _DockManager.DockAreas)
            {
                foreach (DockablePaneBase dockPane in area.Panes)
                {
                    if (dockPane.Key == key)
                    {
                        // The pane is closed, taken out of its area, and its hosted control is
                        // disposed. The control cannot be added again after this.
                        dockPane.Close();
                        area.Panes.Remove(dockPane);
                        (dockPane as DockableControlPane).Control.Dispose();
                        // Returning at once is what stops the foreach from continuing over the
                        // Panes collection that was just changed.
                        return;
                    }
                }
            }
            // This is reached for an unknown key.
            throw new ArgumentOutOfRangeException(SR.ExcKeyNotFound);
        }
        /// <summary>
        /// Returns a control from the key.
        /// </summary>
        /// <param name="key">The key of the control to get.</param>
        /// <returns>The control with the specified key.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The parameter key is a reference type null value, or no
        /// flyout windows have been defined.
        /// </exception>
        /// <exception cref="InvalidOperationException">There are no windows added.</exception>
        /// <exception cref="ArgumentNullException">The key is a reference type null value.</exception>
        public Control ControlFromKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            // This throws when no window has ever been added, unlike the overload below, which
            // returns null.
            if (_DockManager == null)
            {
                throw new InvalidOperationException(SR.ExcNoFlyoutWindowWasAdded);
            }
            DockableControlPane pane = _DockManager.PaneFromKey(key) as DockableControlPane;
            if (pane != null)
            {
                return pane.Control;
            }
            else
            {
                throw new ArgumentOutOfRangeException("key", SR.ExcKeyNotFound);
            }
        }
        /// <summary>
        /// Returns a control from the key.
        /// </summary>
        /// <param name="key">The key of the control to get.</param>
        /// <param name="throwExceptionIfNotExists">If True, then an exception will be thrown if the key cannot be found</param>
        /// <returns>The control with the specified key.</returns>
        /// <exception cref="ArgumentOutOfRangeException">The parameter key is a reference type null value.</exception>
        /// <exception cref="ArgumentNullException">The key is a reference type null value.</exception>
        public Control ControlFromKey(string key, bool throwExceptionIfNotExists)
        {
            // Only null is rejected. An empty key goes on to the lookup and is treated as not
            // found.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            // A missing dock manager counts as "not found" here, not as an error.
            if (_DockManager != null) // Some pages will not create a flyout window
            {
                DockableControlPane pane;
                // A pane with no hosted control is also treated as not found.
                if ((pane = _DockManager.PaneFromKey(key) as DockableControlPane) != null && pane.Control != null)
                {
                    return pane.Control;
                }
            }
            if (throwExceptionIfNotExists)
            {
                throw new ArgumentOutOfRangeException("key", SR.ExcKeyNotFound);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Hides the fly out so that the contents are not shown.
        /// </summary>
        /// <exception cref="InvalidOperationException">There are no windows added.</exception>
        public void HideAll()
        {
            // While panes are pinned, or a PinFlyoutWindow is alive, nothing is hidden.
            if (!_IsPinned && PinCount == 0)
            {
                _DockManager.HideAll();
                //We also use the Flyin method to "flyout" the flyout, so that it doesnt process events like closing the flyout
                _DockManager.FlyIn();
            }
        }

        #endregion
        #region Properties
        /// <summary>
        /// Returns the location of the fly out manager.
        /// </summary>
        public DockLocation Location
        {
            get 
            {
                return _DockLocation;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether transitions occurring as a result of operations performed by the user are animated.
        /// </summary>
        public bool AnimationEnabled
        {
            get
            {
                return _AnimationEnabled;
            }
            set
            {
                // The value is stored for a dock manager created later, and pushed at once if one
                // already exists.
                _AnimationEnabled = value;
                if (_DockManager != null)
                {
                    _DockManager.AnimationEnabled = _AnimationEnabled;
                }
            }
        }
        /// <summary>
        /// Gets or sets the number of milliseconds to wait before closing an autohidden pane once the mouse pointer has left the autohidden pane.
        /// </summary>
        public int AutoHideDelay
        {
            get
            {
                return _AutoHideDelay;
            }
            set
            {
                // The same pattern as AnimationEnabled: stored for later and applied now if
                // possible.
                _AutoHideDelay = value;
                if (_DockManager != null)
                {
                    _DockManager.AutoHideDelay = _AutoHideDelay;
                }
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Creates the dockmanager and adds all of the required controls.
        /// </summary>
        private void CreateDockManager()
        {
            // These components are built together and disposed together in Dispose.
            _DockManager = new UltraDockManager();
            _UnpinnedTabAreaLeft = new UnpinnedTabArea();
            _UnpinnedTabAreaRight = new UnpinnedTabArea();
            _UnpinnedTabAreaTop = new UnpinnedTabArea();
            _UnpinnedTabAreaBottom = new UnpinnedTabArea();
            _AutoHideControl = new AutoHideControl();
            _WindowDockingArea = new WindowDockingArea();

            ((System.ComponentModel.ISupportInitialize)(_DockManager)).BeginInit();
            // Every setting until the matching EndInit and ResumeLayout calls is made while layout
            // is suspended, so the owner is laid out once at the end.
            _AutoHideControl.SuspendLayout();
            _Owner.SuspendLayout();
            // This keeps _IsPinned in step with the pin button the user clicks.
            _DockManager.AfterPaneButtonClick += new PaneButtonEventHandler(ConstrainSize);
            // 
            // _dockManager
            // 
            this._DockManager.AnimationSpeed = AnimationSpeed.MedFast; //bit faster but still a slight wipe - this increases the feel of responiveness
            _DockManager.AnimationEnabled = _AnimationEnabled;
            _DockManager.AutoHideDelay = _AutoHideDelay;
            // default settings
            _DockManager.DefaultPaneSettings.AllowClose = DefaultableBoolean.True;
            // The panes cannot float, be dragged, or dock as tabs, and only right docking is
            // allowed, so the user cannot move them around the window.
            _DockManager.DefaultPaneSettings.AllowDockAsTab = DefaultableBoolean.False;
            _DockManager.DefaultPaneSettings.AllowDockBottom = DefaultableBoolean.False;
            _DockManager.DefaultPaneSettings.AllowDockLeft = DefaultableBoolean.False;
            _DockManager.DefaultPaneSettings.AllowDockRight = DefaultableBoolean.True;
            _DockManager.DefaultPaneSettings.AllowDockTop = DefaultableBoolean.False;
            _DockManager.DefaultPaneSettings.AllowFloating = DefaultableBoolean.False;
            _DockManager.DefaultPaneSettings.AllowDragging = DefaultableBoolean.False; //prevents user from draging docks on screen whilst statistics is open
            _DockManager.DefaultPaneSettings.CanDisplayAsMdiChild = DefaultableBoolean.False;
            _DockManager.DragWindowStyle = DragWindowStyle.SimplePreview;
            _DockManager.CaptionButtonStyle = UIElementButtonStyle.OfficeXPCaption; //improves the look of the buttons on the captio
            _DockManager.CaptionStyle = CaptionStyle.OfficeXP;
            _DockManager.HostControl = _Owner;
            _DockManager.ShowMaximizeButton = false; //no maximize button
            _DockManager.ShowMinimizeButton = false; //no minimize buttons
            _DockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
            _DockManager.UseDefaultContextMenus = false;
            // Unpinned tabs are compressed only when each window has its own area.
            _DockManager.CompressUnpinnedTabs = _SeparateAreas; //if there are more than one sub-types then we want to separate the areas

            #region Event handlers
            //Flyout hidden event
            _DockManager.AfterHideFlyout += new ControlPaneEventHandler(delegate(Object sender, ControlPaneEventArgs e)
            {
                // The auto-hide control is visible only while a flyout is out, and is hidden again
                // once it flies in.
                _AutoHideControl.Visible = false; //hides the control so that focus is not take by the window when flown in and out
            });

            //Flyout about to be shown event
            _DockManager.BeforeShowFlyout += new CancelableControlPaneEventHandler(delegate(Object sender, CancelableControlPaneEventArgs e)
            {
                _AutoHideControl.Visible = true; //shows the control so that focus is not take by the window when flown in and out
            });

            //Pane displayed event
            _DockManager.PaneDisplayed += new PaneDisplayedEventHandler(delegate(Object sender, PaneDisplayedEventArgs e)
            {
                //Activate the Pane so that the WBCT on the printing page can receive events
                // NB - This is not understood on the flyout window - should event be delivered!!!!
                e.Pane.Activate();
            });
            #endregion
            _UnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            _UnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _UnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            _UnpinnedTabAreaLeft.Owner = _DockManager;
            _UnpinnedTabAreaLeft.Size = new System.Drawing.Size(21, _Owner.ClientSize.Height);

            // 
            // _unpinnedTabAreaRight
            // 
            _UnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            _UnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _UnpinnedTabAreaRight.Location = new System.Drawing.Point(_Owner.ClientSize.Width - 42, 0);
            _UnpinnedTabAreaRight.Owner = _DockManager;
            _UnpinnedTabAreaRight.Size = new System.Drawing.Size(0, _Owner.ClientSize.Height);
            // 
            // _unpinnedTabAreaTop
            // 
            _UnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            _UnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _UnpinnedTabAreaTop.Location = new System.Drawing.Point(21, 0);
            _UnpinnedTabAreaTop.Owner = _DockManager;
            _UnpinnedTabAreaTop.Size = new System.Drawing.Size(_Owner.ClientSize.Width, 0);
            // 
            // _unpinnedTabAreaBottom
            // 
            _UnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            _UnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _UnpinnedTabAreaBottom.Location = new System.Drawing.Point(21, _Owner.ClientSize.Height);
            _UnpinnedTabAreaBottom.Owner = _DockManager;
            _UnpinnedTabAreaBottom.Size = new System.Drawing.Size(_Owner.ClientSize.Width, 0);
            // 
            // _autoHideControl
            // 
            _AutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _AutoHideControl.Location = new System.Drawing.Point(21, 0);
            _AutoHideControl.Owner = _DockManager;
            _AutoHideControl.Size = new System.Drawing.Size(25, 266);
            // 
            // _windowDockingArea
            // 
            _WindowDockingArea.Dock = System.Windows.Forms.DockStyle.Left;
            _WindowDockingArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _WindowDockingArea.Location = new System.Drawing.Point(0, 0);
            _WindowDockingArea.Owner = _DockManager;
            _WindowDockingArea.Size = new System.Drawing.Size(100, 266);

            //add the controls manually!
            _Owner.Controls.Add(_AutoHideControl);
            // The order of addition sets the z-order, which WinForms docking uses to decide which
            // docked control takes edge space first. Keep this order when adding areas.
            _Owner.Controls.Add(_WindowDockingArea);
            _Owner.Controls.Add(_UnpinnedTabAreaTop);
            _Owner.Controls.Add(_UnpinnedTabAreaBottom);
            _Owner.Controls.Add(_UnpinnedTabAreaLeft);
            _Owner.Controls.Add(_UnpinnedTabAreaRight);


            ((System.ComponentModel.ISupportInitialize)(_DockManager)).EndInit();
            _AutoHideControl.ResumeLayout(false);
            // Passing false means no layout pass is forced here.
            _Owner.ResumeLayout(false);
        }
        /// <summary>
        /// Update the application appearance and look and feel.
        /// </summary>
        private void UpdateApplicationAppearance()
        {
            ApplicationAppearance.ApplyStyle(_DockManager);
        }
        /// <summary>
        /// Handles ViewStyleChanged events on ApplicationAppearance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationAppearanceViewStyleChanged(object sender, System.EventArgs e)
        {
            UpdateApplicationAppearance();
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// This handles AfterPaneButtonClick. Only Pin clicks on control panes are acted on.
        /// </summary>
        private void ConstrainSize(object sender, PaneButtonEventArgs e)
        {
            //This hack is essential to the re-docking of the window
            if (!(e.Pane is DockableControlPane))
            {//We only need to do this for the flyout window - it seems that on this change the IsPinned value is reinitialized to True - This is not true for other instances
                return;
            }

            if (e.Button != PaneButton.Pin)//Dont process the Close event
            {
                return;
            }

            // One pane's pin click sets the state that every later activation applies to all
            // panes.
            _IsPinned=((DockableControlPane)e.Pane).Pinned; //This retrieves the new state of the status of window
            // The parent is resized to the pane's actual size after pinning or unpinning.
            e.Pane.Parent.Size = new System.Drawing.Size(e.Pane.ActualSize.Width, e.Pane.ActualSize.Height); //This updates the size of the draging window
            
        }
        #endregion

    }
}
