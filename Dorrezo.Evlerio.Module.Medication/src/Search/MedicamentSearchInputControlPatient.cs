/*
 * Patient-history search panel whose single tab is a
 * MedicamentSearchCatalogInputControlPatientHistory that supplies the PCNs to look up. Request
 * gets a base request for the current patient from a formulary facade that is created on first
 * use. It then adds each selected PCN, attaching a server-timestamp filter item per PCN when
 * timestamps exist and using the plain PCN list otherwise. The resulting request always allows
 * rebates and includes out-of-sale and recalled products. Focus is ignored until the owning child
 * window's document is active.
 */
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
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
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	[ToolboxItem(false)]
	public partial class MedicamentSearchInputControlPatient :
	SearchInputControl, IPackageDataRequestView, IPackagaDataRequestLookup, IFocusableView
	{
		#region Members
		/// <summary>
		/// Set to null in Dispose. The facade field, by contrast, is left as it is.
		/// </summary>
		private CommonMedicationContext _Context;
		private PrescriptionFormularServiceFacade _PrescriptionFormularService;
		#endregion

		public MedicamentSearchInputControlPatient()
		{
			this._Context = CommonMedicationContext.GetOrCreate();			

			this.InitializeComponent();

			// This is the only registered input. Request returns null whenever the active control
			// is not this type.
			this.AddSearchInput("patientSearch", SR.Patient, new MedicamentSearchCatalogInputControlPatientHistory());
		}

		#region PrescriptionFormularService
		private PrescriptionFormularServiceFacade PrescriptionFormularService
		{
			get
			{
				// Created on first access from the layout manager and three resolved services,
				// then reused for later requests.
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
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
		{
			MedicamentSearchWindow.ValidateSplitterDistances(activatedControl, this.SearchChildWindow);
		}
		
		#region IProductDataRequestLookup Members

		public PackageDataRequest Request
		{
			get
			{
				var searchInputControl = this.GetCurrentSearchInputControl() as MedicamentSearchCatalogInputControlPatientHistory;

                if (searchInputControl == null)
                {
                    return null;
                }

				// create request and context
				PackageDataRequest request = this.PrescriptionFormularService.GetPackageDataRequest(
						this._Context.CurrentPatient, DateTime.Now);
				request.Filter.SearchType = searchInputControl.LastSelectedSearchType;

				// Timestamped selections take precedence. When this map is non-empty, the plain
				// LastSelectedPcns list is not read.
				if (!searchInputControl.LastSelectedPcnsAndTimeStamps.IsNullOrEmpty())
				{
					foreach (var pcnAndTs in searchInputControl.LastSelectedPcnsAndTimeStamps)
					{
						request.AddPcn(pcnAndTs.Key);

						// A missing or empty filter is replaced by a new one that carries the same
						// search type, so the Add below has a collection to add to. Once an item
						// exists, the check fails and the filter is kept for the remaining PCNs.
						if (request.Filter == null || request.Filter.Items.IsEmpty())
						{
							request.Filter = new SearchFilter()
							{
								Items = new SearchFilterItemCollection(),
								SearchType = searchInputControl.LastSelectedSearchType
							};
						}

						if (pcnAndTs.Value != null)
						{
							// Each timestamp string is added once. For example, two PCNs that
							// share the same timestamp produce a single ServerTimestamp item.
							if (!request.Filter.HasFilter(SearchFilterItemType.ServerTimestamp, pcnAndTs.Value.ToString()))
							{
								request.Filter.Items.Add(
									new SearchFilterItem()
									{
										Operator = default(SearchFilterItemOperator),
										Type = SearchFilterItemType.ServerTimestamp,
										Value = pcnAndTs.Value.ToString()
									});
							}
						}
					}
				}
				else
				{
					// Null becomes an empty array and empty entries are skipped, so an empty
					// selection yields a request with no added PCNs.
					string[] selectedPcns = searchInputControl.LastSelectedPcns ?? new string[0];

					for (int i = 0; i < selectedPcns.Length; ++i)
					{
						if (!string.IsNullOrEmpty(selectedPcns[i]))
						{
							request.AddPcn(selectedPcns[i]);
						}
					}
				}

				// These flags are set after both branches, so they hold for timestamped and plain
				// selections alike.
				request.RebatesAllowed = true;
				request.InclusiveOutOfSale = true;
				request.InclusiveHitByRecall = true;
				return request;
			}
		}

		#endregion

		#region IFocusableView Members

		public void Focus()
		{
			if (this.InvokeRequired)
			{
				// The re-invoked call runs this same Focus on the UI thread, where the document
				// check below then applies.
				this.Invoke((MethodInvoker)Focus);
				return;
			}

			// 16.11.2012: RQ-809: NullReferenceException:  => wenn rechts das Dokument noch nicht aktiv ist!
			try
			{
				var childWindow = this.SearchChildWindow;
				// Focus is skipped when there is no child window or its document is not active.
				// Any exception raised in this block is swallowed.
				if (childWindow == null || !childWindow.CheckIsDocumentActive())
				{
					return;
				}
				base.Focus();
			}
			catch
			{
				// in case of the exception above we dont want the app to "CRASH".
			}
			
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();		
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
