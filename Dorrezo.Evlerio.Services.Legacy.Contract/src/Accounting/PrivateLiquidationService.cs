using System.ComponentModel;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using System;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    [System.Web.Services.WebServiceBindingAttribute(Name="PrivateLiquidationServiceBinding", Namespace="http://dorrezo.example/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IPrivateLiquidationService : System.IDisposable {
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        DunningState[] GetDunningStates();

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Invoice[] GetInvoiceList(System.Nullable<long> invoiceID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<long> dunningStateID, string invoiceNr, string patientName, System.Nullable<long> patientNumber, System.Nullable<InvoiceState> state);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Invoice[] GetInvoiceOPLList(OpenInvoiceRequest oir);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        InvoiceDunningList[] GetInvoiceDunningList(DunningRequest dr);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Payment[] GetPaymentList(System.Nullable<long> paymentID, System.Nullable<long> costCenterID, System.Nullable<long> patientID, System.Nullable<System.DateTime> date, System.Nullable<PaymentState> state, string invoiceNr, string patientName, System.Nullable<long> patientNumber);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        AccountingState GoaeGetAccountingStateForLeistung(long leistungId);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        DunningState DunningStateToDB(DunningState dunningState);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DunningStateDelete(long dunningStateID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        InvoiceExtended InvoiceToDB(InvoiceExtended invoice, System.Nullable<InvoiceDataTo> idt);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        InvoiceExtended InvoiceFromDB(long invoiceID, System.Nullable<InvoiceDataTo> idt);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool SetInvoiceDunningState(long invoiceID, long dunningStateID, System.DateTime dunningDate, double charges);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool SetInvoiceState(long invoiceID, int state, System.DateTime stateChanged);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool SetInvoiceStateAutomatically(long invoiceID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void InvoiceDelete(long invoiceID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void InvoiceAndPhrDelete(long invoiceID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void InvoicePositionDelete(System.Nullable<long> invPositionID, System.Nullable<long> invoiceID, System.Nullable<bool> logical);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        PaymentExtended PaymentToDB(PaymentExtended payment, System.Nullable<PaymentDataTo> pdt);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        PaymentExtended PaymentFromDB(long paymentID, System.Nullable<PaymentDataTo> pdt);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool SetPaymentState(long paymentID, int state, System.DateTime stateChanged);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool SetPaymentStateAutomatically(long paymentID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void PaymentDelete(long paymentID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void PaymentDetailDelete(System.Nullable<long> paymentDetailID, System.Nullable<long> paymentID, System.Nullable<long> invoiceID, System.Nullable<bool> logical);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool SetPaymentDetailState(long paymentDetailID, int state, System.DateTime stateChanged);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        AccountingDataCacheResponse GetAccountingData(AccountingDataCacheRequest adcr);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long CreateInvoice(InvoiceRequest ir);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool CreateDunning(long invoiceId, long dunningStateId, double charges);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Invoice CreateDunningAutomaticState(Invoice inv, bool CreateCentralPrintEntry);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Invoice DeleteDunningAutomaticState(Invoice inv);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        string[] GetPVSData(PVSDataRequest r);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        PVSPrintAccompanyingDocumentResponse GetPVSPrintAccompanyingDocument(PVSDataRequest r);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void PracticeFeeHasLeistungCompletedEventHandler(object sender, PracticeFeeHasLeistungCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetDirectDebitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetScheinAccountedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertPatientReceiptCompletedEventHandler(object sender, InsertPatientReceiptCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdatePatientReceiptCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UndoAccountingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdatePracticeFeeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InvoiceAndPhrDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InvoiceDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InvoiceFromDBCompletedEventHandler(object sender, InvoiceFromDBCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InvoicePositionDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InvoiceToDBCompletedEventHandler(object sender, InvoiceToDBCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void PaymentDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void PaymentDetailDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void PaymentFromDBCompletedEventHandler(object sender, PaymentFromDBCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void PaymentToDBCompletedEventHandler(object sender, PaymentToDBCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetInvoiceDunningStateCompletedEventHandler(object sender, SetInvoiceDunningStateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetInvoiceStateAutomaticallyCompletedEventHandler(object sender, SetInvoiceStateAutomaticallyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetInvoiceStateCompletedEventHandler(object sender, SetInvoiceStateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetPaymentDetailStateCompletedEventHandler(object sender, SetPaymentDetailStateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetPaymentStateAutomaticallyCompletedEventHandler(object sender, SetPaymentStateAutomaticallyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetPaymentStateCompletedEventHandler(object sender, SetPaymentStateCompletedEventArgs e);
}
