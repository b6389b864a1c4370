/*
 * Exposes private-billing operations as a SOAP web service: dunning states, invoices, payments,
 * accounting data and PVS exports. Nearly every public method opens its own DbContext, wraps it in
 * a DataAccessPrivateLiquidation adapter, delegates one call and returns the result, with lists
 * turned into arrays. Methods that change an invoice's state or payments then call
 * UpdateInvoicePatientRecordEntry, which re-saves the invoice's patient record entry in a separate
 * context. Invoice and dunning creation continue through CreatePDFfromInvoice, which renders a PDF
 * with iTextSharp and may save a patient record entry and queue a central print item.
 * DeleteCentralPrintItems removes queued items when invoices or dunnings are deleted.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using System.Web.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Microsoft.Web.Services3;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Contract;

#endregion

namespace Dorrezo.Evlerio.ServerModule.Accounting.PrivateLiquidation
{
    [WebService(Name = "PrivateLiquidationServiceProxy", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    internal partial class PrivateLiquidationService : IPrivateLiquidationService, IDisposable
    {
        #region DunningState

        /// <summary>
        /// Returns every dunning state the adapter reads. The list is copied into an array after
        /// the context is disposed, because the contract returns arrays.
        /// </summary>
        public DunningState[] GetDunningStates()
        {
            List<DunningState> list;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                list = adapter.GetDunningStates();
            }
            return list.ToArray();
        }

        /// <summary>
        /// All filters are optional and are passed on unchanged, nulls included. How they combine
        /// is decided by the adapter's query.
        /// </summary>
        public Invoice[] GetInvoiceList(long? invoiceID, long? costCenterID, long? patientID, DateTime? date, long? dunningStateID, string invoiceNr, string patientName, long? patientNumber, InvoiceState? state)
        {
            List<Invoice> list;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                list = adapter.GetInvoiceList(invoiceID,
                                              costCenterID,
                                              patientID,
                                              date,
                                              dunningStateID,
                                              invoiceNr,
                                              patientName,
                                              patientNumber,
                                              state);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The OpenInvoiceRequest goes to the adapter whole; no field is checked or defaulted here.
        /// </summary>
        public Invoice[] GetInvoiceOPLList(OpenInvoiceRequest oir)
        {
            List<Invoice> list;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);
                list = adapter.GetInvoiceOPLList(oir);
            }

            return list.ToArray();
        }

        public InvoiceDunningList[] GetInvoiceDunningList(DunningRequest dr)
        {
            List<InvoiceDunningList> list;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                list = adapter.GetInvoiceDunningList(dr);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The parameter order differs from GetInvoiceList: state comes before invoiceNr here, and
        /// the adapter call keeps this order.
        /// </summary>
        public Payment[] GetPaymentList(long? paymentID, long? costCenterID, long? patientID, DateTime? date, PaymentState? state, string invoiceNr, string patientName, long? patientNumber)
        {
            List<Payment> list;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                list = adapter.GetPaymentList(paymentID,
                                              costCenterID,
                                              patientID,
                                              date,
                                              state,
                                              invoiceNr,
                                              patientName,
                                              patientNumber);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns the object the adapter hands back, which need not be the instance passed in.
        /// </summary>
        public DunningState DunningStateToDB(DunningState dunningState)
        {
            DunningState result;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                result = adapter.DunningStateToDB(dunningState);
            }
            return result;
        }

        /// <summary>
        /// Unlike the invoice setters, this delete refreshes no patient record entry.
        /// </summary>
        public void DunningStateDelete(long dunningStateID)
        {
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                adapter.DunningStateDelete(dunningStateID);
            }
        }

        #endregion

        #region Invoice

        /// <summary>
        /// A null idt falls back to FullDataSingleEntry, and that value is what the adapter
        /// receives.
        /// </summary>
        public InvoiceExtended InvoiceToDB(InvoiceExtended invoice, InvoiceDataTo? idt)
        {
            InvoiceExtended result;

            if (!idt.HasValue)
                idt = InvoiceDataTo.FullDataSingleEntry;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                result = adapter.InvoiceToDB(invoice, idt.Value);
            }
            return result;
        }

        /// <summary>
        /// Uses the same default as InvoiceToDB: a null idt reads with FullDataSingleEntry.
        /// </summary>
        public InvoiceExtended InvoiceFromDB(long invoiceID, InvoiceDataTo? idt)
        {
            InvoiceExtended result;

            if (!idt.HasValue)
                idt = InvoiceDataTo.FullDataSingleEntry;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                result = adapter.InvoiceFromDB(invoiceID, idt.Value);
            }
            return result;
        }

        /// <summary>
        /// Sets an explicit dunning state, date and charges. The patient record entry is refreshed
        /// even when the adapter returns false.
        /// </summary>
        public bool SetInvoiceDunningState(long invoiceID, long dunningStateID, DateTime dunningDate, double charges)
        {
            bool ret = false;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);
                ret = adapter.SetInvoiceDunningState(invoiceID, dunningStateID, dunningDate, charges);
                // Runs in its own DbContext, not in the one opened above, so this save is separate
                // from the adapter call's context.
                UpdateInvoicePatientRecordEntry(invoiceID);

            }
            return ret;
        }

        /// <summary>
        /// Moves the invoice one dunning level forward; the adapter picks the next state from
        /// dunningDate and the invoice's current state.
        /// </summary>
        public bool SetInvoiceNextDunningState(long invoiceID, DateTime dunningDate)
        {
            bool ret = false;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);
                ret = adapter.SetInvoiceNextDunningState(invoiceID, dunningDate);
                UpdateInvoicePatientRecordEntry(invoiceID);
            }
            return ret;
        }

        /// <summary>
        /// Steps back one dunning level without removing the dunning's record entry or central
        /// print item. DeleteDunningAutomaticState does that extra cleanup.
        /// </summary>
        public bool SetInvoicePreviousDunningState(long invoiceID)
        {
            bool ret = false;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                ret = adapter.SetInvoicePreviousDunningState(invoiceID);
                UpdateInvoicePatientRecordEntry(invoiceID);
            }
            return ret;
        }

        /// <summary>
        /// state is a raw int, not an InvoiceState; the adapter interprets it.
        /// </summary>
        public bool SetInvoiceState(long invoiceID, int state, DateTime stateChanged)
        {
            bool ret = false;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);
                ret = adapter.SetInvoiceState(invoiceID, state, stateChanged);
                UpdateInvoicePatientRecordEntry(invoiceID);
            }
            return ret;
        }

        /// <summary>
        /// Lets the adapter derive the state itself, then refreshes the record entry like the other
        /// invoice setters.
        /// </summary>
        public bool SetInvoiceStateAutomatically(long invoiceID)
        {
            bool ret = false;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                ret = adapter.SetInvoiceStateAutomatically(invoiceID);
                UpdateInvoicePatientRecordEntry(invoiceID);
            }
            return ret;
        }

        /// <summary>
        /// Removes only the invoice. Its patient record entry and central print items stay, unlike
        /// in InvoiceAndPhrDelete.
        /// </summary>
        public void InvoiceDelete(long invoiceID)
        {
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                adapter.InvoiceDelete(invoiceID);
            }
        }
        /// <summary>
        /// loescht auch die PHR Uebersicht Eintraege
        /// </summary>
        public void InvoiceAndPhrDelete(long invoiceID)
        {
            using (DbContext context = new DbContext())
            {
                // The record entry is looked up and deleted first, but phre keeps its IdEntry,
                // because that ID is needed below to match central print items.
                PatientRecordEntryDataAccess adapterPhr = new PatientRecordEntryDataAccess(context);
                PatientRecordEntry phre = adapterPhr.GetPatientRecordEntryByIdEntryDetail(invoiceID, SystemEntryType.INVOICE);
                if (phre != null)
                    adapterPhr.DeleteEntry(phre.IdEntry);

                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);
                // The header is read before the invoice is deleted, because
                // DeleteCentralPrintItems needs its cost center, patient, Schein, number and
                // dunning state.
                Invoice inv = adapter.InvoiceFromDB(invoiceID, InvoiceDataTo.HeaderOnly);

                // Central print items are searched only when a record entry with a nonzero ID
                // existed; without one there is no DocumentID to match.
                if (phre != null && phre.IdEntry != 0)
                    DeleteCentralPrintItems(inv,phre.IdEntry);
                adapter.InvoiceDelete(invoiceID);
            }
        }

        /// <summary>
        /// All three arguments are passed through exactly as given. No patient record entry is
        /// refreshed afterwards.
        /// </summary>
        public void InvoicePositionDelete(long? invPositionID, long? invoiceID, bool? logical)
        {
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                adapter.InvoicePositionDelete(invPositionID, invoiceID, logical);
            }
        }

        #endregion

        #region Payment

        public PaymentExtended PaymentToDB(PaymentExtended payment, PaymentDataTo? pdt)
        {
            PaymentExtended res;

            // A null pdt defaults to FullDataSingleEntry, as for invoices.
            if (!pdt.HasValue)
                pdt = PaymentDataTo.FullDataSingleEntry;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                res = adapter.PaymentToDB(payment, pdt.Value);
                // After a successful save, the record entry of every invoice the payment touches
                // is refreshed: those listed in Invoices and those referenced by the details.
                if (res != null)
                {
                    if (res.HasInvoices)
                    {
                        foreach (Invoice inv in res.Invoices)
                        {
                            UpdateInvoicePatientRecordEntry(inv.InvoiceID);
                        }

                    }
                    if (res.HasDetails)
                    {
                        // An invoice found in both loops is refreshed twice. Detail InvoiceIDs of
                        // 0 or less are skipped inside UpdateInvoicePatientRecordEntry.
                        foreach (PaymentDetail pd in res.Details)
                        {
                            UpdateInvoicePatientRecordEntry(pd.InvoiceID);
                        }
                    }
                }
            }
            return res;
        }

        public PaymentExtended PaymentFromDB(long paymentID, PaymentDataTo? pdt)
        {
            PaymentExtended res;

            if (!pdt.HasValue)
                pdt = PaymentDataTo.FullDataSingleEntry;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                res = adapter.PaymentFromDB(paymentID, pdt.Value);
            }
            return res;
        }

        /// <summary>
        /// Unlike the invoice setters, payment state changes refresh no patient record entry.
        /// </summary>
        public bool SetPaymentState(long paymentID, int state, DateTime stateChanged)
        {
            bool ret;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                ret = adapter.SetPaymentState(paymentID, state, stateChanged);
            }
            return ret;
        }

        /// <summary>
        /// The adapter derives the state itself; as with SetPaymentState, no record entry is
        /// refreshed.
        /// </summary>
        public bool SetPaymentStateAutomatically(long paymentID)
        {
            bool ret;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                ret = adapter.SetPaymentStateAutomatically(paymentID);
            }
            return ret;
        }

        /// <summary>
        /// Deletes the payment only. Invoice record entries are not refreshed here, whereas
        /// PaymentDetailDelete refreshes them when it is given an invoiceID.
        /// </summary>
        public void PaymentDelete(long paymentID)
        {
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                adapter.PaymentDelete(paymentID);
            }
        }

        /// <summary>
        /// The invoice's record entry is refreshed only when invoiceID is given. Deleting by detail
        /// ID or payment ID alone refreshes nothing.
        /// </summary>
        public void PaymentDetailDelete(long? paymentDetailID, long? paymentID, long? invoiceID, bool? logical)
        {
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                adapter.PaymentDetailDelete(paymentDetailID, paymentID, invoiceID, logical);
                if (invoiceID.HasValue)
                {
                    UpdateInvoicePatientRecordEntry(invoiceID.Value);
                }
            }
        }

        public bool SetPaymentDetailState(long paymentDetailID, int state, DateTime stateChanged)
        {
            bool ret;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                ret = adapter.SetPaymentDetailState(paymentDetailID, state, stateChanged);
            }
            return ret;
        }

        #endregion Payment

        #region Workflow Offline

        public AccountingDataCacheResponse GetAccountingData(AccountingDataCacheRequest adcr)
        {
            AccountingDataCacheResponse res;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation data = new DataAccessPrivateLiquidation(context);
                // IsPreAccount decides whether the pre-accounting or the accounting query runs;
                // the chosen method receives the request unchanged.
                if (adcr.IsPreAccount)
                    res = data.GetPreAccountingData(adcr);
                else
                    res = data.GetAccountingData(adcr);
            }
            return res;
        }
        #endregion Workflow Offline

        #region Class Methods

        /// <summary>
        /// This overload passes centralPrint false, so CreateDunning's PDFs never queue a central
        /// print item.
        /// </summary>
        private InvoiceExtended CreatePDFfromInvoice(DbContext context, DataAccessPrivateLiquidation adapter, long invoiceId, long? CareProviderId, PDFFromInvoiceType PDFtype)
        {
            return CreatePDFfromInvoice(context, adapter, invoiceId, CareProviderId, PDFtype, false);
        }

        /// <summary>
        /// Prints the invoice (or its dunning letter) to a PDF: salutation, recipient, one line a
        /// position and the sum. An invoice gets its patient record entry (the PDF in its detail);
        /// with centralPrint the document is queued at the central print too. Null if the invoice
        /// is not found.
        /// </summary>
        private InvoiceExtended CreatePDFfromInvoice(DbContext context, DataAccessPrivateLiquidation adapter, long invoiceId, long? CareProviderId, PDFFromInvoiceType PDFtype, bool centralPrint)
        {
            // All data is loaded because the PDF needs the address, salutation, positions, dunning
            // state and amount. A null result, or an invoice with a different ID, ends the method
            // with null.
            InvoiceExtended invEx = adapter.InvoiceFromDB(invoiceId, InvoiceDataTo.All);
            if (invEx == null || invEx.InvoiceID != invoiceId)
                return null;
            // The caption serves as the PDF heading and as the central print caption. Example: a
            // dunning whose DunningState has State 2 gives SR.Dunning + "2". A dunning request for
            // an invoice without a dunning state falls back to SR.Invoice.
            string caption = PDFtype == PDFFromInvoiceType.Dunning && invEx.DunningStateID > 0 && invEx.DunningState != null
                ? SR.Dunning + ((int)invEx.DunningState.State) : SR.Invoice;
            using (var stream = new System.IO.MemoryStream())
            {
                var document = new iTextSharp.text.Document();
                iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new iTextSharp.text.Paragraph(ReplaceHTMLTags(invEx.ReceiverAddress)));
                // A missing invoice date prints today's date, in the current culture's short date
                // format.
                document.Add(new iTextSharp.text.Paragraph(caption + " " + invEx.Nr + " " + (invEx.Date ?? DateTime.Today).ToShortDateString()));
                document.Add(new iTextSharp.text.Paragraph(ReplaceHTMLTags(invEx.Salutation)));
                // Positions flagged Deleted are skipped. The sum printed below is still
                // invEx.Amount and is not recomputed from the printed lines.
                foreach (InvoicePosition ip in invEx.Positions.Where(p => !p.Deleted))
                {
                    // The line total is BaseAmount * Quantity + SpecialCosts. For example,
                    // BaseAmount 10.72, Quantity 2 and SpecialCosts 1.50 print 22.94. InvoiceText
                    // is used when present, otherwise ZifferKurzText.
                    document.Add(new iTextSharp.text.Paragraph(string.Format("{0:d} {1} {2} x{3} {4:0.00}", ip.VergabeDatum, ip.Ziffer, ReplaceHTMLTags(ip.InvoiceText ?? ip.ZifferKurzText), ip.Quantity, ip.BaseAmount * ip.Quantity + ip.SpecialCosts)));
                }
                document.Add(new iTextSharp.text.Paragraph(SR.Sum + " " + invEx.Amount.ToString("0.00")));
                // The document must be closed before ToArray so that the complete PDF is written
                // into the stream. A MemoryStream still allows ToArray after it has been closed.
                document.Close();
                invEx.PDFData = stream.ToArray();
            }
            // Only invoices get a patient record entry here, with invEx and its PDF as the entry
            // detail. IGEL Scheins file the entry under AccountingMode.IGEL and all others under
            // Privat.
            if (PDFtype == PDFFromInvoiceType.Invoice)
            {
                Schein sche = new ScheinDataAccess(context).GetScheinById(invEx.ScheinId);
                PatientRecordEntry entry = CreateInvoicePatientRecordEntry(context, invEx, CareProviderId, sche is IGELSchein ? AccountingMode.IGEL : AccountingMode.Privat);
                // SaveEntry returns IDs, and the first one becomes the new entry's ID.
                entry.IdEntry = new PatientRecordEntryDataAccess(context).SaveEntry(entry)[0];
            }
            // The central print service is requested only when centralPrint is set. If the service
            // manager returns none, queuing is skipped without error.
            ICentralPrintItemService cp = centralPrint ? Dorrezo.Common.Services.ServiceManager.GetService<ICentralPrintItemService>() : null;
            if (cp != null)
            {
                // The item is queued as open and carries the invoice's patient, Schein and cost
                // center. Its name is the caption followed by the invoice number.
                cp.SaveCentralPrintObject(new[] { new CentralPrintItem { CentralPrintState = CentralPrintStatus.StateOpen, PatientID = invEx.PatientID, ScheinId = invEx.ScheinId, CostCenterID = invEx.CostCenterID, DocumentTypeCaption = caption, DocumentName = caption + " " + invEx.Nr } });
            }
            return invEx;
        }

        /// <summary>
        /// Turns the two markup tokens found in stored texts into a line break and a space. Null or
        /// empty input yields an empty string, so no Paragraph is ever given null.
        /// </summary>
        private string ReplaceHTMLTags(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return text.Replace("<br/>", System.Environment.NewLine).Replace("&edsp;", " ");
            }
            return string.Empty;
        }
        /// <summary>
        /// Chooses the caption CreatePDFfromInvoice prints and whether it saves a patient record
        /// entry.
        /// </summary>
        private enum PDFFromInvoiceType
        {
            Invoice,
            Dunning
        }

        /// <summary>
        /// Builds the entry but does not save it; the callers save it. Both timestamps are
        /// DateTime.Now, the author is the current user, and a missing CareProviderId becomes 0.
        /// The entry type is looked up from the invoice's SystemEntryType.
        /// </summary>
        private PatientRecordEntry CreateInvoicePatientRecordEntry(DbContext context, InvoiceExtended invEx, long? CareProviderId, AccountingMode am)
        {
            EntryType et = new EntryTypeDataAccess(context).GetEntryTypeBySystemEntryType(invEx.SystemEntryType);
            PatientRecordEntry entry = new PatientRecordEntry(invEx.PatientID, et, invEx, DateTime.Now,
                                                                                   DateTime.Now,
                                                                                   World.Instance.CurrentUser.ID,
                                                                                   PatientRecordEntry.ColorMarkerDefault,
                                                                                   string.Empty,
                                                                                   false,
                                                                                   PrgExportStatus.NoInterestingPhrEntry,
                                                                                   invEx.CostCenterID,
                                                                                   CareProviderId.HasValue ? CareProviderId.Value : 0,
                                                                                   am);
            return entry;
        }


        /// <summary>
        /// The PVS path renders no PDF. It saves only a patient record entry with the invoice as
        /// detail, loaded with DataPatientScheinVersion instead of All, and chooses IGEL or Privat
        /// the same way the PDF path does.
        /// </summary>
        private void CreatePVSPatientRecordEntry(DbContext context, DataAccessPrivateLiquidation adapter, long invoiceId, long? CareProviderId)
        {
            InvoiceDataTo idt = InvoiceDataTo.DataPatientScheinVersion;
            InvoiceExtended invEx = adapter.InvoiceFromDB(invoiceId, idt);
            if (invEx != null)
            {
                ScheinDataAccess daSchein = new ScheinDataAccess(context);
                Schein sche = daSchein.GetScheinById(invEx.ScheinId);
                AccountingMode am = AccountingMode.Privat;
                if (sche is IGELSchein)
                    am = AccountingMode.IGEL;
                PatientRecordEntry entry = CreateInvoicePatientRecordEntry(context, invEx, CareProviderId, am);
                if (entry != null)
                {
                    PatientRecordEntryDataAccess da = new PatientRecordEntryDataAccess(context);
                    entry.IdEntry = da.SaveEntry(entry)[0];
                }
            }
        }

        /// <summary>
        /// Re-saves an invoice's INVOICE record entry so its stored detail is written again. IDs of
        /// 0 or less and invoices without such an entry are skipped. When the detail is an
        /// InvoiceExtended, its DunningStateID is set to 0 before the save. The method uses its own
        /// DbContext.
        /// </summary>
        public void UpdateInvoicePatientRecordEntry(long invoiceID)
        {
            using (DbContext context = new DbContext())
            {
                if (invoiceID > 0)
                {
                    PatientRecordEntryDataAccess da = new PatientRecordEntryDataAccess(context);
                    PatientRecordEntry entry = da.GetPatientRecordEntryByIdEntryDetail(invoiceID, SystemEntryType.INVOICE);
                    if (entry != null)
                    {
                        InvoiceExtended invEx = entry.EntryDetail as InvoiceExtended;
                        if (invEx != null)
                        {
                            invEx.DunningStateID = 0;
                        }

                        da.SaveEntry(entry);
                    }
                }
            }
        }
        
        #endregion

        #region InvoiceRequest

        /// <summary>
        /// When a Schein is given, fills the salutation and receiver address from master data, then
        /// creates the invoice and either a PVS record entry or a PDF. Returns the new invoice ID,
        /// and the rendered PDF is not returned. With ScheinId 0, the caller's salutation and
        /// address stay as given.
        /// </summary>
        public long CreateInvoice(InvoiceRequest ir)
        {
            long result = 0;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                if (ir.ScheinId != 0)
                {
                    ScheinDataAccess das = new ScheinDataAccess(context);
                    
                    VariantInvoiceRecipientSearchFilter filter = new VariantInvoiceRecipientSearchFilter();
                    filter.ScheinID = ir.ScheinId;
                    filter.PatientID = ir.PatientId;
                    filter.Usage = VariantInvoiceRecipientUsageType.ActiveOnSchein;

                    // When several active variant recipients match, only the first is used.
                    List<VariantInvoiceRecipient> vIRList = das.GetVariantInvoiceRecipientByFilter(filter);
                    if (vIRList.Count > 0)
                    {
                        // An empty recipient salutation leaves ir.Salutation unchanged, but the
                        // receiver address below is still built.
                        if (vIRList[0].Salutation.Length > 0)
                        {
                            // Example: Salutation "Herr", Title "Dr.", no NameAffix and Name "X"
                            // give "Sehr geehrter Herr Dr. X, ". Any value other than Herr or Frau
                            // gives the generic plural greeting.
                            switch (vIRList[0].Salutation)
                            {
                                case "Herr":
                                    ir.Salutation = @"Sehr geehrter Herr " + (!string.IsNullOrEmpty(vIRList[0].Title) ? vIRList[0].Title + " " : String.Empty) + (!string.IsNullOrEmpty(vIRList[0].NameAffix) ? vIRList[0].NameAffix + " " : String.Empty) + vIRList[0].Name + ", ";
                                    break;
                                case "Frau":
                                    ir.Salutation = @"Sehr geehrte Frau " + (!string.IsNullOrEmpty(vIRList[0].Title) ? vIRList[0].Title + " " : String.Empty) + (!string.IsNullOrEmpty(vIRList[0].NameAffix) ? vIRList[0].NameAffix + " " : String.Empty) + vIRList[0].Name + ", ";
                                    break;
                                default:
                                    ir.Salutation = @"Sehr geehrte Damen und Herren,";
                                    break;
                            }
                        }

                        //Empfaengeradresse erstellen
                        string salu = string.Empty;
                        if (!string.IsNullOrEmpty(vIRList[0].Salutation))
                            salu = vIRList[0].Salutation;
                        salu = salu + Environment.NewLine; // Absatz nach der Begruessungsformel
                        salu = salu + (!string.IsNullOrEmpty(vIRList[0].Title) ? vIRList[0].Title + " " : String.Empty) +
                                                 (vIRList[0].FirstName.Length > 0 ? vIRList[0].FirstName + " " : String.Empty) +
                                                 (!string.IsNullOrEmpty(vIRList[0].NameAffix) ? vIRList[0].NameAffix + " " : String.Empty) +
                                                 vIRList[0].Name;
                        // With the line break added next, there are three breaks in a row, which
                        // leaves two empty lines between the name line and the street address.
                        salu += Environment.NewLine;
                        salu += Environment.NewLine;
                        salu = salu + Environment.NewLine + vIRList[0].Address;
                        // When the zip code is empty, it and its trailing space are dropped,
                        // leaving only the city.
                        salu = salu + Environment.NewLine + (vIRList[0].ZipCode.Length > 0 ? vIRList[0].ZipCode + " " : String.Empty) + vIRList[0].City;
                        ir.ReceiverAddress = salu;
                    }
                    else
                    {
                        // Without a variant recipient, ReceiverAddress is not set here. BG Scheins
                        // get the generic greeting, and all others a greeting chosen from the
                        // patient's gender.
                        Schein sche = das.GetScheinById(ir.ScheinId);
                        if (sche is BGSchein)
                        {
                            ir.Salutation = "Sehr geehrte Damen und Herren,";
                        }
                        else
                        {
                            DataAccessPatient das2 = new DataAccessPatient(context);
                            Patient pat = das2.GetPatientByID(ir.PatientId);
                            // Genders other than male and female get an empty salutation, not the
                            // generic greeting used for BG Scheins.
                            switch (pat.Gender)
                            {
                                case GenderDef.male:
                                    ir.Salutation = @"Sehr geehrter Herr " + pat.TitleName + ", ";
                                    break;
                                case GenderDef.female:
                                    ir.Salutation = @"Sehr geehrte Frau " + pat.TitleName + ", ";
                                    break;
                                default:
                                    ir.Salutation = String.Empty;
                                    break;
                            }
                        }
                    }
                }

                // The request reaches the adapter only after the salutation and address above are
                // filled. The ID it returns drives the steps below and is the method's result.
                result = adapter.CreateInvoice(ir);

                // PVS invoices get only a record entry. All others get a PDF and a record entry,
                // plus a central print item when PrintToManager is set.
                if (ir.IsPVS)
                    CreatePVSPatientRecordEntry(context, adapter, result, ir.CareProviderId);
                else
                    CreatePDFfromInvoice(context, adapter, result, ir.CareProviderId, PDFFromInvoiceType.Invoice, ir.PrintToManager);

            }
            return result;
        }

        #endregion InvoiceRequest

        #region Dunning
        /// <summary>
        /// On success, renders the dunning PDF without a central print item or a new record entry,
        /// then refreshes the invoice's record entry. The PDF is not returned, and false means the
        /// adapter rejected the state change.
        /// </summary>
        public bool CreateDunning(long invoiceId, long dunningStateId, double charges)
        {
            bool result = false;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                if (adapter.SetInvoiceDunningState(invoiceId, dunningStateId, DateTime.Now, charges))
                {
                    CreatePDFfromInvoice(context, adapter, invoiceId, null, PDFFromInvoiceType.Dunning);
                    UpdateInvoicePatientRecordEntry(invoiceId);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="inv">Invoice zum Update</param>
        /// <param name="CreateCentralPrintEntry">Steuert ob der Zentraldruckeintrag angelegt oder der PHR-Eintrag direkt angezeigt wird</param>
        /// <returns>null wenn kein Update gestartet wurde</returns>
        public Invoice CreateDunningAutomaticState(Invoice inv, bool CreateCentralPrintEntry)
        {
            bool result = false;

            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                // The state moves forward before the PDF is built, so the reloaded invoice carries
                // the new level in its caption.
                if (adapter.SetInvoiceNextDunningState(inv.InvoiceID, DateTime.Now))
                {
                    InvoiceExtended iex = CreatePDFfromInvoice(context, adapter, inv.InvoiceID, null, PDFFromInvoiceType.Dunning, CreateCentralPrintEntry);
                    // If no PDF could be built, the state change above stays in place but the
                    // method returns null.
                    if (iex != null)
                    {
                        inv.DunningDate = iex.DunningDate;
                        inv.DunningStateID = iex.DunningStateID;
                        inv.DunningState = iex.DunningState;
                        inv.Charges = iex.Charges;
                        inv.Amount = iex.Amount;
                        if (iex.PDFData != null && iex.PDFData.Length > 0)
                        {
                            // The bytes are copied into a new array instead of sharing the
                            // rendered buffer.
                            inv.PDFData = new byte[iex.PDFData.Length];
                            iex.PDFData.CopyTo(inv.PDFData, 0);
                        }
                        UpdateInvoicePatientRecordEntry(inv.InvoiceID);
                        result = true;
                    }
                }

            }

            if (result)
                return inv;
            else
                return null;
        }

        /// <summary>
        /// loescht die letzte Mahnung
        /// </summary>
        public Invoice DeleteDunningAutomaticState(Invoice inv)
        {
            bool result = false;
            using (DbContext context = new DbContext())
            {
                DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);
                // The description is captured before stepping back, because it identifies the
                // dunning whose record entry must be removed.
                string dunnState = inv.DunningStateDescription;
                if (adapter.SetInvoicePreviousDunningState(inv.InvoiceID))
                {
                    InvoiceExtended iex = adapter.InvoiceFromDB(inv.InvoiceID, InvoiceDataTo.DataPatientScheinVersion);
                    PatientRecordEntryDataAccess phrAcess = new PatientRecordEntryDataAccess(context);
                    // Among the INVOICE_DUNNING4 entries, only the first whose short text contains
                    // the old description is deleted. entryId stays 0 if none matches.
                    List<PatientRecordEntry> pre_List = new List<PatientRecordEntry>(phrAcess.GetPatientRecordEntriesByIdEntryDetail(inv.InvoiceID, SystemEntryType.INVOICE_DUNNING4));
                    long entryId = 0;
                    foreach (PatientRecordEntry pre in pre_List)
                    {
                        if (pre.OrgDetailTextShort.Contains(dunnState))
                        {
                            entryId = pre.IdEntry;
                            phrAcess.DeleteEntry(pre.IdEntry);
                            break;
                        }
                    }
                    // This is called before inv is updated from iex, so inv still carries the
                    // removed dunning level and the captions match that dunning's print items.
                    DeleteCentralPrintItems(inv,entryId);
                    // If the reload returned null, the method returns null even though the state,
                    // the entry and the print items have already been rolled back.
                    if (iex != null)
                    {
                        inv.DunningDate = iex.DunningDate;
                        inv.DunningStateID = iex.DunningStateID;
                        inv.DunningState = iex.DunningState;
                        inv.Charges = iex.Charges;
                        inv.Amount = iex.Amount;
                        result = true;
                    }
                }
            }
            if (result)
                return inv;
            else
                return null;
        }
        /// <summary>
        /// loescht alle passenden Zentraldruckeinträge
        /// </summary>
        private void DeleteCentralPrintItems(Invoice inv,Int64 entryId)
        {
            // The service is used without a null check, so a central print service must be
            // registered before this runs.
            ICentralPrintItemService cp = Dorrezo.Common.Services.ServiceManager.GetService<ICentralPrintItemService>(); //Verbindung zum Zentraldrucker

            // All items of the cost center's organisation are fetched and then narrowed in memory
            // below.
            CentralPrintItem[] items = cp.GetAllCentralPrintObjects4TableView(((CostCenter)CostCenter.FindByID(inv.CostCenterID)).Organisation.ID);
            List<CentralPrintItem> delItems = new List<CentralPrintItem>();
            string docCaption2 = string.Empty;
            string docCaption3 = string.Empty;

            // The captions follow CreatePDFfromInvoice. A dunning matches Dunning plus its state
            // number, and an invoice matches either the plain invoice caption or the
            // invoice-duplicate caption.
            if (inv.DunningStateID > 0)
            {
                docCaption2 = SR.Dunning + ((int)(inv.DunningState.State));
            }
            else
            {
                docCaption2 = SR.Invoice;
                docCaption3 = SR.Invoice + " - " + SR.Duplicate;
            }

            foreach (CentralPrintItem i in items)
            {
                // An item is removed only when every test holds: same cost center, still open,
                // DocumentID equal to entryId, the fixed service GUID, same patient and Schein, a
                // matching caption, and a name containing the invoice number.
                if (i.CostCenterID.Equals(inv.CostCenterID)) // passende Kostenstelle

                    if (i.CentralPrintState == CentralPrintStatus.StateOpen)       // nicht ausgedruckt
                    {
                        if (i.DocumentID.Equals(entryId)  // gleiche Entry-ID die auch die Detailndaten enthält (PHR_ENTRY_ID)
                           && i.ServiceGUID.Equals("51A73790-5E60-4A5C-87EB-79AFA69BF823") // Dynamisches-Formular-Druck-Service
                           && i.PatientID == inv.PatientID
                           && i.ScheinId == inv.ScheinId
                           )
                            if (i.DocumentTypeCaption.Equals(docCaption2) || (docCaption3.Length > 0 && i.DocumentTypeCaption.Equals(docCaption3)))
                            if (i.DocumentName.Contains(inv.InvoiceNr.ToString()))
                                delItems.Add(i);
                    }
            }
            // All matches are removed in one call, and the call is skipped when nothing matched.
            if (delItems.Count > 0)
                cp.RemoveCentralPrintObjects(delItems.ToArray());

        }
        #endregion

        #region Invoice OPL

        /// <summary>
        /// Opens a context only to ask the adapter for the accounting state belonging to
        /// leistungId.
        /// </summary>
        public AccountingState GoaeGetAccountingStateForLeistung(long leistungId)
        {
            AccountingState result;

            using (DbContext context = new DbContext())
            {
                result = (new DataAccessPrivateLiquidation(context)).GoaeGetAccountingStateForLeistung(leistungId);
            }

            return result;
        }

        #endregion

        #region PVS Datamanager

        /// <summary>
        /// Any exception is rethrown as a SoapException carrying the original message, with the
        /// exception type's name as the fault code. SOAP clients therefore receive a fault holding
        /// only the message and type name.
        /// </summary>
        public String[] GetPVSData(PVSDataRequest r)
        {
            List<String> _results = new List<string>();
            try
            {
                using (DbContext context = new DbContext())
                {
                    DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                    _results = adapter.GetPVSData(r);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
            return _results.ToArray();
        }
        /// <summary>
        /// Uses the same fault mapping as GetPVSData and returns the adapter's response as it comes
        /// back.
        /// </summary>
        public PVSPrintAccompanyingDocumentResponse GetPVSPrintAccompanyingDocument(PVSDataRequest r)
        {
            PVSPrintAccompanyingDocumentResponse _results = null;
            try
            {
                using (DbContext context = new DbContext())
                {
                    DataAccessPrivateLiquidation adapter = new DataAccessPrivateLiquidation(context);

                    _results = adapter.GetPVSPrintAccompanyingDocument(r);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
            return _results;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Empty because every method here disposes its own DbContext before returning.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
