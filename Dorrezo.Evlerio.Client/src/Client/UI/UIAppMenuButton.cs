namespace Dorrezo.Evlerio.Client.UI
{
	using System;
	using Dorrezo;

	/// <summary>
	/// UIAppMenuButton handles the integration between a command object and an
	/// Infragistics AppMenuButton object.
	/// Each instance of the ApplicationCommand has one or more UIAppMenuButton objects associated
	/// with it.
	/// When the UIAppMenuButton Execute method is called, the associated ApplicationCommand object is 
	/// contacted and it is instructed to execute it self. 
	/// </summary>
	public class UIAppMenuButton : UIBase
	{
		#region Public properties

		private object _Value;

		/// <summary>
		/// Assign and retrieve the value associated with this UI element.
		/// </summary>
		public override Object Value
		{	
			get 
			{
				return _Value;
			}
			
			set 
			{
				_Value = value;
			}
		}

		/// <summary>
		/// The underlying Infragistics AppMenuButton control
		/// </summary>
		public Infragistics.Win.UltraWinToolbars.ButtonTool UnderlyingInfragisticsTool
		{
			get 
			{
				return (Infragistics.Win.UltraWinToolbars.ButtonTool)this.infragisticsTool;
			}
		}

		/// <summary>
		/// The text that displayed in the AppMenuButton control.
		/// </summary>
		public override string Text
		{	get 
			{
				return this.UnderlyingInfragisticsTool.SharedProps.Caption;
			}

			set 
			{
				this.UnderlyingInfragisticsTool.SharedProps.Caption = value;
			}
		}

		/// <summary>
		/// The key which is registered to uniquely identify this UI element.
		/// </summary>
		public override string Key
		{
			get
			{
				return UnderlyingInfragisticsTool.Key;
			}
		}

		/// <summary>
		/// Determines whether this tool is displayed at the standard size or the biggest possible size
		/// </summary>
		public bool IsBigTool
		{
			get
			{
				// Reports big only when the minimum size is Large; a tool with only its preferred
				// size set to Large reads as not big.
				if (UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon == Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large)
				{
					return true;
				}
				return false;
			}

			set
			{
				if (value)
				{
					// Preferred and minimum sizes are set together so the ribbon cannot shrink a
					// big tool below Large.
					UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
					UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
				}
				else
				{
					UnderlyingInfragisticsTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
					UnderlyingInfragisticsTool.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
				}
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Create a new instance of the UIAppMenuButton. This method assigns a unique key
		/// to the provided member. The constructor then creates the Infragistics AppMenuButton object, registers 
		/// it with the menu appMenuButton manager and attaches the object reference to this instance.
		/// Creates the button on the left hand side of the app menu.
		/// </summary>
		/// <param name="key">Key to register the menu appMenuButton under. Should be unique.</param>
		public UIAppMenuButton(string key) 
		{
			this.CreateAppMenuButton(key, true);
		}

		/// <summary>
		/// Create a new instance of the UIAppMenuButton. This method assigns a unique key
		/// to the provided member. The constructor then creates the Infragistics AppMenuButton object, registers 
		/// it with the menu appMenuButton manager and attaches the object reference to this instance.
		/// </summary>
		/// <param name="key">Key to register the menu appMenuButton under. Should be unique.</param>
		/// <param name="leftSide">left side of the app menu</param>
		public UIAppMenuButton(string key, bool leftSide) 
		{
			this.CreateAppMenuButton(key, leftSide);
		}

		private void CreateAppMenuButton(string key, bool leftSide) 
		{
			// Ensure MenuButton key doesn't already exist
			foreach (Infragistics.Win.UltraWinToolbars.ToolBase button in ToolbarManager.Tools)
			{
				// Keys are compared case-insensitively, so "Print" and "print" collide and the
				// second one throws.
				if (String.Compare(button.Key, key, System.StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					throw CreationFailed(SR.ExcToolAlreadyRegistered);
				}
			}

			// Add new menu item to the toolbar
			Infragistics.Win.UltraWinToolbars.ButtonTool tool = new Infragistics.Win.UltraWinToolbars.ButtonTool(key);
			// Created disabled; it stays disabled until something enables it, such as the linked
			// command.
			tool.SharedProps.Enabled = false;
			tool.SharedProps.Caption = key;
			tool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			// The click handler is attached to the shared tool definition, so every instance added
			// by key runs Execute.
			tool.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.Execute);
			// The tool must be in the manager's Tools collection before AddTool(key) below can
			// place an instance of it.
			ToolbarManager.Tools.Add(tool);

			// Add reference to the appMenuButton this class instance will use
			if (leftSide) 
			{
				// infragisticsTool holds the instance in the application menu area, not the root
				// tool; UnderlyingInfragisticsTool casts it to ButtonTool.
				infragisticsTool = ToolbarManager.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(key);
			}
			else
			{
				infragisticsTool = ToolbarManager.Ribbon.ApplicationMenu.ToolAreaRight.Tools.AddTool(key);
			}
		}

		/// <summary>
		/// Execute the linked command that is assigned to this UI element.
		/// </summary>
		protected internal override void Execute(Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// BeforeClick runs even when no command is linked, and AfterClick runs after the
			// command returns; an exception in the command skips AfterClick.
			if (this.BeforeClick != null)
			{
				this.BeforeClick(this);
			}

			if (this.LinkedCommand != null)
			{
				this.LinkedCommand.Execute(this);
			}

			if (this.AfterClick != null)
			{
				this.AfterClick(this);
			}
		}

		#endregion
		#region Public Events

		/// <summary>
		/// Delegate for event EventHandler
		/// </summary>
		public event UIAppMenuButtonBeforeClick BeforeClick;

		/// <summary>
		/// Delegate for event EventHandler
		/// </summary>
		public event UIAppMenuButtonAfterClick AfterClick;

		#endregion

		/// <summary>
		/// Find a UIAppMenuButton object using the provided key.
		/// </summary>
		static public UIAppMenuButton FindUIAppMenuButtonByKey(string key)
		{
			return FindUIAppMenuButtonByKey(key, true);
		}

		/// <summary>
		/// Find a UIAppMenuButton object using the provided key.
		/// </summary>
		static public UIAppMenuButton FindUIAppMenuButtonByKey(string key, bool leftSide)
		{
			UIBase ub = FindUIBaseByKey(key);
			if (ub == null) 
			{
				// Creates the button when the key is unknown; leftSide affects only new buttons,
				// never existing ones.
				return new UIAppMenuButton(key, leftSide);
			} 
			else 
			{
				// A key registered to another UI element type yields null rather than a new
				// button.
				return ub as UIAppMenuButton;
			}
		}

		/// <summary>
		/// Get (from the Toolbar manager collection) a previously created appMenuButton
		/// using the provided key, and return it.  If does
		/// not exist, create a new AppMenuButton put it in the toolbar manager collection
		/// and return that object.
		/// Creates the button on the left hand side of the app menu.
		/// </summary>
		/// <param name="key">Key to register the menu appMenuButton under. Should be unique.</param>
		/// <returns>Newly created or existing UI Element of the given key.</returns>
		/// <exception cref="Dorrezo.ArgumentNullException"></exception>
		/// <exception cref="Dorrezo.Evlerio.UI.ClientException"></exception>
		static public UIAppMenuButton GetAppMenuButton(string key)
		{
			// Rejects null or empty keys before lookup, so an empty key is never registered.
			Dorrezo.Common.Guard.ArgumentNotNullOrEmptyString(key, "key");

			return UIAppMenuButton.FindUIAppMenuButtonByKey(key);
		}

		/// <summary>
		/// Get (from the Toolbar manager collection) a previously created AppMenuButton
		/// using the provided key, and return it.  If does not exist, create a new AppMenuButton 
		/// put it in the toolbar manager collection and return that object.
		/// </summary>
		/// <param name="key">Key to register the menu appMenuButton under. Should be unique.</param>
		/// <param name="leftSide">left side of the app menu</param>
		/// <returns>Newly created or existing UI Element of the given key.</returns>
		/// <exception cref="Dorrezo.ArgumentNullException"></exception>
		/// <exception cref="Dorrezo.Evlerio.UI.ClientException"></exception>
		static public UIAppMenuButton GetAppMenuButton(string key, bool leftSide)
		{
			Dorrezo.Common.Guard.ArgumentNotNullOrEmptyString(key, "key");

			return UIAppMenuButton.FindUIAppMenuButtonByKey(key, leftSide);
		}
	}
}
