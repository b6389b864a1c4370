using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.Common;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using Dorrezo.Evlerio.Client.Layouts;
using System.Diagnostics;
using Infragistics.Win;
using System.Drawing.Design;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Tools;

namespace Dorrezo.Evlerio.Client.UI
{
	[DebuggerDisplay("{this.DisplayInfo()}")]
	public abstract class UIBase : IUIBase
	{
		protected object infragisticsTool;

		internal Latch _Latch = new Latch();
		private Image _OriginalImageSmall = null;
		private Image _OriginalImageLarge = null;
		internal string _DefaultToolTip;
		internal string _KeyTip;
		internal ApplicationCommand _LinkedCommand;
		private UltraToolbarsManager _ToolbarsManager;
		private bool _Enabled;
		private bool _Visible;


		#region Construction and destruction


        public UIBase()
		{
			_Enabled = true;
			_Visible = true;

			// The cast fails when AppRuntime.MainWindow is not a TabbedMainForm or is null. The
			// empty catch then leaves _ToolbarsManager null and skips registration, so such
			// instances are never added to AppRuntime.UIControls and FindUIBaseByKey cannot find
			// them.
			try
			{
				// Only do this if we have a MainWindow (tests do not)
				_ToolbarsManager = ((Layouts.TabbedMainForm)AppRuntime.MainWindow).ToolbarManager;
				// Runs from the base constructor, before any derived constructor has created
				// infragisticsTool. Only reference membership is checked here, not Key, because
				// Key is not yet usable.
				RegisterCommand();
			}
			catch {}
		}

		~UIBase()
		{
			// Unhooks from the command so a collected button stops receiving state changes. This
			// only runs after collection, and the command's ExecutingControls still holds a
			// reference added in the LinkedCommand setter.
			if (_LinkedCommand != null)
			{
				_LinkedCommand.EnabledChanged -= new EnabledChangedHandler(this.OnEnabledChanged);
				_LinkedCommand.VisibilityChanged -= new VisibilityChangedHandler(this.OnVisibilityChanged);
			}
		}
		/// <summary>
		/// Generates a uniqe key
		/// </summary>
		/// <returns></returns>
		internal static string GetUniqueKey()
		{
			// The prefix plus a fresh Guid gives a key with a different value on every call.
			return "ribbonMenu" + Guid.NewGuid();
		}


        #endregion Construction and destruction

        #region Public Static

        public static UIBase FindUIBaseByKey(string key)
        {
            try
            {
                // The match is case-insensitive and returns the first control registered, so two
                // keys that differ only in case resolve to the earlier control. Any exception,
                // including UIControls being null, is turned into a null result.
                return AppRuntime.UIControls.Find(delegate(UIBase ctrl)
                {
                    string ctrlKey;
                    try { ctrlKey = ctrl.Key; }
                    catch { return false; }
                    return (string.Compare(ctrlKey, key, StringComparison.InvariantCultureIgnoreCase) == 0);
                });
            }
            catch
            {
                return null;
            }
        }

		#endregion Public Static

		#region Private Methods

		/// <summary>
		/// This method changes the buttons enabled state to whatever has happened
		/// at the command level. 
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		protected void OnEnabledChanged(object sender, EventArgs e)
		{
			// we're connected to an ApplicationCommand, 
			// so set Enabled to the ApplicationCommand value
			Enabled = (sender as ApplicationCommand).Enabled;
		}

		/// <summary>
		/// This method changes the buttons visibility to whatever has happened
		/// at the command level.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		protected void OnVisibilityChanged(object sender, EventArgs e)
		{
			// we're connected to an ApplicationCommand, 
			// so set Visible to the ApplicationCommand value
			Visible = (sender as ApplicationCommand).Visible;
		}

		/// <summary>
		/// This method reloasds the images.
		/// This also ensures that the 'disabled' versions are set again if necessary.
		/// </summary>
		protected void ReloadImages()
		{
			// Called after the enabled state changes, so the tool's appearances are rebuilt from
			// the stored original images rather than from whatever the tool currently shows.
			if (SmallImage != null)
			{
				// Assigning the property back to itself re-runs the setter, which pushes the
				// stored image to the tool's small appearance again. Only non-null images are
				// re-applied, so a cleared image stays cleared.
				SmallImage = SmallImage;
			}
			if (LargeImage != null)
			{
				LargeImage = LargeImage;
			}	   
		}

		#endregion Private Methods

		#region Protected Methods

		/// <summary>
		/// This method should be overridden to execute the appropriate logic in the 
		/// client layer
		/// </summary>
		protected internal virtual void Execute(object sender, ToolClickEventArgs e)
		{
		}


		/// <summary>
		/// Registers a command with the CommandManager.
		/// </summary>
		protected void RegisterCommand()
		{
			// Contains uses the list's equality check, so a second registration of the same
			// instance throws ClientException, which the constructor's empty catch swallows.
			if (!AppRuntime.UIControls.Contains(this))
			{
				AppRuntime.UIControls.Add(this);
			}
			else
			{
				throw new ClientException(SR.ExcToolAlreadyRegistered);
			}
		}

		/// <summary>
		/// Takes back the registration of a wrapper whose creation fails and gives the exception
		/// to throw, so no half-built wrapper stays in AppRuntime.UIControls.
		/// </summary>
		protected ClientException CreationFailed(string message)
		{
			AppRuntime.UIControls.Remove(this);
			return new ClientException(message);
		}

		/// <summary>
		/// Unhooks this control from its linked command: the command's state changes no longer
		/// reach it, and the command no longer lists it among its executing controls.
		/// </summary>
		internal void DetachLinkedCommand()
		{
			if (_LinkedCommand != null)
			{
				_LinkedCommand.EnabledChanged -= new EnabledChangedHandler(this.OnEnabledChanged);
				_LinkedCommand.VisibilityChanged -= new VisibilityChangedHandler(this.OnVisibilityChanged);
				_LinkedCommand.ExecutingControls.Remove(this);
			}
		}

		/// <summary>
		/// This method returns an enabled version or a disabled version of
		/// the user passed image. It caches these versions away to save
		/// computing time.
		/// </summary>
		/// <param name="original">The image to examine</param>
		/// <returns>The enabled or disabled version of the image</returns>
		private Image GetEnabledOrDisabledImage(Image original)
		{
			if (original == null)
			{
				return null;
			}

			// Throws a NullReferenceException if the tool is not a ToolBase, because the as-cast
			// yields null.
			if ( ((UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Enabled)	)
			{
				return original;
			}
			else
			{
				// A new Bitmap is produced on every call; nothing is stored between calls.
				return this.DisabledImage(original);
			}
		}

		#endregion Protected Methods

		#region Public Properties

		/// <summary>
		/// Gets or sets the text of the underlying tool
		/// </summary>
		public abstract string Text
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the unique key of the underlying tool
		/// </summary>
		public abstract string Key
		{
			get;
		}

		/// <summary>
		/// LinkedCommand property.
		/// Gets or sets the linked ApplicationCommand for this object.
		/// </summary>
		public virtual ApplicationCommand LinkedCommand
		{
			get
			{
				return _LinkedCommand;
			}
			set
			{
				// A null value clears the link and forces the tool disabled. The old command's
				// event handlers are removed as well.
				if (value != null)
				{
					// Relinking the same command skips re-subscribing, so handlers are never
					// attached twice for one command, but the enabled and visible state below is
					// still re-applied.
					if (!value.Equals(_LinkedCommand))
					{
                        // While the latch is held, the shortcut manager is not told about the
                        // change, so the shortcut binding stays with the previous command.
                        if (!_Latch.IsLatched)
                        {
                            // The first link passes a null _LinkedCommand as the old command.
                            ShortcutManager.Instance.ChangeAppCommand(_LinkedCommand, value);
                        }

                        value.ExecutingControls.Add(this);

                        DetachLinkedCommand();

                        _LinkedCommand = value;

                        // Reassigning the tooltip refreshes it now that the new command is stored,
                        // so the shortcut text of the new command is appended. This must come
                        // after the _LinkedCommand assignment.
                        if (this.DefaultTooltip != null)
                            this.DefaultTooltip = this.DefaultTooltip;

                        // Switching from one command to another adds handlers on the new command
                        // after removing the ones on the old, so only the new one drives this
                        // button.
                        _LinkedCommand.EnabledChanged += new EnabledChangedHandler(this.OnEnabledChanged);
                        _LinkedCommand.VisibilityChanged += new VisibilityChangedHandler(this.OnVisibilityChanged);
					}

					// update the UI with the current enabled and visible
					// state of the ApplicationCommand
					Enabled = value.Enabled;
					// Enabled is set before Visible because the Visible setter reads
					// _LinkedCommand.Enabled to choose its branch.
					Visible = value.Visible;
				}
				else
				{
					DetachLinkedCommand();
					_LinkedCommand = null;
					Enabled = false;
				}
			}
		}

		/// <summary>
		/// If the underlying Infragisitcs tool is setup to be in a group
		/// this will return true if it's the first in that group, false if
		/// not.
		/// </summary>
		public bool IsFirstInGroup
		{
			get
			{
				// Throws if the tool is not a ToolBase or has no InstanceProps.
				return (infragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).InstanceProps.IsFirstInGroup;
			}
			set
			{
                ToolBase tool = (ToolBase)this.infragisticsTool;
                InstanceProps instanceProps = tool.InstanceProps;
                // A tool taken from the manager's root collection has no InstanceProps. In that
                // case the first placed instance found is used instead. If there is none, the
                // value is dropped silently.
                if (null == instanceProps)
                {
                    foreach (ToolBase t in tool.SharedProps.ToolInstances)
                    {
                        if (null != t.InstanceProps)
                        {
                            instanceProps = t.InstanceProps;
                            break;
                        }
                    }
                }
                if (null != instanceProps)
                {
                    instanceProps.IsFirstInGroup = value;
                }
			}
		}

		/// <summary>
		/// Arbitrary uniqueish value that can be sort of associated with this object
		/// for processing purposes
		/// </summary>
		public virtual object Value
		{
			get
			{
				return null;
			}
			set
			{	

			}
        }

		/// <summary>
		/// ToolTip text shown when the UIButton is not linked to an Application Command, 
		/// or the Application Command has no ToolTip text. 
		/// </summary>
		public virtual string DefaultTooltip
		{
			get
			{
				return this._DefaultToolTip;
			}
			set
			{
				this._DefaultToolTip = value;
				RefreshTooltip();
			}
		}

		/// <summary>
		/// Enabled/Disabled state of the button. Returns the state of the contractual
		/// interface (the ApplicationCommand) if one is set.
		/// </summary>
		public virtual bool Enabled
		{
			get
			{
				// Reads the tool's state every time, so _Enabled only mirrors the tool and is
				// refreshed on each get.
				_Enabled = (UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Enabled;
				return _Enabled;
			}
			set
			{
				// With a linked command the command wins. The tool may always be disabled, but it
				// can be enabled only while the command itself is enabled. RibbonGroup and
				// RibbonTab are not changed by this setter.
				if (_LinkedCommand != null  && !(UnderlyingInfragisticsTool is RibbonGroup) && !(UnderlyingInfragisticsTool is RibbonTab))
				{
					if (UnderlyingInfragisticsTool is GalleryToolItem)
					{
						// Gallery items are never disabled through this setter. An enable request
						// is also not applied; it just falls through with no change.
						if ( ! value )
						{
							return;
						}
					}
					else
					{
						// updates to the tool shouldn't occur when the underlying command
						// is disabled. The command is the controlling interface rather than
						// the tool
						if (_LinkedCommand.Enabled)
						{
							_Enabled = value;
							(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Enabled = value;
						}
						else
						{
							if (true == value)
							{
								return;
							}
							else
							{
								_Enabled = false;
								(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Enabled = false;
							}

						}
					}
				}
				else if (!(UnderlyingInfragisticsTool is RibbonGroup) && !(UnderlyingInfragisticsTool is RibbonTab))
				{
					if (UnderlyingInfragisticsTool is GalleryToolItem)
					{
						if ( ! value )
						{
							return ;
						}
					}
					else
					{
						if (value)
						{
							_Enabled = true;
							(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Enabled = true;
						}
						else if (!value)
						{
							_Enabled = false;
							(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Enabled = false;
						}

						// Rebuilds the images after the state change, so they match the new
						// enabled state. The linked branch above does not do this.
						ReloadImages();  // so the disabled versions get updated
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the visibility of the button. 
		/// </summary>
		public virtual bool Visible
		{
			get
			{
				_Visible = (UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Visible;
				return _Visible;
			}
			set
			{
				// When the command is enabled or disabled, both branches write the value
				// unchanged, so visibility follows the requested value in either case.
				if (_LinkedCommand != null && !(UnderlyingInfragisticsTool is RibbonGroup) && !(UnderlyingInfragisticsTool is RibbonTab))
				{
					// updates to the tool shouldn't occur when the underlying command
					// is disabled. The command is the controlling interface rather than
					// the tool
					if (_LinkedCommand.Enabled)
					{
						if (value == true)
						{
							_Visible = true;
							(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Visible = true;
						}
						else if (value == false)
						{
							_Visible = false;
							(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Visible = false;
						}
					}
					else
					{
						_Visible = value;
						(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Visible = value;
					}
				}
				else
				{
					// Groups and tabs carry their own Visible property rather than SharedProps,
					// and _Visible is left untouched for them.
					if (UnderlyingInfragisticsTool is RibbonGroup)
						((RibbonGroup)UnderlyingInfragisticsTool).Visible = value;
					else if (UnderlyingInfragisticsTool is RibbonTab)
						((RibbonTab)UnderlyingInfragisticsTool).Visible = value;
					else
					{
						_Visible = value;
						(UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.Visible = value;
					}
					
				}
			}
		}


		/// <summary>
		/// Gets the underlying Infragistics Tool
		/// </summary>
		public object UnderlyingInfragisticsTool
		{
			get
			{
				return this.infragisticsTool;
			}
		}



		/// <summary>
		/// Boolean value that indicates if this ToolBase should be shown 
		/// on the Quickacess toolbar
		/// </summary>
		public virtual bool ShowInQuickAccess
		{
			get
			{
				ToolBase tool = UnderlyingInfragisticsTool as ToolBase;


				if (tool == null)
					return false;

				foreach (ToolBase quickAccessTool in tool.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools)
				{
					// Keys are compared case-sensitively here, unlike the case-insensitive lookups
					// used elsewhere.
					if (quickAccessTool.Key.Equals(this.Key))
						return true;
				}
				return false;

			}
			set
			{
				// Update QuickAccesToolbar if true
				if (value)
				{
					if (UnderlyingInfragisticsTool is ToolBase)
					{

						ToolBase ultraTool = (ToolBase)UnderlyingInfragisticsTool;
						if (ultraTool != null)
						{
							if (ultraTool.ToolbarsManager != null)
							{
								if (ultraTool.ToolbarsManager.Ribbon != null)
								{
									if (ultraTool.ToolbarsManager.Ribbon.QuickAccessToolbar != null)
									{
										// Adds a quick-access instance that shares this key. The
										// ribbon instance is then hidden through its own
										// InstanceProps, while the shared visibility is kept on so
										// the quick-access copy shows.
										ToolBase newTool = ultraTool.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.AddTool(this.Key);

										if (newTool != null)
										{
											if (ultraTool.InstanceProps != null)
												ultraTool.InstanceProps.Visible = DefaultableBoolean.False;

											if (newTool.SharedProps != null)
												newTool.SharedProps.Visible = true;
										}
									}
								}
							}
						}

					}
				}
				else // Remove from quickaccesstoolbar
				{
					if (UnderlyingInfragisticsTool is ToolBase)
					{
						ToolBase ultraTool = UnderlyingInfragisticsTool as ToolBase;

						if (ultraTool != null)
						{
							// Unlike the add branch, ToolbarsManager is not null-checked here.
							Ribbon ribbon = ultraTool.ToolbarsManager.Ribbon;

							if (ribbon != null)
							{
								if (ribbon.QuickAccessToolbar != null && ribbon.QuickAccessToolbar.Tools != null)
								{
									foreach (ToolBase quickAccessTool in ribbon.QuickAccessToolbar.Tools)
									{
										if (quickAccessTool.Key.Equals(Key))
										{
											// Removal is looked up by key through the indexer, and
											// the loop stops at once, because changing the
											// collection during foreach would throw.
											ribbon.QuickAccessToolbar.Tools.Remove(ribbon.QuickAccessToolbar.Tools[Key]);
											break;
										}
									}
								}
							}
							// reset shortcut in instanceprops
							if (ultraTool.InstanceProps != null)
								ultraTool.InstanceProps.Visible = DefaultableBoolean.Default;

							// But show it in shared props
							if (ultraTool.SharedProps != null)
								ultraTool.SharedProps.Visible = true;
						}
					}
				}
			}
		}

		public virtual void ShowInQuickAccessTool()
		{
			if (UnderlyingInfragisticsTool is ToolBase)
			{
				// Unlike the setter, this does not hide the ribbon instance, so the tool shows in
				// both places.
				ToolBase newTool = (UnderlyingInfragisticsTool as ToolBase).ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.AddTool(this.Key);

				if (newTool != null)
				{
					if (newTool.SharedProps != null)
						newTool.SharedProps.Visible = true;
				}
			}
		}

		public virtual void ShowInQuickAccessTool(string key)
		{
			if (UnderlyingInfragisticsTool is ToolBase)
			{
				// Adds whatever tool has the given key, not necessarily this one, but only if this
				// wrapper's tool is a ToolBase.
				ToolBase newTool = (UnderlyingInfragisticsTool as ToolBase).ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.AddTool(key);
				
				if (newTool != null)
				{
					if (newTool.SharedProps != null)
						newTool.SharedProps.Visible = true;
				}
			}
		}


		/// <summary>
		/// Quick access to the UltraToolbarManager. Should be accesable to
		/// all UI classes
		/// </summary>
		internal UltraToolbarsManager ToolbarManager
		{
			get
			{
				// Looked up on each access rather than using _ToolbarsManager, so it throws when
				// there is no TabbedMainForm.
				return ((Layouts.TabbedMainForm)AppRuntime.MainWindow).ToolbarManager;
			}
		}

		/// <summary>
		/// Gets or sets the image used for small native toolbar drawing
		/// </summary>
		public Image SmallImage
		{
			get
			{
				return this._OriginalImageSmall;
			}
			set
			{
				// The original is stored and then applied unchanged; no disabled version is
				// substituted here.
				this._OriginalImageSmall = value;
				(this.UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.AppearancesSmall.Appearance.Image = this._OriginalImageSmall;
			}
		}

		/// <summary>
		/// Gets or sets the image used for large native toolbar drawing
		/// </summary>
		public Image LargeImage
		{
			get
			{
				return this._OriginalImageLarge;
			}
			set
			{
				this._OriginalImageLarge = value;
				// Status panels have no large appearance, so only the stored original is updated
				// for them.
				if (!(UnderlyingInfragisticsTool is Infragistics.Win.UltraWinStatusBar.UltraStatusPanel))
					(this.UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.AppearancesLarge.Appearance.Image = this._OriginalImageLarge;

				// We use the SmalImage property as the image for the QuickAccess tools. So if the SmallImage
				// not supplied just use the large image as a default
				if(_OriginalImageSmall == null)
				{
					_OriginalImageSmall = value;
					if (!(UnderlyingInfragisticsTool is Infragistics.Win.UltraWinStatusBar.UltraStatusPanel))
						(this.UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.AppearancesSmall.Appearance.Image = this._OriginalImageSmall;
				}
			}
		}

		/// <summary>
		/// Gets or sets the key tip used for ribbon navigation
		/// </summary>
		public virtual string KeyTip
		{
			get
			{
				return this._KeyTip;
			}
			set
			{
				// A null or empty value is ignored, so an existing key tip cannot be cleared
				// through this setter.
				if (!string.IsNullOrEmpty(value))
				{
					this._KeyTip = value;
					// ToolBase has a KeyTip property, we assume
					// here that the _tool is really a  ToolBase
					(this.UnderlyingInfragisticsTool as Infragistics.Win.UltraWinToolbars.ToolBase).SharedProps.KeyTip = value;
				}
			}
		}

		#endregion Public Properties
        #region Public and Internal Methods


		/// <summary>
		/// Creates a new image with a disabled appeareance and returns
		/// it in a Bitmap. Images can vary so we can't just lighten them 
		/// or darken them
		/// </summary>
		/// <param name="image">Image to convert to disabled appearance.</param>
		/// <returns>Disabled image</returns>
		protected Bitmap DisabledImage (Image image)
		{
			if ( image == null)
			{
				throw new ArgumentException("Not allowed to pass a null image.");
			}
		
			// Copying into a Bitmap first lets DrawImageDisabled accept any Image type.
			Bitmap origBmp = new Bitmap(image);
		
			Bitmap bitmp = new Bitmap(origBmp.Width, origBmp.Height);
			Graphics gfx = Graphics.FromImage(bitmp);
		
			gfx.DrawImage(origBmp,0,0);

			// The disabled rendering is painted over the original copy drawn just before, on a
			// bitmap the same size. The caller owns the returned Bitmap.
			ControlPaint.DrawImageDisabled(gfx,origBmp,0,0,Color.Empty);

			gfx.Dispose();
			origBmp.Dispose();
			return bitmp;
		}

		/// <summary>
		/// Abort callback for GetThumbnailImage; returning false lets the thumbnail run to
		/// completion.
		/// </summary>
		private static bool Dummy()
		{
			return false;
		}

		public static System.Drawing.Image ScaleImage(System.Drawing.Image imgPhoto, float scaleX, bool absolutPixelValueX, float scaleY, bool absolutPixelValueY)
		{
			int sourceWidth = imgPhoto.Width;
			int sourceHeight = imgPhoto.Height;

			// Scale factors multiply the source size, so a 32x32 image at 0.5 gives 16x16. With
			// the absolute flags set, the scale value is used directly as the pixel size.
			int destWidth = (int)(sourceWidth * scaleX);
			int destHeight = (int)(sourceHeight * scaleY);

			if (absolutPixelValueX)
				destWidth = (int)scaleX;

			if (absolutPixelValueY)
				destHeight = (int)scaleY;

			//Fast Thumbnail
			return imgPhoto.GetThumbnailImage(destWidth, destHeight, new Image.GetThumbnailImageAbort(Dummy), IntPtr.Zero);
		}

		public static System.Drawing.Image ScaleByPercent(System.Drawing.Image imgPhoto, int percent)
		{
			// For example, 50 gives 0.5.
			float nPercent = ((float)percent / 100);
			return ScaleImage(imgPhoto, nPercent, false, nPercent, false);
		}

		public static System.Drawing.Image ScaleToHeight(System.Drawing.Image imgPhoto, int newHeight)
		{
			float sourceWidth = imgPhoto.Height;
			float sourceHeight = imgPhoto.Width;
			float destQuatient = imgPhoto.Height - newHeight;

			// The factor is newHeight divided by the source height. For a height of 64 and a
			// newHeight of 32, the factor is 0.5.
			destQuatient = (newHeight / (sourceWidth / 100)) / 100;

			// The first argument here is the source width times the factor, used as an absolute
			// pixel width, so the aspect ratio is kept. A 128x64 image scaled to height 32 becomes
			// 64x32.
			return ScaleImage(imgPhoto, sourceHeight * destQuatient, true, sourceWidth * destQuatient, true);
		}

		/// <summary>
		/// Updates ToolTopLabel on underlying tool
		/// </summary>
		public void RefreshTooltip()
		{
			StringBuilder buffer = new StringBuilder();
			buffer.Append(DefaultTooltip);
			//append shortcutkey description to tooltip
			if (this.LinkedCommand != null)
			{
				ShortCutBinding shortcut = ShortcutManager.Instance.GetShortcutBinding(LinkedCommand);

				// A shortcut is added only when there is no "(" after position 0. This stops the
				// shortcut being appended twice when the tooltip already carries one, but a "(" at
				// index 0 does not block it.
				if (shortcut != null && (buffer.ToString().IndexOf("(") <= 0))
				{
					buffer.AppendFormat(" ({0})", shortcut.ToFormattedString());
				}
			}

            ToolBase ultraTool = UnderlyingInfragisticsTool as ToolBase;

            if (ultraTool != null && ultraTool.SharedProps != null)
            {
                ultraTool.SharedProps.ToolTipText = buffer.ToString();
            }
		}

		internal virtual void NotifyExecute(UIBase sender)
		{
			// Callers reach this from UIButton.Execute through the button's Parent, so any parent
			// type that does not override it will throw here.
			throw new System.Exception("The method or operation is not implemented.");
		}
		public string DisplayInfo()
		{
			StringBuilder ownInfo = new StringBuilder();

			string commandString = "";
			if (!String.IsNullOrEmpty(this.Key))
			{
				// Looks up which RibbonRes field holds this key and shows that field's name.
				// GetValue(null) assumes every public field is static and of type string.
				System.Reflection.FieldInfo[] fields = typeof(RibbonRes).GetFields();
				if (null != fields)
				{
					foreach (System.Reflection.FieldInfo field in fields)
					{
						if (this.Key.Equals((string)field.GetValue(null), System.StringComparison.InvariantCultureIgnoreCase))
						{
							commandString = field.Name;
							break;
						}
					}

					if (!String.IsNullOrEmpty(commandString))
					{
						ownInfo.Append(commandString);
					}
					else
					{
						ownInfo.Append(this.Key);
					}
				}
				else
				{
					ownInfo.Append(String.Format("{0} NOT FOUND IN RR!!! ", this.Key));
				}
			}


			ownInfo.Append(this.Enabled ? " (Enabled/" : " (Disabled/");
			ownInfo.Append(this.Visible ? "Visible)" : "Invisible)");
			ownInfo.Append(" :: AppCmd: ");

			if (this.LinkedCommand != null)
			{
				ownInfo.Append(this.LinkedCommand.Display());
			}
			else
			{
				ownInfo.Append("none!");
			}

			return ownInfo.ToString();
		}

		#endregion Overridable Methods
	}


	/// <summary>
	/// Implements IUICommand contract to provide a
	/// button in the Ribbon group
	/// </summary>
	public class UIButton : UIBase
	{
		private object _Value;
		private UIBase _Parent;

		#region Public events

		/// <summary>
		/// This event is raised before the button handles the Click request
		/// </summary>
		public event UIButtonBeforeClick BeforeClick;
		/// <summary>
		/// This event is raised after the button handles the Click request
		/// </summary>
		public event UIButtonAfterClick AfterClick;

		#endregion Public Events

		#region Construction and destruction
		public UIButton(string key, string groupKey)
        {
            this.CreateRibbonButton(key, groupKey, true);
        }

		public UIButton(string key, string groupKey, bool showInRibbon)
		{
            this.CreateRibbonButton(key, groupKey, showInRibbon);
            // Unlike the two-argument constructor, this also registers the button with its
            // UIGroup. FindUIGroupByKey returning null would throw here.
            UIGroup.FindUIGroupByKey(groupKey).UIControls.Add(this);
		}

        private void CreateRibbonButton(string key, string groupKey, bool showInRibbon)
        {
            RibbonGroup group = null;

            // The break leaves only the inner loop, so a later tab holding a group with the same
            // key overrides an earlier match.
            foreach (RibbonTab tab in this.ToolbarManager.Ribbon.Tabs)
            {
                foreach (RibbonGroup g in tab.Groups)
                {
                    if (g.Key.Equals(groupKey, StringComparison.InvariantCultureIgnoreCase))
                    {
                        group = g;
                        break;
                    }
                }
            }


            if (group == null)
            {
                throw CreationFailed(SR.ExcGroupDoesntExist);
            }


                // The duplicate check is case-insensitive across all of the manager's tools. This
                // runs after the base constructor has already registered the wrapper in
                // UIControls.
                foreach (ToolBase tool in ToolbarManager.Tools)
                {
                    if (String.Compare(tool.Key, key, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        throw CreationFailed(SR.ExcToolAlreadyRegistered);
                    }
                }
                ButtonTool b = new ButtonTool(key);

                // A new button starts disabled until a command or caller enables it.
                b.SharedProps.Enabled = false;
                b.SharedProps.Caption = key;
                b.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
                b.ToolClick +=
                    new ToolClickEventHandler(this.Execute);
                b.SharedProps.SubObjectPropChanged +=
                    new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SharedProps_SubObjectPropChanged);

                ToolbarManager.Tools.Add(b);

                if (showInRibbon)
                {
                    // The ribbon holds a separate instance of the root tool. Instance state such
                    // as IsBigTool lives on that instance, while the click handler attached to the
                    // root's shared props still fires for it.
                    infragisticsTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)group.Tools.AddTool(key, false);
                }
                else
                {
                    infragisticsTool = b;
                }


        }

		#endregion Construction and destruction

        #region Private Methods

		private void SharedProps_SubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
		}


		#endregion Private Methods

		#region Protected Methods
		protected internal override void Execute(object sender, ToolClickEventArgs e)
		{
			using (new Dorrezo.Evlerio.Client.Tools.CursorControl())
			{
				// Make sure to create these events before we call the command
				// since the main events we may need to execute will already
				// be queued before we can get to these ones
				if (this.BeforeClick != null)
				{
					// Runs before the command executes. Handlers see the state from before the
					// click.
					this.BeforeClick(this);
				}

				// On click notify the application command to
				// execute its code
				if (this.LinkedCommand != null)
				{
					if (this.Parent != null)
					{
						// The parent is notified only when a command is linked, and before that
						// command executes.
						this.Parent.NotifyExecute(this);
					}
					this.LinkedCommand.Execute(this);
				}

				UIPopupMenu parentMenu = _Parent as UIPopupMenu;
				if (parentMenu != null)
				{
					// Segmented split menus can be set to remember the last clicked item as their
					// default action.
					if (parentMenu.SetLastActionAsDefault && parentMenu.SegmentedMode == DropDownArrowStyle.Segmented)
					{
                        if (parentMenu.BoundControl == null)
                        {
                            UIPopupMenu.SetSplitButtonCommand(parentMenu.Key, this);
                        }
                        else
                        {
                            UIPopupMenu.SetSplitButtonCommand(parentMenu.Key, this, parentMenu.BoundControl as UIBase);
                        }
					}
				}

				if (this.AfterClick != null)
				{
					this.AfterClick(this);
				}
			}
		}
		#endregion Protected Methods

		#region Public Properties

		public override object Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				this._Value = value;
			}
        }

		/// <summary>
		/// Gets the underlying Infragistics Tool
		/// </summary>
		public new ButtonTool UnderlyingInfragisticsTool
		{
			get
			{
				return (ButtonTool)this.infragisticsTool;
			}
		}

		/// <summary>
		/// Gets or sets the button's text
		/// </summary>
		public override string Text
		{
			get
			{
				return this.UnderlyingInfragisticsTool.SharedProps.Caption;
			}
			set
			{
				this.UnderlyingInfragisticsTool.SharedProps.Caption = value;
			}
		}

		/// <summary>
		/// Gets the button's unique key for caching
		/// </summary>
		public override string Key
		{
			get
			{
				return this.UnderlyingInfragisticsTool.Key;
			}
		}




		/// <summary>
		/// Gets or sets whether the button is a small button, or if it should take
		/// up a larger amount of ribbon real estate
		/// </summary>
		public bool IsBigTool
		{
			get
			{
				// A button created with showInRibbon false reads as not big, because the
				// root tool carries no InstanceProps.
				if (this.UnderlyingInfragisticsTool.InstanceProps != null && this.UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon == RibbonToolSize.Large)
					return true;
				return false;  // Normal and smaller sizes are not big tools
			}
			set
			{
				if (this.UnderlyingInfragisticsTool.InstanceProps == null)
					return;
				if (value == true)
				{
					this.UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
					this.UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
				}
				else   // Set to normal
				{
					this.UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
					this.UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
				}
			}
		}





		public UIBase Parent
		{
			get
			{
				return this._Parent;
			}
			set
			{
				this._Parent = value;
			}
		}


		#endregion Public Properties

		#region Public Methods


		public static UIButton FindUIButtonByKey(string key)
		{
			UIBase baseUI = UIBase.FindUIBaseByKey(key);
			return ((baseUI is UIButton) ? (baseUI as UIButton) : null);
		}

		public static UIButton GetButton(string key)
		{
			// Throws on a null or empty key, unlike the other overloads, which throw
			// ClientException.
			Guard.ArgumentNotNullOrEmptyString(key, "key");
			return UIButton.FindUIButtonByKey(key);
		}

		public static UIButton GetButton(string key, string groupKey, bool showInRibbon)
		{
			if (string.IsNullOrEmpty(key))
				throw new ClientException(SR.ExcKeyEmpty);

			if (string.IsNullOrEmpty(groupKey))
				throw new ClientException(SR.ExcGroupDoesntExist);


			UIButton item = FindUIButtonByKey(key);
			// Returns an existing button even if it belongs to a different group. The groupKey and
			// showInRibbon values are then ignored.
			if (item == null)
				item = new UIButton(key, groupKey, showInRibbon);

			return item;
		}

		public static UIButton GetButton(string key, string groupKey)
		{
			if (string.IsNullOrEmpty(key))
				throw new ClientException(SR.ExcKeyEmpty);

			if (string.IsNullOrEmpty(groupKey))
				throw new ClientException(SR.ExcGroupDoesntExist);

			UIButton item = FindUIButtonByKey(key);
			if (item == null)
				item = new UIButton(key, groupKey);

			return item;
		}
        public static UIButton GetButton(string key, UIGroup group)
        {
            string groupName = null;

            if (group != null)
                groupName = group.Key;

            // A null group leads to groupName being null, which makes the called overload throw
            // ExcGroupDoesntExist.
            return GetButton(key, groupName);
        }
        #endregion Public Methods
	}
}
