/*
 * Declares the client contract for private billing, on top of IService and IDisposable, so whoever
 * holds an instance must dispose it. It covers invoices, payments, payment details and dunning
 * states: reading and writing them, changing their states, deleting them, and creating invoices
 * and dunnings. It also holds per-cost-center settings for invoice numbers, due periods, copies,
 * printing and a PVS export, mostly as get/set pairs keyed by a cost center ID.
 */
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Text;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IPrivateLiquidationService : IService, IDisposable
    {
        List<DunningState> GetDunningStates();
        /// <summary>
        /// Every filter is nullable or a string, so a caller can supply any subset of them.
        /// </summary>
        List<Invoice> GetInvoiceList(long? invoiceID, long? costCenterID, long? patientID, DateTime? date, long? dunningStateID, string invoiceNr, string patientName, long? patientNumber, InvoiceState? state);
        /// <summary>
        /// Unlike the lists above, these take a single request object instead of separate filters.
        /// </summary>
        List<Invoice> GetInvoiceOPLList(OpenInvoiceRequest oir);
        List<InvoiceDunningList> GetInvoiceDunningList(DunningRequest dr);
        List<Payment> GetPaymentList(long? paymentID, long? costCenterID, long? patientID, DateTime? date, PaymentState? state, string invoiceNr, string patientName, long? patientNumber);
        AccountingState GoaeGetAccountingStateForLeistung(long leistungID, IWin32Window owner);

        DunningState DunningStateToDB(DunningState dunningState);

        void DunningStateDelete(long dunningStateID);

        /// <summary>
        /// The InvoiceDataTo argument is nullable and may be left out, and the call returns an
        /// InvoiceExtended.
        /// </summary>
        InvoiceExtended InvoiceToDB(InvoiceExtended invoice, InvoiceDataTo? idt);

        InvoiceExtended InvoiceFromDB(long invoiceID, InvoiceDataTo? idt);

        bool SetInvoiceDunningState(long invoiceID, long dunningStateID, DateTime dunningDate, double charges);

        /// <summary>
        /// The state is a plain int here, while GetInvoiceList filters by the InvoiceState enum, so
        /// callers must convert between them.
        /// </summary>
        bool SetInvoiceState(long invoiceID, int state, DateTime stateChanged);

        /// <summary>
        /// Takes only the invoice ID, so the new state comes from the implementation rather than
        /// the caller.
        /// </summary>
        bool SetInvoiceStateAutomatically(long invoiceID);

        void InvoiceDelete(long invoiceID);

        void InvoiceAndPhrDelete(long invoiceID);

        /// <summary>
        /// All three arguments are nullable, so callers may leave any of them out.
        /// </summary>
        void InvoicePositionDelete(long? invPositionID, long? invoiceID, bool? logical);

        PaymentExtended PaymentToDB(PaymentExtended payment, PaymentDataTo? pdt);

        PaymentExtended PaymentFromDB(long paymentID, PaymentDataTo? pdt);

        bool SetPaymentState(long paymentID, int state, DateTime stateChanged);

        bool SetPaymentStateAutomatically(long paymentID);

        void PaymentDelete(long paymentID);

        /// <summary>
        /// All four arguments are nullable, like the invoice position delete.
        /// </summary>
        void PaymentDetailDelete(long? paymentDetailID, long? paymentID, long? invoiceID, bool? logical);

        bool SetPaymentDetailState(long paymentDetailID, int state, DateTime stateChanged);

        AccountingDataCacheResponse GetAccountingData(AccountingDataCacheRequest adcr);

        long CreateInvoice(InvoiceRequest ir);

        bool CreateDunning(long invoiceId, long dunningStateId, double charges);

        /// <summary>
        /// Both calls take and return an Invoice, but only the create side takes the
        /// CreateCentralPrintEntry flag.
        /// </summary>
        Invoice CreateDunningAutomaticState(Invoice inv, bool CreateCentralPrintEntry);
        Invoice DeleteDunningAutomaticState(Invoice inv);

        /// <summary>
        /// Both take a PVSDataRequest; the first returns plain strings and the second a response
        /// object.
        /// </summary>
        List<string> GetPVSData(PVSDataRequest r);
        PVSPrintAccompanyingDocumentResponse GetPVSPrintAccompanyingDocument(PVSDataRequest r);

        string getInvoiceNrFormat(long costCenterId);
        void setInvoiceNrFormat(long costCenterId, string format);
        int getDuePeriod(long costCenterId);
        void setDuePeriod(long costCenterId, int duePeriod);

        int getNumberOfInvoiceCopies(long costCenterId);
        void setNumberOfInvoiceCopies(long costCenterId, int duePeriod);

        bool getPrintToManager(long costCenterId);
        void setPrintToManager(long costCenterId, bool value);

        string getPVSMemberShipNo(long costCenterId);
        void setPVSMemberShipNo(long costCenterId, string value);
        string getPVSExportPath(long costCenterId);
        void setPVSExportPath(long costCenterId, string value);
        string getPVSFilePrefix(long costCenterId);
        void setPVSFilePrefix(long costCenterId, string value);
        string getPVSFileExtension(long costCenterId);
        void setPVSFileExtension(long costCenterId, string value);
        string getPVSVolumeName(long costCenterId);
        void setPVSVolumeName(long costCenterId, string value);
        /// <summary>
        /// There is no setter for this value, nor for the formatted membership number.
        /// </summary>
        string getPVSFullFileName(long costCenterId);
        string getPVSMemberShipNoFormatted(long costCenterId);
        /// <summary>
        /// The encoding is stored through a string in setPVSEncoding but read back as an Encoding.
        /// </summary>
        Encoding getPVSEncoding(long costCenterId);
        void setPVSEncoding(long costCenterId, string value);

        bool hasValidPVSOptions(long costCenterId);
    }
}
