/*
 * Hosts a filter editor and a drop-down search button whose popup menu offers two preset searches.
 * The plain button, a menu entry or the editor's own callback asks the catalog window's presenter
 * to run a filter search. When this tab is active, the catalog input control reads Request and
 * LastSelectedSearchType from here. It appends the editor's filter items to a fresh patient-based
 * request and takes over the type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	[ToolboxItem(false)]
	public class MedicamentSearchExtendedInputControl :
		SearchExtendedInputControl, IPackageDataRequestView, IPackagaDataRequestLookup, IFocusableView
	{
		#region Components designer

		private System.ComponentModel.IContainer components;
        private SearchFilterEditControl searchFilterEditControl;
		private UltraDropDownButton dropDownButtonSearch;
		#endregion

		public MedicamentSearchExtendedInputControl()
		{
			this.InitializeComponent();
			// The filter editor gets this callback so it can start a search itself.
			// LastSelectedSearchType is left unchanged on that path.
			this.searchFilterEditControl.StartExtendedSearch = this.StartExtendedSearch;
		}

		protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// The base handling runs first, and only then is one of the two preset searches
			// started.
			base.UltraToolbarsManager_ToolClick(sender, e);

			// These keys must match the ButtonTool keys created in InitializeComponent. Any other
			// tool gets only the base handling.
			switch (e.Tool.Key)
			{
				case "ButtonToolHausliste":
					this.StartSearch(SearchType.MostUsedByCurrentPatient);
					break;
				case "ButtonToolPatientPackages":
					this.StartSearch(SearchType.CurrentPatient);
					break;
			}
		}

		#region Last selected search Type
		/// <summary>
		/// Hidden from designer serialization because it is runtime state. The catalog control
		/// copies it into the request only when the extended filter supplies items.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal SearchType LastSelectedSearchType { get; set; }
		#endregion

		#region Events

		/// <summary>
		/// The button click and the popup menu entries take separate paths, so each needs its own
		/// type assignment.
		/// </summary>
		private void DropDownButtonSearch_Click(object sender, EventArgs e)
		{
			// The plain button resets the type to Normal. The menu entries set their own type in
			// StartSearch.
			this.LastSelectedSearchType = SearchType.Normal;
			this.StartExtendedSearch();
		}

		private void StartExtendedSearch()
		{
			// The child window comes from the owning search input control. It may be of another
			// window type, so a failed cast yields null.
			MedicamentSearchChildWindowCatalog searchChildWindow = this.SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowCatalog;
			// Nothing happens when the hosting window is not a catalog window or has no presenter
			// yet.
			if (searchChildWindow != null && searchChildWindow.Presenter != null)
			{
				searchChildWindow.Presenter.ExecuteFilterSearch();
			}
		}


		/// <summary>
		/// This matches StartExtendedSearch except for the type assignment.
		/// </summary>
		private void StartSearch(SearchType searchType)
		{
			// This is set before the search runs because the catalog input control copies
			// LastSelectedSearchType into the request filter.
			this.LastSelectedSearchType = searchType;
			MedicamentSearchChildWindowCatalog searchChildWindow = this.SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowCatalog;
			if (searchChildWindow != null && searchChildWindow.Presenter != null)
			{
				searchChildWindow.Presenter.ExecuteFilterSearch();
			}
		}

		#endregion

		#region IPackagaDataRequestLookup Members

		/// <summary>
		/// Gibt die aktuell in der Ansicht definierten Suchparameter aus.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PackageDataRequest Request
		{
			get
			{
				// The editor's request is never sent as is. The catalog control takes only its
				// filter item collection.
				return this.searchFilterEditControl.Request;
			}
		}

		#endregion

		#region IPackageDataRequestView Members

		/// <summary>
		/// This fills the filter editor from an existing request, so a saved or earlier search can
		/// be shown for editing.
		/// </summary>
		public void Load(PackageDataRequest request)
		{
			// Load and Focus do nothing while the filter editor does not exist yet.
			if (this.searchFilterEditControl == null)
				return;
			this.searchFilterEditControl.Load(request);
		}

		#endregion

		#region IFocusableView Members

		public void Focus()
		{
			if (this.searchFilterEditControl == null)
				return;
			this.searchFilterEditControl.Focus();
		}
		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// Owned components are disposed before the base class releases the rest of the
			// control.
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchExtendedInputControl));
			var popupMenuTool1 = new PopupMenuTool("PopupMenuTool1");
			var buttonToolHausliste = new ButtonTool("ButtonToolHausliste");
			var buttonToolPatientPackages = new ButtonTool("ButtonToolPatientPackages");
			var buttonToolHausliste2 = new ButtonTool("ButtonToolHausliste");
			var buttonToolPatientPackages2 = new ButtonTool("ButtonToolPatientPackages");
			var appearance1 = new Infragistics.Win.Appearance();
			this.searchFilterEditControl = new Dorrezo.Evlerio.Module.Medication.Search.SearchFilterEditControl();
			this.dropDownButtonSearch = new Infragistics.Win.Misc.UltraDropDownButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			// 
			// popupMenu
			resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolHausliste,
            buttonToolPatientPackages});
			popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
			// 
			// menuButtonHausliste
			// 
			resources.ApplyResources(buttonToolHausliste2.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
			buttonToolHausliste2.ForceApplyResources = "SharedPropsInternal";
			// 
			// menuButtonPatientPackages
			// 
			resources.ApplyResources(buttonToolPatientPackages2.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
			buttonToolPatientPackages2.ForceApplyResources = "SharedPropsInternal";
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonToolHausliste2,
            buttonToolPatientPackages2});
			// 
			// searchFilterEditControl
			// 
			resources.ApplyResources(this.searchFilterEditControl, "searchFilterEditControl");
			this.searchFilterEditControl.Name = "searchFilterEditControl";
			// 
			// dropDownButtonSearch
			// 
			resources.ApplyResources(this.dropDownButtonSearch, "dropDownButtonSearch");
			appearance1.Image = resources.GetObject("appearance1.Image");
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			resources.ApplyResources(appearance1, "appearance1");
			appearance1.ForceApplyResources = "FontData|";
			this.dropDownButtonSearch.Appearance = appearance1;
			this.dropDownButtonSearch.Name = "dropDownButtonSearch";
			this.dropDownButtonSearch.PopupItemKey = "PopupMenuTool1";
			this.dropDownButtonSearch.PopupItemProvider = this.ultraToolbarsManager;
			this.dropDownButtonSearch.Click += new System.EventHandler(this.DropDownButtonSearch_Click);
			// 
			// MedicamentSearchExtendedInputControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dropDownButtonSearch);
			this.Controls.Add(this.searchFilterEditControl);
			this.Name = "MedicamentSearchExtendedInputControl";
			this.Controls.SetChildIndex(this.searchFilterEditControl, 0);
			this.Controls.SetChildIndex(this.dropDownButtonSearch, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
