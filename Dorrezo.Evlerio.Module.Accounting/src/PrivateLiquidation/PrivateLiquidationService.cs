using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Common.Services;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IPrivateLiquidationService = Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IPrivateLiquidationService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    /// <summary>
    /// This is the client-side facade over the server service of the same interface name. It adds
    /// null-to-empty conversion for lists and forwards every other call unchanged. The settings
    /// methods for each cost centre go to PLAccountingOptions instead of the server.
    /// </summary>
    public class PrivateLiquidationService : Dorrezo.Evlerio.Client.Services.IPrivateLiquidationService
    {
        private static PrivateLiquidationService _ServiceInstance;

        /// <summary>
        /// The instance is created lazily on first access and then reused for the rest of the
        /// process. Constructing another instance through the public constructor subscribes a
        /// further handler.
        /// </summary>
        internal static PrivateLiquidationService Instance
        {
            get
            {
                if (_ServiceInstance == null)
                    _ServiceInstance = new PrivateLiquidationService();
                return _ServiceInstance;
            }
        }
        /// <summary>
        /// Constructor. Activated if the module is loaded by container
        /// </summary>
        public PrivateLiquidationService()
        {
            // The subscription is never removed in Dispose, so the handler keeps this instance
            // reachable for as long as the event source lives.
            Dorrezo.Evlerio.Client.Services.ServiceManager.InitializationCompleted += new EventHandler(ServiceManager_InitializationCompleted);
        }

        private void ServiceManager_InitializationCompleted(object sender, EventArgs e)
        {

        }


        #region IService Members

        /// <summary>
        /// Liefert einen Bezeichnung des Moduls zurück
        /// </summary>
        public string Description { get { return "Provides access to the private liquidation management"; }}

        /// <summary>
        /// wird aufgerufen bei dem Starten der Anwendung. 
        /// </summary>
        public void Initialize() {}

        /// <summary>
        /// name of this service
        /// </summary>
        public string Name { get { return ToString(); } }

        /// <summary>
        /// GUID of this service
        /// </summary>
        public Guid ServiceID {  get  { return new Guid("CA3268E2-9CEE-431C-9E13-396B9BA3FFB8");}}

        /// <summary>
        /// wird aufgerufen bei dem Schließen der Anwendung. 
        /// </summary>
        public void Shutdown(){}

        #endregion IService Members

        /// <summary>
        /// IDisposable.Dispose
        /// </summary>
        public void Dispose(){ }

        #region IPrivateLiquidationService Members

        /// <summary>
        /// Get all available dunning states
        /// </summary>
        /// <returns>List&lt;DunningState&gt;</returns>
        public List<DunningState> GetDunningStates()
        {
            List<DunningState> ret = new List<DunningState>();
            // Each call obtains its own server service and disposes of it when the using block
            // ends, so no connection is held between calls. The other server-backed methods in
            // this class follow the same pattern.
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // A null array from the server becomes an empty list, so callers never receive
                // null from this method.
                ret = new List<DunningState>(s.GetDunningStates() ?? new DunningState[] { });
            }

            return ret;
        }

        /// <summary>
        /// Get a list of invoices <br/>
        /// whether a parameter works depends on the server (!) configuration!
        /// </summary>
        /// <param name="invoiceID">ID of invoice, null for all</param>
        /// <param name="costCenterID">ID of cost center, null for all</param>
        /// <param name="patientID">ID of patient, null for all</param>
        /// <param name="date">invoice date, null for all</param>
        /// <param name="dunningStateID">ID of dunning state, null for all</param>
        /// <param name="invoiceNr">invoice number, null for all, % and * and ? can be used as wildcards</param>
        /// <param name="patientName">last name of the patient, null for all, % and * and ? can be used as wildcards</param>        
        /// <param name="state">invoice state, use InvoiceState.NONE for all.</param>
        /// <returns>List&lt;Invoice&gt;</returns>
        public List<Invoice> GetInvoiceList(long? invoiceID, long? costCenterID, long? patientID, DateTime? date, long? dunningStateID, string invoiceNr, string patientName, long? patientNumber, InvoiceState? state)
        {
            List<Invoice> ret = new List<Invoice>();
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // A null server result becomes an empty list. All filter arguments are passed
                // through unchanged, and the server decides which of them take effect.
                ret = new List<Invoice>(s.GetInvoiceList(invoiceID, costCenterID, patientID, date, dunningStateID, invoiceNr, patientName, patientNumber, state) ?? new Invoice[] { });
            }

            return ret;
        }

        /// <summary>
        /// get all open invoices (InvoiceStates 1 und 4) up to a given date, can be limited to a given cost center
        /// </summary>
        /// <param name="oir">open invoice request (request object)</param>
        /// <returns></returns>
        public List<Invoice> GetInvoiceOPLList(OpenInvoiceRequest oir)
        {
            List<Invoice> ret = new List<Invoice>();
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // A null server result becomes an empty list rather than null.
                ret = new List<Invoice>(s.GetInvoiceOPLList(oir) ?? new Invoice[] { });
            }

            return ret;
        }

        /// <summary>
        /// get all invoices with dunning state starting from a given start date
        /// </summary>
        /// <param name="dr">dunning request (request object)</param>
        /// <returns></returns>
        public List<InvoiceDunningList> GetInvoiceDunningList(DunningRequest dr)
        {
            List<InvoiceDunningList> ret = new List<InvoiceDunningList>();
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // A null server result becomes an empty list rather than null.
                ret = new List<InvoiceDunningList>(s.GetInvoiceDunningList(dr) ?? new InvoiceDunningList[] { });
            }

            return ret;
        }

        /// <summary>
        /// Get a list of payments <br/>
        /// whether a parameter works depends on the server (!) configuration!
        /// </summary>
        /// <param name="paymentID">ID of payment, null for all</param>
        /// <param name="costCenterID">ID of cost center, null for all</param>
        /// <param name="patientID">ID of patient, null for all</param>
        /// <param name="date">payment date, null for all</param>
        /// <param name="state">payment state, null for all</param>
        /// <param name="invoiceNr">invoice number, null for all, % and * and ? can be used as wildcards</param>
        /// <param name="patientName">last name of the patient, null for all, % and * and ? can be used as wildcards</param>
        /// <returns>List&lt;Payment&gt;</returns>
        public List<Payment> GetPaymentList(long? paymentID, long? costCenterID, long? patientID, DateTime? date, PaymentState? state, string invoiceNr, string patientName, long? patientNumber)
        {
            List<Payment> ret = new List<Payment>();
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // A null server result becomes an empty list. The filters are passed straight to
                // the server.
                ret = new List<Payment>(s.GetPaymentList(paymentID, costCenterID, patientID, date, state, invoiceNr, patientName, patientNumber) ?? new Payment[] { });
            }

            return ret;
        }

        /// <summary>
        /// get DORREZO AccountingState for a given Leistung. Server wide data will be accessed for this function.
        /// InvoiceState is necessary because of combined invoice entries.
        /// In that case, DORREZO has to decide which StandardCharges will be deleted. This is depending on the InvoiceState.
        /// </summary>
        /// <param name="leistungID">Leistung ID</param>
        /// <param name="owner">Owner IWin32Window</param>
        /// <returns>AccoutingState DorrezoAccountingState</returns>
        public AccountingState GoaeGetAccountingStateForLeistung(long leistungID, IWin32Window owner)
        {
            // The owner window is required even though the result comes only from the server call
            // below. A null owner fails before any service is obtained.
            if (owner == null)
                throw new ArgumentNullException("owner");

            // The result starts as Unknown, but it is always overwritten by the server result unless
            // the call throws.
            AccountingState ret = AccountingState.Unknown;

            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.GoaeGetAccountingStateForLeistung(leistungID);
            }
            return ret;
        }


        /// <summary>
        /// update a dunning state / store a new dunning state
        /// </summary>
        /// <param name="dunningState">DunningState</param>
        /// <returns>DunningState</returns>        
        public DunningState DunningStateToDB(DunningState dunningState)
        {
            DunningState ret = null;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // Returns the server's copy of the dunning state. Callers should use the returned
                // object rather than the one they passed in.
                ret = s.DunningStateToDB(dunningState);
            }

            return ret;
        }

        /// <summary>
        /// store all invoice data in database
        /// </summary>
        /// <param name="invoice">type InvoiceExtended</param>
        /// <param name="idt">type InvoiceDataTo, set to null for all data</param>
        /// <returns>type InvoiceExtended</returns>
        public InvoiceExtended InvoiceToDB(InvoiceExtended invoice, InvoiceDataTo? idt)
        {
            InvoiceExtended ret = null;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // Returns the server's copy of the invoice. A null idt is passed through and means
                // that all data is written.
                ret = s.InvoiceToDB(invoice, idt);
            }

            return ret;
        }

        /// <summary>
        /// get all invoice data from database
        /// </summary>
        /// <param name="invoiceID">invoice id</param>
        /// <param name="idt">type InvoiceDataTo, set to null for all data</param>
        /// <returns>type InvoiceExtended</returns>
        public InvoiceExtended InvoiceFromDB(long invoiceID, InvoiceDataTo? idt)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                try
                {
                    // Any exception from the server call is caught and turns into a null result.
                    // Callers must therefore treat null as "not found or failed", because no
                    // exception reaches them.
                    return s.InvoiceFromDB(invoiceID, idt);
                }
                catch
                {
                }
            }
            // This line is reached only when the call above threw. A successful call returns from
            // inside the using block.
            return null;
        }

        /// <summary>
        /// set the invoice dunning state in the database
        /// <param name="invoiceID">invoice id</param>
        /// <param name="dunningStateID">dunning state id</param>
        /// <param name="dunningDate">dunning date</param>
        /// <param name="charges">dunning charges. Set charges to -1.0 to use the value linked with the selected dunning state</param>
        /// </summary>
        /// <returns>true if ok, false if error</returns>
        public bool SetInvoiceDunningState(long invoiceID, long dunningStateID, DateTime dunningDate, double charges)
        {
            bool ret = false;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // The server treats charges of -1.0 as "use the charge linked with the dunning
                // state". Any other value is used as it stands.
                ret = s.SetInvoiceDunningState(invoiceID, dunningStateID, dunningDate, charges);
            }
            return ret;
        }

        /// <summary>
        /// set the invoice state in the database
        /// <param name="invoiceID">invoice id</param>
        /// <param name="state">invoice state</param>
        /// <param name="stateChanged">change date</param>
        /// </summary>
        /// <returns>true if ok, false if error</returns>
        public bool SetInvoiceState(long invoiceID, int state, DateTime stateChanged)
        {
            bool ret = false;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.SetInvoiceState(invoiceID, state, stateChanged);
            }
            return ret;
        }

        /// <summary>
        /// recalculate invoice state and set it to the database
        /// <param name="invoiceID">invoice id</param>        
        /// </summary>
        /// <returns>true if ok, false if error</returns>
        public bool SetInvoiceStateAutomatically(long invoiceID)
        {
            bool ret = false;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.SetInvoiceStateAutomatically(invoiceID);
            }

            return ret;
        }

        /// <summary>
        /// store all payment data in database
        /// </summary>
        /// <param name="payment">type PaymentExtended</param>
        /// <param name="pdt">type PaymentDataTo, set to null for all data</param>
        /// <returns>type PaymentExtended</returns>
        public PaymentExtended PaymentToDB(PaymentExtended payment, PaymentDataTo? pdt)
        {
            PaymentExtended ret = null;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // Returns the server's copy of the payment. A null pdt means that all data is
                // written.
                ret = s.PaymentToDB(payment, pdt);
            }
            return ret;
        }

        /// <summary>
        /// get all payment data from database
        /// </summary>
        /// <param name="paymentID">payment id</param>
        /// <param name="pdt">type PaymentDataTo, set to null for all data</param>
        /// <returns>type PaymentExtended</returns>
        public PaymentExtended PaymentFromDB(long paymentID, PaymentDataTo? pdt)
        {
            PaymentExtended ret = null;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.PaymentFromDB(paymentID, pdt);
            }
            return ret;
        }

        /// <summary>
        /// set the payment state in the database
        /// <param name="paymentID">payment id</param>
        /// <param name="state">payment state</param>
        /// <param name="stateChanged">change date</param>        
        /// </summary>
        /// <returns>true if ok, false if error</returns>
        public bool SetPaymentState(long paymentID, int state, DateTime stateChanged)
        {
            bool ret = false;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.SetPaymentState(paymentID, state, stateChanged);
            }
            return ret;
        }

        /// <summary>
        /// recalculate payment state and set it to the database
        /// <param name="paymentID">payment id</param>        
        /// </summary>
        /// <returns>true if ok, false if error</returns>
        public bool SetPaymentStateAutomatically(long paymentID)
        {
            bool ret = false;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.SetPaymentStateAutomatically(paymentID);
            }

            return ret;
        }

        /// <summary>
        /// set the  payment detail state in the database
        /// <param name="paymentDetailID">payment detail id</param>
        /// <param name="state">payment state</param>
        /// <param name="stateChanged">change date</param>        
        /// </summary>
        /// <returns>true if ok, false if error</returns>
        public bool SetPaymentDetailState(long paymentDetailID, int state, DateTime stateChanged)
        {
            bool ret = false;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.SetPaymentDetailState(paymentDetailID, state, stateChanged);
            }
            return ret;
        }

        /// <summary>
        /// delete dunning state from database, logical only
        /// </summary>
        /// <param name="dunningStateID">dunning state id</param>
        public void DunningStateDelete(long dunningStateID)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                s.DunningStateDelete(dunningStateID);
            }
        }

        /// <summary>
        /// delete invoice from database, logical only
        /// </summary>
        /// <param name="invoiceID">invoice id</param>
        public void InvoiceDelete(long invoiceID)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                s.InvoiceDelete(invoiceID);
            }
        }

        /// <summary>
        /// delete complete invoice and Phr Entries from database, logical only
        /// </summary>
        /// <param name="invoiceID">invoice id</param>
        public void InvoiceAndPhrDelete(long invoiceID)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                s.InvoiceAndPhrDelete(invoiceID);
            }
        }

        /// <summary>
        /// delete invoice position entry from database, logical
        /// only works for non-finialized invoices, otherwise DORREZOException
        /// is thrown! Use prudently!
        /// </summary>
        /// <param name="invPositionID">invoice position id</param>
        /// <param name="invoiceID">invoice id</param>
        /// <param name="logical">logical or physical (TRUE or FALSE)</param>
        public void InvoicePositionDelete(long? invPositionID, long? invoiceID, bool? logical)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // Null arguments are passed through to the server, which decides how a missing
                // position id, invoice id or logical flag is handled.
                s.InvoicePositionDelete(invPositionID, invoiceID, logical);
            }
        }

        /// <summary>
        /// delete payment from database, logical only
        /// </summary>
        /// <param name="paymentID">payment id</param>
        public void PaymentDelete(long paymentID)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                s.PaymentDelete(paymentID);
            }
        }

        /// <summary>
        /// delete payment detail entry from database, logical only
        /// </summary>
        /// <param name="paymentDetailID">payment detail id</param>
        /// <param name="paymentID">payment id</param>
        /// <param name="invoiceID">invoice id</param>
        /// <param name="logical">logical or physical (TRUE or FALSE)</param>
        public void PaymentDetailDelete(long? paymentDetailID, long? paymentID, long? invoiceID, bool? logical)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // Null arguments are forwarded to the server unchanged, which decides how missing
                // ids or a missing logical flag are handled.
                s.PaymentDetailDelete(paymentDetailID, paymentID, invoiceID, logical);
            }
        }

        /// <summary>
        /// provide accounting data (e. g. available dunning state icons)
        /// </summary>
        /// <param name="adcr">AccountingDataCacheRequest instance with parameters</param>
        public AccountingDataCacheResponse GetAccountingData(AccountingDataCacheRequest adcr)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                return s.GetAccountingData(adcr);
            }
        }

        /// <summary>
        /// create invoice based on the given InvoiceRequest using server-side methods. Client methods cannot provide data. Unfortunately, creating a new invoice is *very* slow (up to 2 minutes)
        /// </summary>
        /// <param name="ir">request object</param>        
        public long CreateInvoice(InvoiceRequest ir)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // Returns the id produced by the server. The call blocks until the server has
                // finished, which can take minutes, so calling it on the UI thread freezes the
                // window for that time.
                return s.CreateInvoice(ir);
            }
        }

        /// <summary>
        /// set the following parameters to create automatic dunning entries: CreateCentralPrintEntry=true
        /// </summary>
        /// <param name="inv">Invoice</param>
        /// <param name="CreateCentralPrintEntry">CreateCentralPrintEntry</param>
        /// <returns>Invoice</returns>
        public Invoice CreateDunningAutomaticState(Invoice inv, bool CreateCentralPrintEntry)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // The server returns the updated invoice. Callers should continue with the
                // returned object.
                return s.CreateDunningAutomaticState(inv, CreateCentralPrintEntry);
            }
        }

        /// <summary>
        /// set default dunning state
        /// </summary>
        /// <param name="inv">Invoice</param>
        /// <returns>Invoice</returns>
        public Invoice DeleteDunningAutomaticState(Invoice inv)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                return s.DeleteDunningAutomaticState(inv);
            }
        }

        /// <summary>
        /// this function can be used to create a dunning for a specified invoice - even if there is an automatic dunning in place (dunnings are not automatically generated for canceled invoices)
        /// </summary>
        /// <param name="invoiceId">invoiceId</param>
        /// <param name="dunningStateId">dunningStateId</param>
        /// <param name="charges">charges</param>
        /// <returns>returns true, if successful - false if an error occurred</returns>
        public bool CreateDunning(long invoiceId, long dunningStateId, double charges)
        {
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // Returns the server's success flag. Exceptions from the service are not caught
                // here.
                return s.CreateDunning(invoiceId, dunningStateId, charges);
            }
        }


        /// <summary>
        /// get PVS data as string list
        /// </summary>
        /// <param name="r">PVSDataRequest</param>        
        public List<string> GetPVSData(PVSDataRequest r)
        {
            List<string> ret = new List<string>();
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                // A null array from the server becomes an empty list of lines.
                ret = new List<string>(s.GetPVSData(r) ?? new string[] { });
            }

            return ret;
        }

        /// <summary>
        /// get the PVS print accompanying document
        /// </summary>
        /// <param name="r">PVSDataRequest</param>
        /// <returns>PVSPrintAccompanyingDocumentResponse</returns>
        public PVSPrintAccompanyingDocumentResponse GetPVSPrintAccompanyingDocument(PVSDataRequest r)
        {
            PVSPrintAccompanyingDocumentResponse ret = null;
            using (IPrivateLiquidationService s = ServiceManager.GetService<IPrivateLiquidationService>())
            {
                ret = s.GetPVSPrintAccompanyingDocument(r);
            }

            return ret;
        }

        /// <summary>
        /// get invoice number format
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getInvoiceNrFormat(long costCenterId)
        {
            // Settings are read per cost centre from PLAccountingOptions, not from the server
            // service.
            return PLAccountingOptions.getInvoiceNrFormat(costCenterId);
        }

        /// <summary>
        /// set invoice number format
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="format">value</param>
        public void setInvoiceNrFormat(long costCenterId, string format)
        {
            PLAccountingOptions.setInvoiceNrFormat(costCenterId, format);
        }

        /// <summary>
        /// get due period
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>int</returns>
        public int getDuePeriod(long costCenterId)
        {
            return PLAccountingOptions.getDuePeriod(costCenterId);
        }

        /// <summary>
        /// set due period
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="duePeriod">value</param>
        public void setDuePeriod(long costCenterId, int duePeriod)
        {
            PLAccountingOptions.setDuePeriod(costCenterId, duePeriod);
        }

        /// <summary>
        /// get number of invoice copies
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>int</returns>
        public int getNumberOfInvoiceCopies(long costCenterId)
        {
            return PLAccountingOptions.getNumberOfInvoiceCopies(costCenterId);
        }

        /// <summary>
        /// set number invoice copies
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="numberOfInvoiceCopies">value</param>
        public void setNumberOfInvoiceCopies(long costCenterId, int numberOfInvoiceCopies)
        {
            PLAccountingOptions.setNumberOfInvoiceCopies(costCenterId, numberOfInvoiceCopies);
        }

        /// <summary>
        /// get print to manager
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>bool</returns>
        public bool getPrintToManager(long costCenterId)
        {
            return PLAccountingOptions.getPrintToManager(costCenterId);
        }

        /// <summary>
        /// set print to manager
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="value">value</param>
        public void setPrintToManager(long costCenterId, bool value)
        {
            PLAccountingOptions.setPrintToManager(costCenterId, value);
        }

        /// <summary>
        /// get PVS Membership No
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getPVSMemberShipNo(long costCenterId)
        {
            return PLAccountingOptions.getPVSMemberShipNo(costCenterId);
        }

        /// <summary>
        /// set PVS MembershipNo
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="value">value</param>
        public void setPVSMemberShipNo(long costCenterId, string value)
        {
            PLAccountingOptions.setPVSMemberShipNo(costCenterId, value);
        }

        /// <summary>
        /// get PVS Export Path
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getPVSExportPath(long costCenterId)
        {
            return PLAccountingOptions.getPVSExportPath(costCenterId);
        }

        /// <summary>
        /// set PVS Export Path
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="value">value</param>
        public void setPVSExportPath(long costCenterId, string value)
        {
            PLAccountingOptions.setPVSExportPath(costCenterId, value);
        }

        /// <summary>
        /// get PVS File Prefix
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getPVSFilePrefix(long costCenterId)
        {
            return PLAccountingOptions.getPVSFilePrefix(costCenterId);
        }

        /// <summary>
        /// get PVS FileName
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getPVSFullFileName(long costCenterId)
        {
            // The export file name is built as prefix + padded membership number + "." +
            // extension. For example, prefix "PVS", number "42" and extension "dat" give
            // "PVS000042.dat". The dot is always inserted, even when the extension is empty.
            return getPVSFilePrefix(costCenterId) + getPVSMemberShipNoFormatted(costCenterId) + "." + getPVSFileExtension(costCenterId);
        }

        /// <summary>
        ///  set PVS File Prefix
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="value">value</param>
        public void setPVSFilePrefix(long costCenterId, string value)
        {
            PLAccountingOptions.setPVSFilePrefix(costCenterId, value);
        }

        /// <summary>
        /// get PVS File extension
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getPVSFileExtension(long costCenterId)
        {
            return PLAccountingOptions.getPVSFileExtension(costCenterId);
        }

        /// <summary>
        /// set PVS File extension
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="value">value</param>
        public void setPVSFileExtension(long costCenterId, string value)
        {
            PLAccountingOptions.setPVSFileExtension(costCenterId, value);
        }

        /// <summary>
        /// get PVS Volume Name
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getPVSVolumeName(long costCenterId)
        {
            return PLAccountingOptions.getPVSVolumeName(costCenterId);
        }

        /// <summary>
        /// set PVS Volume Name
        /// </summary>
        /// <param name="costCenterId">cost center Id</param>
        /// <param name="value">value</param>
        public void setPVSVolumeName(long costCenterId, string value)
        {
            PLAccountingOptions.setPVSVolumeName(costCenterId, value);
        }

        /// <summary>
        /// determines whether needed options are set in order to create correct PVS outputs
        /// </summary>
        /// <param name="costCenterId">valid cost center id</param>
        /// <returns>true if enough options are set, else false</returns>
        public bool hasValidPVSOptions(long costCenterId)
        {
            // Both the membership number and the file extension must be non-empty. These are the
            // two parts that getPVSFullFileName cannot do without. The prefix, export path and
            // volume name are not checked here.
            return getPVSMemberShipNo(costCenterId).Length > 0 && getPVSFileExtension(costCenterId).Length > 0;
        }

        /// <summary>
        /// get formatted PVS Membership number
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>string</returns>
        public string getPVSMemberShipNoFormatted(long costCenterId)
        {
            // The raw stored membership number is read here. The padded form below is what goes
            // into the export file name, so the stored value itself is never altered.
            string val = getPVSMemberShipNo(costCenterId);
            // Left-pads the membership number with zeros to six characters. For example, "1234"
            // gives "00" + "1234" = "001234". A value of six or more characters is returned
            // unchanged, so "1234567" stays "1234567". The padding is taken from a fixed six-zero
            // string, so the Substring length 6 - val.Length is always between 1 and 6.
            return (val.Length < 6 ? "000000".Substring(0, 6 - val.Length) : string.Empty) + val;
        }

        /// <summary>
        /// get PVS encoding
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        /// <returns>Encoding</returns>
        public Encoding getPVSEncoding(long costCenterId)
        {
            // Returns an Encoding object, whereas the setter below takes a string. The conversion
            // between the two is done in PLAccountingOptions.
            return PLAccountingOptions.getPVSEncoding(costCenterId);
        }

        /// <summary>
        /// set PVS encoding
        /// </summary>
        /// <param name="costCenterId">cost center id</param>
        public void setPVSEncoding(long costCenterId, string value)
        {
            PLAccountingOptions.setPVSEncoding(costCenterId, value);
        }

        #endregion
    }
}
