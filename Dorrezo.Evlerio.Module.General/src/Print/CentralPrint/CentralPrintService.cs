/*
 * Keeps a client-side central print queue. Document descriptors are stored as queue items through
 * the item service, listed for a table view or for one patient, and sent to print clients. Print
 * requests group items by ServiceGUID and check the printer settings. Each group is then queued on
 * a thread-pool thread, together with the caller's SynchronizationContext and RefreshCallBack. The
 * print client calls RefreshCallBack when it finishes, which updates item states and invoice print
 * dates, saves the items and clears the stored settings result. The only shared instance state is
 * an optional owner window. A nested static class stores the view's refresh settings as
 * workstation properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General.Print.CentralPrint.Dialogs;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;


namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint
{
    /// <summary>
    /// Holds no state besides the optional owner window; data operations fetch their services from
    /// ServiceManager on each call.
    /// </summary>
    public class CentralPrintService : ICentralPrintService
    {
        /// <summary>
        /// Window set explicitly by a caller; while it is null, CurrentWindow falls back to the
        /// active layout window. CentralPrintEditCommentar reads this field directly, not the
        /// property, so it gets null when nothing was set.
        /// </summary>
        private IWin32Window _CurrentWindow;
        public IWin32Window CurrentWindow
        {
            // Fallback order: the explicitly set window, then the active sub-view of the active
            // child window (via an `as` cast, so null if that view is not an IWin32Window), then
            // the main window when there is no active child or sub-view.
            get { return (_CurrentWindow == null ? AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null ? AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView as IWin32Window : AppRuntime.MainWindow as IWin32Window : _CurrentWindow); }
            set { _CurrentWindow = value; }
        }

        /// <summary>
        /// Throws instead of returning null, so callers such as GetAllCentralPrintObjects4TableView
        /// can read the user's organisation without checking.
        /// </summary>
        private User GetCurrentUser()
        {
            var user = World.Instance.CurrentUser;
            if (user == null)
                throw new InvalidOperationException("no valid user logged in.");
            return user;
        }

        /// <summary>
        /// Parses the item's ServiceGUID text into a Guid and asks ServiceManager for the print
        /// client under that id. A null or malformed string makes the Guid constructor throw. That
        /// and any lookup failure surface as CentralPrintException, while a null result is passed
        /// through for callers to test.
        /// </summary>
        private IPrintClientService GetShowableService(string ServiceGUID)
        {
            try
            {
                return ServiceManager.GetService<IPrintClientService>(new Guid(ServiceGUID));
            }
            catch (Exception ex)
            {
                throw new CentralPrintException("Service is not showable", ex);
            }
        }

        /// <summary>
        /// Shows the commentary dialog modally. On OK the dialog's ResultObject replaces the item;
        /// on any other result the item passed in is returned unchanged.
        /// </summary>
        internal CentralPrintItem CentralPrintEditCommentar(CentralPrintItem cpdObject)
        {
            DialogResult result;
            using (CentralPrintCommentarForm dialog = new CentralPrintCommentarForm(_CurrentWindow, cpdObject))
            {
                result = dialog.ShowDialog(_CurrentWindow);
                if (result.Equals(DialogResult.OK))
                    cpdObject = dialog.ResultObject();
            }

            return cpdObject;
        }

        /// <summary>
        /// Opens the patient document only for a positive PatientID; a missing record service makes
        /// this a silent no-op.
        /// </summary>
        internal void ViewPatient(CentralPrintItem centralPrintObject)
        {
            if (centralPrintObject != null && centralPrintObject.PatientID > 0)
            {
                IPatientRecordService patientRecord = ServiceManager.GetService<IPatientRecordService>();
                if (patientRecord == null)
                    return;
                patientRecord.OpenPatientDocument(centralPrintObject.PatientID);
            }
        }

        /// <summary>
        /// Hands the item to the print client registered under its ServiceGUID so that client can
        /// display it. A null item or a missing client does nothing, and lookup failures propagate
        /// as CentralPrintException.
        /// </summary>
        internal void ShowDocument(CentralPrintItem centralPrintObject)
        {
            if (centralPrintObject == null)
                return;
            try
            {
                IPrintClientService showService = GetShowableService(centralPrintObject.ServiceGUID); 
                if (showService == null)
                    return;
                showService.ShowDocument(centralPrintObject);
            }
            catch (CentralPrintException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Completion callback that AsynchronPrintDocument hands to the print client. It relies on
        /// every non-null descriptor being a CentralPrintItem, which holds because
        /// AsynchronPrintDocument only sends CentralPrintItem arrays. An empty or null array
        /// returns before the settings result is cleared.
        /// </summary>
        private void RefreshCallBack(IPrintDocumentDescriptor[] args)
        {
            if (args == null || args.Length == 0)
                return;

            List<CentralPrintItem> refreshCPI = new List<CentralPrintItem>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] != null)
                {
                    //Cast back to CentralPrintItem because PrintClients can't access CentralPrintItem (circular depencies)
                    CentralPrintItem cpi = (CentralPrintItem)args[i];

                    // State transitions: a StackPrint item that printed moves to Printed and gets
                    // PrintDate stamped if it has properties. A StackPrint item that failed stays
                    // StackPrint. An item in any other state keeps that state but gets
                    // SuccessfulPrinted set to true. Example: a Printed item with
                    // SuccessfulPrinted false stays Printed with the flag now true.
                    if (cpi.CentralPrintState == CentralPrintStatus.StackPrint)
                    {
                        if (args[i].SuccessfulPrinted)
                        {
                            if (cpi.PrintProperties != null)
                            {
                                cpi.PrintProperties.PrintDate = DateTime.Now;
                            }
                            cpi.CentralPrintState = CentralPrintStatus.Printed;
                        }
                        else // docdescriptorobj Printed == false
                            cpi.CentralPrintState = CentralPrintStatus.StackPrint;
                    }
                    else
                        cpi.SuccessfulPrinted = true;
                    // Every non-null item is collected, failed ones included, so the save below
                    // writes back their state as well.
                    refreshCPI.Add(cpi);
                }
            }
            // Invoice dates are set before saving because SetPrintingDateForObjects reads
            // SuccessfulPrinted as set above. Failures are logged and shown to the user but not
            // rethrown, so the settings result is still cleared.
            try
            {
                if (refreshCPI.Count > 0)
                {
                    SetPrintingDateForObjects(refreshCPI.ToArray());
                    SaveCentralPrintObjects(refreshCPI.ToArray());
                }
            }
            catch (Exception ex)
            {
                Dorrezo.Common.Diagnostics.Log.Error(SR.CentralPrint_PrinterObject_NotActualised, ex);
                MessageDialog.ShowError(SR.CentralPrint_PrinterObject_NotActualised);
            }

            // Runs after every non-empty callback, whether the save succeeded or not.
            using (IPrintingSettingsService pss = ServiceManager.GetService<IPrintingSettingsService>())
            {
                if (pss != null)
                    pss.ClearCentralPrintSettingsResult();
            }
        }

        /// <summary>
        /// Batch print. Items are grouped by ServiceGUID so each print client receives one call.
        /// Example: a(S1), b(S2), c(S1) become S1:[a,c] and S2:[b], giving two
        /// AsynchronPrintDocument calls. The printer settings check runs once for the whole array
        /// before any group is queued. Nothing is printed if that check returns false.
        /// </summary>
        internal void PrintDocument(CentralPrintItem[] centralPrintObjects, bool showSettings)
        {
            if (centralPrintObjects == null || centralPrintObjects.Length == 0)
                return;
            try
            {
                Dictionary<string, List<CentralPrintItem>> pooledObjects = new Dictionary<string, List<CentralPrintItem>>();
                foreach (CentralPrintItem cpd in centralPrintObjects)
                {
                    if (cpd != null)
                    {
                        // A null ServiceGUID makes the dictionary throw, which ends the whole
                        // batch as a CentralPrintException from the outer catch.
                        if (!pooledObjects.ContainsKey(cpd.ServiceGUID))
                            pooledObjects.Add(cpd.ServiceGUID, new List<CentralPrintItem>());
                        pooledObjects[cpd.ServiceGUID].Add((cpd));
                    }
                }
                if (pooledObjects != null && pooledObjects.Count > 0)
                {
                    using (IPrintingSettingsService pss = ServiceManager.GetService<IPrintingSettingsService>())
                    {
                        if (pss != null)
                        {
                            if (CheckCentralPrintPrinterSettings(pss, centralPrintObjects, showSettings))
                            {
                                // A CentralPrintException from one group does not stop the
                                // remaining groups; only the last one is kept and rethrown after
                                // the loop. Any other exception leaves the loop at once. Both end
                                // up wrapped with SR.PrinterFailed by the outer catch. Because
                                // printing itself runs on a pool thread, these exceptions come
                                // from validation and client lookup, not from the print job.
                                CentralPrintException printFailure = null;
                                foreach (string serviceGuid in pooledObjects.Keys)
                                {
                                    List<CentralPrintItem> currItems = pooledObjects[serviceGuid];
                                    if (currItems != null && currItems.Count > 0)
                                    {
                                        try
                                        {
                                            AsynchronPrintDocument(serviceGuid, currItems.ToArray(), false);
                                        }
                                        catch (CentralPrintException cpe)
                                        {
                                            printFailure = cpe;
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                                if (printFailure != null)
                                    throw printFailure;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CentralPrintException(SR.PrinterFailed, ex);
            }
        }

        /// <summary>
        /// Single-item print or preview. The settings dialog is offered only when not previewing
        /// and printSetting is true. Example: preview true with printSetting true gives false, so
        /// only a standard printer profile is required.
        /// </summary>
        internal void PrintDocument(CentralPrintItem centralPrintObject, bool preview, bool printSetting)
        {
            if (centralPrintObject == null)
                return;
            try
            {
                using (IPrintingSettingsService pss = ServiceManager.GetService<IPrintingSettingsService>())
                {
                    if (pss != null && CheckCentralPrintPrinterSettings(pss, new IPrintDocumentDescriptor[] { centralPrintObject }, (!preview & printSetting)))
                    {
                        AsynchronPrintDocument(centralPrintObject.ServiceGUID, new CentralPrintItem[] {centralPrintObject}, preview);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CentralPrintException(SR.PrinterFailed, ex);
            }
        }

        /// <summary>
        /// With showSettings, one FormIdentity is collected per document and the dialog's answer is
        /// returned. Without it, printing is allowed only if a standard printer profile exists. A
        /// false result makes both PrintDocument overloads return without printing or raising an
        /// error.
        /// </summary>
        private bool CheckCentralPrintPrinterSettings(IPrintingSettingsService pps, IPrintDocumentDescriptor[] documents, bool showSettings)
        {
            bool result = false;
            if (showSettings)
            {
                List<FormIdentity> identities = new List<FormIdentity>();
                Array.ForEach(documents, item =>
                {
                    identities.Add(pps.GetFormIdentityByDocumentDescriptor(item));
                });
                result = pps.ShowCentralPrintPrinterSettingsDialog(identities.ToArray());
            }
            else if (pps.GetStandardPrinterProfile(null) != null)
                result = true;

            return result;
        }
        /// <summary>
        /// Validates the input and resolves the print client on the calling thread, so those errors
        /// reach the caller synchronously. The actual print call then runs on the thread pool.
        /// </summary>
        private void AsynchronPrintDocument(string serviceGuid, CentralPrintItem[] items, bool printPreview)
        {
            if (items == null || items.Length == 0)
                throw new Exception("items to print are null");
            IPrintClientService showService = GetShowableService(serviceGuid);
            if (showService == null)
                throw new CentralPrintException("service to print not found");


            // Captured before queuing because SynchronizationContext.Current belongs to the
            // calling thread. The print client receives it to marshal back, and the catch below
            // uses it to show errors.
            System.Threading.SynchronizationContext guiContext = System.Threading.SynchronizationContext.Current;
            try
            {
                // The surrounding try covers only the queuing call. Exceptions thrown later inside
                // the work item are not caught here.
                System.Threading.ThreadPool.QueueUserWorkItem((object c) =>
                {
                    // Both cultures are set so that formatting and resource lookup on the worker
                    // thread use the application culture.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = AppRuntime.AppCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = AppRuntime.AppCulture;

                    // The preview overload is used only for exactly one item. A preview request
                    // with several items goes through the batch overload, which takes no preview
                    // flag.
                    if (printPreview && items.Length == 1)
                    {
                        showService.PrintDocument(items[0], printPreview, guiContext, RefreshCallBack);
                        return;
                    }
                    showService.PrintDocument(items, guiContext, RefreshCallBack);
                });
            }
            catch (Exception tex)
            {

                // Shows the error synchronously on the captured GUI context, with the exception
                // formatted into SR.PrinterFailed.
                guiContext.Send((object c) => { MessageDialog.ShowError(string.Format(SR.PrinterFailed, tex)); }, null);
            }
        }

        /// <summary>
        /// Queues a descriptor without content. The duplicate check may ask the user first and
        /// returns early if they decline. The descriptor must actually be a CentralPrintItem; the
        /// cast failure otherwise becomes a CentralPrintException. It is reset to StackPrint and
        /// unprinted, then saved.
        /// </summary>
        public void Put2CentralPrint(IPrintDocumentDescriptor document)
        {
            try
            {
                if (!AllowImputDocumentDescriptorIntoCentralPrint(document))
                    return;

                //CentralPrintItem conversion because of interface properties
                CentralPrintItem cpi = CreateCentralPrintObject((CentralPrintItem)document);
                CentralPrintItem[] cpis = new CentralPrintItem[] { cpi };
                cpis = SaveCentralPrintObjects(cpis);
            }
            catch (Exception ex)
            {
                throw new CentralPrintException("save CentralPrintObject failed", ex);
            }
        }

        /// <summary>
        /// Same flow as the single-argument overload, plus the given properties attached after a
        /// cast to CentralPrintProperties.
        /// </summary>
        public void Put2CentralPrint(IPrintDocumentDescriptor printDocumentObject, IPrintDocumentProperties printProperties)
        {
            try
            {
                if (!AllowImputDocumentDescriptorIntoCentralPrint(printDocumentObject))
                    return;

                //CentralPrintItem conversion because of interface properties
                CentralPrintItem cpi = CreateCentralPrintObject((CentralPrintItem)printDocumentObject);
                cpi.PrintProperties = (CentralPrintProperties)printProperties;
                CentralPrintItem[] cpis = new CentralPrintItem[] { cpi };
                cpis = SaveCentralPrintObjects(cpis);
            }
            catch (Exception ex)
            {
                throw new CentralPrintException("save CentralPrintObject failed", ex);

            }
        }

        /// <summary>
        /// Same duplicate check and reset, but the item is stored together with its raw content
        /// bytes in one service call.
        /// </summary>
        public void Put2CetralPrintWithContent(IPrintDocumentDescriptor printDocumentObject, byte[] content)
        {
            try
            {
                if (!AllowImputDocumentDescriptorIntoCentralPrint(printDocumentObject))
                    return;

                //CentralPrintItem conversion because of interface properties
                CentralPrintItem cpd = CreateCentralPrintObject((CentralPrintItem)printDocumentObject);
                SaveCentralPrintItemWithContent(cpd, content);
            }
            catch (Exception ex)
            {
                throw new CentralPrintException("save CentralPrintObject failed", ex);
            }
        }

        /// <summary>
        /// Descriptors that are not already CentralPrintItem instances are copied into new items
        /// before the service is asked for their contents. Null or empty input, a missing service
        /// and service errors all surface as CentralPrintException.
        /// </summary>
        public IPrintDocumentDescriptorContent[] GetContentsForPrintDocumentDescriptors(IPrintDocumentDescriptor[] printDocumentObjects)
        {
            try
            {
                if (printDocumentObjects == null || printDocumentObjects.Length == 0)
                    throw new CentralPrintException("CentralPrintItem is Null or empty");

                using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService>())
                {
                    if (service == null)
                        throw new ArgumentNullException("Service not initialized!");

                    var ret = Array.ConvertAll(printDocumentObjects, ConvertDescriptorToCentralPrintItem);
                    if (ret == null)
                        return null;

                    return service.GetContentsForCentralPrintDocuments(ret);
                }
            }
            catch (Exception ex)
            {
                throw new CentralPrintException("save CentralPrintObject failed", ex);
            }
        }

        /// <summary>
        /// Returns the same instance when the descriptor is already an item. Otherwise the
        /// descriptor's fields are copied into a new item, leaving CentralPrintState and
        /// PrintProperties at their defaults. Null maps to null.
        /// </summary>
        private CentralPrintItem ConvertDescriptorToCentralPrintItem(IPrintDocumentDescriptor descriptor)
        {
            if (descriptor == null)
                return null;

            CentralPrintItem item = descriptor as CentralPrintItem;
            if (item == null)
            {
                item = new CentralPrintItem();
                item.DocumentID = descriptor.DocumentID;
                item.DocumentName = descriptor.DocumentName;
                item.DocumentType = descriptor.DocumentType;
                item.DocumentTypeCaption = descriptor.DocumentTypeCaption;
                item.DocumentVersion = descriptor.DocumentVersion;
                item.OptionalKey = descriptor.OptionalKey;
                item.PatientID = descriptor.PatientID;
                item.ScheinId = descriptor.ScheinId;
                item.ServiceGUID = descriptor.ServiceGUID;
                item.SuccessfulPrinted = descriptor.SuccessfulPrinted;
            }
            return item;
        }

        /// <summary>
        /// Decides whether a descriptor may enter the queue. It allows entry when the descriptor is
        /// null, when no form identity matches, or when the queue is empty. A queued item matches
        /// when it has the same DocumentID and its DocumentType and DocumentVersion combine to the
        /// form's FormularUniqueName. Only the first match is asked about: any answer but No allows
        /// entry, No rejects it.
        /// </summary>
        private bool AllowImputDocumentDescriptorIntoCentralPrint(IPrintDocumentDescriptor printDocumentObject)
        {
            if (printDocumentObject == null)
                return true;
            bool result = true;
            FormIdentity fi = GetFormIdentityForPrintDocumentDescriptor(printDocumentObject);
            if (fi == null)
                return true;
            // Uses the same organisation-scoped and type-filtered list as the table view, so the
            // duplicate check sees only what that view would show.
            CentralPrintItem[] cpis = GetAllCentralPrintObjects4TableView();
            if (cpis == null || cpis.Length == 0)
                return true;
            foreach (CentralPrintItem cpiIt in cpis)
            {
                if (cpiIt.DocumentID == printDocumentObject.DocumentID &&
                    (cpiIt.DocumentType + cpiIt.DocumentVersion).Equals(fi.FormularUniqueName))
                {
                    result = true;
                    if (MessageDialog.YesNo(AppRuntime.MainWindow, SR.PrescriptionExistInCentralPrint) != DialogResult.No)
                        break;
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Finds the form identity whose FormularUniqueName equals the descriptor's combined
        /// DocumentType and DocumentVersion. The first match wins, and null is returned when there
        /// is none or the list is empty.
        /// </summary>
        private FormIdentity GetFormIdentityForPrintDocumentDescriptor(IPrintDocumentDescriptor printDocumentObject)
        {
            if (printDocumentObject == null)
                return null;

            var key = printDocumentObject.DocumentType + printDocumentObject.DocumentVersion;

            FormIdentity fi = null;
            FormIdentity[] fis = null;

            using (IPrintingSettingsService pss = ServiceManager.GetService<IPrintingSettingsService>())
            {
                fis = pss.GetFormIdentities(true);
                if (fis == null || fis.Length == 0)
                    return null;

                foreach (FormIdentity fiIt in fis)
                {
                    if (fiIt.FormularUniqueName.Equals(key))
                    {
                        fi = fiIt;
                        break;
                    }
                }
            }
            return fi;
        }

        /// <summary>
        /// Keeps a single central print window. An existing layout document under the key is
        /// brought to the front; otherwise a new CentralPrintDocument bound to this service is
        /// created under the same key. Both string literals must stay identical for the lookup to
        /// find the window.
        /// </summary>
        public void HandleShowCentralPrint(object sender, CommandEventArgs e)
        {
            try
            {
                var doc = AppRuntime.LayoutManager.FindDocument("Druckauftragsverwaltung");
                if (doc != null)
                {
                    doc.ChildWindow.BringToFront();
                    return;
                }

                CentralPrintDocument centralPrintwindow = new CentralPrintDocument(this);
                AppRuntime.LayoutManager.CreateChildWindow(centralPrintwindow, "Druckauftragsverwaltung");
            }
            catch (Exception ex)
            {
                throw new CentralPrintException(ex.Message);
            }
        }

        /// <summary>
        /// Modifies and returns the same instance, so the caller's descriptor object itself is
        /// reset to unprinted StackPrint.
        /// </summary>
        private CentralPrintItem CreateCentralPrintObject(CentralPrintItem centralPrintObject)
        {
            centralPrintObject.SuccessfulPrinted = false;
            centralPrintObject.CentralPrintState = CentralPrintStatus.StackPrint;

            return centralPrintObject;
        }

        /// <summary>
        /// Returns a new properties object with PrintRange, Copies and Comment set from the
        /// arguments.
        /// </summary>
        private CentralPrintProperties CreateCentralPrintProperties(string printRange, string comment, int copies, int numberOfPages)
        {
            CentralPrintProperties cpp = new CentralPrintProperties();
            if (cpp == null)
                return null;
            cpp.PrintRange = printRange;
            cpp.Copies = copies;
            cpp.Comment = comment;
            return cpp;
        }

        /// <summary>
        /// Returns the array the service hands back after saving. Empty input, a missing service
        /// and service errors all become CentralPrintException carrying only the original message.
        /// </summary>
        internal CentralPrintItem[] SaveCentralPrintObjects(CentralPrintItem[] centralPrintObjects)
        {
            try
            {
                if (centralPrintObjects == null || centralPrintObjects.Length == 0)
                    throw new CentralPrintException("CentralPrintItem array is Null or empty");

                using (Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService>())
                {
                    if (service == null)
                        throw new ArgumentNullException("Service not initialized!");

                    return service.SaveCentralPrintObject(centralPrintObjects);
                }
            }
            catch (Exception ex)
            {
                throw new CentralPrintException(ex.Message);
            }
        }

        /// <summary>
        /// Static counterpart for one item with content. It follows the same error rules as
        /// SaveCentralPrintObjects.
        /// </summary>
        private static CentralPrintItem SaveCentralPrintItemWithContent(CentralPrintItem item, byte[] content)
        {
            try
            {
                if (item == null)
                    throw new CentralPrintException("CentralPrintItem is Null or empty");

                using (Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService>())
                {
                    if (service == null)
                        throw new ArgumentNullException("Service not initialized!");

                    return service.SaveCentralPrintDocumentWithContent(item, content);
                }
            }
            catch (Exception ex)
            {
                throw new CentralPrintException(ex.Message);
            }
        }

        /// <summary>
        /// Applies only to items that printed successfully, have a non-zero DocumentID and have a
        /// DocumentTypeCaption containing either of the two checked words. Other items are left
        /// untouched. Both services must be available, otherwise nothing happens. Empty input
        /// throws, which RefreshCallBack avoids by checking the count first.
        /// </summary>
        internal void SetPrintingDateForObjects(CentralPrintItem[] centralPrintObjects)
        {
            if (centralPrintObjects == null || centralPrintObjects.Length == 0)
                throw new CentralPrintException("CentralPrintItem array is Null or empty");

            foreach (CentralPrintItem cp in centralPrintObjects)
            {
                if (cp.SuccessfulPrinted && cp.DocumentID != 0)
                {
                    if(cp.DocumentTypeCaption.Contains("Rechnung") || cp.DocumentTypeCaption.Contains("Mahnung"))
                    {
                        
                        IPrivateLiquidationService pLS = ServiceManager.GetService<IPrivateLiquidationService>();
                        IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();

                        if(pLS != null && patientRecordService != null)
                        {
                            Beo.Phr.PatientRecordEntry pre = patientRecordService.GetPatientRecordEntryById(cp.DocumentID, null);
                            if (pre != null)
                            {
                                // The entry detail is cast directly to InvoiceExtended. When
                                // called from RefreshCallBack, a detail of another type throws and
                                // is logged and reported there.
                                Beo.Accounting.PrivateLiquidation.InvoiceExtended invoiceDetail = (Beo.Accounting.PrivateLiquidation.InvoiceExtended)pre.EntryDetail;
                                if (invoiceDetail != null)
                                {
                                    // The invoice is updated and written first, then the entry's
                                    // display texts are regenerated from it, so the saved texts
                                    // show the new date and state. Invoices not in StackPrint keep
                                    // their state but still get the new print date.
                                    invoiceDetail.PrintDate = DateTime.Now;
                                    if(invoiceDetail.State == Beo.Accounting.PrivateLiquidation.InvoiceState.StackPrint)
                                        invoiceDetail.State = Beo.Accounting.PrivateLiquidation.InvoiceState.Printed;

                                    pLS.InvoiceToDB(invoiceDetail, Beo.Accounting.PrivateLiquidation.InvoiceDataTo.UpdateDetailDataOnly);

                                    pre.DetailText = invoiceDetail.ToPatientRecordString();
                                    pre.DetailTextShort = invoiceDetail.ToPatientRecordStringShort();

                                    patientRecordService.SaveEntry(pre, null);
                                }
                            }
                        }

                    }
                }

            }
            
        }

        /// <summary>
        /// Lists queue items for the current user's organisation; throws if no user is logged in.
        /// </summary>
        internal CentralPrintItem[] GetAllCentralPrintObjects4TableView()
        {
            User currentUser = GetCurrentUser();
            long orgId = currentUser.Organisation.ID;

            using (Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService>())
            {
                if (service == null)
                    throw new ArgumentNullException("Service not initialized!");

                var ret = service.GetAllCentralPrintObjects4TableView(orgId);

                if ((int)currentUser.Type == 255)
                // we need user 255 to view entries without patient connections(e.g. pharmacy)
                {
                    // The whole list is replaced by the filtered result, so such users see no
                    // items that have a patient, and may receive null instead of an array.
                    ret = ViewCentrylPrintEntriesByAdmin(ret);
                }

                return ret;
            }
        }

        /// <summary>
        /// Unlike the table view, this applies no organisation or user-type filter.
        /// </summary>
        public CentralPrintItem[] GetAllCentralPrintObjects4Patient(long patientId)
        {
            using (Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService>())
            {
                if (service == null)
                    throw new ArgumentNullException("Service not initialized!");

                return service.GetAllCentralPrintObjects4Patient(patientId);
            }
        }

        /// <summary>
        /// Keeps only items with PatientID of zero or less. Example: PatientIDs [0, 12, -1] give
        /// [0, -1]. It returns null rather than an empty array when nothing matches; null or empty
        /// input is returned unchanged.
        /// </summary>
        private CentralPrintItem[] ViewCentrylPrintEntriesByAdmin(CentralPrintItem[] items)
        {
            // only currenly signed user can see invoices without patient connections in central print
            // users other than administrator can't see it.
            if (items == null || items.Length == 0)
                return items;
            List<CentralPrintItem> retValue = new List<CentralPrintItem>();
            foreach (CentralPrintItem item in items)
            {
                if (item.PatientID <= 0)
                    retValue.Add(item);
            }
            if (retValue.Count > 0)
                return retValue.ToArray();
            return null;
        }

        /// <summary>
        /// Passes the array straight to the service and returns its success flag; no null or empty
        /// check is done here.
        /// </summary>
        internal bool RemoveCentralPrintObject(CentralPrintItem[] centralPrintObjects)
        {
            using (Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.Contract.ICentralPrintItemService>())
            {
                if (service == null)
                    throw new ArgumentNullException("Service not initialized!");

                return service.RemoveCentralPrintObjects(centralPrintObjects);
            }
        }

        public string Description
        {
            get { return "central Print area"; }
        }

        public void Initialize()
        {
            // nothing to do
        }

        public string Name
        {
            // Returns the full type name, since ToString is not overridden in this class.
            get { return ToString(); }
        }

        public Guid ServiceID
        {
            // A new Guid is built on each read, but it always compares equal by value.
            get { return new Guid("3C621718-F2D8-4d5e-86CD-E312E65B377B"); }
        }

        public void Shutdown()
        {
            // nothing to do
        }

        /// <summary>
        /// Only clears the owner window; afterwards CurrentWindow falls back to the active layout
        /// window.
        /// </summary>
        public void Dispose()
        {
            _CurrentWindow = null;
        }

        /// <summary>
        /// Refresh settings for the central print view, stored as workstation properties under the
        /// system path. Listeners are notified after a changed value has been persisted.
        /// </summary>
        internal static class CentralPrintViewConstants
        {

            const string _PropertyPath = "/System/CentralPrint/";
            const string _RefreshEnableProperty = "RefreshEnable";
            const string _RefreshRateProperty = "RefreshRate";

            internal static event EventHandler CentralPrintViewConstantsChanged;
            internal static bool RefreshEnable
            {
                get
                {
                    // Defaults to true when the property has never been stored.
                    return GetSystemPropertyContainer().GetBoolean(_RefreshEnableProperty, true);

                }
                set
                {
                    // An unchanged value returns early, so nothing is saved and no change event is
                    // raised. Otherwise the value is written, persisted, then announced.
                    if (RefreshEnable == value)
                        return;
                    IPropertyContainer propContainer = GetSystemPropertyContainer();
                    propContainer.SetBoolean(_RefreshEnableProperty, value);

                    AppRuntime.PropertyService.SaveProperties(propContainer);

                    OnCentralPrintViewConstantsChanged(EventArgs.Empty);

                }
            }

            internal static int RefreshRate
            {
                get
                {
                    // Defaults to 30 when the property has never been stored.
                    return GetSystemPropertyContainer().GetInt32(_RefreshRateProperty, 30);

                }
                set
                {
                    // Same early return as RefreshEnable: only a real change is saved and
                    // announced.
                    if (RefreshRate == value)
                        return;
                    IPropertyContainer propContainer = GetSystemPropertyContainer();
                    propContainer.SetInt32(_RefreshRateProperty, value);

                    AppRuntime.PropertyService.SaveProperties(propContainer);

                    OnCentralPrintViewConstantsChanged(EventArgs.Empty);

                }
            }

            /// <summary>
            /// Each get and set fetches a fresh container at the workstation path built from
            /// _PropertyPath, so the values are not cached here.
            /// </summary>
            private static IPropertyContainer GetSystemPropertyContainer()
            {
                // read path
                return AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(_PropertyPath), false);
            }

            /// <summary>
            /// Raised with a null sender because the class is static. The null check skips the call
            /// when there are no subscribers.
            /// </summary>
            private static void OnCentralPrintViewConstantsChanged(EventArgs e)
            {
                if (CentralPrintViewConstantsChanged != null)
                    CentralPrintViewConstantsChanged(null, e);
            }
        }
    }
}
