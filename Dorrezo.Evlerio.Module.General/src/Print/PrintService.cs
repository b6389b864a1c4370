using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.DynForms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Module.General.Print
{
	/// <summary>
	/// Service for Printings.
	/// </summary>
	public class PrintService : IPrintService
	{
		/// <summary>
		/// Sends a content to the central print node.
		/// </summary>
		/// <param name="printDocumentObject">The printed document.</param>
		/// <param name="printProperties">The print properties.</param>
		/// <exception cref="System.Exception"></exception>
		public void Put2CentralPrint(IPrintDocumentDescriptor printDocumentObject, IPrintDocumentProperties printProperties)
		{
			try
			{
				if (printDocumentObject == null)
				{
					throw new Exception(SR.Put2CentralPrintObjectNULL);
				}

				using (var cpService = ServiceManager.GetService<ICentralPrintService>())
				{
					cpService.Put2CentralPrint(printDocumentObject, printProperties);
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(SR.Put2CentralPrintException, ex));
			}
		}

		/// <summary>
		/// Sends a content to the central print node.
		/// <Remark>
		/// Prints with default printer settings
		/// </Remark>
		/// </summary>
		/// <param name="printDocumentObject">The printed document.</param>
		/// <exception cref="System.Exception"></exception>
		public void Put2CentralPrint(IPrintDocumentDescriptor printDocumentObject)
		{
			try
			{
				if (printDocumentObject == null)
				{
					throw new Exception(SR.Put2CentralPrintObjectNULL);
				}

				using (var cpService = ServiceManager.GetService<ICentralPrintService>())
				{
					cpService.Put2CentralPrint(printDocumentObject);
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(SR.Put2CentralPrintException, ex));
			}
		}

		/// <summary>
	    /// Sends a content to the central print node.
	    /// </summary>
	    /// <param name="printDocumentObject">The printed document.</param>
	    /// <param name="content">The content.</param>
	    /// <exception cref="System.Exception"></exception>
		public void Put2CentralPrintWithContent(IPrintDocumentDescriptor printDocumentObject, byte[] content)
		{
            try
            {
                if (printDocumentObject == null)
                {
                    throw new Exception(SR.Put2CentralPrintObjectNULL);
                }

                using (var cpService = ServiceManager.GetService<ICentralPrintService>())
                {
                    cpService.Put2CetralPrintWithContent(printDocumentObject, content);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(SR.Put2CentralPrintException, ex));
            }
		}

        /// <summary>
        /// Get the contents of the print document descriptor which are stored in the central print node. If you want to get the content of only one document of the transferred documents, you have to iterate over the returned list and compare the identifiers from IPrintDocumentDescriptor and IPrintDocumentDescriptorContent.
        /// </summary>
        /// <param name="printDocumentObjects">The printed document.</param>
        /// <returns>If no error occurred the transferred contents otherwise an exception will be thrown.</returns>
        /// <exception cref="System.Exception"></exception>
        public IPrintDocumentDescriptorContent[] GetContentsForPrintDocumentDescriptors(IPrintDocumentDescriptor[] printDocumentObjects)
        {
            try
            {
                if (printDocumentObjects == null || printDocumentObjects.Length == 0)
                {
                    throw new Exception(SR.Put2CentralPrintObjectNULL);
                }

                using (var cpService = ServiceManager.GetService<ICentralPrintService>())
                {
                    return cpService.GetContentsForPrintDocumentDescriptors(printDocumentObjects);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(SR.Put2CentralPrintException, ex));
            }
        }
		#region Private Print Functions

		/// <summary>
		/// Prints the specified document.
		/// </summary>
		/// <param name="printDocument">The printable document.</param>
		/// <param name="printDocumentDescriptor">The properties used by the service for certain operations on the document.</param>
		/// <returns></returns>
		public IPrintDocumentDescriptor Print(System.Drawing.Printing.PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor)
		{
			return Print(printDocument, printDocumentDescriptor, false);
		}

		/// <summary>
		/// Prints the specified printed document.
		/// </summary>
		/// <param name="printDocument">The printed document.</param>
		/// <param name="printDocumentDescriptor">The printed document descriptor.</param>
		/// <param name="showPrintSettings">if set to <see langword="true" /> [show print settings].</param>
		/// <returns></returns>
		public IPrintDocumentDescriptor Print(System.Drawing.Printing.PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, bool showPrintSettings)
		{
			try
			{
				if (printDocument == null)
				{
					throw new ArgumentNullException(SR.PrinterDocumentException);
				}
				if (printDocumentDescriptor == null)
				{
					throw new ArgumentNullException(SR.PrintDocumentDescriptorException);
				}

				var profileResult = !showPrintSettings ? CreatePrintSettings(printDocumentDescriptor) : ShowPrintSettings(printDocumentDescriptor);

				if (!profileResult.IsPrintingAllowed)
				{
					//Document not printed
					printDocumentDescriptor.SuccessfulPrinted = false;
					return printDocumentDescriptor;
				}

				var profileSettings = profileResult.PrintingSettings;

				printDocument.DefaultPageSettings = profileSettings.ProfilePageSettings;
				printDocument.PrinterSettings = profileSettings.ProfilePrinterSettings;

				if (printDocument is FormularPrintDocument)
				{
					((FormularPrintDocument)printDocument).FormularProfileMargins = profileSettings.FormularMargins;
					((FormularPrintDocument)printDocument).FormularProfileSettings = profileSettings.FormSettings;

					((FormularPrintDocument)printDocument).ApplyICFPrintOffset =
                        AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath(@"System/Settings/")).GetBoolean("UseFormPrintOffsets", false);

					if (!((FormularPrintDocument)printDocument).ApplyICFPrintOffset)
					{
						((FormularPrintDocument)printDocument).ApplyICFPrintOffset =
                            AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsWorkstationUncPath(@"System/Settings/")).GetBoolean("UseFormPrintOffsets", false);
					}
				}

				printDocumentDescriptor = PrintDocument(printDocument, printDocumentDescriptor);
			}
			catch (Exception ex)
			{
                MessageDialog.ShowError(string.IsNullOrEmpty(ex.Message) ? string.Format("{0}", SR.PrintException) : string.Format("{0}", ex.Message));
			}

			return printDocumentDescriptor;
		}

		/// <summary>
		/// Prints in preview mode.
		/// </summary>
		/// <param name="printDocument">The printed document.</param>
		/// <param name="printDocumentDescriptor">The printed document descriptor.</param>
		/// <param name="printedHandler">The printed handler.</param>
		/// <returns></returns>
		public IPrintDocumentDescriptor PrintPreview(System.Drawing.Printing.PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, System.EventHandler printedHandler)
		{
			return Preview(printDocument, printDocumentDescriptor, printedHandler);
		}

		/// <summary>
		/// Prints the form.
		/// </summary>
		/// <param name="printDocument">The print document.</param>
		/// <param name="printDocumentDescriptor">The print document descriptor.</param>
		/// <returns></returns>
		public IPrintDocumentDescriptor Print(FormularPrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor)
		{
			return Print(printDocument, printDocumentDescriptor, false);
		}

		/// <summary>
		/// Prints the specified printed document.
		/// </summary>
		/// <param name="printDocument">The printed document.</param>
		/// <param name="printDocumentDescriptor">The printed document descriptor.</param>
		/// <param name="showPrintSettings">if set to <see langword="true" /> [show print settings].</param>
        /// <returns></returns>
		public IPrintDocumentDescriptor Print(FormularPrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, bool showPrintSettings)
		{
			try
			{
				if (printDocument == null)
				{
					throw new ArgumentNullException(SR.PrinterDocumentException);
				}
				if (printDocumentDescriptor == null)
				{
					throw new ArgumentNullException(SR.PrintDocumentDescriptorException);
				}
				var profileResult = !showPrintSettings ? CreatePrintSettings(printDocumentDescriptor) : ShowPrintSettings(printDocumentDescriptor);

				if (!profileResult.IsPrintingAllowed)
				{
                    if (AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsWorkstationUncPath(@"System/Settings/")).GetBoolean("MustHaveKVFormPrinter", false) && !showPrintSettings)
                    {
                        //Ask the user to send the document to central print
                        string message = SR.PrintNoKVPrinterFound;

                        DialogResult dialogResult = MessageDialog.YesNoCancel(null, message);
						
                        if (dialogResult == DialogResult.No)
                        {
                            profileResult = ShowPrintSettings(printDocumentDescriptor);
                        }
                        else if (dialogResult == DialogResult.Yes)
                        {
                            printDocumentDescriptor.SaveAndCentralPrint = true;
                            return printDocumentDescriptor;
                        }
                    }
					if (!profileResult.IsPrintingAllowed)
					{
						//Document not printed
						printDocumentDescriptor.SuccessfulPrinted = false;
						return printDocumentDescriptor;
					}
				}

				var profileSettings = profileResult.PrintingSettings;

				printDocument.DefaultPageSettings = profileSettings.ProfilePageSettings;
				printDocument.PrinterSettings = profileSettings.ProfilePrinterSettings;

				printDocument.FormularProfileMargins = profileSettings.FormularMargins;
				printDocument.FormularProfileSettings = profileSettings.FormSettings;

                printDocument.ApplyICFPrintOffset =
                    AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath(@"System/Settings/")).GetBoolean("UseFormPrintOffsets", false);

				if (!printDocument.ApplyICFPrintOffset)
				{
                    printDocument.ApplyICFPrintOffset =
                        AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsWorkstationUncPath(@"System/Settings/")).GetBoolean("UseFormPrintOffsets", false);
				}

				printDocumentDescriptor = PrintDocument(printDocument, printDocumentDescriptor);

				// PCB_3396 - Update the prescription.
				UpdateMedicamentPrescriptionHack(printDocumentDescriptor);

                // PCB_4224 - Create new Kontakt for Überweisungschein.
				CreateNewCareProviderContactIfReferralPrinted(printDocumentDescriptor);
			}
			catch (Exception ex)
			{
                MessageDialog.ShowError(string.IsNullOrEmpty(ex.Message) ? string.Format("{0}", SR.PrintException) : string.Format("{0}", ex.Message));
			}

			return printDocumentDescriptor;
		}

		/// <summary>
		/// Creates the new bh kontakt if refferal printed.
		/// </summary>
		/// <param name="printDocumentDescriptor">The print document descriptor.</param>
		private static void CreateNewCareProviderContactIfReferralPrinted(IPrintDocumentDescriptor printDocumentDescriptor)
		{
			Guard.ArgumentNotNull(printDocumentDescriptor, "printDocumentDescriptor");

			if (printDocumentDescriptor.DocumentID == 0)
			{
				return;
			}

			const string excorscheinSchema = "DORREZO_DE_Ueberweisungs_Abrechnungsschein";

			// PCB_4224: Only get interested if the voucher was actually printed.
			if (printDocumentDescriptor.SuccessfulPrinted && printDocumentDescriptor.DocumentType == excorscheinSchema)
			{
				var leistungsService = ServiceManager.GetService<ILeistungsvergabeService>();
				var phrService = ServiceManager.GetService<IPatientRecordService>();

				Guard.ArgumentNotNull(leistungsService, "leistungsService");
				Guard.ArgumentNotNull(phrService, "phrService");

				PatientRecordEntry phrEntry = phrService.GetPatientRecordEntryById(printDocumentDescriptor.DocumentID, AppRuntime.MainWindow);

				if (phrEntry != null)
				{
				    leistungsService.CreateNewBehandlungsKontaktOnCurrentScheine(
					    phrEntry.PatientId, phrEntry.TimeInserted, phrEntry.TimeUpdated);
				}
			}
		}

		private static void UpdateMedicamentPrescriptionHack(IPrintDocumentDescriptor printDocumentDescriptor)
		{
			if (printDocumentDescriptor.DocumentID == 0)
			{
				return;
			}

			if (printDocumentDescriptor.SuccessfulPrinted && IsPrescriptionFormular(printDocumentDescriptor.DocumentType))
			{
				var phrService = ServiceManager.GetService<IPatientRecordService>();
				var formService = ServiceManager.GetService<IFormFactoryService>();

				PatientRecordEntry phrEntry = phrService.GetPatientRecordEntryById(printDocumentDescriptor.DocumentID, AppRuntime.MainWindow);

                IClientForm formular = formService.LoadForm(From.PhrRecordId(phrEntry.IdEntry));

				if (phrEntry.EntryDetail is DynFormsRecordEntryDetail)
				{
				    var medService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicamentPrescriptionService>();

				    IMedicamentPrescriptionService service = medService;

				    var getFormularPrescription = new GetFormularPrescriptionRequest
				    {
				        ReferenceKey = formular.Identity.DetailId.ToString()
				    };
				    if (service.GetFormularPrescription(getFormularPrescription).State == ResultCode.Succeeded)
					{
						medService.SetPrescriptionStatus(new SetPrescriptionStatusRequest
						{
							DeletedDate = null,
							PrintedDate = DateTime.Now,
							ReferenceKey = formular.Identity.DetailId.ToString(),
							Type = (int)PrescriptionStatusType.PRINTED,
						});
					}
					else
					{
						Log.Error(string.Format("Unable to update prescription print date because the formular prescrition could'nt be found for prescription id: {0}.", formular.Identity.DetailId));
					}
				}
				else
				{
					Log.Error(string.Format("Unable to update prescription print date because the RecordEntryDetail could'nt be found for entry id: {0}.", phrEntry.IdEntry));
				}
			}
		}

		private static bool IsPrescriptionFormular( string uniqueName )
		{
			if (uniqueName == "DORREZO_DE_RezeptBTM" ||
			    uniqueName == "DORREZO_DE_RezeptGruen" ||
			    uniqueName == "DORREZO_DE_RezeptKV" ||
			    uniqueName == "DORREZO_DE_RezeptPrivat" ||
			    uniqueName == "CO_DE_RezeptPrivat" ||
			    uniqueName == "CO_DE_RP_SSB_BY")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Prints in preview mode.
		/// </summary>
		/// <param name="printDocument">The printed document.</param>
		/// <param name="printDocumentDescriptor">The printed document descriptor.</param>
		/// <param name="printedHandler">The printed handler.</param>
		/// <returns></returns>
		public IPrintDocumentDescriptor PrintPreview(FormularPrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, System.EventHandler printedHandler)
		{
			return Preview(printDocument, printDocumentDescriptor, printedHandler);
		}

		/// <summary>
        /// Executes print operations.
        /// </summary>
        /// <param name="printDocument">The printable document.</param>
        /// <param name="printDocumentDescriptor">The properties used by the service for certain operations on the document.</param>
        /// <returns>
        ///   <para>IPrintDocumentDescriptor.SuccessfulPrinted property tells if the printing operation is successful</para>
        /// </returns>
		private IPrintDocumentDescriptor PrintDocument(System.Drawing.Printing.PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor)
		{
            try
            {
                printDocument.Print();
                printDocumentDescriptor.SuccessfulPrinted = true;
            }
            catch (Win32Exception)
            {
                //Printer not available
                MessageDialog.ShowError(SR.PrinterNotAwailable);

                //Document not successfully printed
                printDocumentDescriptor.SuccessfulPrinted = false;

                //Print the same document again with the print settings dialog
                Print(printDocument, printDocumentDescriptor, true);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(string.IsNullOrEmpty(ex.Message) ? string.Format("{0}", SR.PrintException) : string.Format("{0}", ex.Message));

                //Document not successfully printed
                printDocumentDescriptor.SuccessfulPrinted = false;

                //Print the same document again with the print settings dialog
                Print(printDocument, printDocumentDescriptor, true);
            }

			return printDocumentDescriptor;
		}

		/// <summary>
		/// Prints in preview mode.
		/// </summary>
		/// <param name="printDocument">The printed document.</param>
		/// <param name="printDocumentDescriptor">The printed document descriptor.</param>
		/// <param name="printedHandler">The additional callback for printed events.</param>
        /// <returns>
        ///   <para>IPrintDocumentDescriptor.SuccessfulPrinted property tells if the printing operation is successful</para>
        /// </returns>
		private IPrintDocumentDescriptor Preview(System.Drawing.Printing.PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, System.EventHandler printedHandler)
		{
			if (printDocument == null)
			{
				throw new ArgumentNullException(SR.PrinterDocumentException);
			}
			if (printDocumentDescriptor == null)
			{
				throw new ArgumentNullException(SR.PrintDocumentDescriptorException);
			}

			try
			{
				var createPrintSettingsForPreviewResult = CreatePrintSettingsForPreview(printDocumentDescriptor);

				if (!createPrintSettingsForPreviewResult.IsPrintingAllowed)
				{
					printDocumentDescriptor.SuccessfulPrinted = false;
					return printDocumentDescriptor;
				}

				var profileSettings = createPrintSettingsForPreviewResult.PrintingSettings;

				printDocument.DefaultPageSettings = profileSettings.ProfilePageSettings;
				printDocument.PrinterSettings = profileSettings.ProfilePrinterSettings;

				if (printDocument is FormularPrintDocument)
				{
					((FormularPrintDocument)printDocument).FormularProfileMargins = profileSettings.FormularMargins;
					((FormularPrintDocument)printDocument).FormularProfileSettings = profileSettings.FormSettings;

					((FormularPrintDocument)printDocument).ApplyICFPrintOffset =
                        AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath(@"System/Settings/")).GetBoolean("UseFormPrintOffsets", false);

					if (!((FormularPrintDocument)printDocument).ApplyICFPrintOffset)
					{
						((FormularPrintDocument)printDocument).ApplyICFPrintOffset =
                            AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsWorkstationUncPath(@"System/Settings/")).GetBoolean("UseFormPrintOffsets", false);
					}
				}

				using (var printDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog())
				{
				    ApplicationAppearance.ApplyStyle(printDialog);
				    printDialog.Size = AppRuntime.MainWindow.Size;
					printDialog.StartPosition = FormStartPosition.CenterParent;

					Infragistics.Win.Printing.PrintingEventHandler printingHandler = delegate(object sender, Infragistics.Win.Printing.PrintingEventArgs e) { e.Cancel = !createPrintSettingsForPreviewResult.IsPrintingAllowed; };

					EventHandler prinedCloseHandler = delegate(object sender, EventArgs e)
					                                  	{
					                                  		var previewDialog = sender as Infragistics.Win.Printing.UltraPrintPreviewDialog;
					                                  		if (previewDialog != null)
					                                  		{
					                                  			previewDialog.Close();
					                                  		}
					                                  	};

					EventHandler printedSuccessHandler = delegate(object c, EventArgs e) { printDocumentDescriptor.SuccessfulPrinted = true; };

					printDialog.Printing += printingHandler;
					printDialog.Printed += printedSuccessHandler;
					printDialog.Printed += printedHandler;
					printDialog.Printed += prinedCloseHandler;

					printDialog.Document = printDocument;
					printDialog.Text = "TEST";
					printDialog.ShowDialog();

					printDialog.Printing -= printingHandler;
					printDialog.Printed -= printedSuccessHandler;
					printDialog.Printed -= printedHandler;
					printDialog.Printed -= prinedCloseHandler;
				}

				return printDocumentDescriptor;
			}
			catch (Exception ex)
			{
				MessageDialog.ShowError(string.IsNullOrEmpty(ex.Message) ? string.Format("{0}", SR.PrintException) : string.Format("{0}", ex.Message));

				printDocumentDescriptor.SuccessfulPrinted = false;
				return printDocumentDescriptor;
			}
		}

		/// <summary>
		/// Show the print settings config dialog.
		/// </summary>
		/// <param name="printDocumentDescriptor">The print document descriptor.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">printDocumentObjectsNull</exception>
		public ProfileSettingsResult ShowPrintSettings(IPrintDocumentDescriptor printDocumentDescriptor)
		{
			ProfileSettingsResult showPrintSettingsResult = null;

			using (var psService = ServiceManager.GetService<IPrintingSettingsService>())
			{
			    FormIdentity formProfileIdentity = psService.GetFormIdentityByDocumentDescriptor(printDocumentDescriptor);
				if (formProfileIdentity != null)
				{
					showPrintSettingsResult = psService.ShowFormPrinterSettingsDialog(formProfileIdentity);
                }
				if (showPrintSettingsResult == null)
				{
					throw new ArgumentNullException(null, SR.PrintSettingsFailed);
				}
			}
			return showPrintSettingsResult;
		}

		/// <summary>
		/// Creates the print settings result.
		/// </summary>
		/// <param name="printDocumentDescriptor">The print document descriptor.</param>
		/// <returns></returns>
		/// <exception cref="System.Exception"></exception>
		public ProfileSettingsResult CreatePrintSettings(IPrintDocumentDescriptor printDocumentDescriptor)
		{
			using (var psService = ServiceManager.GetService<IPrintingSettingsService>())
			{
				ProfileSettingsResult createProfileSettingsResult = null;
			    FormIdentity formProfileIdentity = psService.GetFormIdentityByDocumentDescriptor(printDocumentDescriptor);

				if (formProfileIdentity != null)
				{
					createProfileSettingsResult = psService.CreateProfileSettingsByFormIdentity(formProfileIdentity);
				}
				if (createProfileSettingsResult == null)
				{
					throw new Exception(SR.PrintNoProfile);
				}

			return createProfileSettingsResult;
			}
		}

		/// <summary>
		/// Creates printsettings for print priview.
		/// </summary>
		/// <param name="printDocumentDescriptor">The print document descriptor.</param>
		/// <returns></returns>
		/// <exception cref="System.Exception"></exception>
		public ProfileSettingsResult CreatePrintSettingsForPreview(IPrintDocumentDescriptor printDocumentDescriptor)
		{
			using (var psService = ServiceManager.GetService<IPrintingSettingsService>())
			{
				ProfileSettingsResult createProfileSettingsResult = null;
			    FormIdentity formProfileIdentity = psService.GetFormIdentityByDocumentDescriptor(printDocumentDescriptor);

				if (formProfileIdentity != null)
				{
					createProfileSettingsResult = psService.CreateProfileSettingsByFormIdentity(formProfileIdentity);
				}
				if (createProfileSettingsResult == null)
				{
					throw new Exception(SR.PrintNoProfile);
				}

			return createProfileSettingsResult;
			}
		}
		#endregion


		#region IService Members

		public void Initialize()
		{
		}

		public void Shutdown()
		{
		}

		public Guid ServiceID
		{
			get { return new Guid("94906667-D679-49b3-B1A7-8A83ED24F892"); }
		}

		public string Name
		{
			get { return ToString(); }
		}

		public string Description
		{
			get { return Name; }
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}

	/// <summary>
	/// Meaningfull exceptions
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class SR
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		internal SR()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
		        return resourceMan ?? (resourceMan = new System.Resources.ResourceManager("Dorrezo.Evlerio.Module.General.Print.SR", typeof(SR).Assembly));
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string AutomaticPrinterProfileName
		{
			get { return ResourceManager.GetString("AutomaticPrinterProfileName", resourceCulture); }
		}

		internal static string LoadInstalledPrinterError
		{
			get { return ResourceManager.GetString("LoadInstalledPrinterError", resourceCulture); }
		}

		internal static string PrintDocumentDescriptorException
		{
			get { return ResourceManager.GetString("PrintDocumentDescriptorException", resourceCulture); }
		}

		internal static string PrintDocumentObjectsNull
		{
			get { return ResourceManager.GetString("PrintDocumentObjectsNull", resourceCulture); }
		}

		internal static string PrinterDocumentException
		{
			get { return ResourceManager.GetString("PrinterDocumentException", resourceCulture); }
		}

		internal static string PrinterNotAwailable
		{
			get { return ResourceManager.GetString("PrinterNotAwailable", resourceCulture); }
		}

		internal static string PrintException
		{
			get { return ResourceManager.GetString("PrintException", resourceCulture); }
		}

		internal static string PrintExceptionPrinterNotSet
		{
			get { return ResourceManager.GetString("PrintExceptionPrinterNotSet", resourceCulture); }
		}

		internal static string PrintNoKVPrinterFound
		{
			get { return ResourceManager.GetString("PrintNoKVPrinterFound", resourceCulture); }
		}

		internal static string PrintNoProfile
		{
			get { return ResourceManager.GetString("PrintNoProfile", resourceCulture); }
		}

		internal static string PrintSettingsFailed
		{
			get { return ResourceManager.GetString("PrintSettingsFailed", resourceCulture); }
		}

		internal static string Put2CentralPrintException
		{
			get { return ResourceManager.GetString("Put2CentralPrintException", resourceCulture); }
		}

		internal static string Put2CentralPrintObjectNULL
		{
			get { return ResourceManager.GetString("Put2CentralPrintObjectNULL", resourceCulture); }
		}

		internal static string AutorefreshNoSet
		{
			get { return ResourceManager.GetString("AutorefreshNoSet", resourceCulture); }
		}

		internal static string CentralPrintTitle
		{
			get { return ResourceManager.GetString("CentralPrintTitle", resourceCulture); }
		}

		internal static string CentralPrint_DataInOtherCCs
		{
			get { return ResourceManager.GetString("CentralPrint_DataInOtherCCs", resourceCulture); }
		}

		internal static string CentralPrint_PrinterObject_NotActualised
		{
			get { return ResourceManager.GetString("CentralPrint_PrinterObject_NotActualised", resourceCulture); }
		}

		internal static string DateOfOrder
		{
			get { return ResourceManager.GetString("DateOfOrder", resourceCulture); }
		}

		internal static string PrescriptionExistInCentralPrint
		{
			get { return ResourceManager.GetString("PrescriptionExistInCentralPrint", resourceCulture); }
		}

		internal static string PrinterFailed
		{
			get { return ResourceManager.GetString("PrinterFailed", resourceCulture); }
		}

		internal static string SearchResultNotFound
		{
			get { return ResourceManager.GetString("SearchResultNotFound", resourceCulture); }
		}

		internal static string Service_Not_Initialise
		{
			get { return ResourceManager.GetString("Service_Not_Initialise", resourceCulture); }
		}

		internal static string StatePrinted
		{
			get { return ResourceManager.GetString("StatePrinted", resourceCulture); }
		}

		internal static string StatusAll
		{
			get { return ResourceManager.GetString("StatusAll", resourceCulture); }
		}

		internal static string StatusFinished
		{
			get { return ResourceManager.GetString("StatusFinished", resourceCulture); }
		}

		internal static string StatusOpen
		{
			get { return ResourceManager.GetString("StatusOpen", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Drucken_16_finished
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Drucken_16_finished", resourceCulture); }
		}

		internal static System.Drawing.Bitmap Drucken_16_open
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Drucken_16_open", resourceCulture); }
		}
	}
}
