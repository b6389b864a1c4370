/*
 * Gives the client one entry point for forms. It builds form views from a template name, from
 * stored form data or from a stored instance ID, and fills in patient, KVK and Schein context
 * taken from other services. Persistence and print-job calls go to an IFormsService that is
 * fetched and disposed on each call. It also produces print documents and single-page PDF
 * renderings, and serves central print requests through IPrintClientService by showing, previewing
 * or printing stored instances. Shared state is a static per-template cache guarded by a lock, an
 * optional window override, and the FormularSaved and FormularDeleted events that are raised after
 * a save or delete finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Forms.Print;
using Dorrezo.Evlerio.Module.Forms.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using iTxt = iTextSharp.text;
using iTxtPdf = iTextSharp.text.pdf;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Forms
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	public class FormularService : IFormularService, IService, Common.Services.ICommonService, IPrintClientService
	{
		/// <summary>
		/// Picks the owner window in three steps: a window set explicitly through the setter wins,
		/// then the active sub view of the active child window, then the main window. Setting null
		/// brings back the fallback chain.
		/// </summary>
		public IWin32Window CurrentWindow
		{
			get
			{
				if (_CurrentWindow != null) return _CurrentWindow;

				if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
				{
					return AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
				}

				return AppRuntime.MainWindow;
			}
			set
			{
				_CurrentWindow = value;
			}
		}
		/// <summary>
		/// Null means no override, so the getter falls back to the layout manager.
		/// </summary>
		private IWin32Window _CurrentWindow = null;

		/// <summary>
		/// Static, so every service instance shares it. Keys are template names under the default
		/// case-sensitive string comparer. It is filled lazily by
		/// CreateFormularInstanceFromTemplateName, and all access happens inside lock on this same
		/// object.
		/// </summary>
		private static Dictionary<string, FormularContainer> _FormularCache = new Dictionary<string, FormularContainer>();

		/// <summary>
		/// Raised by SaveFormularData after the server round trip, with the container already
		/// updated from the saved entry.
		/// </summary>
		public event FormularSavedEventHandler FormularSaved;
		/// <summary>
		/// Raised by DeleteFormularInstance after the server delete, and by
		/// ThrowFormularDeletedEvent without any delete.
		/// </summary>
		public event FormularDeletedEventHandler FormularDeleted;



		#region Formular creation methods


		/// <summary>
		/// Creates a new formular. The patient, the KVK for patient and current quarter and the valid schein for current quarter
		/// of the current patient will be used to initalize the patient information.
		/// </summary>
		/// <param name="templateName">Name of the template into which this instance will be cast.</param>
		/// <returns>Returns the formular.</returns>
		public SubView CreateNewFormular(string templateName, Patient patient)
		{
			// A Schein is looked up only when a patient is given. The lookup asks for the valid
			// Schein of the current quarter and does not pass the patient. A missing service
			// yields null through the null-conditional call.
			if (templateName == null) throw new ArgumentNullException("templateName");

			Schein schein = (patient != null)
				? ServiceManager.GetService<IScheinManagementService>()?.GetValidScheinForCurrentQuarter()
				: null;

			// KVK choice: with a Schein, the card is fetched by the Schein's KvkId. With only a
			// patient, it is the card for the patient's quarter at DateTime.Now. With neither, it
			// is null. A Schein is only looked up when there is a patient, so in effect the outer
			// test is patient != null.
			KVK kvk = ((schein != null || patient != null))
				? (schein != null)
					? ServiceManager.GetService<IPatientManagementService>()?.GetKvkByKvkID(schein.KvkId)
					: ServiceManager.GetService<IPatientManagementService>()?.GetKvkForQuarter(patient.PatientID, DateTime.Now, true, AppRuntime.MainWindow)
				: null;

			return this.CreateNewFormular(templateName, patient, kvk, schein);
		}

		public SubView CreateNewFormular(string templateName, Patient patient, KVK kvk, Schein schein)
		{
			if (templateName == null) throw new ArgumentNullException("templateName");

			// The null check is repeated because this overload is public and can be called
			// directly.
			return Formular.CreateFromFormularTemplateName(templateName, patient, kvk, schein);
		}

		public SubView CreateNewFormular(string templateName)
		{
			// The patient open in the record service. It is null when no patient is open or the
			// service is missing, and then the Schein and KVK stay null too.
			var patient = ServiceManager.GetService<IPatientRecordService>()?.CurrentPatient;
			// Unlike the two-argument overload, this one uses the service's CurrentSchein instead
			// of the valid-for-quarter lookup.
			var schein = (patient != null) 
				? ServiceManager.GetService<IScheinManagementService>()?.CurrentSchein
				: null; 

			// Same KVK rule as above: the Schein's KvkId first, else the patient's card for the
			// current quarter.
			var kvk = ((schein != null || patient != null))
				? (schein != null)
					? ServiceManager.GetService<IPatientManagementService>()?.GetKvkByKvkID(schein.KvkId)
					: ServiceManager.GetService<IPatientManagementService>()?.GetKvkForQuarter(patient.PatientID, DateTime.Now, true, AppRuntime.MainWindow)
				: null;

			return this.CreateNewFormular(templateName, patient, kvk, schein);
		}


		public SubView CreateNewEPrescription(Patient patient)
		{
			#region Check arguments

			if (patient == null) throw new ArgumentNullException("patient");

			#endregion

			long costcenterid = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;

			// Only Private insurance selects the private prescription template. Every other
			// insurance type falls through to the KV prescription.
			string templateName = (patient.GetInsuranceType() == InsuranceTypes.Private)
				? FormularTemplateName.PrivatePrescription
				: FormularTemplateName.KvPrescription;

			// Goes through the two-argument overload so the Schein and KVK are resolved. Any
			// result that is not a Formular gives null.
			var subView = CreateNewFormular(templateName, patient) as Formular;

			if (subView == null) return null;

			// The flag is read back by GetFormularInstanceName for the tab title and copied over
			// by MapFormular.
			subView.IsEPrescription = true;

			return subView;
		}

		public SubView CreateFromFormularData(FormularContainer formularData)
		{
			#region Check arguments

			if (formularData == null) throw new ArgumentNullException("formularData");

			#endregion

			// Only the patient comes from the current context here; KVK and Schein are passed as
			// null.
			var patient = Common.Services.ServiceManager.GetService<IPatientRecordService>()?.CurrentPatient;

			return this.CreateFromFormularData(formularData, patient, null, null);
		}

		public SubView CreateFromFormularData(FormularContainer formularData, Patient patient, KVK kvk, Schein schein)
		{
			#region Check arguments

			if (formularData == null) throw new ArgumentNullException("formularData");

			#endregion

			return Formular.CreateFromFormularData(formularData, patient, kvk, schein);
		}


		/// <summary>
		/// Opens the formular.
		/// </summary>
		/// <param name="formularInstanceID">The formular instance ID.</param>
		/// <returns></returns>
		public SubView GetFormular(long formularInstanceID)
		{
			return Formular.CreateFromFormularInstanceID(formularInstanceID);
		}


		#endregion

		#region Printing methods


		/// <summary>
		/// Gets the print document.
		/// </summary>
		/// <param name="formularInstanceID">The formular instance ID.</param>
		/// <returns></returns>
		public PrintDocument GetPrintDocument(long formularInstanceID, bool isPreview)
		{
			// The container comes from the forms service. A missing instance returns null instead
			// of throwing the print-settings exception of the overload below.
			var formularContainer = GetFormularInstanceFromID(formularInstanceID);

			return (formularContainer != null) ? GetPrintDocument(formularContainer, isPreview) : null;
		}

		/// <summary>
		/// Gets the print document.
		/// </summary>
		/// <param name="formularInstanceData">The formular instance data.</param>
		/// <returns></returns>
		public PrintDocument GetPrintDocument(FormularContainer formularInstanceData, bool isPreview)
		{
			#region Check arguments

			if (formularInstanceData == null) throw new ArgumentNullException("formularInstanceData");
			// Print settings are required, because the preview flag is written into them next.
			if (formularInstanceData.PrintSettings == null) throw new FormularPrintException(SR.FormularPrintDocument_NoPrintSettingsAvailable);

			#endregion

			var document = new FormularPrintDocument(formularInstanceData);
			// The flag is stored on the container's own PrintSettings object, so it stays set on
			// that container after this call returns.
			formularInstanceData.PrintSettings.IsPrintPreview = isPreview;

			return document;
		}


		/// <summary>
		/// Gets the print document.
		/// </summary>
		/// <param name="formular">The formular.</param>
		/// <returns></returns>
		public PrintDocument GetPrintDocument(SubView formular, bool isPreview)
		{
			#region Check arguments

			if (formular == null) throw new ArgumentNullException("formular");

			#endregion

			// Sub views that are not forms give null, not an exception.
			if (!(formular is Formular)) return null;

			return this.GetPrintDocument(((Formular)formular).FormularInstanceData, isPreview);
		}

		#endregion

		#region Formular instance management methods


		public string GetFormularKey(SubView formular)
		{
			#region Check arguments

			if (formular == null) throw new ArgumentNullException("formular");

			#endregion

			// The cast means the view must be a Formular; any other SubView type raises
			// InvalidCastException instead of returning null.
			return (formular != null) ? ((Formular)formular).Key : null;
		}


		public string GetFormularInstanceName(SubView formular)
		{
			#region Check arguments

			if (formular == null) throw new ArgumentNullException("formular");

			#endregion

			Formular f = formular as Formular;

			// Returns the template name for ordinary forms, the localized e-prescription label
			// when IsEPrescription is set, and null for views that are not forms.
			return (f != null) ? (!f.IsEPrescription) ? f.TemplateName : SR.EPrescription : null;
		}


		public void RegisterMappingRequestEventHandler(SubView formular, EventHandler eventHandler)
		{
			#region Check arguments

			if (formular == null) throw new ArgumentNullException("formular");
			if (eventHandler == null) throw new ArgumentNullException("eventHandler");

			#endregion

			// For views that are not forms, registration is silently skipped, and so is every
			// later handler registration below.
			if (!(formular is Formular)) return;

			((Formular)formular).MappingRequested += eventHandler;
		}


		public void RegisterSavedEventHandler(SubView formular, FormularSavedEventHandler eventHandler)
		{
			#region Check arguments

			if (formular == null) throw new ArgumentNullException("formular");
			if (eventHandler == null) throw new ArgumentNullException("eventHandler");

			#endregion

			if (!(formular is Formular)) return;

			((Formular)formular).Saved += eventHandler;
		}


		public void RegisterCanceledEventHandler(SubView formular, EventHandler eventHandler)
		{
			#region Check arguments

			if (formular == null) throw new ArgumentNullException("formular");
			if (eventHandler == null) throw new ArgumentNullException("eventHandler");

			#endregion

			if (!(formular is Formular)) return;

			((Formular)formular).Canceled += eventHandler;
		}


		public SubView MapFormular(SubView sourceFormular, string destinationFormularTemplateName)
		{
			#region Check arguments

			if (sourceFormular == null) throw new ArgumentNullException("sourceFormular");
			if (destinationFormularTemplateName == null) throw new ArgumentNullException("destinationFormularTemplateName");

			#endregion

			// Sources that are not forms give null, the same as a failed mapping.
			if (!(sourceFormular is Formular)) return null;

			try
			{
				// FormularTools copies the source data into a container for the destination
				// template. The new view is then built by the one-argument CreateFromFormularData,
				// so it takes the currently open patient, not the source view's patient.
				var data = FormularTools.MapFormular(((Formular)sourceFormular).FormularInstanceData, destinationFormularTemplateName);
				var formular = CreateFromFormularData(data) as Formular;

				if (formular == null) return null;

				// The e-prescription state is carried over, because the mapped container alone
				// does not set the view flag.
				formular.IsEPrescription = ((Formular)sourceFormular).IsEPrescription;

				return formular;
			}
			catch (Exception ex)
			{
				// Any mapping failure is only traced as a warning and gives null, so callers
				// cannot tell it apart from a source that is not a form.
				System.Diagnostics.Trace.TraceWarning(String.Format("Formular mapping failed: '{0}'", ex.Message));
			}

			return null;
		}


		/// <summary>
		/// Closes the formular.
		/// </summary>
		/// <param name="formularView">The formular view.</param>
		public void CloseFormular(SubView formularView)
		{
			#region Check arguments

			if (formularView == null) throw new ArgumentNullException("formularView");

			#endregion

			// Only Formular views are closed; other sub views are left open without error.
			if (!(formularView is Formular)) return;

			((Formular)formularView).Close();
		}


		public string ExtractMappingDestinationFromEventArgs(EventArgs e)
		{
			// Only MappingRequestedEventArgs carry a destination; any other EventArgs type or null
			// returns null.
			if (e == null || !(e as MappingRequestedEventArgs != null)) return null;

			try
			{
				return ((MappingRequestedEventArgs)e).DestinationFormularTemplateName;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceWarning(ex.Message);
			}

			return null;
		}


		/// <summary>
		/// Deletes the formular.
		/// </summary>
		/// <param name="formularInstanceID">The formular instance ID.</param>
		public void DeleteFormularInstance(long formularInstanceID)
		{
			// The server delete runs first. If it throws, the event below is never raised.
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				formsService.DeleteFormularInstance(formularInstanceID);

			// No subscribers, so there is nothing to notify.
			if (FormularDeleted == null) return;

			FormularDeleted(this, new FormularDeletedEventArgs(formularInstanceID));
		}
		public string CreateFormularInstanceDescription(FormularContainer formularContainer)
		{
			#region Check arguments

			if (formularContainer == null) throw new ArgumentNullException("formularContainer");

			#endregion

			// A full view is built from the container just to ask each top-level control for its
			// text. The lines are joined with NewLine, with none after the last; for three
			// controls giving "A", "B" and "C", the result is "A", newline, "B", newline, "C".
			var formular = CreateFromFormularData(formularContainer) as Formular;
			var description = string.Empty;

			if (formular != null)
			{
				for (int i = 0; i < formular.Controls.Count; i++)
				{
					var formularControl = formular.Controls[i] as FormularControl;

					description = string.Format("{0}{1}{2}",
												 description,
												 formularControl.CreateFormularInstanceDescription(),
												 i < formular.Controls.Count - 1 ? Environment.NewLine : string.Empty);

					// For e-prescriptions, both prescription template names are replaced by the
					// e-prescription label in the text built so far. This runs on each pass, so
					// earlier lines are rescanned.
					if (formularContainer.IsEPrescription)
					{
						description = description.Replace(FormularTemplateName.KvPrescription, SR.EPrescription);
						description = description.Replace(FormularTemplateName.PrivatePrescription, SR.EPrescription);
					}
				}
			}

			// The result is stored on the container as well as returned. It is an empty string
			// when no Formular view could be built.
			formularContainer.FormularInstanceDescription = description;

			return description;
		}


		/// <summary>
		/// Gets the formular data.
		/// </summary>
		/// <returns></returns>
		public FormularContainer GetActiveFormularData()
		{
			try
			{
				// Any failure, for example no active child window, is traced and gives null
				// instead of propagating.
				var formular = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView as Formular;

				return (formular != null) ? formular.FormularInstanceData : null;
			}
			catch (Exception ex)
			{
				Trace.TraceWarning(ex.Message);
			}

			return null;
		}


		/// <summary>
		/// Gets the formular data.
		/// </summary>
		/// <returns></returns>
		public FormularContainer GetFormularData(SubView formular)
		{
			// Null for null input or for views that are not forms.
			return (formular as Formular != null) ? ((Formular)formular).FormularInstanceData : null;
		}


		#endregion

		#region EPrescription Formular Methods


		public bool CheckFormularIsConnectorUsablePrescription(FormularContainer formularInstanceData)
		{
			return Formular.CheckIsConnectorUsablePrescription(formularInstanceData);
		}


		public SubView AutoCreatePrescription(string templateName, Patient patient, params Beo.Medication.PharmaceuticalOccurence[] pharmaceuticalOccurences)
		{
			#region Check arguments

			if (templateName == null) throw new ArgumentNullException("templateName");
			if (patient == null) throw new ArgumentNullException("patient");


			// Only these five prescription templates are allowed. The check uses the
			// culture-sensitive, case-sensitive String.Compare. Any other template gives null
			// instead of an exception.
			if (String.Compare(templateName, FormularTemplateName.KvPrescription) != 0
				&& String.Compare(templateName, FormularTemplateName.BtmPrescription) != 0
				&& String.Compare(templateName, FormularTemplateName.PrivatePrescription) != 0
				&& String.Compare(templateName, FormularTemplateName.GreenPrescription) != 0
				&& String.Compare(templateName, FormularTemplateName.SSBPrescription) != 0) return null;

			#endregion

			var formular = CreateNewFormular(templateName, patient) as Formular;

			if (formular == null) return null;

			// Elements are visited in the order the flattened dictionary enumerates them. That
			// order decides which medication slot gets which occurrence.
			var flatElements = FlatFormularElements(formular.FormularInstanceData);

			var counter = 0;

			foreach (FormularElement fe in flatElements.Values)
			{
				// Stops once every occurrence is placed. With two occurrences and three medication
				// elements, the third element stays empty. With more occurrences than elements,
				// the extra ones are dropped.
				if (counter >= pharmaceuticalOccurences.Length) break;

				if (fe.Type == FormularElementType.ElectronicMedication)
				{
					// Find searches recursively by control name. Every MedicamentSelection with
					// that name gets the same occurrence. The counter advances once per element,
					// and only if at least one control took the occurrence.
					var found = formular.Controls.Find(fe.Name, true);
					bool medicationAssigned = false;

					foreach (var ctl in found)
					{
						if (ctl as MedicamentSelection != null)
						{
							((MedicamentSelection)ctl).SelectedPharmaceuticalOccurence = pharmaceuticalOccurences[counter];
							medicationAssigned = true;
						}
					}

					if (medicationAssigned) counter++;
				}
			}

			return formular;
		}


		/// <summary>
		/// Checks the SubView object is prescription.
		/// </summary>
		/// <param name="subView">The sub view.</param>
		/// <returns>True, if the sub view object is a prescription</returns>
		public bool CheckSubViewIsPrescription(SubView subView)
		{
			#region Check arguments

			if (subView == null) throw new ArgumentNullException("subView");

			#endregion

			var result = subView as Formular;

			// The same five templates as in AutoCreatePrescription, with the same case-sensitive
			// comparison.
			if (result != null
				&& (String.Compare(FormularTemplateName.KvPrescription, result.TemplateName) == 0
					|| String.Compare(FormularTemplateName.BtmPrescription, result.TemplateName) == 0
					|| String.Compare(FormularTemplateName.PrivatePrescription, result.TemplateName) == 0
					|| String.Compare(FormularTemplateName.GreenPrescription, result.TemplateName) == 0
					|| String.Compare(FormularTemplateName.SSBPrescription, result.TemplateName) == 0))
			{
				return true;
			}

			return false;
		}


		public string GetFormularTemplateName(SubView subView)
		{
			#region Check arguments

			if (subView == null) throw new ArgumentNullException("subView");

			#endregion

			var result = subView as Formular;

			// Null for views that are not forms, after the null argument has already been rejected
			// above.
			return (result != null) ? result.TemplateName : null;
		}


		#endregion

		#region Service Methods


		/// <summary>
		/// Saves the formular data.
		/// </summary>
		/// <param name="formularContainer">The formular container.</param>
		public void SaveFormularData(FormularContainer formularContainer)
		{
			#region Check arguments

			if (formularContainer == null) throw new ArgumentNullException("formularContainer");

			#endregion

			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
			{
				// CreationDate is overwritten with the current time on every save, including saves
				// of modified copies.
				formularContainer.CreationDate = DateTime.Now;
				// An original is dated by the fresh CreationDate. A modified copy uses
				// ModificationDate, which must have a value, because .Value throws
				// InvalidOperationException otherwise.
				var saveDate = formularContainer.IsOriginal ? formularContainer.CreationDate : formularContainer.ModificationDate.Value;

				// The user management service supplies the cost center and the care provider.
				// Without it the save stops with a plain Exception before anything is sent.
				var umService = ServiceManager.GetService<IUserManagementService>();
				if (umService == null)
					throw new Exception("umService not found");

				// The container travels as the entry detail, and its patient-record string serves
				// as the display text. The user ID comes from the global World instance.
				PatientRecordEntry historicEntry = new PatientRecordEntry
				{
					DetailText = formularContainer.ToPatientRecordString(),
					EntryDetail = formularContainer,
					PatientId = formularContainer.PatientID,
					ThirdPartyId = string.Empty,
					TimeInserted = saveDate,
					UserId = World.Instance.CurrentUser.ID,
					CostCenterId = umService.GetSelectedCostCenter().ID,
				};

				// The care provider is optional. When one is selected, the entry is also booked in
				// Work accounting mode.
				if (umService.SelectedCareProvider != null)
				{
					historicEntry.CareProviderId = umService.SelectedCareProvider.ID;
					historicEntry.AccountingMode = Dorrezo.Evlerio.Security.AccountingMode.Work;
				}

				// The server returns the stored entry. Its IDs, dates, entry type and description
				// are copied back so the caller's container identifies the persisted instance.
				PatientRecordEntry newHistoricEntry = formsService.SaveFormularInstanceHistoric(historicEntry);

				if (newHistoricEntry != null)
				{
					var historicFormular = newHistoricEntry.EntryDetail as FormularContainer;

					formularContainer.FormularInstanceID = historicFormular.FormularInstanceID;
					formularContainer.OriginalFormularInstanceID = historicFormular.OriginalFormularInstanceID;
					formularContainer.ModificationDate = historicFormular.ModificationDate;
					formularContainer.SystemEntryType = historicFormular.SystemEntryType;
					formularContainer.FormularInstanceDescription = historicFormular.FormularInstanceDescription;
				}
			}

			// Raised after the forms service is disposed, and also when the server returned no
			// entry.
			if (FormularSaved == null) return;

			FormularSaved(this, new FormularSavedEventArgs(formularContainer));
		}


		/// <summary>
		/// Creates the formular instance from template name.
		/// </summary>
		/// <param name="formularTemplateName">Name of the formular template.</param>
		/// <returns></returns>
		public FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID)
		{
			#region Check arguments

			if (formularTemplateName == null) throw new ArgumentNullException("formularTemplateName");

			#endregion

			FormularContainer result;

			// The lock serializes lookup and first fetch, so concurrent first requests for one
			// template reach the server once.
			lock (_FormularCache)
			{
				// On a cache hit, the cached object itself gets the current time and the caller's
				// patient before cloning, so the cache entry keeps the last caller's values.
				if (_FormularCache.TryGetValue(formularTemplateName, out result))
				{
					result.CreationDate = DateTime.Now;
					result.PatientID = patientID;
				}
				else
				{
					using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
						result = formsService.CreateFormularInstanceFromTemplateName(formularTemplateName, patientID);

					// The first fetched instance for a template is kept for all later calls for
					// the rest of the process.
					_FormularCache[formularTemplateName] = result;
				}

				// Callers receive the result of Clone rather than the cached object itself.
				return result.Clone();
			}
		}

		/// <summary>
		/// Gets the formular instance from ID.
		/// </summary>
		/// <param name="formularInstanceID">The formular instance ID.</param>
		/// <returns></returns>
		public FormularContainer GetFormularInstanceFromID(long formularInstanceID)
		{
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				return formsService.GetFormularInstanceFromID(formularInstanceID);
		}


		/// <summary>
		/// Gets the formular print job from ID.
		/// </summary>
		/// <param name="formularPrintJobID">The formular print job ID.</param>
		/// <returns></returns>
		public FormularPrintJob GetFormularPrintJobFromID(long formularPrintJobID)
		{
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				return formsService.GetFormularPrintJobFromID(formularPrintJobID);
		}

		/// <summary>
		/// Gets the formular template element mappings.
		/// </summary>
		/// <param name="sourceFormularTemplateID">The source formular template ID.</param>
		/// <param name="destinationFormularTemplateID">The destination formular template ID.</param>
		/// <returns></returns>
		public List<FormularElementMappingRule> GetFormularTemplateElementMappings(long sourceFormularTemplateID, long destinationFormularTemplateID)
		{
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				return new List<FormularElementMappingRule>(formsService.GetFormularTemplateElementMappings(sourceFormularTemplateID, destinationFormularTemplateID));
		}


		/// <summary>
		/// Saves the formular instance print job.
		/// </summary>
		/// <param name="printJob">The print job.</param>
		/// <returns></returns>
		public long SaveFormularInstancePrintJob(FormularPrintJob printJob)
		{
			#region Check arguments

			if (printJob == null) throw new ArgumentNullException("printJob");

			#endregion
			
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
			{
				// The ID assigned by the server is written back onto the job, so a later
				// UpdateFormularInstancePrintJob can refer to it.
				long formularInstancePrintJobId = formsService.SaveFormularInstancePrintJob(printJob);
				printJob.FormularInstancePrintJobID = formularInstancePrintJobId;
				return formularInstancePrintJobId;
			}
		}


		/// <summary>
		/// Updates the formular instance print job.
		/// </summary>
		/// <param name="printJob">The print job.</param>
		public void UpdateFormularInstancePrintJob(FormularPrintJob printJob)
		{
			#region Check arguments

			if (printJob == null) throw new ArgumentNullException("printJob");

			#endregion
			
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				formsService.UpdateFormularInstancePrintJob(printJob);
		}


		/// <summary>
		/// Updates the formular template.
		/// </summary>
		/// <param name="formularTemplate">The formular template.</param>
		/// <param name="deep">if set to <c>true</c> [deep].</param>
		public void UpdateFormularTemplate(FormularContainer formularTemplate, bool deep)
		{
			#region Check arguments

			if (formularTemplate == null) throw new ArgumentNullException("formularTemplate");

			#endregion
			
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				formsService.UpdateFormularTemplate(formularTemplate, deep);
		}


		/// <summary>
		/// Flats the formular elements.
		/// </summary>
		/// <param name="formularInstanceData">The formular instance data.</param>
		/// <returns></returns>
		public Dictionary<long, FormularElement> FlatFormularElements(FormularContainer formularInstanceData)
		{
			#region Check arguments

			if (formularInstanceData == null) throw new ArgumentNullException("formularInstanceData");

			#endregion

			// The flattening itself is done in ContainerTools; this only checks the argument.
			return ContainerTools.FlatFormularElements(formularInstanceData);
		}


		/// <summary>
		/// Flats the formular elements by name.
		/// </summary>
		/// <param name="formularInstanceData">The formular instance data.</param>
		/// <returns></returns>
		public Dictionary<string, FormularElement> FlatFormularElementsByName(FormularContainer formularInstanceData)
		{
			#region Check arguments

			if (formularInstanceData == null) throw new ArgumentNullException("formularInstanceData");

			#endregion

			// Same as FlatFormularElements, but keyed by element name.
			return ContainerTools.FlatFormularElementsByName(formularInstanceData);
		}


		/// <summary>
		/// Creates the formular template element mappings by names.
		/// </summary>
		/// <param name="sourceFormularTemplateID">The source formular template ID.</param>
		/// <param name="destinationFormularTemplateID">The destination formular template ID.</param>
		public void CreateFormularTemplateElementMappingsByNames(long sourceFormularTemplateID, long destinationFormularTemplateID)
		{
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				formsService.CreateFormularTemplateElementMappingsByNames(sourceFormularTemplateID, destinationFormularTemplateID);
		}


		/// <summary>
		/// Deletes the formular instance print job.
		/// </summary>
		/// <param name="formInstancePrintJobID">The form instance print job ID.</param>
		/// <returns></returns>
		public bool DeleteFormularInstancePrintJob(long formInstancePrintJobID)
		{
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				return formsService.DeleteFormularInstancePrintJob(formInstancePrintJobID);
		}


		/// <summary>
		/// Removes the unused form templates.
		/// </summary>
		public void RemoveUnusedFormTemplates()
		{
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				formsService.RemoveUnusedFormTemplates();
		}


		/// <summary>
		/// Saves the formular template.
		/// </summary>
		/// <param name="formularTemplateDef">The formular template def.</param>
		/// <returns></returns>
		public long SaveFormularTemplate(FormularTemplateDefiniton formularTemplateDef)
		{
			#region Check arguments

			if (formularTemplateDef == null) throw new ArgumentNullException("formularTemplateDef");

			#endregion
			
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				return formsService.SaveFormularTemplate(formularTemplateDef);
		}


		public void CompleteFormularInstance(FormularContainer formularContainer)
		{
			// Only stored instances, meaning those with an ID, are completed. Their sheets are
			// replaced with the ones loaded from the server, and the container is left as it was
			// when loading returns null.
			if (formularContainer.FormularInstanceID != null)
			{
				var completeInstance = GetFormularInstanceFromID(formularContainer.FormularInstanceID.Value);

				if (completeInstance != null)
				{
					formularContainer.FormularSheets = completeInstance.FormularSheets;
				}
			}
		}
		#endregion

		#region Internal Methods


		/// <summary>
		/// Lets callers that deleted an instance some other way notify the same subscribers as
		/// DeleteFormularInstance.
		/// </summary>
		public void ThrowFormularDeletedEvent(long formularInstanceID)
		{
			if (FormularDeleted == null) return;

			FormularDeleted(this, new FormularDeletedEventArgs(formularInstanceID));
		}


		public string GetOrShowInsuranceCardIsInvalidForPrintingModal(string formularTemplateName, KVK kvk, DateTime currentDate, bool showModal)
		{
			#region Check arguments

			if (formularTemplateName == null) throw new ArgumentNullException("formularTemplateName");

			#endregion

			#region Check formular Type

			// Private prescriptions are never checked against the insurance card and always pass.
			if (string.Compare(FormularTemplateName.PrivatePrescription, formularTemplateName) == 0)
			{
				return string.Empty;
			}

			#endregion

			#region Check KVK Valid

			// A missing card counts as valid for printing.
			if (kvk == null)
			{
				return string.Empty;
			}

			// A card with no expiry passes. Because the comparison is strict, a ValidUntil equal
			// to currentDate counts as expired.
			if (!kvk.ValidUntil.HasValue || kvk.ValidUntil.Value > currentDate)
			{
				return string.Empty;
			}

			#endregion

			#region Show Modal, if required

			if (showModal)
			{
				// The dialog formats the expiry as month and year. The escaped slash stays a
				// literal "/" whatever the culture's date separator is. The returned string is the
				// unformatted resource text.
				MessageDialog.Show(null, String.Format(Module.Forms.SR.Formular_P2_160, kvk.ValidUntil.Value.ToString("MM\\/yy", System.Globalization.CultureInfo.CurrentUICulture)));
			}

			#endregion

			// Any non-empty return means the card is invalid, whether or not the dialog was shown.
			return Module.Forms.SR.Formular_P2_160;
		}


		/// <summary>
		/// Updates the formular instance.
		/// </summary>
		/// <param name="formularInstanceData">The formular instance data.</param>
		/// <param name="deep">if set to <c>true</c> [deep].</param>
		public void UpdateFormularInstance(FormularContainer formularInstanceData, bool deep)
		{
			#region Check arguments

			if (formularInstanceData == null) throw new ArgumentNullException("formularInstanceData");

			#endregion
			
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				formsService.UpdateFormularInstance(formularInstanceData, deep);
		}


		public void ProcessMedicationSearch(SubView subView, string searchString)
		{
			// The string is boxed so both overloads share one path.
			this.ProcessMedicationSearch(subView, (object) searchString);
		}

		public void ProcessMedicationSearch(SubView subView, object request)
		{
			#region Check arguments

			if (subView == null) throw new ArgumentNullException("subView");
			if (request == null) throw new ArgumentNullException("request");

			#endregion
			
			Formular formular;

			if ((formular = subView as Formular) == null) return;

			// If the search flyout does not exist yet, the request is cached on the form for
			// later. Otherwise it goes straight to the open search window. Both paths use the same
			// catalog and search mode keys.
			if (formular.MedicamentSearchFlyout == null)
			{
				formular.CacheMedicationSearch("catalogBasedSearch", "simpleSearch", request);
			}
			else
			{
				((Win.SearchWindow)formular.MedicamentSearchFlyout).ProcessSearch("catalogBasedSearch", "simpleSearch", request);
			}
		}


		public object GetCurrentSearchInput(SubView subView)
		{
			#region Check arguments

			if (subView == null) throw new ArgumentNullException("subView");

			#endregion

			var formular = subView as Formular;

			// Null when the view is not a form or has no open search flyout.
			if ((formular == null) || (formular.MedicamentSearchFlyout == null)) return null;

			try
			{
				// Failures of the search window are traced and give null.
				return ((Win.SearchWindow) formular.MedicamentSearchFlyout).GetCurrentSearchInput();
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			return null;
		}


		public Beo.Medication.PrescriptionType GetPrescriptionTypeFromFormular(FormularContainer formularContainer)
		{
			#region Check arguments

			if (formularContainer == null) throw new ArgumentNullException("formularContainer");

			#endregion

			// Comparison ignores case here, unlike the case-sensitive template checks elsewhere in
			// this class. Green and SSB prescriptions map to None.
			if (String.Compare(formularContainer.FormularTemplateName, FormularTemplateName.KvPrescription, true) == 0)
			{
				return Beo.Medication.PrescriptionType.KV;
			}
			if (String.Compare(formularContainer.FormularTemplateName, FormularTemplateName.BtmPrescription, true) == 0)
			{
				return Beo.Medication.PrescriptionType.BTM;
			}
			if (String.Compare(formularContainer.FormularTemplateName, FormularTemplateName.PrivatePrescription, true) == 0)
			{
				return Beo.Medication.PrescriptionType.Private;
			}

			return Beo.Medication.PrescriptionType.None;
		}


		public byte[] CreatePdfFromFormular(SubView formular)
		{
			#region Check arguments

			if (formular == null) throw new ArgumentNullException("formular");
			// Sub views that are not forms are rejected here instead of returning null as the
			// print methods do.
			if (!(formular is Formular)) throw new ArgumentOutOfRangeException("formular");

			#endregion

			var formularContainer = ((Formular)formular).FormularInstanceData;

			#region Check formular container data

			if (formularContainer == null) throw new InvalidOperationException("formularContainer");

			#endregion

			// Page size comes from the first control: its background image size if it has one,
			// otherwise its control size, and 800 by 600 when there are no controls. A first
			// control with a 1240 by 1754 background image gives a 1240 by 1754 page.
			var formularSize = (formular.Controls.Count > 0)
				? (formular.Controls[0].BackgroundImage == null)
					? formular.Controls[0].Size
					: formular.Controls[0].BackgroundImage.Size
				: new Size(800, 600);

			// A non-preview print document. It throws FormularPrintException when the container
			// has no print settings.
			var document = GetPrintDocument(formularContainer, false);

			if (document == null) return new byte[0];

			// The custom controller makes Print draw into an in-memory bitmap of the page size
			// instead of onto a printer.
			var formularPrintController = new FormularPrintController(new Rectangle(0, 0, formularSize.Width, formularSize.Height));

			document.PrintController = formularPrintController;

			try
			{
				// Zero margins, and a page size taken from the bitmap's pixel dimensions.
				var pdfDocument = new iTxt.Document(new iTxt.Rectangle(formularSize.Width, formularSize.Height), 0, 0, 0, 0);

				using (var pdfStream = new System.IO.MemoryStream())
				{
					// The writer has to be attached before Open so the document's output goes to
					// pdfStream.
					iTxtPdf.PdfWriter.GetInstance(pdfDocument, pdfStream);
					pdfDocument.Open();

					// Print drives the controller. Each page start replaces the bitmap, so only
					// the last page drawn ends up in the PDF.
					document.Print();

					using (var memoryStream = new System.IO.MemoryStream())
					{
						// The bitmap is encoded as JPEG, and the stream is rewound so iText reads
						// it from the start.
						formularPrintController.Image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						memoryStream.Flush();

						memoryStream.Position = 0;

						var image = iTxt.Image.GetInstance(memoryStream);
						pdfDocument.Add(image);
					}

					// Closing writes out the PDF. ToArray still works afterwards even if the
					// writer closed the stream, because MemoryStream.ToArray is valid after
					// closing.
					pdfDocument.Close();

					pdfStream.Flush();
					

					return pdfStream.ToArray();
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception.Message);
				// Errors are traced and return null, which differs from the empty array returned
				// when there is no print document.
				return null;
			}
			finally
			{
				// Runs on success and on failure, so the page bitmap is released either way.
				if (formularPrintController.Image != null)
					formularPrintController.Image.Dispose();
			}
		}


		#endregion

		#region Internal Functions


		/// <summary>
		/// This overload forwards the loading flags to the server and never touches the template
		/// cache.
		/// </summary>
		public FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName,
																		long patientID,
																		bool fullContentRequired,
																		bool backgroundImageRequired,
																		bool printSettingsRequired)
		{
			#region Check arguments

			if (formularTemplateName == null) throw new ArgumentNullException("formularTemplateName");

			#endregion

			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				return formsService.CreateFormularInstanceFromTemplateName(formularTemplateName, patientID, fullContentRequired,
																		   backgroundImageRequired, printSettingsRequired);
		}

		/// <summary>
		/// Gets the formular instance from ID.
		/// </summary>
		/// <param name="formularInstanceID"></param>
		/// <param name="fullContentRequired"></param>
		/// <param name="templateDataRequired"></param>
		/// <param name="backgroundImageRequired"></param>
		/// <param name="printSettingsRequired"></param>
		/// <returns></returns>
		public FormularContainer GetFormularInstanceFromID(long formularInstanceID, bool fullContentRequired,
														   bool templateDataRequired, bool backgroundImageRequired,
														   bool printSettingsRequired)
		{
			// The flags pass straight to the forms service and pick which parts of the instance
			// are loaded.
			using (var formsService = Common.Services.ServiceManager.GetService<IFormsService>())
				return formsService.GetFormularInstanceFromID(formularInstanceID, fullContentRequired, templateDataRequired,
															  backgroundImageRequired, printSettingsRequired);
		}


		#endregion



		#region IService Members


		public string Description
		{
			get { return "Create / Open / Save / Print formulars"; }
		}


		/// <summary>
		/// Nothing to set up; all dependencies are resolved on each call through ServiceManager.
		/// </summary>
		public void Initialize()
		{

		}


		public string Name
		{
			// ToString gives the type name unless it is overridden.
			get { return this.ToString(); }
		}


		public Guid ServiceID
		{
			// A new Guid is built on each call from the same fixed string, so every call returns
			// an equal value.
			get { return new Guid("DB85E895-CCAC-41DE-9C3F-D99A341CEFF7"); }
		}


		public void Shutdown()
		{
		}

		#endregion

		#region IPrintClientService Members

		public void ShowDocument(IPrintDocumentDescriptor document)
		{
			#region Validate Parameters

			if (document == null)
				throw new ArgumentNullException("document");

			#endregion

			// Without an active child window there is nowhere to show the document, so the request
			// is dropped.
			IChildWindow activeWindow = AppRuntime.LayoutManager.ActiveChildWindow;
			if (activeWindow == null)
			{
				return;
			}

			//
			// If the document should be shown, also make sure that the patient is opened correctly.
			//
			if (document.PatientID > 0)
			{
				// Opening the patient's record first makes the form appear in that patient's
				// context and child window.
				IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
				if (recordService != null)
				{
					recordService.OpenPatientDocument(document.PatientID);
					IChildWindow childWindow = AppRuntime.LayoutManager.ActiveChildWindow;
				}
			}

			// The descriptor's DocumentID is treated as a form instance ID.
			Formular formular = GetFormular(document.DocumentID) as Formular;

			if (formular == null)
			{
				return;
			}

			try
			{
				// If adding fails, the failure is traced, and activation still runs with the same
				// key.
				AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(formular.Key, formular, GetFormularInstanceName(formular));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(formular.Key);
		}

		public void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
		{
			try
			{
				// The callback runs in finally, so it gets the single-item array even when
				// printing throws. The private overload already catches its own exceptions.
				PrintDocument(printDocument, showPreview);
			}
			finally
			{
				if (printDocumentDelegate != null)
				{
					printDocumentDelegate(new[] { printDocument });
				}
			}
		}


		public void PrintDocument(IPrintDocumentDescriptor[] printDocuments, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
		{
			#region Validate Paramters

			if (printDocuments == null)
			{
				throw new ArgumentNullException("printDocuments");
			}

			#endregion

			try
			{
				// Batch printing never shows a preview. The callback gets the whole array once,
				// after all documents.
				foreach (IPrintDocumentDescriptor printDocument in printDocuments)
				{
					PrintDocument(printDocument, false);
				}
			}
			finally
			{
				if (printDocumentDelegate != null)
				{
					printDocumentDelegate(printDocuments);
				}
			}
		}



		private void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview)
		{
			#region Validate Parameters

			if (printDocument == null)
			{
				throw new ArgumentNullException("printDocument");
			}

			#endregion

			try
			{
				if (showPreview)
				{
					bool success = false;

					// The preview path hands only the ID to FormularPrinterAccess and reports its
					// success flag back on the descriptor.
					FormularPrinterAccess.ShowFormularPreview(printDocument.DocumentID, string.Empty, out success);
					printDocument.SuccessfulPrinted = success;
				}
				else
				{
					FormularContainer formularContainer = GetFormularInstanceFromID(printDocument.DocumentID);

					if (formularContainer == null)
					{
						// A missing instance returns without touching SuccessfulPrinted.
						return;
					}
					
					//
					// Check if a print setting has been predefined
					//
					if (formularContainer.PrintSettings == null)
					{
						// Default settings are created so the output device can be set below.
						formularContainer.PrintSettings = new FormularPrintSettings();
					}

					string message = string.Empty;

					// The output device is forced to the default profile, overriding any device in
					// predefined settings.
					formularContainer.PrintSettings.StandardOutputDevice = StandardOutputDevice.DefaultProfile;
					FormularPrinterAccess.ProcessFormularPrintRequest(formularContainer, World.Instance.CurrentUser.ID, message);
					// Success is set once the request has gone through without an exception.
					// Exceptions are only traced and leave the flag untouched.
					printDocument.SuccessfulPrinted = true;
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception.Message);
			}
		}
		#endregion

		/// <summary>
		/// A print controller that gives each page a Graphics over a fresh white bitmap of the
		/// fixed rectangle's size, so printing draws into memory. The previous page's bitmap is
		/// disposed when the next page starts.
		/// </summary>
		private class FormularPrintController : PrintController
		{
			private Image _Image;
			private Rectangle _Rectangle;


			internal FormularPrintController(Rectangle rectangle)
			{
				this._Rectangle = rectangle;
			}


			public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
			{
				if (document == null) throw new ArgumentNullException("document");

				if (this._Image != null)
					this._Image.Dispose();

				// The bitmap size comes from the rectangle passed in, not from the document's page
				// settings.
				this._Image = new Bitmap(this._Rectangle.Width, this._Rectangle.Height);
				var result = Graphics.FromImage(this._Image);

				result.Clear(Color.White);

				return result;
			}


			/// <summary>
			/// The last page's bitmap. It is null before any page starts, and CreatePdfFromFormular
			/// disposes it.
			/// </summary>
			internal Image Image
			{
				get { return this._Image; }
			}
		}
	}
}
