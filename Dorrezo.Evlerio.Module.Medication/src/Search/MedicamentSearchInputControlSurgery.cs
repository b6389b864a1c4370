/*
 * Surgery search panel whose single tab is a MedicamentSearchCatalogInputControlDoctor, where the
 * user picks a medication category. Request gets a base request for the current patient from a
 * formulary facade created on first use. It sets the control's search type, enables rebates and
 * recalled products, and expands the selected category into PCNs. For that, each category entry's
 * stored XML is deserialized into a PharmaceuticalOccurence, and its central number is added.
 * GetSelectedCategory exposes the same selection to callers, and Focus does nothing.
 */
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.Medication;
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
	/// <summary>
	///     InputControl mit allen Widgets zur Suche nach Produkten im Produktkatalog.
	/// </summary>
	[ToolboxItem(false)]
	public partial class MedicamentSearchInputControlSurgery :
	SearchInputControl, IPackageDataRequestView, IPackagaDataRequestLookup, IFocusableView
	{
		#region Members

		/// <summary>
		/// Read-only, and unlike in the catalog and patient panels it is not cleared in Dispose.
		/// </summary>
		private readonly CommonMedicationContext _Context;
		private PrescriptionFormularServiceFacade _PrescriptionFormularService;
		#endregion

		#region Components designer

		private System.ComponentModel.IContainer components;
		#endregion

		#region Construction and Initializing

		public MedicamentSearchInputControlSurgery()
		{
			this._Context = CommonMedicationContext.GetOrCreate();

			this.InitializeComponent();

			// This is the only registered input. Request and GetSelectedCategory return null
			// unless it is the active control.
			this.AddSearchInput("surgerySearch", SR.Surgery, new MedicamentSearchCatalogInputControlDoctor());
		}
		#endregion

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

		#region Protected methods
		protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
		{
			MedicamentSearchWindow.ValidateSplitterDistances(activatedControl, this.SearchChildWindow);
		}
		#endregion

		#region Selected category
		/// <summary>
		/// Reads the selection from the active doctor control at call time, so the result follows
		/// the user's current choice.
		/// </summary>
		internal MedicationCategory GetSelectedCategory()
		{
			MedicamentSearchCatalogInputControlDoctor searchInputControl =
				this.GetCurrentSearchInputControl() as MedicamentSearchCatalogInputControlDoctor;
            
			if (searchInputControl == null)
			{
				return null;
            }

			return searchInputControl.GetSelectedCategory();
		}
		#endregion

		#region IProductDataRequestLookup Members

		/// <summary>
		///     Erzeugt den Request für einen Suchvorgang auf dem Produktkatalog in Abhängigkeit des aktiven Inputcontrols 
		/// </summary>
		public PackageDataRequest Request
		{
			get
			{
				var searchInputControl =
					this.GetCurrentSearchInputControl() as MedicamentSearchCatalogInputControlDoctor;


                if (searchInputControl == null)
                {
                    return null;
                }

				// create request and context
				PackageDataRequest request = this.PrescriptionFormularService.GetPackageDataRequest(
						this._Context.CurrentPatient, DateTime.Now);
				request.Filter.SearchType = searchInputControl.GetSearchType();
				request.RebatesAllowed = true;
				request.InclusiveHitByRecall = true;
				// Pcns des selektierten Sortimentsverzeichnisses anhängen
                MedicationCategory selectedCat;
				// If no category is selected, or the selected one has no ID, no PCNs are added.
				// The request then keeps only the base filter and the flags set above.
				if ((selectedCat = searchInputControl.GetSelectedCategory()) != null)
				{
					if (selectedCat.MedicationCategoryID.HasValue)
					{
                        IMedicationService service;
						// If the medication service cannot be resolved, the category is skipped
						// without an error.
						if ((service = ServiceManager.GetService<IMedicationService>()) != null)
						{
							// A null entry list becomes an empty list, so the loop runs zero
							// times.
							var catEntries =
								service.FindMedicationCategoryEntriesByCategoryID(
									selectedCat.MedicationCategoryID.Value) ??
								new System.Collections.Generic.List<MedicationCategoryEntry>(0);
                            for (int i = 0; i < catEntries.Count; ++i)
							{
								// Null entries, entries without serialized data and occurrences
								// without a central number are skipped. For example, a category of
								// three entries where one has empty data adds at most two PCNs.
								if (catEntries[i] != null && !string.IsNullOrEmpty(catEntries[i].SerializedEntryData))
								{
									PharmaceuticalOccurence occurence =
										Dorrezo.Evlerio.Beo.Common.ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(
											catEntries[i].SerializedEntryData);
                                    if (occurence != null && !string.IsNullOrEmpty(occurence.PharmaceuticalCentralNumber))
									{
										request.AddPcn(occurence.PharmaceuticalCentralNumber);
									}
								}
							}
						}
					}
				}

				return request;
			}
		}

		#endregion

		#region IFocusableView Members

		/// <summary>
		/// The body is empty, so focus requests on this panel have no effect from any thread.
		/// </summary>
		public void Focus()
		{
			// Dieses Control verfügt aktuell über keinen Suchtext-Eingabebereich...
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
}
