using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	/// <summary>
	/// Serves as the description of a new application document and its window.
	/// It provides methods to allow for easy customization of its subviews.
	/// </summary>
	public abstract partial class Document
	{
		#region Private Declarations
		/// <summary>
		/// Keyed by subview key. Values may be null, since RegisterSubView accepts a null view, so
		/// the loops skip null entries.
		/// </summary>
		private IDictionary<string, SubView> _Views = new Dictionary<string, SubView>();

		private IChildWindow _ChildWindow;

		private bool _Closing = false;

		private bool _isPatientDocument = false;

		#endregion

		#region Class Constructor Region

		protected Document()
		{
		}

		#endregion

		#region Virtual Methods: InitSubViews, InitializeComponents, InitCommands

		protected virtual void InitSubViews(IChildWindow childWindow)
		{
		}

		/// <summary>
		/// Override to initialize document specific properties
		/// </summary>
		protected virtual void InitCommands()
		{
		}
		/// <summary>
		/// Override to provide document specific tab context menus
		/// </summary>
		/// <returns>The document's IGContextMenu</returns>
		public virtual Infragistics.Win.IGControls.IGContextMenu GetTabContextMenu()
		{
			return null;
		}
		#endregion

		#region Virtual Methods: Activate, Deactivate
		public virtual void OnActivated(ChildWindowNotifyEventArgs e)
		{
		}

		public virtual void OnDeactivated(ChildWindowNotifyEventArgs e)
		{
		}

		#endregion

		#region Virtual Methods: Close

		/// <summary>
		/// Notify asking to close
		/// </summary>
		/// <param name="e"></param>
		internal void OnClosingInternal(FormClosingEventArgs e)
		{
			OnClosing(e);
		}

		/// <summary>
		/// Notify asking to close
		/// </summary>
		/// <param name="e"></param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		protected virtual void OnClosing(FormClosingEventArgs e)
		{
			// find out how many subviews there are
			int iNumberOfViews = this._Views.Values.Count;
			// loop thru all subforms
			foreach (SubView subView in this._Views.Values)
			{
				// Null entries are skipped. The first subview that sets e.Cancel ends the loop
				// with the cancel kept. If none does, e.Cancel is reset to false, overriding any
				// earlier value.
				if (subView != null)
				{
					subView.OnClosingInternal(e);
					if (e.Cancel)
						return;
				}
				if (iNumberOfViews == 1) break;
			}

			// no one requested to Cancel, so proceed
			e.Cancel = false;
		}

		internal void OnClosedInternal(FormClosedEventArgs e)
		{
			OnClosed(e);
		}

		/// <summary>
		/// Document's cleanup routine, triggered by OnClosed.
		/// This choreographs the SubView Close
		/// </summary>
		protected virtual void OnClosed(FormClosedEventArgs e)
		{
			//'Notify all subviews that the form
			//'has completed its way to a final 
			//'rest in the garbage heap!

			//if there have been views
			if (this._Views != null)
			{
				//cleanup the views
				foreach (SubView subView in this._Views.Values)
				{
					// Every subview gets OnClosed before the child window reference and the
					// command handler are released.
					if (subView != null)
					{
						subView.OnClosedInternal(e);
					}
				}
				// Cleared only after the loop, because removing entries while enumerating Values
				// would throw.
				this._Views.Clear();
			}
			
			//'Free reference ... 
			this._ChildWindow = null; 
			
			// remove the closing form from the list with the previous active one
			IUIService appUIHandler = ServiceManager.GetService<IUIService>();

			// check success
			if (appUIHandler != null)
			{
				//IUIService handles Attaching and Detaching of SubViews 
				appUIHandler.ResetCommandHandler(this);
			}
		}

		#endregion

		#region Virtual Methods: Title

		/// <summary>
		/// Triggers the TitleChanged event handlers.
		/// </summary>
		/// <param name="e">An EventArgs that provides the data of the event.</param>
		protected virtual void OnTitleChanged(EventArgs e)
		{
			if (this.TitleChanged != null) this.TitleChanged(this, e);
		}

		#endregion

		#region Internal Methods: SubView, Document

		/// <summary>
		/// Initializes the document if necessary (overridden)
		/// </summary>
		internal void Initialize(IChildWindow childWindow)
		{
			// give the document a chance to create custom toolbars 
			// and menus before the views are created and activated
			this._ChildWindow = childWindow;

			// do document specific stuff
			this.InitSubViews(childWindow);
			// The child window is stored before InitSubViews so both hooks can reach it. Commands
			// are initialized after the subviews exist, and the first subview, if any, is then
			// activated.
			this.InitCommands();

			//Activate the first view (if created) ...
			if(childWindow.SubViewCount > 0)
				childWindow.ActivateSubView(0);
		}

		/// <summary>
		/// Creates the SubView registered under the key; a document without views of its own
		/// returns null.
		/// </summary>
		protected virtual SubView CreateSubView(string key)
		{
			return null;
		}

		internal SubView CreateSubViewInternal(string key)
		{
			return this.CreateSubView(key);
		}

		internal void RegisterSubView(string key, SubView view)
		{
			// An empty key is rejected as well as null.
			if (String.IsNullOrEmpty(key))
			{
				throw new System.ArgumentNullException("key");
			}

			// An existing key is overwritten, so re-registering replaces the view instead of
			// throwing.
			if (this._Views.TryGetValue(key, out SubView _))
			{
				this._Views[key] = view;
			}
			else
			{
				this._Views.Add(key, view);
			}
		}

		internal void UnregisterSubView(string key)
		{
			if (String.IsNullOrEmpty(key))
			{
				throw new System.ArgumentNullException("key");
			}

			// Unknown keys are ignored.
			if (this._Views.TryGetValue(key, out SubView _))
			{
				this._Views.Remove(key);
			}
		}

		#endregion

		#region Public functions: SubView, Document
		public SubView GetSubViewByKey(string key)
		{
			// Returns null for an unknown key; a null key throws from the dictionary.
			return this._Views.ContainsKey(key) ? this._Views[key] : null;
		}

		/// <summary>
		/// Creates a new SubView without creating a new form
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public SubView CreateSubViewByKey(string key)
		{
			return this.CreateSubView(key);
		}

		public SubView GetSubViewByKey(string key, IChildWindow childWindow)
		{
			return childWindow.Views.ContainsKey(key) ? childWindow.Views[key] : null;
		}

		/// <summary>
		/// Builds a new list on each call. Null entries never match T.
		/// </summary>
		public List<SubView> GetAllSubViewsOfType<T>()
		{
			// instantiate a list for return
			List<SubView> subViews = new List<SubView>();

			// loop thru the views saved in this document
			foreach (SubView view in this._Views.Values)
			{
				// if it is the right type
				if (view is T)
				{
					// add the view to the returning list
					subViews.Add(view);
				}
			}

			return subViews;
		}

		public bool SubViewExists(string key)
		{
			return this._Views.ContainsKey(key);
		}

		public bool SubViewExists(string key, IChildWindow childWindow)
		{
			// Checks the given child window's views, not this document's own map.
			return childWindow.Views.ContainsKey(key);
		}
		#endregion

		#region IDocument and Link Layouts

		/// <summary>
		/// Returns the document's generated ChildWindow.
		/// </summary>
		public IChildWindow ChildWindow
		{
			get { return this._ChildWindow; }
		}
		#endregion

		#region IDocument Properties: View, Document
		public IDictionary<string, SubView> Views
		{
			get { return this._Views; }
		}

		public SubView ActiveSubView
		{
			get
			{
				// After OnClosed the map is empty and the child window is null, so this check also
				// avoids dereferencing it.
				return (this._Views.Count > 0) ? this._ChildWindow.ActiveSubView : null;
			}
		}
		#endregion
		#region Virtual Properties: DocumentId, Title, LongTitle, TabColor

		/// <summary>
		/// Get the Document Id of this Document
		/// </summary>
		public virtual string DocumentId
		{
			get
			{
				// The default id is the hash code as an invariant-culture string. Hash codes are
				// not guaranteed unique across documents.
				return this.GetHashCode().ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		public virtual string Title
		{
			get { return "****"; }
		}

		public virtual string LongTitle
		{
			get { return "****"; }
		}

		/// <summary>
		/// Background color of associated Form tab
		/// </summary>
		public virtual Color TabColor
		{
			get { return Color.FromArgb(255, 255, 192); }
		}
		#endregion
		#region Public Properties: Document
		/// <summary>
		/// Is the document currently beinf closed
		/// </summary>
		public bool Closing
		{
			get { return _Closing; }
			set { _Closing = value; }
		}

		/// <summary>
		/// Is this document the existing patient document?
		/// </summary>
		public bool IsPatientDocument
		{
			get { return _isPatientDocument;}
			set { _isPatientDocument = value;}
		}

		/// <summary>
		/// Gets a value indicating whether the document can be undocked in a separate window ("tear-off").
		/// </summary>
		/// <remarks>
		/// The derived class (MDI window) needs to implement this property.
		/// The derived class needs to make sure the undocked window (see UndockableChildForm) calls this method and
		/// prevents the undocking if it is invoked returning <c>false</c>.
		/// 
		/// Created testing a prototype of undockable MDI windows.
		/// </remarks>
		public virtual bool AllowUndocking
		{
			get { return false; }
		}

		#endregion

		#region Public Events
		public event EventHandler TitleChanged;
		#endregion
	}
}
