using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Module.Lab.Phr;
using Dorrezo.Evlerio.Module.Lab.Phr.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange;
using Dorrezo.Evlerio.Services.Legacy.Contract.Lab;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using ILabService = Dorrezo.Evlerio.Services.Legacy.Contract.Lab.ILabService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// Provides Lab functionallity for Evlerio.
    /// </summary>
    public class LabService : Dorrezo.Evlerio.Client.Services.ILabService, IPrintClientService, IDisposable
    {

        #region private fields

        /// <summary>
        /// _ValHelper and _LabHelper are set in the constructor. The two backend services are
        /// resolved once when the instance is created. All four are cleared by Dispose, so the
        /// instance must not be used after that.
        /// </summary>
        private ValidationHelper _ValHelper;
        private LabHelper _LabHelper;

        private IScheinManagementService _ScheinMngmtService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();

        private ILeistungsvergabeService _LeistungsService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();


        #endregion

        #region constructor

        public LabService()
        {
            _ValHelper = new ValidationHelper();
            _LabHelper = LabHelper.GetInstance();
        }

        #endregion


        #region public methods

        #region startet sub-views

        /// <summary>
        /// Zeigt die Ansicht zur Verwaltung von Laboruntersuchungen für Evlerio für
        /// einen bereits vorhanden Datensatz.
        /// </summary>
        /// <param name="order">Auftrag, der editiert werden soll.</param>
        public void OpenSubViewForLab(Order order)
        {
            // Internal labs open the result dialog modally over the main window. External labs
            // open the PHR order view. A null order or an order without a lab does nothing.
            if (order != null)
            {
                if (order.Lab != null)
                {
                    if (order.Lab.Internal)
                    {
                        LabResultDialog dialog = new LabResultDialog(order);

                        dialog.ShowDialog(AppRuntime.MainWindow);
                    }
                    else
                    {
                        PhrOrderController phrController = new PhrOrderController();
                        phrController.OpenPhrOrderView(order);
                    }
                }
            }
        }

        /// <summary>
        /// Zeigt die Ansicht zur Verwaltung von Laboruntersuchungen für Evlerio für
        /// einen bereits vorhanden Datensatz.
        /// Der Datensatz wird über die uebergebene ID geladen
        /// </summary>
        /// <param name="orderId">OrderID des Datensatzes der editiert werden soll.</param>
        public void OpenSubViewForLab(long orderId)
        {
            // LoadOrder returns null or an empty Order when loading fails. An empty Order has no
            // Lab, so in that case nothing opens.
            Order order = LoadOrder(orderId);
            if (order != null)
            {
                if (order.Lab != null)
                {
                    if (order.Lab.Internal)
                    {
                        LabResultDialog dialog = new LabResultDialog(order);

                        dialog.ShowDialog(AppRuntime.MainWindow);
                    }
                    else
                    {
                        PhrOrderController phrController = new PhrOrderController();
                        phrController.OpenPhrOrderView(order);
                    }
                }
            }
        }

        /// <summary>
        /// Zeigt die Ansicht für den Laborschein.
        /// </summary>
        public void OpenSubViewForLabSlip()
        {
            PhrLabSlipController phrLabSlipController = new PhrLabSlipController();
            phrLabSlipController.OpenPhrLabSlipView();
            phrLabSlipController.SetFocusToGrid();
        }

        public void OpenDialogForInternalLabOrder()
        {
            List<Laboratory> laboratories = new List<Laboratory>();

            laboratories = LoadLabList();

            #region clean up list, collect internal labs
            if (laboratories != null)
            {
                // Only internal labs with at least one test ident count. The dialog opens only
                // when at least one such lab exists, and it is started without an order.
                laboratories.RemoveAll(p => p.Internal == false || p.TestIdents == null || p.TestIdents.Count == 0);
            }

            if (laboratories == null ||
                laboratories.Count == 0)
            {
                MessageDialog.ShowInformation("Sie müssen erst ein internes Labor anlegen");
                return;
            }
            #endregion

            #region open dialog with internal lab
            LabResultDialog dialog = new LabResultDialog(null);
            dialog.ShowDialog(AppRuntime.MainWindow);
            #endregion
        }

        #endregion

        #region Laboratory
        /// <summary>
        /// Löscht ein vorhandenes Labor.
        /// </summary>
        /// <param name="pLabID">Zu löschendes Labor</param>
        public void DeleteLab(long pLabID)
        {
            // The backend wrappers below share one pattern: a service is resolved and disposed per
            // call, and any exception is shown as an error over the active sub view and swallowed.
            // Callers therefore get a default (null, false or an empty object) instead of an
            // exception.
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    labService.DeleteLab(pLabID);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
        }

        /// <summary>
        /// Sichert eine Laborart.
        /// </summary>
        /// <param name="pLaboratory">Zu sichernde Laborart</param>
        /// <returns>Gibt im Erfolgsfall die ID der Laborart zurück; andernfalls wird Null zurückgegeben.</returns>
        public long? SaveLab(Laboratory pLaboratory)
        {
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    long labID = labService.SaveLab(pLaboratory);
                    // The new ID is written back into the passed object only on success, so a
                    // failed save leaves LabID unchanged.
                    pLaboratory.LabID = labID;
                    return labID;
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Lädt eine Laborart mit den zugehörigen Daten für die übergebene Laborart-ID.
        /// </summary>
        /// <param name="pLabId">ID der Laborart</param>
        /// <returns>Bei Erfolg ein evtl. leeres, aber niemals <see cref="null" /> gefülltes Laboratory Objekt</returns>
        public Laboratory LoadLab(long pLabId)
        {
            // On error the placeholder new Laboratory is returned, but a null result from the
            // backend is passed through unchanged.
            Laboratory laboratory = new Laboratory();
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    laboratory = labService.LoadLab(pLabId);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return laboratory;
        }

        /// <summary>
        /// Lädt eine Liste von Laborarten ohne die zugehörigen Daten.
        /// </summary>
        /// <returns>Bei Erfolg ein evtl. leeres, aber niemals <see cref="null" /> gefüllte List<Laboratory> Objekt</returns>
        public List<Laboratory> LoadLabList()
        {
            List<Laboratory> laboratories = new List<Laboratory>();
            try
            {
                using (ILabService evlerioLabService = ServiceManager.GetService<ILabService>())
                {
                    laboratories = evlerioLabService.LoadLabList();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return laboratories;
        }

        /// <summary>
        /// Lädt eine Liste von Laborarten ohne die zugehörigen Daten.
        /// </summary>
        /// <returns>Bei Erfolg ein evtl. leeres, aber niemals <see cref="null" /> gefüllten List<Laboratory> Objekt</returns>
        public List<Laboratory> LoadLabListForCostCenter(long pCostCenterID)
        {
            List<Laboratory> laboratories = new List<Laboratory>();
            try
            {
                using (ILabService evlerioLabService = ServiceManager.GetService<ILabService>())
                {
                    laboratories = evlerioLabService.LoadLabListForCostCenter(pCostCenterID);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return laboratories;
        }

        #endregion

        #region Order

        /// <summary>
        /// Sichert einen Labor-Auftrag.
        /// </summary>
        /// <param name="pOrder">Zu sichernder Labor-Auftrag</param>
        /// <returns>Gibt im Erfolgsfall die ID des Labor-Auftrags zurück; andernfalls wird Null zurückgegeben.</returns>
        public long? SaveOrder(Order pOrder)
        {
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    long orderID = labService.SaveOrder(pOrder);
                    // OrderID is written back only on success, just as in SaveLab.
                    pOrder.OrderID = orderID;
                    return orderID;
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return null;
        }

        /// <summary>
        /// löscht einen vorhandenen Auftrag
        /// </summary>
        /// <param name="orderId">Datenbank ID</param>
        public void DeleteOrder(long orderId)
        {
            PhrOrderController phrController = new PhrOrderController();
            phrController.DeleteOrder(orderId);
        }

        /// <summary>
        /// Sucht mit Hilfe der gefüllten Suchkriterien.
        /// </summary>
        /// <param name="pCriteria">OrderSearchCriteria, welche gefülltes Objekt Kriterien enthält, die als  erfüllt anzusehen sind.</param>
        /// <returns>Bei Erfolg ein evtl. leeres, aber niemals <see cref="null" /> gefüllten List<Order> Objekt</returns>
        public List<Order> LoadOrderList(OrderSearchCriteria pCriteria)
        {
            List<Order> orders = new List<Order>();
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    orders = labService.LoadOrderList(pCriteria);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return orders;
        }

        /// <summary>
        /// Lädt einen Labor-Auftrag mit den zugehörigen Daten für die übergebene Order-ID.
        /// </summary>
        /// <param name="pOrderId">ID des Labor-Auftrags</param>
        /// <returns>Bei Erfolg ein evtl. leeres, aber niemals <see cref="null" /> gefülltes Order Objekt</returns>
        public Order LoadOrder(long pOrderId)
        {
            Order order = new Order();
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    order = labService.LoadOrder(pOrderId);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return order;
        }

        /// <summary>
        /// Lädt die Daten eines Laborscheins für die übergebene Anfrage.
        /// </summary>
        /// <param name="r">Anfrage für den Laborschein.</param>
        /// <returns>Die Daten des Laborscheins oder Null im Fehlerfall</returns>
        public LabSlipData LoadLabSlip(LabSlipRequest r)
        {
            LabSlipData labSlip = null;
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    labSlip = labService.LoadLabSlip(r);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return labSlip;
        }

        #endregion

        #region Finding

        /// <summary>
        /// Sichert ein Befund.
        /// </summary>
        /// <param name="pFinding">Zu sichernder Befund</param>
        /// <returns>Gibt immer Null zurück.</returns>
        public long? SaveFinding(Finding pFinding)
        {
            // The backend result is discarded, so callers always get null, whether the save worked
            // or not.
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    labService.SaveFinding(pFinding);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return null;
        }

        public void SaveFindingList(List<Finding> pFindingList)
        {
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    labService.SaveFindingList(pFindingList);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
        }

        public List<Finding> LoadUnmappedFindingList(long pCostCenterID)
        {
            List<Finding> findings = new List<Finding>();
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    findings = labService.LoadUnmappedFindingList(pCostCenterID);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
            return findings;
        }

        /// <summary>
        /// Lädt alle Voerhanden Datum an denen Befunde erstellt werden
        /// </summary>
        /// <param name="pCostCenterID">Kostenstellen ID</param>
        /// <returns></returns>
        public List<DateTime> GetImportDates(long pCostCenterID)
        {
            List<DateTime> dates = new List<DateTime>();
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    dates = labService.GetImportDates(pCostCenterID);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
            return dates;
        }

        public List<Finding> LoadFindingList(long pCostCenterID, DateTime date)
        {
            List<Finding> findings = new List<Finding>();
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    findings = labService.LoadFindingList(pCostCenterID, date);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return findings;
        }

        public void DeleteFinding(Order order, Finding pFinding, bool pScheinAccounted)
        {
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    labService.DeleteFinding(order, pFinding, pScheinAccounted);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
        }

        #endregion
        #endregion

        #region ILabService Members

        public string Description
        {
            get { return "Service providing functionality for Laboratory and LdtImport'"; }
        }

        public void Initialize()
        {
            //do nothing
        }

        public string Name
        {
            get { return "LabService"; }
        }

        public Guid ServiceID
        {
            get { return new Guid("CF418EBB-842E-416d-93DA-1B9B52ECD792"); }
        }

        public void Shutdown()
        {
            //do nothing
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the LabService.
        /// </summary>
        public void Dispose()
        {
            _ValHelper = null;
            _LabHelper = null;

            _ScheinMngmtService = null;
            _LeistungsService = null;
        }

        #endregion


        #region IPrintClientService Members

        public void PrintDocument(IPrintDocumentDescriptor[] printDocuments, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            Guard.ArgumentNotNull(printDocuments, "printDocuments");
            Guard.ArgumentNotNull(printDocumentDelegate, "printDocumentDelegate");

            try
            {
                for (int i = 0; i < printDocuments.Length; i++)
                {
                    try
                    {
                        printDocuments[i] = PrintDocumentInternal(printDocuments[i], false, context);
                    }
                    catch (InvalidOperationException e)
                    {
                        // An exception is never null in a catch, so this rethrow never runs.
                        // InvalidOperationException from one document is swallowed and printing
                        // continues with the next, while that slot keeps its original descriptor.
                        if (e == null)
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // The callback always runs, even when another exception escapes, and it receives
                // the array with whatever descriptors were replaced so far.
                printDocumentDelegate(printDocuments);
            }
        }

        public void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context,
                                  DocumentsPrintedDelegate printDocumentDelegate)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(printDocument,
                                             "printDocument");
            Dorrezo.Common.Guard.ArgumentNotNull(printDocumentDelegate,
                                             "printDocumentDelegate");

            try
            {
                printDocument = PrintDocumentInternal(printDocument,
                                                      showPreview,
                                                      context);
            }
            catch (InvalidOperationException e)
            {
                if (e == null)
                {
                    throw;
                }
            }
            finally
            {
                printDocumentDelegate(new IPrintDocumentDescriptor[] { printDocument });
            }
        }

        public void ShowDocument(IPrintDocumentDescriptor document)
        {
            Guard.ArgumentNotNull(document, "printDocument");

            // DocumentID is used as an order ID, so printed documents are reopened as their lab
            // order.
            OpenSubViewForLab(document.DocumentID);
        }

        #region private methods

        private IPrintDocumentDescriptor PrintDocumentInternal(IPrintDocumentDescriptor printDocument,
                                            bool showPreview, SynchronizationContext context)
        {
            Guard.ArgumentNotNull(printDocument,
                                             "printDocument");

            // Send runs the print synchronously on the given context (normally the UI thread), so
            // the delegate's result is assigned before the return. A null context throws.
            context.Send(
                delegate
                {
                    using (PhrOrderController phrController = new PhrOrderController())
                    {
                        printDocument = phrController.PrintPhrFindings(printDocument, showPreview, false);
                    }
                },
                printDocument);

            return printDocument;
        }


        #endregion
        #endregion

        #region LabService Members - PhrOrder

        #region DataAccess
        /// <summary>
        /// Löscht einen vorhandenen Order.
        /// </summary>
        /// <param name="pOrder">Zu löschendener Order.</param>
        public void DeleteOrder(Order pOrder)
        {
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    labService.DeleteOrder(pOrder);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
        }

        /// <summary>
        /// Lädt den ältesten Order für die Laboratory-ID.
        /// </summary>
        /// <param name="pLabID">ID des Labors</param>
        /// <returns>Bei Erfolg ein evtl. leeres, aber niemals <see cref="null" /> gefülltes Order Objekt</returns>
        public Order LoadOldestOrderForLab(long pLabID)
        {
            Order order = new Order();
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    order = labService.LoadOldestOrder(pLabID);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return order;
        }

        /// <summary>
        /// Prüft, ob zu einem Labor Befunde vorhanden sind.
        /// </summary>
        /// <param name="pLabID">ID des zu prüfenden Labors.</param>
        /// <returns>Bool gibt TRUE zurück, wenn zu dem Labor Befunde vorhanden sind.</returns>
        public bool HasLabFindings(long pLabID)
        {
            bool b = false;
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    b = labService.HasLabFindings(pLabID);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
            return b;
        }

        /// <summary>
        /// Maps the data package.
        /// </summary>
        /// <param name="pLabs">Liste mit verfügbaren <see cref="Laboratory" />en.</param>
        /// <param name="pDataPackageHeader">Header des Datenpakets.</param>
        /// <returns>Der zugeordnete Header des Datenpakets oder Null im Fehlerfall</returns>
        public DataPackageHeader MapDataPackage(List<Laboratory> pLabs, DataPackageHeader pDataPackageHeader)
        {
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    return labService.MapDataPackage(pLabs, pDataPackageHeader);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Speichert die übergebene Datenpackage.
        /// </summary>
        /// <param name="pLab">Labor</param>
        /// <param name="pPackageHeader">Header des Datenpakets.</param>
        /// <returns>Long? gibt die Daten Package Id zurück</returns>
        public long? SaveDataPackage(Laboratory pLab, DataPackageHeader pPackageHeader)
        {
            try
            {
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    labService.SaveDataPackage(pLab, pPackageHeader);
                    // The ID is read from the header after the save, so this relies on the backend
                    // filling DataPackageID on the passed header.
                    return pPackageHeader.DataPackageID;
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Gets the data exchange import record by hash value.
        /// </summary>
        /// <param name="hashValue">The hashValue.</param>
        /// <returns></returns>
        public DataExchangeImportRecord GetDataExchangeImportRecordByHashValue(string hashValue)
        {
            // Unlike the wrappers, this and the next method throw on bad input and do not catch
            // backend errors.
            if (string.IsNullOrEmpty(hashValue))
            {
                throw new ArgumentNullException("hashValue is Null or empty");
            }

            using (IDataExchangeService service = ServiceManager.GetService<IDataExchangeService>())
            {
                return service.GetDataExchangeImportRecordByHashValue(hashValue);
            }
        }

        /// <summary>
        /// Saves the data exchange import record.
        /// </summary>
        /// <param name="importRecord">The import record.</param>
        /// <param name="pLab">The p lab.</param>
        public void SaveDataExchangeImportRecord(DataExchangeImportRecord importRecord, Laboratory pLab)
        {
            if (importRecord == null)
            {
                throw new ArgumentNullException("DataExchangeImportRecord object is null");
            }

            if (pLab == null)
            {
                // The message text does not match the check; the exception is raised for a null
                // pLab.
                throw new ArgumentNullException("filename is null or empty");
            }

            //save record
            using (IDataExchangeService dataExchangeService = ServiceManager.GetService<IDataExchangeService>())
            {
                dataExchangeService.SaveDataExchangeImportRecord(importRecord);
            }

            //save pLab
            foreach (Laboratory l in LoadLabList())
            {
                if (!l.LabID.Equals(pLab.LabID))
                {
                    l.CurrentDirectory = string.Empty;
                }
                else
                {
                    l.CurrentDirectory = pLab.CurrentDirectory;
                }

                SaveLab(l);
            }
        }

        #endregion

        #region Businesslogic

        /// <summary>
        /// Books fee codes (GNRs) from imported findings onto a billing form (Schein) and links
        /// that Schein to the order. Only findings in state DistinctOrderWithSchein or
        /// DistinctOrderWithoutSchein that carry at least one GNR take part; findings are grouped
        /// per Order first so each order is booked once.
        /// </summary>
        public void CreateLeistungenAndPhr(List<Finding> pFindingList)
        {
            // SortedList needs Order to be comparable (or the list to get a comparer); two
            // findings land in the same group only when their Order keys compare equal, not merely
            // when they describe the same database row.
            SortedList<Order, List<Finding>> orders = new SortedList<Order, List<Finding>>();

            //create order/findings dictionary
            foreach (Finding f in pFindingList)
            {
                if (f.CurrentMappingState == MappingState.AutomaticallyMapped || f.CurrentMappingState == MappingState.ManuallyMapped)
                {
                    //Gebührennummer from ldt-case valid
                    if (f.NumberOfGNR > 0)
                    {
                        if (!orders.ContainsKey(f.Order))
                        {
                            // if the order is not existing, add orderg,findings pair
                            List<Finding> findingsForOneOrder = new List<Finding>();
                            findingsForOneOrder.Add(f);
                            orders.Add(f.Order, findingsForOneOrder);
                        }
                        else if (orders.ContainsKey(f.Order))
                        {
                            //add finding for existing order
                            orders[f.Order].Add(f);
                        }
                    }
                }
            }

            //create phr-orders an cost accounting data for each order
            foreach (KeyValuePair<Order, List<Finding>> pair in orders)
            {
                Order order = pair.Key;
                CareProvider cp = CareProvider.FindByID(order.CareProviderID);
                // LANR and care provider come from the order, not from the finding, so all GNRs of
                // one order are booked under the same provider.
                string lanr = order.LANR;
                Schein schein = order.Schein;
                List<Finding> fl = pair.Value;

                List<Gebuehrennummer> gnrToImport = new List<Gebuehrennummer>();

                //collect all GNRs for an order
                foreach (Finding f in fl)
                {
                    // Gebührennummern sind nur bei Selbstzahler und bei Unterauftraggeber von Interesse
                    if (f.FindingType == FindingType.Selbstzahler || f.FindingType == FindingType.Unterauftrag)
                    {
                        foreach (Result res in f.Results)
                        {
                            foreach (Gebuehrennummer g in res.Gebuehrennummern)
                            {
                                if (g.ToImport)
                                {
                                    // The fee schedule is taken from the finding, not from the
                                    // single GNR, so every GNR of one finding gets the same
                                    // GebuehrenOrdnungLDT. This step overwrites any value the GNR
                                    // had before.
                                    string go = f.Gebuehrenordnung;

                                    //distinguish gebuehrung ordnung into one of the three enum
                                    switch (go)
                                    {
                                        case "1": g.GebuehrenOrdnungLDT = GebuehrenOrdnung.EBM; break;
                                        case "2": g.GebuehrenOrdnungLDT = GebuehrenOrdnung.EGO; break;
                                        case "3":
                                        case "5": g.GebuehrenOrdnungLDT = GebuehrenOrdnung.GOAE; break;
                                        case "4": g.GebuehrenOrdnungLDT = GebuehrenOrdnung.UvGoae; break;
                                        default:
                                            {
                                                if (f.Abrechnungstyp == "K")
                                                {
                                                    g.GebuehrenOrdnungLDT = GebuehrenOrdnung.EBM;
                                                }
                                                else if (f.Abrechnungstyp == "P" || f.Abrechnungstyp == "I")
                                                {
                                                    g.GebuehrenOrdnungLDT = GebuehrenOrdnung.GOAE;
                                                }
                                                else
                                                {
                                                    g.GebuehrenOrdnungLDT = GebuehrenOrdnung.NONE;
                                                }
                                                break;
                                            }
                                    }

                                    //add all gnrs if they are not already existing
                                    if (g.GebuehrenOrdnungLDT == GebuehrenOrdnung.EBM
                                        || g.GebuehrenOrdnungLDT == GebuehrenOrdnung.EGO
                                        || g.GebuehrenOrdnungLDT == GebuehrenOrdnung.BMAE)
                                    {
                                        //gnrs with this gebührenordnung should be in import only if  this lab is not configured not to import them.
                                        if (!f.Laboratory.DontAddEBMCyphers)
                                        {
                                            gnrToImport.Add(g);
                                        }
                                    }
                                    else
                                    {
                                        gnrToImport.Add(g);
                                    }
                                }
                            }
                        }
                    }
                }

                // When no GNR survives the filters, no Schein is searched and no services are
                // booked. The order is still only linked to a Schein it already had.
                if (gnrToImport.Count > 0)
                {
                    //if there was a gnr to import, but the order has no schein, search a matching schein
                    if (schein == null)
                    {
                        // create list of non accounted scheine for this Patient and quarter of the order
                        List<Schein> nonAccountedScheine = _ScheinMngmtService.GetNonAccountedScheineByPatientID(order.Patient.PatientID, null);
                        if (nonAccountedScheine != null)
                        {
                            nonAccountedScheine = _ScheinMngmtService.GetNonAccountedScheineForQuarter(nonAccountedScheine, order.OrderDate);
                        }

                        if (nonAccountedScheine != null)
                        {
                            //find list of scheine with the same gebuehrenordnung
                            List<Schein> foundNotAccountedScheine = nonAccountedScheine.FindAll(p =>
                                                                                                    (p.FK4121.Equals(gnrToImport[0].GebuehrenOrdnungLDT)
                                                                                                     || (p.FK4121.Equals(GebuehrenOrdnung.EBM)
                                                                                                         && gnrToImport[0].GebuehrenOrdnungLDT == GebuehrenOrdnung.EGO)
                                                                                                     || (p.FK4121.Equals(GebuehrenOrdnung.EGO)
                                                                                                         && gnrToImport[0].GebuehrenOrdnungLDT == GebuehrenOrdnung.EBM))
                                                                                                    &&
                                                                                                    p.ScheinType !=
                                                                                                    ScheinType.UnbewertetSchein);

                            //find last min-quiver or last private schein in this list if there is at least one schein
                            if (foundNotAccountedScheine != null && foundNotAccountedScheine.Count > 0)
                            {
                                // Choice among several candidates: for the BG tariff (UvGoae) the
                                // last BG Schein wins. Otherwise the first
                                // PrivateSchein with LaboratoryAccounting is taken, then the last
                                // PrivateSchein. If there is no private Schein, the first
                                // candidate is used. Example: with candidates [Private A (no lab
                                // accounting), Private B (lab accounting), Private C], B is
                                // chosen.
                                if (foundNotAccountedScheine.Count == 1)
                                {
                                    schein = foundNotAccountedScheine[0];
                                }
                                else
                                {
                                    if (gnrToImport[0].GebuehrenOrdnungLDT == GebuehrenOrdnung.UvGoae &&
                                        foundNotAccountedScheine.Exists(p => p.ScheinType.Equals(ScheinType.BG)))
                                    {
                                        schein =
                                            foundNotAccountedScheine.FindLast(
                                                                        x => x.ScheinType.Equals(ScheinType.BG));
                                    }
                                    // This is also reached after the BG tariff branch found nothing,
                                    // so a BG tariff order with no BG Schein falls
                                    // through to the private/first rules.
                                    if (schein == null)
                                    {
                                        if (foundNotAccountedScheine.Exists(p => p.ScheinType.Equals(ScheinType.PrivatSchein)))
                                        {
                                            // The cast to PrivatSchein is only evaluated after the
                                            // ScheinType check, because && short-circuits, so
                                            // non-private Scheine are never cast.
                                            schein =
                                                foundNotAccountedScheine.Find(p => p.ScheinType.Equals(
                                                                                                       ScheinType.
                                                                                                                 PrivatSchein)
                                                                                   &&
                                                                                   ((PrivatSchein)p).LaboratoryAccounting);
                                            if (schein == null)
                                            {
                                                schein =
                                                    foundNotAccountedScheine.FindLast(p => p.ScheinType.Equals(
                                                                                                               ScheinType.
                                                                                                                         PrivatSchein));
                                            }
                                        }
                                        else
                                        {
                                            schein = foundNotAccountedScheine[0];
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //if there is now a schein,create cost accounting data.
                    if (schein != null)
                    {
                        // All GNRs of the order go to one Schein, even if later GNRs carry a
                        // different schedule than the first one used for matching.
                        _LeistungsService.CreateLeistungenFromLabGebuehrennummern(gnrToImport, schein, cp, lanr, order.OrderDate);
                    }
                }

                //set schein property of order
                if (schein != null && order.Schein == null)
                {
                    order.Schein = schein;
                }
            }
        }

        #endregion

        #endregion

        #region LabService Member - Validation
        /// <summary>
        /// Prüft die Pflichtfelder eines zu sichernden Labors auf Vorhandensein und Korrektheit
        /// </summary>
        /// <param name="pLab">zu prüfendes Labor-Objekt bzw. Datensatz.</param>
        /// <param name="pMsg">Wird im false-Fall der funktion würde gefüllt.</param>
        /// <returns>Bool gibt false zurück, wenn das Labor nicht gesichert werden soll.</returns>
        public bool ValidateLabBeforeSave(Laboratory pLab, out string pMsg)
        {
            // Checks are chained: mandatory fields and field values run only when the lab has
            // changes. Cost-center cooperation and test idents are always checked while validation
            // still holds. Each later step overwrites pMsg, so on failure it holds only the first
            // failing step's message, and it ends as null on success.
            pMsg = null;
            bool validation = true;
            int retVal = 0;

            StringBuilder msg = new StringBuilder();
            if (pLab.HasChanges)
            {
                string output;

                retVal = _ValHelper.ValidateMandatoryFields(pLab, out output);

                // A return of 1 means a single missing field, which gets a one-line message naming
                // it. A value above 1 means several missing fields, which get a header plus the
                // helper's list. 0 means all are present.
                if (retVal == 1)
                {
                    validation = false;
                    pMsg = msg.AppendLine(string.Format(SR.ValidateLabSaveEmptyField, output)).ToString();
                }
                else if (retVal > 1)
                {
                    validation = false;
                    msg.AppendLine(SR.ValidateLabSaveMessage);
                    msg.AppendLine();
                    msg.Append(output);
                    pMsg = msg.ToString();
                }

                if (validation)
                {
                    validation = ValidateFieldValues(pLab, ref pMsg);
                }
            }

            if (validation)
            {
                validation = ValidateLabCostCenterCooperationBeforeSave(pLab, out pMsg);
            }

            if (validation)
            {
                validation = ValidateLabTestIdentsBeforeSave(pLab, out pMsg);
            }

            return validation;
        }

        /// <summary>
        /// Prüft die vorhandenden Testident auf korrektheit
        /// </summary>
        /// <param name="pLab"></param>
        /// <param name="pMsg"></param>
        /// <returns></returns>
        public bool ValidateLabTestIdentsBeforeSave(Laboratory pLab, out string pMsg)
        {
            bool validation = false;
            pMsg = null;

            // A test ident fails only when it is both invalid and non-empty, so blank rows are
            // allowed. The flag here is inverted: true means a fault was found, which is why the
            // method returns its negation. A null TestIdents list throws.
            foreach (TestIdent ti in pLab.TestIdents)
            {
                if (!ti.IsValid && !ti.IsEmpty)
                {
                    pMsg = SR.ValidateLabSaveTestIdent;
                    validation = true;
                    break;
                }
            }

            return !validation;
        }

        /// <summary>
        /// Validates the lab cost center cooperation before save.
        /// </summary>
        /// <param name="pLab">The p lab.</param>
        /// <param name="pMsg">The p MSG.</param>
        /// <returns></returns>
        public bool ValidateLabCostCenterCooperationBeforeSave(Laboratory pLab, out string pMsg)
        {
            int retVal = 0;
            string output = string.Empty;
            pMsg = null;
            StringBuilder msg = new StringBuilder();

            // The check stops at the first cooperation with missing fields. output is passed by
            // ref and accumulates across calls, so the message names whatever the helper wrote up
            // to that entry. An empty list passes.
            foreach (LabCostCenterCooperation labCocenter in pLab.LabCostCenterCooperationList)
            {
                retVal = _ValHelper.ValidateMandatoryFields(labCocenter, ref output);

                if (retVal > 0)
                {
                    break;
                }
            }

            if (retVal > 0)
            {
                pMsg = msg.AppendLine(string.Format(SR.ValidateLabSaveEmptyCoNumber, output)).ToString();
            }

            return retVal == 0;
        }

        /// <summary>
        /// Prüft ob das Labor bereits von einem Auftrag referenziert ist und somit nicht gelöscht werden kann.
        /// </summary>
        /// <param name="pLab">zu prüfendes Labor-Objekt bzw. Datensatz.</param>
        /// <param name="pMsg">Wird im false-Fall der funktion würde gefüllt.</param>
        /// <returns>Bool gibt false zurück, wenn das Labor nicht gelöscht werden soll.</returns>
        public bool ValidateLabBeforeDeletion(Laboratory pLab, out string pMsg)
        {
            // Deletion is refused while any order references the lab or the lab has findings.
            // LabID.Value throws when the lab was never saved. A failed order load (error shown,
            // empty list returned) counts as "no orders".
            bool validation = false;
            StringBuilder msg = new StringBuilder();
            pMsg = null;

            OrderSearchCriteria labSearchCriteria = new OrderSearchCriteria();
            labSearchCriteria.LabID = pLab.LabID;
            List<Order> orderList = LoadOrderList(labSearchCriteria);

            if (orderList != null && orderList.Count != 0)
            {
                validation = false;
            }
            else
            {
                // HasLabFindings returns false on a backend error, so a failed check permits
                // deletion.
                validation = HasLabFindings(pLab.LabID.Value) ? false : true;
            }

            if (!validation)
            {
                pMsg = msg.AppendLine(string.Format(SR.ValidateLabDeleteNegative, pLab.Name)).ToString();
            }

            return validation;
        }

        /// <summary>
        /// Prüft die Pflichtfelder eines zu sichernden Auftrags auf Vorhandensein und Korrektheit
        /// </summary>
        /// <param name="pOrder">zu prüfendes Auftrag-Objekt bzw. Datensatz.</param>
        /// <param name="pMsg">Wird im false-Fall der funktion würde gefüllt.</param>
        /// <returns>Bool gibt false zurück, wenn der Auftrag nicht gesichert werden soll.</returns>
        public bool ValidateOrderBeforeSave(Order pOrder, out string pMsg)
        {
            pMsg = null;
            bool validation = true;
            int retVal;

            StringBuilder msg = new StringBuilder();
            // Orders without changes skip all checks and are reported valid.
            if (pOrder.HasChanges)
            {
                string output;

                retVal = _ValHelper.ValidateMandatoryFields(pOrder, out output);

                if (retVal == 1)
                {
                    validation = false;
                    pMsg = msg.AppendLine(string.Format(SR.ValidateLabSaveEmptyField, output)).ToString();
                }
                else if (retVal > 1)
                {
                    validation = false;
                    msg.AppendLine(SR.ValidateLabSaveMessage);
                    msg.AppendLine();
                    msg.Append(output);
                    pMsg = msg.ToString();
                }

                if (!validation)
                {
                    return validation;
                }

                validation = ValidateFieldValues(pOrder, ref pMsg);

                return validation;
            }

            return validation;
        }

        #region private methods


        private bool ValidateFieldValues(Laboratory pLab, ref string pMsg)
        {
            //only unique Lab
            foreach (Laboratory labCheck in LoadLabList())
            {
                // Name and ShortKey must be unique among other labs, ignoring case. The current
                // lab is excluded by LabID, so an unsaved lab (null LabID) is compared against all
                // labs. A null Name or ShortKey on a stored lab throws.
                if (labCheck.LabID != pLab.LabID)
                {
                    if (labCheck.Name.Equals(pLab.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        pMsg = string.Format(SR.ValidateLabSaveSameName, pLab.Name);
                        return false;
                    }

                    if (labCheck.ShortKey.Equals(pLab.ShortKey, StringComparison.InvariantCultureIgnoreCase))
                    {
                        pMsg = string.Format(SR.ValidateLabSaveSameShortKey, pLab.ShortKey);
                        return false;
                    }
                }
            }

            // An empty e-mail is allowed; only a non-empty one must be well-formed.
            if (!String.IsNullOrEmpty(pLab.EMail) && !_ValHelper.IsEmail(pLab.EMail))
            {
                pMsg = SR.ValidateLabSaveEmailNotCorrect;
                return false;
            }

            return true;
        }

        private bool ValidateFieldValues(Order pOrder, ref string pMsg)
        {
            // The date is checked through its string form in the current culture. Future dates are
            // rejected, compared against local time including the time of day.
            if (!_ValHelper.IsDate(pOrder.OrderDate.ToString()))
            {
                pMsg = SR.ValidateOrderSaveDateNotCorrect;
                return false;
            }

            if (pOrder.OrderDate > DateTime.Now)
            {
                pMsg = SR.ValidateOrderSaveDateForward;
                return false;
            }

            // Orders without a referral (Ueberweisung) must be unique per AnforderungsIdent, lab
            // and order day. A new order (null OrderID) conflicts with any match. A saved order
            // conflicts when any match is a different order.
            if (!pOrder.HasUeberweisung)
            {
                // This calls the backend directly, so errors propagate to the caller instead of
                // being shown as a dialog like the wrappers above.
                using (ILabService labService = ServiceManager.GetService<ILabService>())
                {
                    //find all order with same anfIdent, lab and date
                    OrderSearchCriteria searchCri = new OrderSearchCriteria();
                    searchCri.AnforderungsIdent = pOrder.AnforderungsIdent;
                    searchCri.LabID = pOrder.Lab.LabID;
                    searchCri.PeriodBegin = pOrder.OrderDate;
                    searchCri.PeriodEnd = pOrder.OrderDate;
                    List<Order> orders = labService.LoadOrderList(searchCri);

                    //if there are orders with this datum and anfident but the current is not in the list, return false
                    if (0 < orders.Count)
                    {
                        if (pOrder.OrderID != null)
                        {
                            if (orders.Exists(o => o.OrderID != pOrder.OrderID))
                            {
                                pMsg = SR.ValidateOrderSaveNotUnique;
                                return false;
                            }
                        }
                        else
                        {
                            pMsg = SR.ValidateOrderSaveNotUnique;
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #endregion
        #endregion
    }
}
