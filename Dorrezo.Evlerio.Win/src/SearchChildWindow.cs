/*
 * Hosts up to three pluggable controls in a window: a search input, a results list and a results
 * detail view. Each one sits in its own panel inside two nested split containers. For each slot,
 * OnLoad either uses an instance that is already assigned or creates one from a configured Type,
 * using its parameterless constructor. OnLoad then connects the controls' events: input changes go
 * to the results control, the selected result goes to the details control, and detail requests go
 * back to the results control and to this window. Dispose calls SearchPanelsCleanUp, which removes
 * those same subscriptions, disposes the controls and empties the panels. Progress and splitter
 * accessors move their work onto the UI thread with Invoke.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;

namespace Dorrezo.Evlerio.Win
{
	public class SearchChildWindow : SearchCustomControl
	{
		/// <summary>
		/// Raised again with this window as the sender whenever the hosted results control asks for
		/// a catalog refresh.
		/// </summary>
		internal event EventHandler<CatalogInputRefreshRequestedEventArgs> CatalogInputRefreshRequested;

		/// <summary>
		/// Event
		/// </summary>
		public event SplitterEventHandler LowerContainerMoved;

		/// <summary>
		/// Configured control types; each getter falls back to the runtime type of the stored
		/// instance and keeps that value for later calls.
		/// </summary>
		private Type _SearchInputControlType;
		private Type _SearchResultsControlType;
		private Type _SearchResultDetailsControlType;

		protected SearchResultsControl SearchResultsControlStore;

		protected SearchResultDetailsControl SearchResultDetailsControlStore;

		protected SearchInputControl SearchInputControlStore;

		/// <summary>
		/// Read by the SearchWindow property and by CheckIsDocumentActive; this class only ever
		/// sets it to null, on dispose.
		/// </summary>
		protected internal SearchWindow ParentSearchWindow;

		private IContainer components;
		private Panel panelSearchInput;
		protected Panel panelSearchResults;
		protected Panel panelSearchResultDetails;
		private StatusStrip statusStripChild;
		private ToolStripStatusLabel toolStripStatusLabelProgress;
		protected SplitContainer splitContainer1;
		protected SplitContainer splitContainer2;
		private ToolStripStatusLabel toolStripStatusLabelMessage;

		/// <summary>
		/// Null is allowed and means no input control is created unless an instance is assigned;
		/// any type that is neither SearchInputControl nor derived from it throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public Type SearchInputControlType
		{
			get
			{
				if (_SearchInputControlType == null && SearchInputControlStore != null)
					_SearchInputControlType = SearchInputControlStore.GetType();

				return _SearchInputControlType;
			}
			set
			{
				if (value != null && !IsDerivedFromOrIsType(value, typeof(SearchInputControl)))
					throw new ArgumentOutOfRangeException(nameof(value));

				_SearchInputControlType = value;
			}
		}

		public Type SearchResultsControlType
		{
			get
			{
				if (_SearchResultsControlType == null && SearchResultsControlStore != null)
					_SearchResultsControlType = SearchResultsControlStore.GetType();

				return _SearchResultsControlType;
			}
			set
			{
				if (value != null && !IsDerivedFromOrIsType(value, typeof(SearchResultsControl)))
					throw new ArgumentOutOfRangeException(nameof(value));

				_SearchResultsControlType = value;
			}
		}

		public Type SearchResultDetailsControlType
		{
			get
			{
				if (_SearchResultDetailsControlType == null && SearchResultDetailsControlStore != null)
					_SearchResultDetailsControlType = SearchResultDetailsControlStore.GetType();

				return _SearchResultDetailsControlType;
			}
			set
			{
				if (value != null && !IsDerivedFromOrIsType(value, typeof(SearchResultDetailsControl)))
					throw new ArgumentOutOfRangeException(nameof(value));

				_SearchResultDetailsControlType = value;
			}
		}

		/// <summary>
		/// The private setter is used only by OnLoad, when it creates the control from
		/// SearchResultDetailsControlType.
		/// </summary>
		public virtual SearchResultDetailsControl SearchResultDetailsControl
		{
			get { return SearchResultDetailsControlStore; }
			private set { SearchResultDetailsControlStore = value; }
		}

		/// <summary>
		/// Walks three Parent levels up and returns null when that ancestor is not a SearchWindow;
		/// an exception, such as a missing intermediate parent, is traced and also gives null.
		/// </summary>
		internal override SearchCustomControl ParentSearchControl
		{
			get
			{
				try
				{
					return this.Parent.Parent.Parent as SearchWindow;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
				}

				return null;
			}
		}

		public string StatusMessage
		{
			get { return toolStripStatusLabelMessage.Text; }
			set
			{
				// Refresh repaints the strip at once, so the new text shows before control returns
				// to the message loop.
				toolStripStatusLabelMessage.Text = value;
				statusStripChild.Refresh();
			}
		}

		public bool StatusMessageBold
		{
			get { return toolStripStatusLabelMessage.Font.Bold; }
			set
			{
				// The early return makes the XOR below always move the Bold bit toward the
				// requested value while keeping every other style bit.
				if (toolStripStatusLabelMessage.Font.Bold == value)
					return;

				toolStripStatusLabelMessage.Font = new Font(toolStripStatusLabelMessage.Font, toolStripStatusLabelMessage.Font.Style ^ FontStyle.Bold);
			}
		}

		/// <summary>
		/// Gets the search results control on the window if available.
		/// </summary>
		public virtual SearchResultsControl SearchResultsControl
		{
			get { return SearchResultsControlStore; }
			set { SearchResultsControlStore = value; }
		}

		/// <summary>
		/// Gets the SearchWindow of the current SearchChild.
		/// </summary>
		public SearchWindow SearchWindow
		{
			get { return ParentSearchWindow; }
		}

		/// <summary>
		/// Gets the search input control on the window if available.
		/// </summary>
		public virtual SearchInputControl SearchInputControl
		{
			get { return SearchInputControlStore; }
			private set { SearchInputControlStore = value; }
		}

		/// <summary>
		/// There are two possibilities, the results context menus replace each other or the more detailed one
		/// replaces the lower one.
		/// We are going with the second one
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool DisableResultsContextMenu
		{
			// Reads as false when there is no results control, and a set is then ignored.
			get { return SearchResultsControl != null && SearchResultsControl.DisableResultsContextMenu; }
			set
			{
				if (SearchResultsControl == null)
					return;

				SearchResultsControl.DisableResultsContextMenu = value;
			}
		}

		/// <summary>
		/// Accessor for the design time properties
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DistanceUpperSplitContainer
		{
			get { return GetSplitterDistance(splitContainer1); }
			set { SetSplitterDistance(splitContainer1, value); }
		}

		/// <summary>
		/// Accessor for the design time properties
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DistanceLowerSplitContainer
		{
			get { return GetSplitterDistance(splitContainer2); }
			set { SetSplitterDistance(splitContainer2, value); }
		}

		public SearchChildWindow()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Splitter moves of the inner container are passed on as LowerContainerMoved, with
			// this window as the sender.
			splitContainer2.SplitterMoved += SplitContainer2_SplitterMoved;
		}

		private void SplitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// propagate event
			LowerContainerMoved?.Invoke(this, e);
		}

		/// <summary>
		/// Overide to initialise children of splitcontainer.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Details come first, then results, then input. Each later block connects events to
			// the control set up before it, so the order matters.
			if (SearchResultDetailsControl == null)
				SearchResultDetailsControl = CreateSearchHandlingControl(SearchResultDetailsControlType) as SearchResultDetailsControl;
			if (SearchResultDetailsControl != null)
			{
				SearchResultDetailsControl.ParentSearchChildWindow = this;
				SearchResultDetailsControl.Dock = DockStyle.Fill;
				panelSearchResultDetails.Controls.Add(SearchResultDetailsControl);
			}
			else if (!DesignMode)
				splitContainer2.SplitterDistance = splitContainer2.Height;

			if (SearchResultsControl == null)
				SearchResultsControl = CreateSearchHandlingControl(SearchResultsControlType) as SearchResultsControl;
			if (SearchResultsControl != null)
			{
				SearchResultsControl.ParentSearchChildWindow = this;
				SearchResultsControl.Dock = DockStyle.Fill;
				panelSearchResults.Controls.Add(SearchResultsControl);

				// Details-to-results wiring needs both controls, so it is skipped when either one
				// is missing.
				if (SearchResultDetailsControl != null)
				{
					SearchResultDetailsControl.InProgressChanged += OnInProgressChanged;
					SearchResultsControl.SelectedSearchResultChanged += SearchResultDetailsControl.OnSelectedSearchResultChanged;
					SearchResultDetailsControl.InputIndependentSearchRequested += SearchResultsControl.OnInputIndependentSearchRequested;
					SearchResultDetailsControl.InputIndependentSearchRequested += OnInputIndependentSearchRequested;
				}

				SearchResultsControl.SearchResultAccepted += OnSearchResultAccepted;
				SearchResultsControl.CatalogInputRefreshRequested += OnCatalogInputRefreshRequested;
			}

			if (SearchInputControl == null)
				SearchInputControl = CreateSearchHandlingControl(SearchInputControlType) as SearchInputControl;
			if (SearchInputControl != null)
			{
				SearchInputControl.ParentSearchChildWindow = this;
				SearchInputControl.Dock = DockStyle.Fill;
				panelSearchInput.Controls.Add(SearchInputControl);

				// Input-to-results wiring; any subscription added here must also be removed in
				// SearchPanelsCleanUp.
				if (SearchResultsControl != null)
				{
					SearchResultsControl.InProgressChanged += OnInProgressChanged;
					SearchInputControl.SubscribeSearchTermChangedEvents(SearchResultsControl.OnSearchTermChanged);
					SearchInputControl.SubscribeSelectedCatalogItemChangedEvents(SearchResultsControl.OnSelectedCatalogItemChanged);
					SearchInputControl.SubscribeSearchResultsEvaluatedEvents(SearchResultsControl.OnSearchResultsEvaluated);
					SearchInputControl.SearchInputSwitched += SearchResultsControl.OnSearchInputSwitched;
				}

				// Focus is set only after every control is docked and connected.
				var searchInputControlBase = SearchInputControl.GetCurrentSearchInputControl();
				searchInputControlBase?.TryFocus();
			}
		}

		/// <summary>
		/// Undoes OnLoad in the same pairings, clears the back-references, then disposes the three
		/// controls and empties their panels.
		/// </summary>
		private void SearchPanelsCleanUp()
		{
			if (SearchResultDetailsControl != null)
				SearchResultDetailsControl.ParentSearchChildWindow = null;
			if (SearchResultsControl != null)
			{
				SearchResultsControl.ParentSearchChildWindow = null;

				if (SearchResultDetailsControl != null)
				{
					SearchResultDetailsControl.InProgressChanged -= OnInProgressChanged;
					SearchResultsControl.SelectedSearchResultChanged -= SearchResultDetailsControl.OnSelectedSearchResultChanged;
					SearchResultDetailsControl.InputIndependentSearchRequested -= SearchResultsControl
						.OnInputIndependentSearchRequested;
					SearchResultDetailsControl.InputIndependentSearchRequested -= OnInputIndependentSearchRequested;
				}

				SearchResultsControl.SearchResultAccepted -= OnSearchResultAccepted;
				SearchResultsControl.CatalogInputRefreshRequested -= OnCatalogInputRefreshRequested;
			}
			if (SearchInputControl != null)
			{
				SearchInputControl.ParentSearchChildWindow = null;

				if (SearchResultsControl != null)
				{
					SearchResultsControl.InProgressChanged -= OnInProgressChanged;
					SearchInputControl.UnsubscribeSearchTermChangedEvents(SearchResultsControl.OnSearchTermChanged);
					SearchInputControl.UnsubscribeSelectedCatalogItemChangedEvents(SearchResultsControl.OnSelectedCatalogItemChanged);
					SearchInputControl.UnsubscribeSearchResultsEvaluatedEvents(SearchResultsControl.OnSearchResultsEvaluated);
					SearchInputControl.SearchInputSwitched -= SearchResultsControl.OnSearchInputSwitched;
				}
			}

			if (SearchResultDetailsControl != null)
				SearchResultDetailsControl.Dispose();
			if (SearchResultsControl != null)
				SearchResultsControl.Dispose();
			if (SearchInputControl != null)
				SearchInputControl.Dispose();

			if (panelSearchResultDetails != null)
				panelSearchResultDetails.Controls.Clear();
			if (panelSearchResults != null)
				panelSearchResults.Controls.Clear();
			if (panelSearchInput != null)
				panelSearchInput.Controls.Clear();
		}

		/// <summary>
		/// Makes repeated Dispose calls do nothing after the first one completes.
		/// </summary>
		private bool _Disposed;

		/// <summary>
		/// Clean up any resources used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (_Disposed)
				return;

			// Cleanup errors are traced and not rethrown, while base.Dispose always runs in the
			// finally block.
			try
			{
				if (disposing)
				{
					SearchPanelsCleanUp();

					_SearchInputControlType = null;
					_SearchResultsControlType = null;
					_SearchResultDetailsControlType = null;

					ParentSearchWindow = null;

					if (components != null)
						components.Dispose();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				base.Dispose(disposing);
			}

			_Disposed = true;
		}

		internal void RefreshCatalogInput()
		{
			// Reads the control currently hosted in the input panel, not the stored instance; it
			// does nothing when the panel is empty or hosts something else.
			if (panelSearchInput.Controls.Count < 1)
				return;
			var searchInputControl = panelSearchInput.Controls[0] as SearchInputControl;
			searchInputControl?.RefreshCatalogInput();
		}

		internal void RefreshCatalogInput(string catalogInputKey, bool forceRefresh)
		{
			if (panelSearchInput.Controls.Count < 1)
				return;
			var searchInputControl = panelSearchInput.Controls[0] as SearchInputControl;
			searchInputControl?.RefreshCatalogInput(catalogInputKey, forceRefresh);
		}

		/// <summary>
		/// Shows in the status strip whether a search is in progress.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event args containing the progress state.</param>
		protected virtual void OnInProgressChanged(object sender, InProgressChangedEventArgs e)
		{
			// Null arguments are ignored; off the UI thread, the call is repeated there with a
			// blocking Invoke and this pass stops.
			if (e == null)
				return;

			if (InvokeRequired)
			{
				Invoke(new OnInProgressChangedDelegate(OnInProgressChanged), sender, e);
				return;
			}

			// While a search runs, the label is enabled and shows the wait text; otherwise it is
			// disabled and blank.
			toolStripStatusLabelProgress.Enabled = e.InProgress;
			toolStripStatusLabelProgress.Text = e.InProgress ? SR.SearchInProgress_PleaseWait : string.Empty;
			statusStripChild.Refresh();
		}

		/// <summary>
		/// Search method, should be overriden by derived search classes.
		/// </summary>
		/// <param name="searchControlKey">Key of the search object.</param>
		protected internal virtual void ProcessSearch(string searchControlKey, object searchObject)
		{
			// Needs a known input type and a hosted control; the first control in the panel is
			// cast directly, so any other control type throws InvalidCastException.
			if (SearchInputControlType != null && panelSearchInput.Controls.Count > 0)
			{
				var windowsSearch = ((SearchInputControl)panelSearchInput.Controls[0]);
				windowsSearch.ProcessSearch(searchControlKey, searchObject);
			}
		}

		internal object GetCurrentSearchInput()
		{
			if (SearchInputControlType != null && panelSearchInput.Controls.Count > 0)
			{
				// Returns null when there is no input type or the input panel is empty.
				return ((SearchInputControl)panelSearchInput.Controls[0]).GetCurrentSearchInput();
			}

			return null;
		}

		private Control CreateSearchHandlingControl(Type controlType)
		{
			// Returns null when no type is set or the type has no public parameterless
			// constructor.
			if (controlType == null)
				return null;

			var constructor = controlType.GetConstructor(new Type[] { });
			if (constructor == null)
				return null;

			try
			{
				var instance = constructor.Invoke(new object[] { });
				return (Control)instance;
			}
			catch (Exception exc)
			{
				// ConstructorInfo.Invoke wraps a constructor's exception in
				// TargetInvocationException; the inner exception is thrown instead, so the caller
				// sees the constructor's own error.
				throw exc.InnerException ?? exc;
			}
		}

		/// <summary>
		/// Follows the BaseType chain recursively: a class derived from SearchInputControl fails
		/// the first comparison, then matches on its base. The chain ends at object, whose BaseType
		/// is null, giving false. Interfaces are not considered.
		/// </summary>
		private bool IsDerivedFromOrIsType(Type typeToCheck, Type requestedBaseType)
		{
			if (typeToCheck == null || requestedBaseType == null)
				return false;

			if (typeToCheck == requestedBaseType)
				return true;

			if (typeToCheck.BaseType == null)
				return false;

			return IsDerivedFromOrIsType(typeToCheck.BaseType, requestedBaseType);
		}

		/// <summary>
		/// Passes only the accepted result's tag on to AcceptResult.
		/// </summary>
		private void OnSearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
		{
			AcceptResult(e.ResultTag);
		}

		/// <summary>
		/// Called when a search request is received from the search details control.
		/// The method clears the inputs of the search input control if requested.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event args containing details of the search.</param>
		protected internal virtual void OnInputIndependentSearchRequested(object sender,
			InputIndependentSearchRequestedEventArgs e)
		{
			if (panelSearchInput.Controls.Count < 1)
				return;

			// Only when the request asks for it, every input is cleared, not just the active one.
			if (!e.ClearInput)
				return;

			var windowsSearch = panelSearchInput.Controls[0] as SearchInputControl;
			windowsSearch?.ClearInputs(onlyActive: false, suspendChangedEvents: false);
		}

		private void OnCatalogInputRefreshRequested(object sender, CatalogInputRefreshRequestedEventArgs e)
		{
			// Only requests coming from a results control are passed on.
			if (sender is SearchResultsControl)
				CatalogInputRefreshRequested?.Invoke(this, e);
		}

		/// <summary>
		/// Clear the search result details.
		/// </summary>
		internal void ClearResultDetails()
		{
			// Does nothing when the details panel is empty or holds a control of another type.
			if (panelSearchResultDetails.Controls.Count < 1)
				return;
			var searchDetailsControl = panelSearchResultDetails.Controls[0] as SearchResultDetailsControl;
			searchDetailsControl?.Clear();
		}

		/// <summary>
		/// Thread safe access for secondary threads in case we need to access the value
		/// (otherwise exceptions would be thrown)
		/// </summary>
		/// <param name="splitContainer">SplitContainer.</param>
		/// <returns>Splitter distance, or -1.</returns>
		private static int GetSplitterDistance(SplitContainer splitContainer)
		{
			// Returns -1 for a null container or a non-int result; the Invoke call runs this same
			// method on the UI thread, where it reads SplitterDistance directly.
			if (splitContainer == null)
				return -1;

			if (splitContainer.InvokeRequired)
			{
				var result = splitContainer.Invoke(new GetSplitterDistanceDelegate(GetSplitterDistance),
					new object[] { splitContainer });
				if (result != null && result is int)
					return (int)result;

				return -1;
			}

			return splitContainer.SplitterDistance;
		}

		/// <summary>
		/// Thread safe access for secondary threads in case we need to access the value
		/// (otherwise exceptions would be thrown).
		/// </summary>
		/// <param name="splitContainer">SplitContainer.</param>
		/// <param name="distance"></param>
		private static void SetSplitterDistance(SplitContainer splitContainer, int distance)
		{
			// A null container is ignored, calls from other threads are marshalled with a blocking
			// Invoke, and rejected distances are traced instead of thrown.
			if (splitContainer == null)
				return;

			if (splitContainer.InvokeRequired)
			{
				splitContainer.Invoke(new SetSplitterDistanceDelegate(SetSplitterDistance), splitContainer, distance);
				return;
			}

			try
			{
				splitContainer.SplitterDistance = distance;
			}
			catch (Exception exc)
			{
				// Sometimes the SplitterDistance is out of range, this ensures it handles invalid values
				// gracefully as this is currently not configurable.
				Trace.WriteLine(exc.Message);
			}
		}

		/// <summary>
		/// Tell the search input to resize itself.
		/// This is so the SearchChildControls know to resize the Search Input and the splitter gets cleaned correctly.
		/// </summary>
		/// <param name="e">Event args.</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			// The base call runs first, raising SizeChanged, before the input control checks its
			// splitter distances against the new size.
			base.OnSizeChanged(e);

			if (SearchInputControl == null)
				return;

			// Causes SplitterDistance to resize
			SearchInputControl.ValidateSplitterDistances();
		}

		/// <summary>
		/// Validate splitter distances here when the form is activated to prevent a 'flash' where the child window is
		/// Aresizing itself itself quickly as it first shows itself - or when an unactivated child becomes activated.
		/// </summary>
		public virtual void OnActivated()
		{
			// Not an override; it must be called from outside. It does nothing without an input
			// control.
			if (SearchInputControl == null)
				return;

			SearchInputControl.ValidateSplitterDistances();
			var searchInputControlBase = SearchInputControl.GetCurrentSearchInputControl();
			searchInputControlBase?.TryFocus();
		}
		
		/// <summary>
		/// Check if the document belonging to this search window is the one currently active in the Evlerio frame.
		/// </summary>
		/// <returns>True is this is the case, false otherwise.</returns>
		public bool CheckIsDocumentActive()
		{
			LayoutManagerBase layoutManager;
			IChildWindow activeChildWindow;
			Client.DocumentView.SubView subView; SearchWindow searchWindow;
			// The assignments inside the condition short-circuit, so the first missing link in
			// window, sub-view, layout manager and active child window gives false.
			if ((searchWindow = SearchWindow) == null || (subView = searchWindow.ParentSubView) == null ||
				(layoutManager = AppRuntime.LayoutManager) == null || (activeChildWindow = layoutManager.ActiveChildWindow) == null)
				return false;
			return (subView.Document == activeChildWindow.Document);
		}

		/// <summary>
		/// Builds the layout: splitContainer1 holds the input panel and splitContainer2, which
		/// holds the results and details panels. Sizes and orientation come from resources, and the
		/// status strip carries the progress and message labels.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(SearchChildWindow));
			splitContainer1 = new SplitContainer();
			panelSearchInput = new Panel();
			splitContainer2 = new SplitContainer();
			panelSearchResults = new Panel();
			panelSearchResultDetails = new Panel();
			statusStripChild = new StatusStrip();
			toolStripStatusLabelProgress = new ToolStripStatusLabel();
			toolStripStatusLabelMessage = new ToolStripStatusLabel();
			((ISupportInitialize)ultraToolbarsManager).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			statusStripChild.SuspendLayout();
			SuspendLayout();
			//
			// ultraToolbarsManager
			//
			ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			//
			// splitContainer1
			//
			resources.ApplyResources(splitContainer1, "splitContainer1");
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(panelSearchInput);
			splitContainer1.Panel2.Controls.Add(splitContainer2);
			splitContainer1.TabStop = false;
			//
			// panelSearchInput
			//
			resources.ApplyResources(panelSearchInput, "panelSearchInput");
			panelSearchInput.Name = "panelSearchInput";
			panelSearchInput.TabStop = true;
			//
			// splitContainer2
			//
			resources.ApplyResources(splitContainer2, "splitContainer2");
			splitContainer2.Name = "splitContainer2";
			splitContainer2.Panel1.Controls.Add(panelSearchResults);
			splitContainer2.Panel2.Controls.Add(panelSearchResultDetails);
			splitContainer2.TabStop = false;
			//
			// panelSearchResults
			//
			resources.ApplyResources(panelSearchResults, "panelSearchResults");
			panelSearchResults.Name = "panelSearchResults";
			panelSearchResults.TabStop = true;
			//
			// panelSearchResultDetails
			//
			resources.ApplyResources(panelSearchResultDetails, "panelSearchResultDetails");
			panelSearchResultDetails.Name = "panelSearchResultDetails";
			panelSearchResultDetails.TabStop = true;
			//
			// statusStripChild
			//
			statusStripChild.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelProgress, toolStripStatusLabelMessage });
			resources.ApplyResources(statusStripChild, "statusStripChild");
			statusStripChild.Name = "statusStripChild";
			//
			// toolStripStatusLabelProgress
			//
			toolStripStatusLabelProgress.Name = "toolStripStatusLabelProgress";
			resources.ApplyResources(toolStripStatusLabelProgress, "toolStripStatusLabelProgress");
			toolStripStatusLabelProgress.Spring = true;
			//
			// toolStripStatusLabelMessage
			//
			toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
			resources.ApplyResources(toolStripStatusLabelMessage, "toolStripStatusLabelMessage");
			//
			// SearchChildWindow
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(splitContainer1);
			Controls.Add(statusStripChild);
			Name = "SearchChildWindow";
			Controls.SetChildIndex(statusStripChild, 0);
			Controls.SetChildIndex(splitContainer1, 0);
			((ISupportInitialize)ultraToolbarsManager).EndInit();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			splitContainer2.Panel1.ResumeLayout(false);
			splitContainer2.Panel2.ResumeLayout(false);
			splitContainer2.ResumeLayout(false);
			statusStripChild.ResumeLayout(false);
			statusStripChild.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Delegate types used when the splitter and progress methods call themselves again through
		/// Invoke on the UI thread.
		/// </summary>
		private delegate int GetSplitterDistanceDelegate(SplitContainer splitContainer);

		private delegate void OnInProgressChangedDelegate(object sender, InProgressChangedEventArgs e);

		private delegate void SetSplitterDistanceDelegate(SplitContainer splitContainer, int distance);
	}
}
