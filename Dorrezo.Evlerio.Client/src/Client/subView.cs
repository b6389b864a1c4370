using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Common.Diagnostics;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	/// <summary>
	/// Summary description for Subview.
	/// </summary>
	[
	ToolboxItem(false)
	]
	public class SubView : UserControl, ICommandHolder
	{
		#region Private Declarations
		/// <summary>
		/// Delay passed to the flyout manager: 300 when auto-hide is on, int.MaxValue when it is
		/// off.
		/// </summary>
		private int _FlyoutAutoHide = 300;
		private bool _FlyoutAnimationEnabled;
		/// <summary>
		/// Location, animation and delay are read when the flyout manager is created. Changing
		/// FlyoutLocation later does not affect an existing manager.
		/// </summary>
		private DockLocation _FlyoutLocation;
		private bool _Latch = false;
		private IContainer components = null;
		private string _Key;
		private Document _Document;
		/// <summary>
		/// Created on the first AddFlyoutWindow call and disposed together with the view.
		/// </summary>
		private FlyoutWindowManager _FlyoutWindowManager;
		private bool _Disposed = false;
		/// <summary>
		/// Built lazily on first access to ExecuteHandlers.
		/// </summary>
		private IDictionary<string, CommandEventHandler> _ExecuteHandlers = null;

		#endregion
		#region Class Constructor Region

		/// <summary>
		/// Public constructor predominantly for used by inherited classes.
		/// </summary>
		public SubView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			ApplicationAppearance.ViewStyleChanged += new EventHandler(this.ApplicationAppearanceViewStyleChanged);
		}
		
		#endregion
		#region Class Render Event Region

		/// <summary>
		/// rendering complete for this view - override for your own rendering logic
		/// </summary>
		public virtual void OnRenderComplete(EventArgs e)
		{
		}

		#endregion

		#region Implementation

		private void ApplicationAppearanceViewStyleChanged(object sender, EventArgs e)
		{
			this.UpdateApplicationAppearance();
		}

		/// <summary>
		/// Handle Change of "SystemColor" - Usualy theme change.
		/// </summary>
		private void SubView_SystemColorsChanged(object sender, System.EventArgs e)
		{
			this.UpdateApplicationAppearance();
		}

		/// <summary>
		/// Updates the subview for the application appearance
		/// </summary>
		private void UpdateApplicationAppearance()
		{
			ApplicationAppearance.ApplyStyle(this);
		}
		#endregion

		#region Mouse Events
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		}

		#endregion

		#region Flyout Window Methods and Properties

		public void AddFlyoutWindow(string key, 
			Control flyoutControl, 
			string captionText, 
			string captionTooltip, 
			string tabText, 
			string tabTooltip, 
			int minWidth,
			bool resizable)
		{
			// Overload for a window that is not pinned.
			AddFlyoutWindow(key, flyoutControl, captionText, captionTooltip, tabText, tabTooltip, minWidth,
				resizable,
				false);
		}

		public void AddFlyoutWindow(string key, 
			Control flyoutControl, 
			string captionText, 
			string captionTooltip, 
			string tabText, 
			string tabTooltip, 
			int minWidth,
			bool resizable,
			bool pinned)
		{
			//If a flyout window doesn't already exist
			if (this._FlyoutWindowManager == null)
			{
				//the parent is most likely the null presenter
				ContainerControl parentContainer = this.Parent as ContainerControl;
				// Parent is read only here, on the first add, so later reparenting does not move
				// the manager. A parent that is not a ContainerControl is passed as null.
				this._FlyoutWindowManager = new FlyoutWindowManager(parentContainer, this._FlyoutLocation, false);
				this._FlyoutWindowManager.AnimationEnabled = this._FlyoutAnimationEnabled;
				this._FlyoutWindowManager.AutoHideDelay = this._FlyoutAutoHide;
			}
			this._FlyoutWindowManager.AddWindow(key, flyoutControl, captionText, captionTooltip, tabText, tabTooltip, minWidth, resizable, pinned);
		}

		/// <summary>
		/// Removes the control hosted in a flyout window from the flyout panel.
		/// </summary>
		/// <remarks>
		/// The container for the flyout control is not disposed - therefore the
		/// control can be re-added to the flyout panel at a later point.
		/// </remarks>
		/// <param name="key">Identifies which flyout window to remove</param>
		public void RemoveFlyoutWindow(string key)
		{
			// Remove, activate and lookup throw until a flyout has been added, while
			// HideAllFlyoutWindows does nothing in that case.
			if (this._FlyoutWindowManager == null)
				throw new InvalidOperationException(SR.ExcNoFlyoutWindowWasAdded);
			
			this._FlyoutWindowManager.RemoveWindow(key);
		}

		/// <summary>
		/// Activates the flyout window identified by it´s layout key.
		/// </summary>
		/// <remarks>
		/// The window is inserted inside the flyout panel shoved out
		/// and focused.
		/// </remarks>
		/// <param name="key">The layout key for the flyout window</param>
		public void ActivateFlyoutWindow(string key)
		{
			if (this._FlyoutWindowManager == null)
				throw new InvalidOperationException(SR.ExcNoFlyoutWindowWasAdded);
			this._FlyoutWindowManager.ActivateWindow(key);
		}

		/// <summary>
		/// Shoves all flyout windows back in and hides all flyoutwindows tabs.
		/// </summary>
		public void HideAllFlyoutWindows()
		{
			if(this._FlyoutWindowManager != null) 
				this._FlyoutWindowManager.HideAll();
		}

		/// <summary>
		/// Returns the control hosted in a flyout window identified by the supplied key.
		/// </summary>
		/// <param name="key">The layout key for the flyout window</param>
		/// <returns></returns>
		public Control FlyoutControlFromKey(string key)
		{
			if(this._FlyoutWindowManager == null) 
				throw new InvalidOperationException(SR.ExcNoFlyoutWindowWasAdded);
			
			return this._FlyoutWindowManager.ControlFromKey(key);
		}

		public Control FlyoutControlFromKey(string key, bool throwExceptionIfFails)
		{
			if (this._FlyoutWindowManager == null)
			{
				// Without a manager this overload returns null unless asked to throw.
				if (throwExceptionIfFails)
					throw new InvalidOperationException(SR.ExcNoFlyoutWindowWasAdded);

				return null;
			}

			return this._FlyoutWindowManager.ControlFromKey(key, throwExceptionIfFails);
		}

		/// <summary>
		/// Returns or sets the DockLocation of the flyout
		/// </summary>
		public DockLocation FlyoutLocation
		{
			get { return this._FlyoutLocation; }
			set { this._FlyoutLocation = value; }
		}

		/// <summary>
		/// Returns or sets whether to leave flyout windows shoved out when leaving flyout
		/// </summary>
		public bool Latch
		{
			get { return this._Latch; }
			set { this._Latch = value; }
		}

		/// <summary>
		/// Enables or disables animation of the flyout window.
		/// </summary>
		public bool FlyoutAnimationEnabled
		{
			get { return this._FlyoutAnimationEnabled; }
			set 
			{
				this._FlyoutAnimationEnabled = value;
				// The value is pushed to an existing manager only when it differs from the
				// manager's current setting.
				if (this._FlyoutWindowManager != null && 
					this._FlyoutAnimationEnabled != this._FlyoutWindowManager.AnimationEnabled )
						this._FlyoutWindowManager.AnimationEnabled = this._FlyoutAnimationEnabled;
			}
		}

		/// <summary>
		/// Gets or sets whether FlyoutWindow will automatically be sunk back in.
		/// </summary>
		public bool FlyoutAutoHideEnabled
		{
			// Auto-hide counts as off only at int.MaxValue. Enabling it always resets the delay to
			// 300.
			get { return (this._FlyoutAutoHide != int.MaxValue); }
			set 
			{
				this._FlyoutAutoHide = (value) ? 300 : int.MaxValue;
				if (this._FlyoutWindowManager != null)
					this._FlyoutWindowManager.AutoHideDelay = this._FlyoutAutoHide;
			}
		}
		#endregion
		
		#region Public Properties: Key, SubView, Document

		/// <summary>
		/// Lay-out info dependency que allows direct lay-out info association
		/// </summary>
		public string Key
		{
			get{ return this._Key; }
			internal set { this._Key = value; }
		}

		/// <summary>
		/// Returns or sets the document to which this view acts as a client.
		/// </summary>
		public Document Document
		{
			get { return this._Document; }
			internal set { this._Document = value; }
		}

		#endregion

		#region Internal Methods: SubView, OnClosing, ActivateView, Update
		/// <summary>
		/// Initiates closing the view through standard backstage mechanisms.
		/// </summary>
		internal void OnClosingInternal(FormClosingEventArgs e)
		{
			// is a modal dialog active? 
			if (AppRuntime.ModalDialogActive == true)
			{
				// cancel any closing as we cannot allow any actions until the dialog is complete
				e.Cancel = true;
				return;
			}

			// The layout manager may veto first, and its cancel skips the derived OnClosing. Only
			// a cancel from the derived OnClosing shows the task pane, which needs the child
			// window to be a TabbedChildForm.
			SubViewClosingEventArgs de = new SubViewClosingEventArgs(this, e.CloseReason);
			AppRuntime.LayoutManager.OnSubViewClosing(de);
			if (de.Cancel  == true)
			{
				e.Cancel = true;
				return;
			}

			// call derived virtual method
			this.OnClosing(e);

			//Since this is a tabbed view, and the main view cannot close,
			//this is the highest level at which Close can be intercepted and cancelled.
			if (e.Cancel)
			{
				// show the task pane
				(this.Document.ChildWindow as Layouts.TabbedChildForm).ShowTaskPane();
			}
		}
		internal void OnClosedInternal(FormClosedEventArgs e)
		{
			// Order: the layout manager is notified, then the command handler is reset, and the
			// derived OnClosed runs last.
			SubViewNotifyEventArgs viewArgs = new SubViewNotifyEventArgs(this);
			AppRuntime.LayoutManager.OnSubViewClosed(viewArgs);

			// request the current command handler
			IUIService appUIHandler = ServiceManager.GetService<IUIService>();

			// check success
			if (appUIHandler != null)
			{
				//IUIService handles Attaching and Detaching of SubViews 
				appUIHandler.ResetCommandHandler(this);
			}

			// call derived virtual method
			this.OnClosed(e);
		}

		/// <summary>
		/// Just an internal handler to guard against the inevitable changes to the OnDeactiveView
		/// </summary>
		/// <param name="e"></param>
		internal void OnDeactivateViewInternal(CancelEventArgs e)
		{
			//'Call the handler ...
			SubViewNotifyEventArgs viewArgs = new SubViewNotifyEventArgs(this);
			// The layout manager is told of the deactivation before the derived hook sees e, so a
			// cancel set there comes after that notification.
			AppRuntime.LayoutManager.OnDeactivateSubView(viewArgs);

			// call derived virtual method
			this.OnDeactivateView(e);
		}

		/// <summary>
		/// Just an internal handler to guard against the inevitable changes to the OnActiveView
		/// </summary>
		/// <param name="e"></param>
		internal void OnActivateViewInternal(EventArgs e)
		{
			//'Call the handler ...
			SubViewNotifyEventArgs viewArgs = new SubViewNotifyEventArgs(this);
			// The layout manager is notified before the derived hook runs; the same order applies
			// for hide and show UI.
			AppRuntime.LayoutManager.OnActivateSubView(viewArgs);

			// call derived virtual method
			this.OnActivateView(e);
		}

		internal void OnHideUiInternal(EventArgs e)
		{
			//'Call the handler ...
			SubViewNotifyEventArgs viewArgs = new SubViewNotifyEventArgs(this);
		
			AppRuntime.LayoutManager.OnSubViewHideUI(viewArgs);

			// call derived virtual method
			this.OnHideUI(e);
		}

		internal void OnShowUiInternal(EventArgs e)
		{
			//'Call the handler ...
			SubViewNotifyEventArgs viewArgs = new SubViewNotifyEventArgs(this);
			AppRuntime.LayoutManager.OnSubViewShowUI(viewArgs);

			// call derived virtual method
			this.OnShowUI(e);
		}

		/// <summary>
		/// activate this view 
		/// </summary>
		/// <param name="e"></param> (overridden)
		protected virtual void OnActivateView(EventArgs e)
		{
		}

		/// <summary>
		/// deactivate this view
		/// </summary>
		/// <param name="e"></param> (overridden)
		protected virtual void OnDeactivateView(CancelEventArgs e)
		{
		}

		/// <summary>
		/// show the view user interface
		/// </summary>
		/// <param name="e"></param> (overridden)
		protected virtual void OnShowUI(EventArgs e)
		{
		}

		/// <summary>
		/// hide the view user interface
		/// </summary>
		/// <param name="e"></param> (overridden)
		protected virtual void OnHideUI(EventArgs e)
		{
		}

		/// <summary>
		/// Override to interecept the closing event
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnClosing(FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// override to perform you applications cleanup logic
		/// </summary>
		protected virtual void OnClosed(FormClosedEventArgs e)
		{
		}
		#endregion

		#region ICommandHandler_
        public IDictionary<string, CommandEventHandler> ExecuteHandlers
        {
            get
            {
                // OnRegisterHandlers is called once and its result cached. A null return makes it
                // run again on the next access.
                if (_ExecuteHandlers == null)
                    _ExecuteHandlers = OnRegisterHandlers();
                
                return this._ExecuteHandlers;
            }
        }
        #endregion
		
        #region IApplicationCommandClient methods
        /// <summary>
        /// Registers application commands iteratively for subviews or contorls within subview.
        /// </summary>
        //'Overide in custom controls to register controls
        internal virtual void RegisterApplicationCommands()
        {
        }
        #endregion	

        #region SubView asignment Method for dynamic change of key
        /// <summary>
        /// Changes only this view's key. The document's map keeps the entry under the old key.
        /// </summary>
        public void setViewKeyInternal(string newKey)
        {
            this._Key = newKey;
        }
        #endregion

		protected virtual IDictionary<string, CommandEventHandler> OnRegisterHandlers()
		{
			// The default is an empty map.
			return new Dictionary<string, CommandEventHandler>(1);
		}

		protected override void Dispose( bool disposing )
		{
            if (this._Disposed == false)
            {
                // Only InvalidOperationException is caught and logged. Other exceptions propagate
                // after base.Dispose runs in finally, and _Disposed then stays false.
                try
                {
                    if (disposing)
                    {
                        this._Document = null;

                        if (_FlyoutWindowManager != null)
                            _FlyoutWindowManager.Dispose();
						ApplicationAppearance.ViewStyleChanged -= new EventHandler(this.ApplicationAppearanceViewStyleChanged);

						if (components != null)
							components.Dispose();
                    }
                }
                catch (InvalidOperationException ex)
                {
                    Log.Error("Unhandled InvalidOperationException: ", ex);
                }
                finally
                {
                    base.Dispose(disposing);
                }

                this._Disposed = true;
            }
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubView));
			this.SuspendLayout();
			// 
			// SubView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SubView";
			this.SystemColorsChanged += new System.EventHandler(this.SubView_SystemColorsChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
