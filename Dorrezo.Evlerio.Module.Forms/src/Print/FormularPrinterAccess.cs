/*
 * Sends formular instances to a printer or a print preview and records each run as a
 * FormularPrintJob. ProcessFormularPrintRequest picks a route from the container's
 * StandardOutputDevice: station or default printer, preview then print, a printer dialog, or a
 * profile. Each route builds a job with CreatePrintJob, which first saves an unsaved instance.
 * ProcessPrintJob then stores the job, runs ExecutePrintJob and writes the job back.
 * ExecutePrintJob checks the printer, prints a FormularPrintDocument through IPrintService and
 * stamps the print date on success. Services come from ServiceManager, and most methods return
 * quietly when one is missing.
 */
using System;
using Dorrezo.Evlerio.Beo.Forms;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Reflection;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using System.Diagnostics;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Print
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Basic access functions for the print manager.
    /// </summary>
    internal abstract class FormularPrinterAccess
    {
        /// <summary>
        /// Creates a print job instance initalized to be ready for parsing to the database.
        /// </summary>
        /// <param name="formularInstanceData">The multi-formular instance to make a print job of</param>
        /// <param name="userID">The user ID running this print job</param>
        /// <param name="printerName">The printer name to print to</param>
        /// <param name="printJobName"></param>
        /// <returns>The print job instance</returns>
        private static FormularPrintJob CreatePrintJob(FormularContainer formularInstanceData, long userID, string printerName, string printJobName)
        {
            //If template not saved before print, save first
            if (!formularInstanceData.FormularInstanceID.HasValue)
            {
                // The job must reference a stored instance. An instance without FormularInstanceID
                // is saved through IFormularService here, and if that service is missing no job is
                // built and null is returned.
                Trace.WriteLine("Formular not saved before print. Done automatically.");
                IFormularService service = ServiceManager.GetService<IFormularService>();
                if (service == null)
                    return null;
                else
                    service.SaveFormularData(formularInstanceData);
            }

            FormularPrintJob printJob = new FormularPrintJob();
            // GetValueOrDefault(0) puts 0 into the job when the instance still has no ID after the
            // save step.
            printJob.FormularInstanceID = formularInstanceData.FormularInstanceID.GetValueOrDefault(0);
            printJob.PrintJobStatus = PrintJobStatus.NotStarted;
            printJob.ConsultationDate = DateTime.Now;
            printJob.PrintJobName = printJobName;
            // A null or empty name leaves PrinterName unset on the job, and ExecutePrintJob throws
            // FormularPrintException for a null name.
            if (printerName != null && printerName != string.Empty)
                printJob.PrinterName = printerName;
            printJob.UserID = userID;
            return printJob;
        }

        /// <summary>
        /// Gets the names of all printers available.
        /// </summary>
        /// <returns>A list containing all printer names (= column 1 in setup dialog)</returns>
        internal static List<string> GetInstalledPrinters()
        {
            // The list is presized to the installed count. FormularPrintDocument.OnBeginPrint
            // throws when this list is empty, so a machine without printers cannot start a print.
            List<string> printers = new List<string>(PrinterSettings.InstalledPrinters.Count);
            foreach (string printerName in PrinterSettings.InstalledPrinters)
                printers.Add(printerName);
            return printers;
        }

        /// <summary>
        /// Process a print job and updates it to the database.
        /// </summary>
        /// <param name="printJob">The print job to process</param>
        /// <param name="formularInstanceData">The formular to be printet</param>
        /// <param name="showPrintSettings">If true, the print setting dialog will be shown. If false, the default settings</param>
        private static void ExecutePrintJob(FormularPrintJob printJob, FormularContainer formularInstanceData, bool showPrintSettings)
        {
            // The job's printer must be installed on this workstation. List.Contains compares
            // names exactly, so a name differing only in case fails this check.
            if (printJob.PrinterName == null || !FormularPrinterAccess.GetInstalledPrinters().Contains(printJob.PrinterName))
                throw new FormularPrintException(string.Format(SR.FormularPrinterAccess_PrinterNameNotAvAtWSException, printJob.PrinterName));

            // Without the formular service the print date could not be stored, so nothing is
            // printed at all.
            IFormularService formularService = ServiceManager.GetService<IFormularService>();

            if (formularService == null)
                return;

            IPrintService printService = ServiceManager.GetService<IPrintService>();
            if (printService != null)
            {
                // The single-argument constructor keeps the default page margins, so
                // FormularPrintDocument offsets every element by them.
                FormularPrintDocument printDocument = new FormularPrintDocument(formularInstanceData);

                // The status change lives only on the job object until the caller passes the job
                // to UpdateFormularInstancePrintJob.
                printJob.PrintJobStatus = PrintJobStatus.InProgress;

                var print = new CentralPrintItem();
                print.DocumentTypeCaption = formularInstanceData.FormularTemplateName;
                print.DocumentType = formularInstanceData.FormularTemplateName;

                print = (CentralPrintItem)printService.Print(printDocument, print, showPrintSettings);

                // Only a successful print stamps the same time on the job and the container and
                // updates the instance. After a failed print the job stays InProgress.
                if (print.SuccessfulPrinted)
                {
                    printJob.PrintDate = DateTime.Now;
                    formularInstanceData.PrintDate = printJob.PrintDate;
                    formularService.UpdateFormularInstance(formularInstanceData, false);
                }
            }
        }

        /// <summary>
        /// Stores a caption for preview dialogs
        /// </summary>
        private static string _PreviewCaptionCache = string.Empty;

        /// <summary>
        /// Loads the instance by ID and delegates to the container overload. printRequested stays
        /// false when the service or the instance is missing.
        /// </summary>
        internal static void ShowFormularPreview(long formularInstanceID, string printerName, out bool printRequested)
        {
            printRequested = false;

            IFormularService formularService = ServiceManager.GetService<IFormularService>();

            if (formularService == null)
                return;

            FormularContainer formularInstanceData = formularService.GetFormularInstanceFromID(formularInstanceID);

            if (formularInstanceData == null)
                return;

            ShowFormularPreview(formularInstanceData, printerName, out printRequested);

        }

        internal static void ShowFormularPreview(FormularContainer formularInstanceData, string printerName, out bool printRequested)
        {
            printRequested = false;
            //Set flag so persistend pre-allocation later on could figure wether to print background or not
            bool printBackgroundBackup = formularInstanceData.PrintSettings.PrintBackground;
            // The preview always shows the background image. The earlier value is kept in
            // printBackgroundBackup so the callback below can restore it.
            formularInstanceData.PrintSettings.PrintBackground = true;
            // With IsPrintPreview set, FormularPrintDocument does not subtract the printer's
            // printable-area offset from the background or the element positions.
            formularInstanceData.PrintSettings.IsPrintPreview = true;
            
            IPrintService printService = ServiceManager.GetService<IPrintService>();
            if (printService != null)
            {
                // The patient is looked up in the context of the active sub view of the layout
                // manager's active child window.
                Patient patient = ServiceManager.GetService<IPatientManagementService>().GetPatientByID(formularInstanceData.PatientID, LayoutManager.ActiveChildWindow.ActiveSubView);

                var patientService = ServiceManager.GetService(typeof(IPatientManagementService)) as IPatientManagementService;

                if (patient != null && patientService != null)
                {
                    // The caption is cached in a static field. If the patient or the service is
                    // missing it is not rebuilt, and any earlier caption stays in place.
                    _PreviewCaptionCache = string.Format("Druckvorschau für {0} ({1} {2}, {3})",
                        formularInstanceData.FormularTemplateName, patient.FirstName, patient.Name,
                        patientService.TransformKVDateString(patient.BirthDate, LayoutManager.ActiveChildWindow.ActiveSubView));
                }

                FormularPrintDocument printDocument = new FormularPrintDocument(formularInstanceData);

                // The same template name serves as both type and caption of the item handed to the
                // print service.
                var faxItem = new CentralPrintItem();
                faxItem.DocumentTypeCaption = formularInstanceData.FormularTemplateName;
                faxItem.DocumentType = formularInstanceData.FormularTemplateName;

                //Show the preview
                CentralPrintItem print = (CentralPrintItem)printService.PrintPreview(printDocument, faxItem, (o, e) => {
                //Restore flag
                formularInstanceData.PrintSettings.PrintBackground = printBackgroundBackup;
                // This runs only when the print service invokes the callback. It puts back the
                // original background flag and clears the preview flag on the shared print
                // settings.
                formularInstanceData.PrintSettings.IsPrintPreview = false;
                });
                // SuccessfulPrinted of the returned item reports whether printing was requested
                // from the preview.
                printRequested = print.SuccessfulPrinted;
            }
        }

        /// <summary>
        /// Customisation of PrintPreviewDialog
        /// </summary>
        private class FormularPrintPreviewDialog : UltraPrintPreviewDialog
        {
            internal FormularPrintPreviewDialog()
            {
                // Starts false, so a dialog that is closed without printing reports no print
                // request.
                this.PrintRequested = false;
            }

            internal bool PrintRequested;

            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);

                try
                {
                    // base.GetType() returns the runtime type, so BaseType is
                    // UltraPrintPreviewDialog, whose private field "ultraToolbarsManager1" is read
                    // here. Each missing piece below ends the method without change.
                    FieldInfo _ultraToolbarPrintLayoutField = base.GetType().BaseType.GetField("ultraToolbarsManager1", BindingFlags.NonPublic | BindingFlags.Instance);

                    if (_ultraToolbarPrintLayoutField == null)
                        return;

                    UltraToolbarsManager ultraToolbarsManager = _ultraToolbarPrintLayoutField.GetValue(this) as UltraToolbarsManager;
                    if (ultraToolbarsManager == null)
                        return;
                    if (!ultraToolbarsManager.Tools.Exists("Page Setup"))
                        return;
                    //Disables "Seite einrichten" in the toolbar and in the context menu
                    ultraToolbarsManager.Tools["Page Setup"].SharedProps.Enabled = false;
                }
                catch (Exception ex)
                {
                    // Reflection errors are only traced, so the dialog still opens with its page
                    // setup tool enabled.
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        #region PrintFormular

        internal static bool ProcessFormularPrintRequest(FormularContainer formularInstanceData, long userID, string printerName)
        {
            FormularPrintJob printJob = null;
            bool showPrintSettings = false;
            // An empty name is replaced by the system default. The DefaultPrinter case below
            // ignores this value and picks its own printer.
            if (string.IsNullOrEmpty(printerName))
                printerName = FormularPrinterAccess.GetDefaultPrinterName();
            switch (formularInstanceData.PrintSettings.StandardOutputDevice)
            {
                case StandardOutputDevice.DefaultPrinter:
                    //try to get a station printer from the array, fallback gets the default printer
                    string stationPrinterName = null;
                    // Takes the first entry flagged IsStationPrinter. Without any printer settings
                    // the name stays null.
                    if (formularInstanceData.PrintSettings.PrinterSettings != null)
                        foreach (FormularPrinterSettings printerSettings in formularInstanceData.PrintSettings.PrinterSettings.Values)
                            if (printerSettings.IsStationPrinter)
                            {
                                stationPrinterName = printerSettings.PrinterName;
                                break;
                            }

                    bool printerExists = false;
                    // The station printer counts only when an installed name matches it exactly.
                    // With no station name the loop stops at once.
                    foreach (string name in PrinterSettings.InstalledPrinters)
                    {
                        if (string.IsNullOrEmpty(stationPrinterName))
                            break;

                        if (string.Compare(name, stationPrinterName) == 0)
                            printerExists = true;
                    }
                    // Falls back to the system default when no station printer is configured or it
                    // is not installed.
                    if (string.IsNullOrEmpty(stationPrinterName) || !printerExists)
                        stationPrinterName = FormularPrinterAccess.GetDefaultPrinterName();
                    printJob = FormularPrinterAccess.CreatePrintJob(formularInstanceData, userID, stationPrinterName, "testprint");
                    break;
                case StandardOutputDevice.PageView:
                    bool printRequested = false;
                    FormularPrinterAccess.ShowFormularPreview(formularInstanceData, printerName, out printRequested);
                    if (printRequested)
                    {
                        //switch to testprint
                        formularInstanceData.PrintSettings.StandardOutputDevice = StandardOutputDevice.DefaultPrinter;
                        // After a preview the job goes to printerName, not to the station printer
                        // chosen in the DefaultPrinter case.
                        printJob = FormularPrinterAccess.CreatePrintJob(formularInstanceData, userID, printerName, "testprint");
                    }
                    else //print stopped
                        return false;
                    break;
                case StandardOutputDevice.PrinterSelection:
                    PrintDialog printDialog = new PrintDialog();
                    printDialog.Document = new FormularPrintDocument(formularInstanceData);
                    // Cancelling the dialog ends the request with false and creates no job.
                    if (printDialog.ShowDialog() != DialogResult.OK)
                        return false;
                    // The job uses the printer chosen in the dialog.
                    printJob = FormularPrinterAccess.CreatePrintJob(formularInstanceData, userID, printDialog.PrinterSettings.PrinterName, "print from printer selection");
                    break;
                case StandardOutputDevice.DefaultProfile:
                    // DefaultProfile and SelectProfile differ only in showPrintSettings, which
                    // decides whether the print service shows its settings dialog.
                    printJob = FormularPrinterAccess.CreatePrintJob(formularInstanceData, userID, printerName, "default profil");
                    showPrintSettings = false;
                    break;
                case StandardOutputDevice.SelectProfile:
                    printJob = FormularPrinterAccess.CreatePrintJob(formularInstanceData, userID, printerName, "default profil");
                    showPrintSettings = true;
                    break;
                default:
                    return false;
            }

            // Every case that reaches this point leaves the device at one of these four values.
            // This includes PageView, which was switched to DefaultPrinter above.
            if ((formularInstanceData.PrintSettings.StandardOutputDevice == StandardOutputDevice.PrinterSelection) ||
                (formularInstanceData.PrintSettings.StandardOutputDevice == StandardOutputDevice.DefaultPrinter) ||
                (formularInstanceData.PrintSettings.StandardOutputDevice == StandardOutputDevice.DefaultProfile) ||
                (formularInstanceData.PrintSettings.StandardOutputDevice == StandardOutputDevice.SelectProfile))
            {
                FormularPrinterAccess.ProcessPrintJob(printJob, formularInstanceData, showPrintSettings);
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Loads the instance by ID and returns quietly when the service or the instance is
        /// missing. The overload's bool result is dropped.
        /// </summary>
        internal static void ProcessFormularPrintRequest(long formularInstanceID, long userID, string printerName)
        {
            IFormularService formularService = ServiceManager.GetService<IFormularService>();

            if (formularService == null)
                return;

            FormularContainer formularInstanceData = formularService.GetFormularInstanceFromID(formularInstanceID);

            if (formularInstanceData == null)
                return;

            FormularPrinterAccess.ProcessFormularPrintRequest(formularInstanceData, userID, printerName);
        }

        private static string GetDefaultPrinterName()
        {
            // A new PrintDocument starts with the system default printer in its PrinterSettings,
            // so its name is the default printer's name.
            PrintDocument doc = new PrintDocument();
            return doc.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// Reprints a stored job on the default printer and returns that job. Returns null when the
        /// service is missing.
        /// </summary>
        internal static FormularPrintJob ProcessPrintJobToDefault(long formularInstancePrintJobID)
        {
            IFormularService formularService = ServiceManager.GetService<IFormularService>();

            if (formularService == null)
                return null;

            FormularPrintJob printJob = formularService.GetFormularPrintJobFromID(formularInstancePrintJobID);

            ProcessPrintJobToDefault(printJob);

            return printJob;
        }

        internal static void ProcessPrintJobToDefault(FormularPrintJob printJob)
        {
            IFormularService formularService = ServiceManager.GetService<IFormularService>();

            // Any stored printer name is replaced by the current default before the instance is
            // loaded by the job's FormularInstanceID.
            printJob.PrinterName = GetDefaultPrinterName();
            FormularContainer formularContainer = formularService.GetFormularInstanceFromID(printJob.FormularInstanceID);
            FormularPrinterAccess.ExecutePrintJob(printJob, formularContainer, false);

            if (formularService != null)
                formularService.UpdateFormularInstancePrintJob(printJob);
        }

        internal static void ProcessPrintJob(FormularPrintJob printJob, FormularContainer formularInstanceData, bool showPrintSettings)
        {
            IFormularService formularService = ServiceManager.GetService<IFormularService>();

            if (formularService == null)
                return;

            // A job without FormularInstancePrintJobID is saved first, so the update after
            // printing has a stored record to change.
            if (!printJob.FormularInstancePrintJobID.HasValue)
                formularService.SaveFormularInstancePrintJob(printJob);

            FormularPrinterAccess.ExecutePrintJob(printJob, formularInstanceData, showPrintSettings);
            // Writes back the status and print date set by ExecutePrintJob. This is skipped when
            // ExecutePrintJob throws, for example on an uninstalled printer.
            formularService.UpdateFormularInstancePrintJob(printJob);
        }
        #endregion PrintFormular
    }
}
