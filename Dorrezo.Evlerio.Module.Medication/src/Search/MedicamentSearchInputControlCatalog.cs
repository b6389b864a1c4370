/*
 * Catalog search panel that hosts four tabbed inputs (simple, ATC catalog, indication and extended
 * search) and turns whichever tab is active into a PackageDataRequest. Request starts from a base
 * request that the formulary facade builds for the current patient and the current time. It then
 * merges in only the values that belong to the active control's type. Switching tabs clears the
 * owning child window and focuses the new input. The facade is built from services on first use,
 * and Dispose drops both it and the medication context.
 */
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	[ToolboxItem(false)]
	public partial class MedicamentSearchInputControlCatalog :
	SearchInputControl, IPackageDataRequestView, IPackagaDataRequestLookup, IFocusableView
	{
		#region Members
		/// <summary>
		/// Shared medication context whose CurrentPatient seeds every request. Dispose sets it to
		/// null.
		/// </summary>
		private CommonMedicationContext _Context;
		private PrescriptionFormularServiceFacade _PrescriptionFormularService;
		#endregion

		public MedicamentSearchInputControlCatalog()
		{
			this._Context = CommonMedicationContext.GetOrCreate();

			this.InitializeComponent();
            // Tabs are registered in this order. GetCurrentSearchInputControl later returns one of
            // these instances, and Request tests its type to decide which values to merge.
            this.AddSearchInput("simpleSearch", SR.Search, new MedicamentSearchSimpleInputControl());
            this.AddSearchInput("catalogSearch", SR.Search_CatalogSearch, new MedicamentSearchCatalogInputControlAtc());
            this.AddSearchInput("catalogSearchIWW", SR.Search_IndicationSearch, new MedicamentSearchCatalogInputControlIWW());
            this.AddSearchInput("extendedSearch", SR.Search_ExtendedSearch, new MedicamentSearchExtendedInputControl());
        }

		#region PrescriptionFormularService
		private PrescriptionFormularServiceFacade PrescriptionFormularService
		{
			get
			{
				// Built on first access from the layout manager and three services resolved
				// through ServiceManager, then reused. After Dispose clears the field, the next
				// access builds a new facade.
				this._PrescriptionFormularService = this._PrescriptionFormularService ??
				                                    new PrescriptionFormularServiceFacade(
					                                    AppRuntime.LayoutManager,
					                                    ServiceManager.GetService<IPrescriptionFormularService>(),
					                                    ServiceManager.GetService<IMedicationService>(),
					                                    ServiceManager.GetService<IFormInfoService>());
				return this._PrescriptionFormularService;
			}
		}
		#endregion

		#region Components designer

		private System.ComponentModel.IContainer components;
		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			this._Context = null;
			this._PrescriptionFormularService = null;
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Protected Methods

		protected override void OnSearchInputSwitched(SearchCustomControl activatedControl)
		{
			// Only revalidates the splitter distances for the newly activated input; the base
			// implementation is not called.
			this.ValidateSplitterDistances(activatedControl);
		}

		protected override void UltraTabControlSearchInput_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			base.UltraTabControlSearchInput_SelectedTabChanged(sender, e);

			// The owning window is cleared on every tab change. If it is not an
			// AbstractMedicamentSearchChildWindow, the cast gives null and the Clear call is
			// skipped.
			AbstractMedicamentSearchChildWindow medicamentSearchChildWindow = this.SearchChildWindow as AbstractMedicamentSearchChildWindow;
			medicamentSearchChildWindow?.Clear();

			SearchCustomControl control = this.GetCurrentSearchInputControl();
			control?.Focus();
		}

		protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
		{
			MedicamentSearchWindow.ValidateSplitterDistances(activatedControl, this.SearchChildWindow);
		}
		#endregion

		#region IProductDataRequestLookup Members

		public PackageDataRequest Request
		{
			get
			{
                SearchCustomControl currentControl = GetCurrentSearchInputControl();

                // With no active input nothing is built, and callers receive null instead of a
                // request.
                if (currentControl == null)
                {
                    return null;
                }

				// create request and context
				PackageDataRequest request = this.PrescriptionFormularService.GetPackageDataRequest(
						this._Context.CurrentPatient, DateTime.Now);
				request.Filter.Context = this.PrescriptionFormularService.GetCurrentSearchFilterContext();

                // Each type check below tests the active control and contributes only that
                // control's values to the shared request.
                if (currentControl is MedicamentSearchSimpleInputControl simpleSearch)
                {
                    // set search term as agent, name, pcn or company name of the request according to the selected search domain
					string medicamentSearchTerm = simpleSearch.GetSearchInput() ?? string.Empty;

					// A package size is added as an AND filter item only when one is selected.
					var size = simpleSearch.GetSelectedPackageSize();
					if (!string.IsNullOrEmpty(size))
						request.Filter.Items.Add(SearchFilterItemOperator.AND, SearchFilterItemType.PackageSize, size);
					request.RebatesAllowed = (simpleSearch).GetRebatesAllowed();
					request.IncludeDoctorsSamples = (simpleSearch).GetIncludeDoctorsSample();
					// SearchTag is tested bit by bit, and every matching bit copies the same term
					// into its own field. For example, a domain combining MedicamentName and PCN
					// sets both request.Name and request.Pcn to the term.
					if ((simpleSearch).SearchTag != null &&
						(simpleSearch).SearchTag is MedicamentSearchDomain)
					{
						MedicamentSearchDomain domain = (MedicamentSearchDomain)(simpleSearch).SearchTag;
						// Either agent flag sets Agent. The Monosuche flag also switches the
						// request type to SimpleSearch.
						if (domain.HasFlag(MedicamentSearchDomain.AgentName) || domain.HasFlag(MedicamentSearchDomain.AgentNameMonosuche))
						{
							request.Agent = medicamentSearchTerm;
							if (domain.HasFlag(MedicamentSearchDomain.AgentNameMonosuche))
							{
								request.RequestType = PackagaDataRequestType.SimpleSearch;
							}
						}

						if ((domain & MedicamentSearchDomain.MedicamentName) == MedicamentSearchDomain.MedicamentName)
						{
							request.Name = medicamentSearchTerm;
						}

						if ((domain & MedicamentSearchDomain.PCN) == MedicamentSearchDomain.PCN)
						{
							request.Pcn = medicamentSearchTerm;
						}

						if ((domain & MedicamentSearchDomain.SupplierName) == MedicamentSearchDomain.SupplierName)
						{
							request.CompanyName = medicamentSearchTerm;
						}
					}

					request.Filter.SearchType = (simpleSearch).LastSelectedSearchType;
				}

				// Append values from searchtype Atc
				MedicamentSearchCatalogInputControlAtc atcSearch = currentControl as MedicamentSearchCatalogInputControlAtc;
				// An ATC code is applied only when a node is selected and its code is non-empty.
				// In that case rebates are forced on, whatever the facade set.
				if (atcSearch != null && atcSearch.CheckIsAtcSelected())
				{
					string atcCode = atcSearch.GetSelectedAtcCode();
					if (!string.IsNullOrEmpty(atcCode))
					{
						request.RebatesAllowed = true;
						request.AtcCode = atcCode;
					}
				}		
				
				// Append values from searchtype Indication (IWW)
				MedicamentSearchCatalogInputControlIWW indicationSearch = currentControl as MedicamentSearchCatalogInputControlIWW;
				if (indicationSearch != null && indicationSearch.CheckIsAtcSelected())
				{
					// The indication search can yield several ATC codes. They go into AtcCodes as
					// an array, but only when at least one code is selected.
					string[] atcCodes = indicationSearch.GetSelectedAtcCodes();
					if (atcCodes != null && atcCodes.Length > 0)
					{
						request.RebatesAllowed = true;
						request.AtcCodes = atcCodes;
					}
				}

				// Append values from searchtype extended
				MedicamentSearchExtendedInputControl extendedSearch = currentControl as MedicamentSearchExtendedInputControl;
				if (extendedSearch != null)
				{
					PackageDataRequest extendedRequest = extendedSearch.Request;
					// The extended control builds its own request. Only its filter items and its
					// search type are copied into this request, and only when its item list
					// exists.
					if (extendedRequest != null
							&& extendedRequest.Filter.Items != null
							&& extendedRequest.Filter.Items.Items != null)
					{
						request.RebatesAllowed = true;
						request.Filter.Items.AddRange(extendedRequest.Filter.Items.Items.ToArray());
						request.Filter.SearchType = extendedSearch.LastSelectedSearchType;
					}


				}
				return request;
			}
		}
		#endregion

		#region IFocusableView Members

		public void Focus()
		{
			// Windows 8: Exception thrown with (Handle = 0).
			if (this.InvokeRequired)
			{
				// A call from another thread is re-invoked on the control's thread, targeting the
				// base Focus.
				this.Invoke(new SearchCustomControl.FocusDelegate((base.Focus)));
				return;
			}
			base.Focus();
		}

		#endregion

		public void ClearSearchFields()
		{
			this.ClearInputs(true, false);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchInputControlCatalog));
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearchInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			// 
			// MedicamentSearchInputControlCatalog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MedicamentSearchInputControlCatalog";
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearchInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
