using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base
{
	/// <summary>
	/// User control as base for all types of view.
	/// </summary>
	[ToolboxItem(false)]
	public class ViewPageCSMBase : ViewPageBase
	{
		public event EventHandler Changed;
		protected MandatoryFieldExtender mandatoryFieldExtender;
		internal string Key = string.Empty;
		private Pages _Pages;
		private TripleOfSBOD _TripleOfSBOD;

		public ViewPageCSMBase() : this("")
		{
		}

		/// <summary>
		/// A new page starts read-only and unchanged, with an empty triple and PageWasInitialized
		/// set to false.
		/// </summary>
		public ViewPageCSMBase(string description)
		{
			InitializeComponent();
			this.description = description;
			hasChanged = false;
			readOnly = true;
			_TripleOfSBOD = new TripleOfSBOD();
			_Pages = new Pages();
			PageWasInitialized = false;
		}

		/// <summary>
		/// Unique description of a view. 
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		/// <summary>
		/// Has the current view changes. 
		/// </summary>
		public bool HasSomeChanges
		{
			get { return hasChanged; }
		}

		/// <summary>
		/// Returns if the current view readOnly. 
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; }
		}

		/// <summary>
		/// Represents a Triple of Security Business Object
		/// </summary>
		public TripleOfSBOD TripleOfSBOD
		{
			set { _TripleOfSBOD = value; }
			get { return _TripleOfSBOD; }
		}

		/// <summary>
		/// Represents Pages of SecurityBusinessObject
		/// </summary>
		internal Pages Pages
		{
			get { return _Pages; }
			set { _Pages = value;}
		}
		
		/// <summary>
		/// The implementation of saving of changed data is done in this method.
		/// </summary>
		protected virtual void ApplyChanges(CancelEventArgs e)
		{
		}

		/// <summary>
		/// The internal wrappers let the owning view call the protected virtual hooks.
		/// </summary>
		internal void ApplyChangesInternal(CancelEventArgs e)
		{
			ApplyChanges(e);
		}

		/// <summary>
		/// Set the controls to default values.
		/// </summary>
		/// 
		/// <param name="TripleOfBSOD">
		/// The bsoTriple param is not null, when a isnert new data or change is in a 
		/// current ViewPage created. The current ViewPage must then be initialized with
		/// a value of bsoTriple.
		/// The bsoTriple param is null, when a ViewPage should refresh the content of all controls.
		/// </param>
		protected virtual void InitializePage(TripleOfSBOD TripleOfBSOD)
		{
			// A null triple leaves the change flag as it is. A triple with an object marks the
			// page unchanged. A triple without an object is new data, so the page is marked
			// changed and can be saved. The triple is stored as given, including null.
			PageWasInitialized = false;
			if(TripleOfBSOD != null && TripleOfBSOD.SecurityBusinessObject != null)
			{
				SetHasChanged(false);
			}
			else if(TripleOfBSOD != null)
			{
				SetHasChanged(true);
			}
			_TripleOfSBOD = TripleOfBSOD;
		}

		internal virtual void InitializePageInternal(TripleOfSBOD TripleOfBSOD)
		{
			InitializePage(TripleOfBSOD);
		}

		/// <summary>
		/// Set the controls to default values and set the hasChanged flag to false.
		/// </summary>
		protected virtual void Discard(EventArgs e)
		{
			// InitializePage marks the page changed when the triple has no object, so the flag is
			// cleared afterwards. Changed fires twice in that case.
			InitializePage(TripleOfSBOD);
			SetHasChanged(false);
		}

		internal virtual void DiscardInternal(EventArgs e)
		{
			Discard(e);
		}

		/// <summary>
		/// Gets invoked when ViewPage becomes active.
		/// Presentation logic is done in this method.
		/// </summary>
		protected virtual void OnActivate(EventArgs e)
		{
		}
			
		///<summary>
		/// OnActivateInternal
		///</summary>
		///
		///<param name="e">
		/// EvenArgs
		///</param>
		internal void OnActivateInternal(EventArgs e)
		{
			OnActivate(e);
		}

		/// <summary>
		/// Gets invoked when ViewPage becomes deactive or closed.
		/// </summary>
		protected virtual void OnDeactivate(CancelEventArgs e)
		{
		}

		///<summary>
		/// OnDeactivateInternal
		///</summary>
		///
		///<param name="e">
		/// CancelEventArgs
		///</param>
		internal void OnDeactivateInternal(CancelEventArgs e)
		{
			OnDeactivate(e);
		}

		/// <summary>
		/// Every controls source to check if it has changed.
		/// </summary>
		protected void ControlChanged(object sender, EventArgs e)
		{
			// Edits count only while the page is enabled.
			if (Enabled)
			{
				SetHasChanged(true);
			}
		}

		/// <summary>
		/// Changes hasChanged and sets it to the value of the param Value.
		/// </summary>
		protected void SetHasChanged(bool Value)
		{
			// Changed fires on every call, even when the value does not change.
			hasChanged = Value;
			if (Changed != null)
			{
				Changed(this, new EventArgs());
			}
		}

		/// <summary>
		/// Gets the index of the selected tab page.
		/// </summary>
		protected int GetSelectTabPageIndex()
		{
			// Assumes the page sits exactly three parents below an UltraTabControl. Any other
			// nesting makes the cast or a parent access throw.
			return ((UltraTabControl)this.Parent.Parent.Parent).ActiveTab.Index;
		}

		/// <summary>
		/// Selects TabPage by index.
		/// </summary>
		/// <param name="index">the index of the ite which has to be selected.</param>
		protected void SelectPageWithIndex(int index)
		{
			// Does nothing when the page has fewer than three parents.
			if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
			{
				((UltraTabControl)this.Parent.Parent.Parent).Tabs[index].Selected = true;
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewPageCSMBase));
			mandatoryFieldExtender = new MandatoryFieldExtender(components);

			SuspendLayout();
			// 
			// ViewPageCSMBase
			// 
			Name = "ViewPageCSMBase";
			ResumeLayout(false);
		}
	}
}
