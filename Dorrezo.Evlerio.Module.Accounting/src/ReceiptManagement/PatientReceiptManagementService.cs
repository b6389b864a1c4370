/*
 * Manages patient receipts on the client: storing, reading, updating and deleting go through a
 * legacy accounting service that is fetched and disposed on each call, and each stored change
 * raises the matching event. Options for each cost center are kept as one XML list in a property
 * container. Printing first checks that every receipt is printable and shows the charges advice.
 * It then looks for stored receipts with the same checksum and merges with them, asks whether a
 * copy should be printed, prints or queues the receipt, deletes the merged receipts and records
 * the print. Central print calls back through PrintDocument and ShowDocument, which reload the
 * receipt by its ID and run the same print path.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using LegacyAccounting = Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Collections;
using Dorrezo.Common;
using PrintService = Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
    using ContainerTools = Dorrezo.Evlerio.Beo.Common.ContainerTools;
    /// <summary>
    /// Defines the patient receipt management service.
    /// </summary>
    public class PatientReceiptManagementService : IPatientReceiptManagementService, IPrintClientService
    {
        /// <summary>
        /// Owner window set from outside; while it is null the CurrentWindow getter works one out
        /// on each read.
        /// </summary>
        System.Windows.Forms.IWin32Window _CurrentWindow = null;
        public IWin32Window CurrentWindow
        {
            // Picks the owner in this order: the value that was set, then the active sub view of
            // the active child window, then the main window. UpdatePatientReceipt and the PDF save
            // pass this owner to the patient record service.
            get
            {
                if (_CurrentWindow != null)
                {
                    return _CurrentWindow;
                }
                else
                {
                    if (AppRuntime.LayoutManager.ActiveChildWindow != null &&
                        AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
                    {
                        return AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
                    }
                    else
                    {
                        return AppRuntime.MainWindow;
                    }
                }
            }
            set
            {
                // Setting null brings back the fallback lookup.
                _CurrentWindow = value;
            }
        }

        /// <summary>
        /// Cache for the logged-in user, filled on first use by CurrentUser.
        /// </summary>
        Dorrezo.Evlerio.Security.User _CurrentUser = null;
        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <value>The current user.</value>
        User CurrentUser
        {
            get
            {
                // The user is read once and then kept for the life of this instance, so a later
                // change of user is not picked up here.
                if (_CurrentUser == null)
                {
                    _CurrentUser = World.Instance.CurrentUser;
                    if (_CurrentUser == null)
                    {
                        // Reading CurrentUser with nobody logged in throws, so
                        // CreatePrintDocumentDescriptor fails in that case.
                        throw new InvalidOperationException("no user logged in");
                    }
                }

                return _CurrentUser;
            }
        }

        IUserManagementService _UserManagementService = null;
        /// <summary>
        /// Gets the user management service.
        /// </summary>
        /// <value>The user management service.</value>
        IUserManagementService UserManagementService
        {
            get
            {
                // The service is looked up again on every read; the field only holds the latest
                // result.
                _UserManagementService = ServiceManager.GetService<IUserManagementService>();
                if (_UserManagementService == null)
                {
                    // A missing user management service throws a plain Exception, which reaches
                    // CreatePrintDocumentDescriptor's callers.
                    throw new Exception("usermanagement service is null");
                }
                return _UserManagementService;
            }
        }

        /// <summary>
        /// Gets the service description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return "Manage patient receipts."; }
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Gets the service name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // The name is whatever ToString returns for this instance.
            get { return ToString(); }
        }



        public Guid ServiceID
        {
            // A fixed ID. CreatePrintDocumentDescriptor writes it as text into each central print
            // item, which ties queued items to this service.
            get { return new Guid("C6899BCC-4046-44bb-9C9B-8EFA75300C9C"); }
        }

        /// <summary>
        /// Called when [shutdown].
        /// </summary>
        public void Shutdown()
        {
        }

        /// <summary>
        /// Occurs when [patient receipt added].
        /// </summary>
        public event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptAdded;
        /// <summary>
        /// Occurs when [patient receipt deleted].
        /// </summary>
        public event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptDeleted;
        /// <summary>
        /// Occurs when [patient receipt updated].
        /// </summary>
        public event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptUpdated;
        /// <summary>
        /// Occurs when [patient receipt printed].
        /// </summary>
        public event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptPrinted;

        /// <summary>
        /// Inserts the patient receipt.
        /// </summary>
        /// <param name="patientReceipt">The patient receipt.</param>
        public void InsertPatientReceipt(PatientReceipt patientReceipt)
        {
            // Null is rejected before any default date is set.
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }

            //set date before save
            switch (patientReceipt.ReceiptType)
            {
                // Day receipts that have no date get the current date and time. A date set by the
                // caller is kept.
                case Beo.Accounting.ReceiptManagement.ReceiptType.DayReceipt:
                    if (!patientReceipt.Date.HasValue)
                    {
                        patientReceipt.Date = System.DateTime.Now;
                    }
                    break;
                case Beo.Accounting.ReceiptManagement.ReceiptType.QuarterReceipt:
                    // A quarter receipt with no date gets the first date of the quarter that the
                    // Schein's FK4101 value points to. The Schein is looked up through a
                    // PatientReceiptManager built for this receipt.
                    if (!patientReceipt.Date.HasValue)
                    {
                        PatientReceiptManager rpMngr = new PatientReceiptManager(patientReceipt);
                        patientReceipt.Date = rpMngr.SmService.GetFirstDateOfQuarter(rpMngr.Schein.FK4101); // get quarter of sychronisation date
                    }
                    break;
                // Other receipt types are stored with whatever date they carry, null included.
                default:
                    break;
            }

            // insert
            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                // The ID returned by the store is written back onto the receipt.
                // PreparePatientReceipt4Printing relies on this to drop the receipt from its own
                // search results.
                patientReceipt.PatientReceiptID = accountingService.InsertPatientReceipt(patientReceipt);
            }

            // The Added event fires only after the insert returns; if the insert throws, no event
            // is raised.
            if (PatientReceiptAdded != null)
            {
                PatientReceiptAdded(this, new PatientReceiptProcessedEventArgs(patientReceipt));
            }
        }
        /// <summary>
        /// Gets the patient receipt by ID.
        /// </summary>
        /// <param name="patientReceiptID">The patient receipt ID.</param>
        /// <returns></returns>
        public PatientReceipt GetPatientReceiptByID(long patientReceiptID)
        {
            // Each read gets its own legacy service instance and disposes it when the call ends.
            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                return accountingService.GetPatientReceiptByID(patientReceiptID);
            }
        }

        /// <summary>
        /// Gets all patient receipts.
        /// </summary>
        /// <returns></returns>
        public List<PatientReceipt> GetAllPatientReceipts()
        {
            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                // A null array from the store becomes an empty list, so callers never get null.
                return new List<PatientReceipt>(accountingService.GetAllPatientReceipts() ?? new PatientReceipt[] {});
            }
        }

        /// <summary>
        /// Gets the patient receipts by patient ID.
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        /// <returns></returns>
        public List<PatientReceipt> GetPatientReceiptsByPatientID(long patientID)
        {
            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                // Same null-to-empty rule as the full list, limited to one patient.
                return new List<PatientReceipt>(accountingService.GetPatientReceiptsByPatientID(patientID) ?? new PatientReceipt[] {});
            }
        }

        public List<PatientReceipt> GetPatientReceiptsByScheinID(long scheinID)
        {
            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                // Same null-to-empty rule, limited to one Schein.
                return new List<PatientReceipt>(accountingService.GetPatientReceiptsByScheinID(scheinID) ?? new PatientReceipt[] { });
            }
        }

        /// <summary>
        /// Deletes the patient receipt.
        /// </summary>
        /// <param name="patientReceiptID">The patient receipt ID.</param>
        public void DeletePatientReceipt(long patientReceiptID)
        {
            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                // Deleting takes only the ID, so the Deleted event below carries the ID and not a
                // receipt.
                accountingService.DeletePatientReceipt(patientReceiptID);
            }

            // Fires after the store call returns. RemovePrintedReceipt reaches this once for each
            // obsolete receipt it removes.
            if (PatientReceiptDeleted != null)
            {
                PatientReceiptDeleted(this, new PatientReceiptProcessedEventArgs(patientReceiptID));
            }
        }

        /// <summary>
        /// Updates go through the receipt's patient record entry. The entry is found by receipt ID
        /// and system entry type, the receipt is attached as its detail, and the whole entry is
        /// handed to the store.
        /// </summary>
        public void UpdatePatientReceipt(PatientReceipt patientReceipt)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }

            IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
            if (phrService == null)
            {
                // A missing patient record service stops the update before anything is written,
                // and Updated is not raised.
                throw new Exception("phrService not found");
            }

            // The lookup uses the receipt's current PatientReceiptID, so the receipt has to be
            // stored before it can be updated.
            PatientRecordEntry phrEntry = phrService.GetPatientRecordEntryByIdEntryDetail(patientReceipt.PatientReceiptID, patientReceipt.SystemEntryType, CurrentWindow);
            phrEntry.EntryDetail = patientReceipt;

            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                accountingService.UpdatePatientReceipt(phrEntry);
            }

            if (PatientReceiptUpdated != null)
            {
                PatientReceiptUpdated(this, new PatientReceiptProcessedEventArgs(patientReceipt));
            }
        }

        /// <summary>
        /// Builds a new PatientReceiptManager on every call, so each call returns a freshly built
        /// print document.
        /// </summary>
        public PrintDocument GetPrintDocumentFromPatientReceipt(PatientReceipt patientReceipt)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }

            return new PatientReceiptManager(patientReceipt).PatientReceiptPrintDocument;
        }
        /// <summary>
        /// The filter is required. A null result from the store becomes an empty list.
        /// </summary>
        public List<ReceiptManagementSearchResult> GetPatientReceiptsByFilter(ReceiptManagementSearchFilter filter)
        {
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                return new List<ReceiptManagementSearchResult>(accountingService.GetPatientReceiptsByFilter(filter) ?? new ReceiptManagementSearchResult[] { });
            }
        }

        /// <summary>
        /// Read-modify-write of the shared options list: load it, drop the entry for this cost
        /// center, append the new options and save the container. For example, a list [1, 2] saved
        /// with options for cost center 2 becomes [1, new 2].
        /// </summary>
        public void SavePatientReceiptOptions(PatientReceiptOptions options)
        {
            List<PatientReceiptOptions> poList = null;
            // The container is opened for the options' own cost center. The property key is split
            // into a path, turned into a DBS UNC path, and the key name read on the next line.
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(options.CostCenterID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(PatientReceiptOptions.PatientReceiptOptionsPropertyKey)), false);
            string xml = container.GetString(UncPathHelper.ExtractKey(PatientReceiptOptions.PatientReceiptOptionsPropertyKey), string.Empty);
            if (!string.IsNullOrEmpty(xml))
            {
                poList = ContainerTools.DeserializeObjectFromXml<List<PatientReceiptOptions>>(xml);
            }

            // An empty property, or XML that deserializes to null, starts a new list with room for
            // one entry.
            if (poList == null)
            {
                poList = new List<PatientReceiptOptions>(1);
            }

            // Walks backwards so RemoveAt does not shift entries that have not been visited yet.
            // It stops after the first match, so at most one older entry is replaced.
            for (int i = poList.Count - 1; i >= 0; i--)
            {
                if (poList[i].CostCenterID == options.CostCenterID)
                {
                    poList.RemoveAt(i);
                    break;
                }
            }
            poList.Add(options);
            // The whole list is written back as one XML string under the same key, and
            // SaveProperties then persists the container.
            container.SetProperty(UncPathHelper.ExtractKey(PatientReceiptOptions.PatientReceiptOptionsPropertyKey), ContainerTools.SerializeObjectToXml(poList));
            AppRuntime.PropertyService.SaveProperties(container);

        }
        public PatientReceiptOptions GetPatientReceiptOptions(long costCenterID)
        {
            // Uses the same container and key as SavePatientReceiptOptions, opened for the
            // requested cost center.
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(costCenterID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(PatientReceiptOptions.PatientReceiptOptionsPropertyKey)), false);
            string xml = container.GetString(UncPathHelper.ExtractKey(PatientReceiptOptions.PatientReceiptOptionsPropertyKey), string.Empty);
            if (string.IsNullOrEmpty(xml))
            {
                // Never returns null: an empty property gives fresh default options for the cost
                // center.
                return new PatientReceiptOptions(costCenterID);
            }
            List<PatientReceiptOptions> poList = ContainerTools.DeserializeObjectFromXml<List<PatientReceiptOptions>>(xml);
            if (poList == null)
            {
                // XML that deserializes to null also gives fresh defaults.
                return new PatientReceiptOptions(costCenterID);
            }
            foreach (PatientReceiptOptions po in poList)
            {
                if (po.CostCenterID != costCenterID)
                {
                    continue;
                }
                // The first entry with a matching cost center wins.
                return po;
            }
            // No matching entry also gives defaults. These defaults are not saved until
            // SavePatientReceiptOptions is called.
            return new PatientReceiptOptions(costCenterID);
        }
        private bool PrintPatientReceipt(PatientReceipt patientReceipt, IPrintDocumentDescriptor printDocumentDescriptor, bool showSettings, bool showPreview)
        {
            // Prints without discarding earlier print content.
            return PrintPatientReceipt(patientReceipt, printDocumentDescriptor, showSettings, showPreview, false);
        }
        private bool PrintPatientReceipt(PatientReceipt patientReceipt, IPrintDocumentDescriptor printDocumentDescriptor, bool showSettings, bool showPreview, bool forceNewPrint)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }
            if (forceNewPrint)
            {
                // Clearing PrintContent makes this print count as a first print further down.
                patientReceipt.PrintContent = null;
            }
            // Read after the optional clearing. It is passed on as isMasterPrint and decides
            // whether the PDF is always attached to the patient record entry.
            bool isFirstPrinting = (patientReceipt.PrintContent == null);
            PatientReceiptPrintDocument prd = null;
            try
            {
                // PrintReceipt passes on any exception, so failures while building or printing the
                // document land in the catch below.
                prd = PrintReceipt(patientReceipt, printDocumentDescriptor, showSettings, showPreview);
                // A preview records nothing: no PDF, no print date and no Printed event.
                if (!showPreview)
                {
                    SavePrintedPatientRecordEntry(patientReceipt, prd, isFirstPrinting);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Print failures are shown to the user and reported by the result, so callers can
                // tell them apart from success.
                MessageDialog.ShowError(string.Format(SR.PrPrint_Failed, ex.Message));
                // The caller gets false after the error dialog; the exception is not passed on.
                return false;
            }
        }
        private bool PutPatientReceipt2CentralPrint(PatientReceipt patientReceipt)
        {
            // Queues without discarding earlier print content.
            return PutPatientReceipt2CentralPrint(patientReceipt, false);
        }
        private bool PutPatientReceipt2CentralPrint(PatientReceipt patientReceipt, bool forceNewPrint)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }
            if (forceNewPrint)
            {
                // Clears PrintContent the same way the direct print does.
                patientReceipt.PrintContent = null;
            }
            PatientReceiptManager prm = new PatientReceiptManager(patientReceipt);
            bool isFirstPrinting = patientReceipt.PrintContent == null;
            try
            {
                IPrintService prnSrv = ServiceManager.GetService<IPrintService>();
                // The descriptor is built after PreparePatientReceipt4Printing has stored the
                // receipt, so it carries the stored receipt ID.
                var printDocumentDescriptor = CreatePrintDocumentDescriptor(patientReceipt);
                // Only hands the item to central print. Print dates are added by
                // PutPatientReceiptsModal2CentralPrint once this returns true.
                prnSrv.Put2CentralPrint(printDocumentDescriptor);
                return true;
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(string.Format(SR.PrPrint_Failed, ex.Message));
                // Queue failures are shown and reported as false. The batch loop then skips the
                // print date for this receipt.
                return false;
            }
        }
        /// <summary>
        /// Records a finished print in the patient record: makes sure a record entry exists,
        /// attaches the PDF when needed, adds a print date, stores the receipt and raises Printed,
        /// in that order.
        /// </summary>
        private void SavePrintedPatientRecordEntry(PatientReceipt patientReceipt, PatientReceiptPrintDocument prd, bool isMasterPrint)
        {
            PatientReceiptManager prm = new PatientReceiptManager(patientReceipt);

            // The entry is looked up by receipt ID. A null result means this receipt has no entry
            // yet, and one is created below.
            PatientRecordEntry phrEntry = GetPatientRecordEntryByPatientReceiptID(patientReceipt.PatientReceiptID);
            if (phrEntry == null)
            {
                // A throwaway Form is made only when there is no main window, to serve as dialog
                // owner. A using over null is allowed in C# and simply skips Dispose.
                using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                {
                    // The new entry is dated now and belongs to the manager's patient. Its entry
                    // type is the one mapped to the patient receipt system type.
                    phrEntry = EntryDetailFactory.CreateEmptyEntry(prm.Patient.PatientID, DateTime.Now, prm.PhrService.GetEntryTypeBySystemEntryType(Beo.Phr.SystemEntryType.PatientReceipt, AppRuntime.MainWindow ?? tempOwner));
                    phrEntry.DetailText = patientReceipt.ToPatientRecordString();
                    phrEntry.DetailTextShort = patientReceipt.ToPatientRecordStringShort();
                    phrEntry.EntryDetail = patientReceipt;
                    // The user and cost center come from the PatientReceiptManager, not from this
                    // service's CurrentUser.
                    phrEntry.UserId = prm.CurrentUser.ID;
                    phrEntry.CostCenterId = prm.CostCenter.ID;
                    // The new entry is saved before any file is attached, since the file below
                    // refers to its IdEntry.
                    prm.PhrService.SaveEntry(phrEntry, AppRuntime.MainWindow ?? tempOwner);
                }
            }

            // The file name comes from a resource string. Existing files are matched on this name,
            // so changing the resource changes which files count as already attached.
            string fileName = string.Format("{0}.pdf", SR.PR_PatientReceipt);
            bool savePdf2PhrEntry = false;
            if (isMasterPrint)
            {
                // The first print always attaches its PDF.
                savePdf2PhrEntry = true;
            }
            else
            {
                DictionaryWrapper<long, EntryFile> dict;
                using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                {
                    // For later prints, the entry's current files are fetched so the same PDF is
                    // not attached twice.
                    dict = prm.PhrService.GetEntryFilesByEntry(phrEntry.IdEntry, AppRuntime.MainWindow ?? tempOwner);
                }
                // If no file list comes back, savePdf2PhrEntry stays false and nothing is
                // attached.
                if (dict != null && dict.Dictionary != null)
                {
                    bool isBrandNew = false;
                    foreach (EntryFile ef in dict.Dictionary.Values)
                    {
                        if ((ef != null && ef.FileUrl != null) &&
                            ef.FileUrl.EndsWith(fileName))
                        {
                            // isBrandNew becomes true when a file whose URL ends with the receipt
                            // file name is already attached.
                            isBrandNew = true;
                            break;
                        }
                    }
                    if (!isBrandNew)
                    {
                        // The PDF is attached only when no attached file matched the name.
                        savePdf2PhrEntry = true;
                    }
                }
            }

            //save pdf to patientrecordentry
            if (savePdf2PhrEntry && prd.Pdf != null && prd.Pdf.Length != 0)
            {
                // Reached only when the flag is set and the print document produced a PDF that is
                // not empty.
                EntryFile ef = new EntryFile(fileName, SR.PR_PatientReceipt, prd.Pdf);
                ef.IdPatientRecordEntry = phrEntry.IdEntry;
                prm.PhrService.SaveEntryFile(ef, CurrentWindow);

                // Adds the file to the in-memory entry under the IdEntryFile value it holds after
                // SaveEntryFile.
                phrEntry.EntryFiles[ef.IdEntryFile] = ef;
            }

            //update printdates
            patientReceipt.PrintDates.Add(DateTime.Now);
            // Stores the new print date through the record entry; this raises Updated before
            // Printed.
            UpdatePatientReceipt(patientReceipt);

            if (PatientReceiptPrinted != null)
            {
                PatientReceiptPrinted(this, new PatientReceiptProcessedEventArgs(patientReceipt));
            }
        }

        public bool PrintPatientReceiptModal(PatientReceipt patientReceipt, bool showSettings, bool showPreview)
        {
            if (patientReceipt == null)
            {
                // A null receipt is rejected before any list is built.
                throw new ArgumentOutOfRangeException("patientReceipt");
            }

            // A single receipt runs the batch path, so it gets the same checks, charges advice and
            // duplicate question.
            return PrintPatientReceiptsModal(new List<PatientReceipt>(new PatientReceipt[] {patientReceipt}), showSettings, showPreview);
        }

        public bool PrintPatientReceiptsModal(List<PatientReceipt> patientReceipts, bool showSettings, bool showPreview)
        {
            // All receipts are checked before any is printed. One receipt that cannot be printed
            // shows the collected errors and stops the whole batch with false.
            if (!CheckPatientReceipts(patientReceipts))
                return false;

            // Charges advice is shown once per batch, based on the first receipt's Schein. Its
            // SurgeryId is passed as the cost center ID used to look up the options.
            var prm = new PatientReceiptManager(patientReceipts[0]);
            using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
            {
                ShowMessageBoxChargeAdviceModal(prm.Schein.SurgeryId, AppRuntime.MainWindow ?? tempOwner);
            }

            // Shared across the loop by ref: one "yes" to a copy question stops later questions,
            // and Cancel stops the batch.
            bool printAllDuplicate = false;
            bool cancel = false;

            bool ret = true;
            foreach (PatientReceipt pr in patientReceipts)
            {
                // The descriptor is built before PrintPatientReceiptModal runs, so it carries the
                // receipt ID the receipt has at this point.
                IPrintDocumentDescriptor printDocumentDescriptor = CreatePrintDocumentDescriptor(pr);
                // Results are combined with AND, so one failure makes the batch false while later
                // receipts are still printed. For example, three receipts printing as success,
                // failure, success give false.
                ret &= PrintPatientReceiptModal(pr, printDocumentDescriptor, showSettings, showPreview, (patientReceipts.Count > 1), ref printAllDuplicate, ref cancel);
                if (cancel)
                {
                    break;
                }
            }

            return ret; // all printings have been succesfull
        }

        public void PutPatientReceiptsModal2CentralPrint(List<PatientReceipt> patientReceipts)
        {
            // The same up-front check as direct printing. A failed check returns without queuing
            // anything.
            if (!CheckPatientReceipts(patientReceipts)) return;

            var prm = new PatientReceiptManager(patientReceipts[0]);
            using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
            {
                // The charges advice is shown once for the whole queued batch, with the same
                // SurgeryId lookup as direct printing.
                ShowMessageBoxChargeAdviceModal(prm.Schein.SurgeryId, AppRuntime.MainWindow ?? tempOwner);
            }

            bool printAllDuplicate = false;
            bool cancel = false;

            foreach (PatientReceipt pr in patientReceipts)
            {
                // isPartOfMany is true only for batches of more than one receipt, which enables
                // the "yes to all" button in the copy question.
                bool queued = PutPatientReceiptModal2CentralPrint(pr, (patientReceipts.Count > 1), ref printAllDuplicate, ref cancel);
                if (cancel)
                {
                    break;
                }
                if (!queued)
                {
                    // A declined or failed receipt gets no print date, and the next receipt is
                    // handled.
                    continue;
                }
                // The date is added only when the receipt was queued and the batch was not
                // cancelled. Cancelling breaks out of the loop before this line.
                pr.PrintDates.Add(DateTime.Now, false);
                // Persists the new print date through the receipt's record entry.
                UpdatePatientReceipt(pr);
            }
        }

        private IPrintDocumentDescriptor CreatePrintDocumentDescriptor(PatientReceipt patientReceipt)
        {
            // The central print item is keyed by this service's ID, the receipt ID as it is now,
            // and the receipt type name. PrintDocument and ShowDocument later reload the receipt
            // from that document ID.
            var _printItem=
            new CentralPrintItem(ServiceID.ToString(),
                                 patientReceipt.PatientReceiptID,
                                patientReceipt.ReceiptType.ToString());

            _printItem.DocumentType                = "PDF";
            _printItem.DocumentVersion             = "1.0";

            // The patient is taken from the receipt's Schein, loaded through a new
            // PatientReceiptManager.
            Schein schein                          = new PatientReceiptManager(patientReceipt).Schein;            
            _printItem.PatientID                   =  schein.PatientId;
            _printItem.UserID                      = CurrentUser.ID;
            // The cost center is the one currently selected for the user, not one stored on the
            // receipt.
            _printItem.CostCenterID                = UserManagementService.GetSelectedCostCenter().ID;
            // The caption follows the receipt type, with the general receipt caption for any other
            // type.
            switch(patientReceipt.ReceiptType)
            {
                case Beo.Accounting.ReceiptManagement.ReceiptType.DayReceipt:
                    _printItem.DocumentTypeCaption = SR.PR_DayReceipt;
                    break;
                case Beo.Accounting.ReceiptManagement.ReceiptType.QuarterReceipt:
                    _printItem.DocumentTypeCaption = SR.PR_QuarterReceipt;
                    break;
                default:                   
                    _printItem.DocumentTypeCaption = SR.PR_PatientReceipt;
                    break;
            }
            return _printItem;
        }

        /// <summary>
        /// Prints or previews a freshly built document for the receipt and returns it as a
        /// PatientReceiptPrintDocument, or null if the built document is of another type.
        /// </summary>
        private PatientReceiptPrintDocument PrintReceipt(PatientReceipt patientReceipt, IPrintDocumentDescriptor printDocumentDescriptor, bool showSettings, bool showPreview)
        {
            PatientReceiptPrintDocument prd = null;
            try
            {
                PrintDocument pd = GetPrintDocumentFromPatientReceipt(patientReceipt);
                IPrintService prnSrv = ServiceManager.GetService<IPrintService>();
                // The lambda captures the variable printDocumentDescriptor, not its current value.
                // When the preview calls it, it marks whichever descriptor the variable holds by
                // then as printed.
                EventHandler eventHdl = (a,e)=>{printDocumentDescriptor.SuccessfulPrinted = true;};
                if (!showPreview)
                {
                    // A direct print may show the printer settings. The descriptor returned by the
                    // print service replaces the local one.
                    printDocumentDescriptor = (CentralPrintItem)prnSrv.Print(pd, printDocumentDescriptor, showSettings);
                }
                else
                {
                    // A preview never shows settings. Success is reported only through the handler
                    // above.
                    printDocumentDescriptor = (CentralPrintItem)prnSrv.PrintPreview(pd, printDocumentDescriptor, eventHdl);
                }
                prd = pd as PatientReceiptPrintDocument;
            }
            catch (Exception ex)
            {
                // Passes the exception on to PrintPatientReceipt, which shows it and returns
                // false.
                throw ex;
            }
            return prd;
        }

        //return: false => printing stopped because of declining printing an duplicate, true otherwise
        private bool PrintPatientReceiptModal(PatientReceipt patientReceipt, IPrintDocumentDescriptor printDocumentDescriptor, bool showSettings, bool showPreview, bool isPartOfMany, ref bool printAllDuplicate, ref bool cancel)
        {
            //merge with existing receipt, delete old, once it was printed
            List<ReceiptManagementSearchResult> results = PreparePatientReceipt4Printing(patientReceipt);

            // print
            if (results.Count < 1 && !patientReceipt.WasAlreadyPrinted)
            {
                //no need to print duplicate, if printing patient receipt is virgin
                return PrintPatientReceipt(patientReceipt, printDocumentDescriptor, showSettings, showPreview);
            }
            else
            {
                // This branch runs when stored matches exist or the receipt was printed before.
                // The receipt's current values are saved into a snapshot, then the receipt takes
                // over the values of the first match.
                PatientReceipt obsoletePatientReceipt =  DuplicatePropertiesOfPatientreceipt(patientReceipt,results);
                
                // Declining or cancelling returns false before printing. A receipt inserted by the
                // preparation step stays stored.
                if (!PrintDuplicateQuestion(patientReceipt, isPartOfMany, ref printAllDuplicate, ref cancel))
                {
                    return false;
                }

                // A failed print returns false before anything is deleted, so the matched receipts
                // stay.
                if (!PrintPatientReceipt(patientReceipt, printDocumentDescriptor, showSettings, showPreview))
                {
                    return false;
                }
                if (!showPreview)
                {
                    // Obsolete receipts are deleted only after a real print. After a preview, the
                    // stored data stays as it was.
                    RemovePrintedReceipt(patientReceipt, results, obsoletePatientReceipt);
                }
                return true;
            }
        }

        //return: false => printing stopped because of declining printing an duplicate, true otherwise
        private bool PutPatientReceiptModal2CentralPrint(PatientReceipt patientReceipt, bool isPartOfMany, ref bool printAllDuplicate, ref bool cancel)
        {
            //merge with existing receipt, delete old, once it was printed
            List<ReceiptManagementSearchResult> results = PreparePatientReceipt4Printing(patientReceipt);

            // print
            if (results.Count < 1 && !patientReceipt.WasAlreadyPrinted)
            {
                //no need to print duplicate, if printing patient receipt is virgin
                return PutPatientReceipt2CentralPrint(patientReceipt);
            }
            else
            {
                // The central print path merges in the same way as direct printing.
                PatientReceipt obsoletePatientReceipt = DuplicatePropertiesOfPatientreceipt(patientReceipt, results);

                // Uses the same copy question, with the same shared yes-to-all and cancel flags.
                if (!PrintDuplicateQuestion(patientReceipt, isPartOfMany, ref printAllDuplicate, ref cancel))
                {
                    return false;
                }

                if (!PutPatientReceipt2CentralPrint(patientReceipt))
                {
                    return false;
                }
                // There is no preview when queuing, so the obsolete receipts are deleted as soon
                // as the queue call succeeds.
                RemovePrintedReceipt(patientReceipt, results, obsoletePatientReceipt);
                return true;
            }
        }
        /// <summary>
        /// Deletes the receipts made obsolete by a merge and then stores the merged receipt.
        /// </summary>
        private void RemovePrintedReceipt(PatientReceipt patientReceipt, List<ReceiptManagementSearchResult> results, PatientReceipt obsoletePatientReceipt)
        {
            List<PatientReceipt> obsoletePatientReceipts = new List<PatientReceipt>();
            if (obsoletePatientReceipt != null)
            {
                // The snapshot is present only when at least one match was found.
                obsoletePatientReceipts.Add(obsoletePatientReceipt);
            }

            // Starts at 1 because results[0] was merged into the receipt being printed. With three
            // matches and a snapshot, three receipts are deleted: the snapshot, results[1] and
            // results[2].
            for (int i=1; i<results.Count; i++)
            {
                obsoletePatientReceipts.Add(results[i].PatientReceipt);
            }
            foreach (PatientReceipt prd in obsoletePatientReceipts)
            {
                // Each delete raises PatientReceiptDeleted.
                DeletePatientReceipt(prd.PatientReceiptID);
            }

            // The update runs after the deletes and goes through the merged receipt's record
            // entry.
            UpdatePatientReceipt(patientReceipt);        
        }

        private bool PrintDuplicateQuestion(PatientReceipt patientReceipt, bool isPartOfMany, ref bool printAllDuplicate, ref bool cancel)
        {
            // Once printAllDuplicate is set, every later receipt is printed without a question.
            bool printIt = printAllDuplicate;
            // The dialog appears only for receipts that report WasAlreadyPrinted. Otherwise the
            // current printAllDuplicate value is returned as is, which is false unless an earlier
            // answer set it.
            if (!printAllDuplicate && patientReceipt.WasAlreadyPrinted)
            {
                //prepare a question, if duplicate should be printed
                using (MessageBoxPrintCopies messageBox = new MessageBoxPrintCopies())
                {
                    messageBox.Text = SR.Hint;

                    string recName = string.Empty;
                    // The question names the receipt kind; any type other than quarter or day uses
                    // the general receipt name.
                    switch (patientReceipt.ReceiptType)
                    {
                        case ReceiptType.QuarterReceipt:
                            recName = SR.PR_QuarterReceipt;
                            break;
                        case ReceiptType.DayReceipt:
                            recName = SR.PR_DayReceipt;
                            break;
                        default:
                            recName = SR.PR_Receipt;
                            break;
                    }
                    messageBox.Question = string.Format(SR.PrManagement_PrintCopyYesNo, recName);
                    // The "yes to all" button appears only when the receipt is part of a batch.
                    messageBox.ShowYesToAllButton = isPartOfMany;
                    switch (messageBox.ShowDialog())
                    {
                        // OK and Yes both print and also set printAllDuplicate, so no later
                        // receipt in the batch is asked again.
                        case DialogResult.OK:
                        case DialogResult.Yes:
                            printAllDuplicate = true;
                            printIt = true;
                            break;
                        case DialogResult.Cancel:
                            // Cancel both declines this copy and sets the flag that ends the batch
                            // loop.
                            cancel = true;
                            printIt = false;
                            break;
                        case DialogResult.No:
                            // No skips only this receipt; the batch goes on.
                            printIt = false;
                            break;
                        default:
                            // Any other dialog result prints the copy.
                            printIt = true;
                            break;
                    }
                }
            }
            return printIt;
        }

        /// <summary>
        /// Returns null and leaves the receipt untouched when there are no matches.
        /// </summary>
        private PatientReceipt DuplicatePropertiesOfPatientreceipt(PatientReceipt patientReceipt, List<ReceiptManagementSearchResult> results)
        {
            PatientReceipt obsoletePatientReceipt = null;
            if (results.Count > 0)
            {
                // copy data from old patientreceipt into new patientreceipt, ignore statistics
                obsoletePatientReceipt = new PatientReceipt();
                // The snapshot has to be taken before the next line overwrites the receipt, or its
                // earlier values would be lost. Passing null names means
                // ContainerTools.ClonePropertyValues decides which properties are copied.
                ContainerTools.ClonePropertyValues(patientReceipt, obsoletePatientReceipt, null/*propertyNamesToClone*/);
                // The first match's values are copied onto the receipt that is about to be
                // printed.
                ContainerTools.ClonePropertyValues(results[0].PatientReceipt, patientReceipt, null/*propertyNamesToClone*/);
            }
            return obsoletePatientReceipt;
        }

        /// <summary>
        /// Gets a receipt ready for printing: makes sure it has a checksum and a stored ID, then
        /// returns the other stored receipts that match it. Printing merges with those matches and
        /// later deletes them.
        /// </summary>
        private List<ReceiptManagementSearchResult> PreparePatientReceipt4Printing(PatientReceipt patientReceipt)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }



            //merge with existing receipt, delete old, once it was printed
            PatientReceiptManager prm = new PatientReceiptManager(patientReceipt);

            //hash is calculated for every request
            if (!patientReceipt.WasAlreadyPrinted)
            {
                // Receipts that have not been printed get a new checksum over their current
                // Leistungen on every call.
                prm.CalculateLeistungenChecksum(true);
            }

            if (patientReceipt.Checksum == null)
            {
                // A printed receipt keeps its stored checksum and gets a new one only when none is
                // stored.
                prm.CalculateLeistungenChecksum(true);
            }

            if (patientReceipt.PatientReceiptID < 1)
            {
                // Receipts with an ID below 1 have not been stored yet. They are inserted first,
                // which also sets default dates and raises Added.
                InsertPatientReceipt(patientReceipt);
            }

            ReceiptManagementSearchFilter filter = new ReceiptManagementSearchFilter();
            // Printed receipts are included, so an earlier printed receipt with the same content
            // is found as a match.
            filter.ShowAlsoPrintedReceipts = true;
            filter.DateFilterType = patientReceipt.ReceiptType;
            filter.ScheinID = patientReceipt.ScheinID;
            // Matches must share type, Schein, checksum hash and date with this receipt.
            filter.Checksum = patientReceipt.Checksum.Hashcode;
            filter.Date = patientReceipt.Date;
            List<ReceiptManagementSearchResult> results = GetPatientReceiptsByFilter(filter) ?? new List<ReceiptManagementSearchResult>(new ReceiptManagementSearchResult[0]);

            // remove the current item from the found items
            for (int i = results.Count - 1; i >= 0; i--)
            {
                // The receipt itself is removed from the matches; the loop stops after the first
                // hit.
                if (results[i].PatientReceipt.PatientReceiptID == patientReceipt.PatientReceiptID)
                {
                    results.RemoveAt(i);
                    break;
                }
            }
            return results;
        }
        private bool CheckPatientReceipts(List<PatientReceipt> patientReceipts)
        {
            if (patientReceipts == null || patientReceipts.Count <= 0)
            {
                // A null or empty list throws before any check runs.
                throw new ArgumentNullException("patientReceipts");
            }
            string errors = CheckReceiptsPrintable(patientReceipts);
            if (!string.IsNullOrEmpty(errors))
            {
                // Not being printable is shown as one error dialog and reported as false, not
                // thrown.
                MessageDialog.ShowError(errors);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks one receipt and can show its errors. If the receipt has no Leistungen, they are
        /// loaded first and stored on the receipt, which the check below then sees.
        /// </summary>
        public ReceiptPrintableStatus CheckReceiptPrintableModal(PatientReceipt patientReceipt, bool showMessageBoxes)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }

            if (patientReceipt.Leistungen == null || patientReceipt.Leistungen.Count == 0)
            {
                PatientReceiptManager prm = new PatientReceiptManager(patientReceipt);
                patientReceipt.Leistungen = prm.GetLeistungenToPrint(true);
            }

            List<string> errors = null;
            ReceiptPrintableStatus status = CheckReceiptPrintable(patientReceipt, out errors);

            if (showMessageBoxes)
            {
                string message = string.Empty;
                // A single error is shown as it is; the loop below does nothing when there are
                // none.
                if (errors.Count == 1)
                {
                    message = errors[0];
                }
                else
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        // Several errors become bullet lines starting with "* ", with a newline
                        // between them but not after the last. Errors "A" and "B" give "* A", a
                        // newline, then "* B".
                        message = string.Format("{0}* {1}{2}", message, errors[i], i < errors.Count-1 ? Environment.NewLine : string.Empty);
                    }
                }
                // With no errors the message stays empty and no dialog is shown.
                if (!string.IsNullOrEmpty(message))
                {
                    MessageDialog.ShowError(message);
                }
            }
            return status;
        }
        public ReceiptPrintableStatus CheckReceiptPrintable(PatientReceipt patientReceipt)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }
            List<string> errors = null;
            // The error texts are dropped; only the status flags are returned.
            return CheckReceiptPrintable(patientReceipt, out errors);
        }

        public ReceiptPrintableStatus CheckReceiptPrintable(PatientReceipt patientReceipt, out List<string> errors)
        {
            if (patientReceipt == null)
            {
                throw new ArgumentNullException("patientReceipt");
            }

            // The list is always created, so callers can read it even when the status is Ok.
            errors = new List<string>();
            if (patientReceipt.WasAlreadyPrinted)
            {
                // A printed receipt counts as printable with no errors, whatever Leistungen it
                // holds.
                return ReceiptPrintableStatus.Ok;
            }

            PatientReceiptManager prm = new PatientReceiptManager(patientReceipt);

            ReceiptPrintableStatus status = ReceiptPrintableStatus.Ok;
            List<Leistung> leistungen = patientReceipt.Leistungen;
            // Unlike CheckReceiptPrintableModal, this does not load Leistungen; it checks only
            // what the receipt already holds.
            if (leistungen == null || leistungen.Count < 1)
            {
                status |= ReceiptPrintableStatus.MissingLeistungen;
            }
            if ((status & ReceiptPrintableStatus.MissingPointValue) == ReceiptPrintableStatus.MissingPointValue)
            {
                errors.Add(SR.PrPrint_MissingPointValues);
            }

            // The status is a set of flags, so each problem is tested with a bitwise AND.
            if ((status & ReceiptPrintableStatus.MissingLeistungen) == ReceiptPrintableStatus.MissingLeistungen)
            {
                switch (patientReceipt.ReceiptType)
                {
                    case ReceiptType.DayReceipt:
                        errors.Add(SR.PrPrint_MissingLeistungenForDayReceipt);
                        break;
                    case ReceiptType.QuarterReceipt:
                        errors.Add(SR.PrPrint_MissingLeistungenForQuarterReceipt);
                        break;
                    default:
                        // Missing Leistungen on any type other than day or quarter throws instead
                        // of adding a message.
                        throw new NotImplementedException("CheckReceiptPrintableModal");
                }
            }
            return status;
        }

        /// <summary>
        /// Collects error lines for every receipt that cannot be printed into one string; an empty
        /// string means all can be printed.
        /// </summary>
        public string CheckReceiptsPrintable(List<PatientReceipt> patientReceipts)
        {
            if (patientReceipts == null)
            {
                throw new ArgumentNullException("patientReceipts");
            }
            if (patientReceipts.Count < 1)
            {
                // An empty list has nothing to report.
                return string.Empty;
            }

            string message = string.Empty;
            for (int i = 0; i < patientReceipts.Count; i++)
            {
                var currPr = patientReceipts[i];
                List<string> errors = null;
                ReceiptPrintableStatus status = CheckReceiptPrintable(currPr, out errors);
                if (status == ReceiptPrintableStatus.Ok)
                {
                    // Receipts with an Ok status, including all printed ones, add no lines.
                    continue;
                }

                PatientReceiptManager prm = new PatientReceiptManager(currPr);
                foreach (string error in errors)
                {
                    // Each error becomes its own line, prefixed with the patient's first and last
                    // name from the receipt's manager.
                    message = string.Format("{0}* (Quittung für {1} {2}): {3}{4}", message, prm.Patient.FirstName, prm.Patient.Name, error, Environment.NewLine);
                }
            }

            // remove last newline
            if (message.EndsWith(Environment.NewLine))
            {
                // Only the final newline is removed, so the message does not end with an empty
                // line.
                message = message.Substring(0, message.Length-Environment.NewLine.Length);
            }
            return message;
        }

        public bool CheckScheinContainsLeistungen(long scheinID)
        {
            // A quarter receipt for the Schein is built only to ask for its Leistungen; it is
            // never stored.
            PatientReceipt patientReceipt = new PatientReceipt(scheinID, ReceiptType.QuarterReceipt);
            PatientReceiptManager prm = new PatientReceiptManager(patientReceipt);
            List<Leistung> leistungen = prm.GetLeistungenToPrint(false);
            return (leistungen != null && leistungen.Count > 0);
        }

        /// <summary>
        /// Like CheckScheinContainsLeistungen, but as a day receipt for the given date.
        /// </summary>
        public bool CheckScheinContainsLeistungenForDate(long scheinID, DateTime dateTime)
        {
            PatientReceipt patientReceipt = new PatientReceipt(scheinID, ReceiptType.DayReceipt);
            patientReceipt.Date = dateTime;
            PatientReceiptManager prm = new PatientReceiptManager(patientReceipt);
            List<Leistung> leistungen = prm.GetLeistungenToPrint(false);
            return (leistungen != null && leistungen.Count > 0);
        }

        public PatientRecordEntry GetPatientRecordEntryByPatientReceiptID(long patientReceiptID)
        {
            using (LegacyAccounting.IPatientReceiptManagementService accountingService = PrintService.ServiceManager.GetService<LegacyAccounting.IPatientReceiptManagementService>())
            {
                // Can return null when the receipt has no record entry;
                // SavePrintedPatientRecordEntry then creates one.
                return accountingService.GetPatientRecordEntryByPatientReceiptID(patientReceiptID);
            }
        }

        public void ShowMessageBoxChargeAdviceModal(long costCenterID, IWin32Window owner)
        {
            // GetPatientReceiptOptions never returns null, so the null test only matters for other
            // results.
            PatientReceiptOptions prOpts = GetPatientReceiptOptions(costCenterID);
            if (prOpts == null || !prOpts.ShowChargesAdvice)
            {
                return;
            }

            using (MessageBoxChargesAdvice msgBox = new MessageBoxChargesAdvice())
            {
                msgBox.ShowDialog(owner);

                // Ticking "do not show again" turns the advice off and saves it for that cost
                // center.
                if (msgBox.SuspendThisMessageNextTime)
                {
                    prOpts.ShowChargesAdvice = false;
                    SavePatientReceiptOptions(prOpts);
                }
            }
        }

        /// <summary>
        /// Returns the first non-printed receipt of the given type, date and Schein without
        /// checking its Leistungen, or null when there is none.
        /// </summary>
        public PatientReceipt GetNonPrintedPatientReceiptByType(ReceiptType receiptType, long scheinID, DateTime dateTime)
        {
            ReceiptManagementSearchFilter filter = new ReceiptManagementSearchFilter();
            filter.DateFilterType = receiptType;
            filter.Date = dateTime;
            filter.ScheinID = scheinID;
            filter.ShowAlsoPrintedReceipts = false;
            filter.IncludeLeistungValidation = false;
            List<ReceiptManagementSearchResult> results = GetPatientReceiptsByFilter(filter);
            if (results == null || results.Count < 1)
            {
                return null;
            }
            return results[0].PatientReceipt;
        }
        /// <summary>
        /// Searches by Schein alone, with no date, and only among receipts that have not been
        /// printed.
        /// </summary>
        public bool CheckNonPrintedPatientReceiptExistsForSchein(ReceiptType receiptType, long scheinID)
        {
            ReceiptManagementSearchFilter filter = new ReceiptManagementSearchFilter();
            filter.DateFilterType = receiptType;
            filter.ScheinID = scheinID;
            filter.ShowAlsoPrintedReceipts = false;
            List<ReceiptManagementSearchResult> results = GetPatientReceiptsByFilter(filter);
            if (results == null)
            {
                return false;
            }

            // keep only receipts of the given receipt type
            for (int i = results.Count - 1; i >= 0; i--)
            {
                // Removes receipts of other types here, since only the filter sets the type.
                if (results[i].PatientReceipt.ReceiptType != receiptType)
                {
                    results.RemoveAt(i);
                }
            }

            // One match gives false; only two or more matches give true.
            return results.Count > 1; // if there are more than one receipt, we do have a duplicate
        }

        /// <summary>
        /// Callback path for a single queued document. The receipt is reloaded by the descriptor's
        /// DocumentID and printed through the same merge and copy-question path as modal printing,
        /// on the thread behind the given context.
        /// </summary>
        private void PrintDocument(IPrintDocumentDescriptor printDocument, System.Threading.SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate, bool showPreview)
        {
            Guard.ArgumentNotNull(printDocument, "printDocuments");
            Guard.ArgumentNotNull(printDocumentDelegate, "printDocumentDelegate");
            try
            {
                // SynchronizationContext.Send runs the delegate on the context's thread and waits
                // for it to finish.
                context.Send((a) =>
                {
                    bool printAllDuplicate = false;
                    bool cancel = false;
                    bool ret = true;
                    // Reloaded from the store, so changes made since queuing are printed.
                    PatientReceipt pr = GetPatientReceiptByID(printDocument.DocumentID);
                    // Settings are off, preview follows the flag and the call is not part of a
                    // batch, so each queued document is asked about on its own.
                    ret &= PrintPatientReceiptModal(pr, printDocument, false, showPreview, false, ref printAllDuplicate, ref cancel);
                    if (cancel)
                    {
                        // Only a cancelled copy question marks the document as not printed here;
                        // other outcomes leave the flag as the print path set it.
                        printDocument.SuccessfulPrinted = false;
                    }
                }, printDocument);
            }
            catch(System.InvalidOperationException exc)
            {
                // The caught exception is never null, so an InvalidOperationException here does
                // not reach the caller. Other exceptions propagate after the finally block.
                if(exc == null)
                    throw;
            }
            finally
            {
                if (printDocumentDelegate != null)
                {
                    // The delegate is called with this one document whether printing worked, was
                    // cancelled or threw.
                    printDocumentDelegate(new IPrintDocumentDescriptor[] { printDocument });
                }
            }
        }

        public void PrintDocument(IPrintDocumentDescriptor[] printDocuments, System.Threading.SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            foreach (var doc in printDocuments)
            {
                // Each document is handled on its own with preview off, so the delegate is called
                // once per document, not once per batch.
                PrintDocument(doc,context,printDocumentDelegate,false);
            }
        }

        public void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, System.Threading.SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            // Only reorders the arguments for the private overload.
            PrintDocument(printDocument, context, printDocumentDelegate, showPreview);
        }

        public void ShowDocument(IPrintDocumentDescriptor document)
        {   
            // The receipt service is looked up through the ServiceManager instead of calling this
            // instance directly.
            IPatientReceiptManagementService prService = ServiceManager.GetService<IPatientReceiptManagementService>();
            if (prService == null)
            {
                // A missing service is only traced; nothing is shown.
                Trace.WriteLine("PRM service not found");
                return;
            }

            PatientReceipt pr = prService.GetPatientReceiptByID(document.DocumentID);
            // Shows a preview without settings. A preview records no print date and no PDF.
            prService.PrintPatientReceiptModal(pr, false, true);            
        }
    }
}
