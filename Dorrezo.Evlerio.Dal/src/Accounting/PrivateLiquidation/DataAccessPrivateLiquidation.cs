/*
 * Maps the private-billing side of the database (dunning levels, invoices with their positions,
 * payments with their details, and the bulk data for running a private accounting) between stored
 * procedures and business objects. Each public method builds one stored-procedure command on the
 * shared context, adds only the filters that are set, and runs it as a scalar, a non-query or a
 * reader. Readers go through the private Get…Data helpers, which copy one row each, or through the
 * Extract… helpers, which drain one result set into a list. Multi-result loads step through the
 * result sets in a fixed order with NextResult, so that order has to match what the procedure
 * returns. Writes go through the Set…Data helpers and then put the database-assigned IDs back onto
 * the objects that were passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Text;

using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using DunningState = Dorrezo.Evlerio.Security.DunningState;
using Diagnosis = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis;

namespace Dorrezo.Evlerio.Dal.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Zuständig für Datenbankzugriffe Abrechnung Privatleistungen
    /// </summary>
    public class DataAccessPrivateLiquidation
    {
        /// <summary>
        /// Database context used for every command built here. GetAccountingData and
        /// GetPreAccountingData also hand it to the Bezifferung, Schein and HausarztPlus
        /// data-access classes they create.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="context"></param>
        public DataAccessPrivateLiquidation(DbContext context)
        {
            // The context is stored as given. No method here checks it for null, so a null context
            // fails on the first command that is built.
            _Context = context;
        }

        
        /// <summary>
        /// Copies the current row into a new DunningState. DunningStateID is read unguarded, so the
        /// row must have it. Every other column keeps the object's default when it is DBNull. The
        /// caller must already have advanced the reader with Read.
        /// </summary>
        private DunningState GetDunningStateData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException("data");
            DunningState ds = new DunningState();
            DataReaderHelper drh = new DataReaderHelper(data);
            ds.DunningStateID = drh.GetInt64("DunningStateID");
            if (!(drh.IsDBNull("CostCenterID",0))) ds.CostCenterID = drh.GetInt64("CostCenterID");
            if (!(drh.IsDBNull("State", 0))) ds.State = drh.GetInt32("State");
            if (!(drh.IsDBNull("Description", 0))) ds.Description = drh.GetString("Description", 0);
            if (!(drh.IsDBNull("PeriodDays", 0))) ds.PeriodDays = drh.GetInt32("PeriodDays");
            if (!(drh.IsDBNull("Charge", 0))) ds.Charge = drh.GetDouble("Charge", 0);
            return ds;
        }

        /// <summary>
        /// Drains the rest of the reader into a list, one DunningState per row. An empty result
        /// gives an empty list, never null.
        /// </summary>
        private List<DunningState> GetDunningStateList(IDataReader data)
        {
            List<DunningState> cList = new List<DunningState>();
            while (data.Read())
            {
                DunningState ds = GetDunningStateData(data);
                cList.Add(ds);
            }
            return cList;
        }

        /// <summary>
        /// Fills a caller-supplied Invoice from the current row and returns that same instance.
        /// This is why callers can pass an InvoiceDunningList or InvoiceExtended and cast the
        /// result back to their own type. InvoiceID, InvoiceNr and InvoiceDate are read without a
        /// null check. All other columns are optional and keep the object's defaults when DBNull.
        /// </summary>
        private Invoice GetInvoiceData(Invoice inv, IDataReader data)
        {
            if (data == null) throw new ArgumentNullException("data");
            if (inv == null) throw new ArgumentNullException("invoice");
            DataReaderHelper drh = new DataReaderHelper(data);
            inv.InvoiceID = drh.GetInt64("InvoiceID");
            inv.Nr = drh.GetString("InvoiceNr", 0);
            inv.Date = drh.GetDateTime("InvoiceDate", 0);
            if (!(drh.IsDBNull("InvoiceTitle", 0))) inv.Title = drh.GetString("InvoiceTitle", 0);
            if (!(drh.IsDBNull("CostCenterID", 0))) inv.CostCenterID = drh.GetInt64("CostCenterID");
            if (!(drh.IsDBNull("PatientID", 0))) inv.PatientID = drh.GetInt64("PatientID");
            if (!(drh.IsDBNull("ScheinId", 0))) inv.ScheinId = drh.GetInt64("ScheinId");
            // State and Type are stored as integers and cast straight to their enums. Values with
            // no matching member are still accepted by the cast.
            if (!(drh.IsDBNull("State", 0))) inv.State = (InvoiceState)drh.GetInt32("State");
            if (!(drh.IsDBNull("StateChanged", 0))) inv.StateChanged = drh.GetDateTime("StateChanged", 0);
            if (!(drh.IsDBNull("Type", 0))) inv.Type = (InvoiceType)drh.GetInt32("Type");
            if (!(drh.IsDBNull("ReceiverAddress", 0))) inv.ReceiverAddress = drh.GetString("ReceiverAddress", 0);
            if (!(drh.IsDBNull("Header", 0))) inv.Header = drh.GetString("Header", 0);
            if (!(drh.IsDBNull("Salutation", 0))) inv.Salutation = drh.GetString("Salutation", 0);
            if (!(drh.IsDBNull("StartText", 0))) inv.StartText = drh.GetString("StartText", 0);
            if (!(drh.IsDBNull("DueText", 0))) inv.DueText = drh.GetString("DueText", 0);
            if (!(drh.IsDBNull("EndText", 0))) inv.EndText = drh.GetString("EndText", 0);
            if (!(drh.IsDBNull("Greetings", 0))) inv.Greetings = drh.GetString("Greetings", 0);
            if (!(drh.IsDBNull("Footer", 0))) inv.Footer = drh.GetString("Footer", 0);
            if (!(drh.IsDBNull("DunningStateID", 0))) inv.DunningStateID = drh.GetInt64("DunningStateID");
            if (!(drh.IsDBNull("DunningDate", 0))) inv.DunningDate = drh.GetDateTime("DunningDate", 0);
            if (!(drh.IsDBNull("PrintDate", 0))) inv.PrintDate = drh.GetDateTime("PrintDate", 0);
            if (!(drh.IsDBNull("Charges", 0))) inv.Charges = drh.GetDouble("Charges", 0);
            if (!(drh.IsDBNull("Deleted", 0))) inv.Deleted = drh.GetBoolean("Deleted", 0);
            // The joined cost-center name arrives as CCName. From here on the row also fills the
            // nested Patient and DunningState objects. These are dereferenced without a null
            // check, so the invoice passed in must already carry both.
            if (!(drh.IsDBNull("CCName", 0))) inv.CostCenterName = drh.GetString("CCName", 0);
            // PatientID goes to both the invoice's own PatientID and the nested Patient, so the
            // two always match after a load.
            if (!(drh.IsDBNull("PatientID", 0))) inv.Patient.PatientID = drh.GetInt64("PatientID");
            if (!(drh.IsDBNull("Name", 0))) inv.Patient.Name = drh.GetString("Name", 0);
            if (!(drh.IsDBNull("FirstName", 0))) inv.Patient.FirstName = drh.GetString("FirstName", 0);
            // The single Salutation column feeds both the invoice's Salutation and the patient's
            // Salutation, so both end up with the same text.
            if (!(drh.IsDBNull("Salutation", 0))) inv.Patient.Salutation = drh.GetString("Salutation", 0);
            if (!(drh.IsDBNull("Title", 0))) inv.Patient.Title = drh.GetString("Title", 0);
            if (!(drh.IsDBNull("NameAffix", 0))) inv.Patient.NameAffix = drh.GetString("NameAffix", 0);
            // Gender is stored as a byte. It is widened to int before the enum cast because
            // GenderDef cannot be cast from byte directly.
            if (!(drh.IsDBNull("Gender", 0))) inv.Patient.Gender = (GenderDef)(int)drh.GetByte("Gender", 0);
            if (!(drh.IsDBNull("PatientNumber", 0))) inv.Patient.PatientNumber = drh.GetInt64("PatientNumber");
            if (!(drh.IsDBNull("PEDVNr", 0))) inv.Patient.PEDVNr = drh.GetStringSafe("PEDVNr", 0);
            if (!(drh.IsDBNull("DunningStateID", 0))) inv.DunningState.DunningStateID = drh.GetInt64("DunningStateID");
            if (!(drh.IsDBNull("CostCenterID", 0))) inv.DunningState.CostCenterID = drh.GetInt64("CostCenterID");
            // BankAccountId is read only when the column is present. Procedures that return
            // invoices without it still map cleanly, and BankAccountID keeps its default.
            if (drh.ColumnExists("BankAccountId") && !(drh.IsDBNull("BankAccountId", 0))) inv.BankAccountID = drh.GetInt64("BankAccountId");
            // The joined dunning-level columns are optional. They are read only if the result set
            // has them, and any exception in this block is swallowed. If one of these reads fails,
            // the fields after it keep their defaults and loading goes on.
            try
            {
                if (drh.ColumnExists("DunningState") && !(drh.IsDBNull("DunningState", 0))) inv.DunningState.State = drh.GetInt32("DunningState");
                if (drh.ColumnExists("DunningPeriodDays") && !(drh.IsDBNull("DunningPeriodDays", 0))) inv.DunningState.PeriodDays = drh.GetInt32("DunningPeriodDays");
                if (drh.ColumnExists("DunningCharge") && !(drh.IsDBNull("DunningCharge", 0))) inv.DunningState.Charge = drh.GetDouble("DunningCharge", 0);
                if (drh.ColumnExists("DunningDescription") && !(drh.IsDBNull("DunningDescription", 0))) inv.DunningState.Description = drh.GetString("DunningDescription", 0);
            }
            catch {}
            // Aggregates computed by the procedure: number of positions, invoice total, amount
            // paid so far, last payment date and cancelled amount. The Cancelled column ends up in
            // CancelDebts.
            if (!(drh.IsDBNull("CountPos", 0))) inv.CountPos = drh.GetInt32("CountPos");
            if (!(drh.IsDBNull("Amount", 0))) inv.Amount = drh.GetDouble("Amount", 0);
            if (!(drh.IsDBNull("Payed", 0))) inv.Payed = drh.GetDouble("Payed", 0);
            if (!(drh.IsDBNull("LastPayed", 0))) inv.LastPayed = drh.GetDateTime("LastPayed", 0);
            if (!(drh.IsDBNull("Cancelled", 0))) inv.CancelDebts = drh.GetDouble("Cancelled", 0);
            
            return inv;
        }

        /// <summary>
        /// Builds a new InvoicePosition from the current row. InvPositionID and InvoiceID must be
        /// non-null. The Amount column fills BaseAmount.
        /// </summary>
        private InvoicePosition GetInvoicePositionData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException("data");
            DataReaderHelper drh = new DataReaderHelper(data);
            InvoicePosition ip = new InvoicePosition();
            ip.InvPositionID = drh.GetInt64("InvPositionID");
            ip.InvoiceID = drh.GetInt64("InvoiceID");
            if (!(drh.IsDBNull("ScheinID", 0))) ip.ScheinID = drh.GetInt64("ScheinID");
            if (!(drh.IsDBNull("LeistungID", 0))) ip.LeistungID = drh.GetInt64("LeistungID");
            if (!(drh.IsDBNull("VergabeDatum", 0))) ip.VergabeDatum = drh.GetDateTime("VergabeDatum", 0);
            if (!(drh.IsDBNull("Ziffer", 0))) ip.Ziffer = drh.GetString("Ziffer", 0);
            if (!(drh.IsDBNull("Ziffer", 0))) ip.Ziffer = drh.GetString("Ziffer", 0);
            if (!(drh.IsDBNull("ZifferKurzText", 0))) ip.ZifferKurzText = drh.GetString("ZifferKurzText", 0);
            if (!(drh.IsDBNull("ZifferLangText", 0))) ip.ZifferLangText = drh.GetString("ZifferLangText", 0);
            if (!(drh.IsDBNull("Quantity", 0))) ip.Quantity = drh.GetInt32("Quantity");
            // The stored Amount is mapped as the base amount. Steigerungsfaktor and SpecialCosts
            // are kept as separate values next to it.
            if (!(drh.IsDBNull("Amount", 0))) ip.BaseAmount = drh.GetDouble("Amount", 0);
            if (!(drh.IsDBNull("Steigerungsfaktor", 0))) ip.Steigerungsfaktor = drh.GetDouble("Steigerungsfaktor", 0);
            if (!(drh.IsDBNull("SpecialCosts", 0))) ip.SpecialCosts = drh.GetDouble("SpecialCosts", 0);
            if (!(drh.IsDBNull("Deleted", 0))) ip.Deleted = drh.GetBoolean("Deleted", 0);
            return ip;
        }

        /// <summary>
        /// Adds the Invoice_SetValues parameters for an invoice. Optional values are either left
        /// out or sent as DBNull, as each line shows. The command's returned scalar then becomes
        /// the invoice ID in InvoiceToDB.
        /// </summary>
        private void SetInvoiceData(Invoice inv, DBCommandWrapper wrapper)
        {
            // The ID parameter is added only for an invoice that already has a positive ID. For a
            // new invoice (ID 0) the procedure gets no ID at all.
            if (inv.InvoiceID > 0) wrapper.AddInParameter("ID", DbType.Int64, inv.InvoiceID);
            wrapper.AddInParameter("InvoiceNr", DbType.String, inv.Nr);
            if (inv.Date.HasValue) wrapper.AddInParameter("InvoiceDate", DbType.DateTime, inv.Date.Value);
            wrapper.AddInParameter("InvoiceTitle", DbType.String, inv.Title);
            if (inv.CostCenterID > 0) wrapper.AddInParameter("CostCenterID", DbType.Int64, inv.CostCenterID);
            if (inv.PatientID > 0) wrapper.AddInParameter("PatientID", DbType.Int64, inv.PatientID);
            if (inv.ScheinId > 0) wrapper.AddInParameter("ScheinId", DbType.Int64, inv.ScheinId);
            // BankAccountId is always sent. An ID of 0 or less goes as a null value, so the stored
            // bank account is cleared rather than left unchanged.
            if (inv.BankAccountID > 0) wrapper.AddInParameter("BankAccountId", DbType.Int64, inv.BankAccountID);
            else wrapper.AddInParameter("BankAccountId", DbType.Int64, null);
            wrapper.AddInParameter("State", DbType.Int32, inv.State);
            if (inv.StateChanged.HasValue) wrapper.AddInParameter("StateChanged", DbType.DateTime, inv.StateChanged.Value);
            wrapper.AddInParameter("Type", DbType.Int32, inv.Type);
            wrapper.AddInParameter("ReceiverAddress", DbType.String, inv.ReceiverAddress);
            wrapper.AddInParameter("Header", DbType.String, inv.Header);
            wrapper.AddInParameter("Salutation", DbType.String, inv.Salutation);
            wrapper.AddInParameter("StartText", DbType.String, inv.StartText);
            wrapper.AddInParameter("DueText", DbType.String, inv.DueText);
            wrapper.AddInParameter("EndText", DbType.String, inv.EndText);
            wrapper.AddInParameter("Greetings", DbType.String, inv.Greetings);
            wrapper.AddInParameter("Footer", DbType.String, inv.Footer);
            // Dunning data is written as one group. With a positive DunningStateID the ID, date
            // and charges are sent. Otherwise all three go as DBNull, which clears any dunning
            // stored on the invoice.
            if (inv.DunningStateID > 0)
            {
                wrapper.AddInParameter("DunningStateID", DbType.Int64, inv.DunningStateID);
                // Side effect: a dunned invoice with no DunningDate gets the current time written
                // onto the passed object before it is sent. The caller's invoice therefore shows
                // that date afterwards.
                if (!(inv.DunningDate.HasValue)) inv.DunningDate = DateTime.Now;
                wrapper.AddInParameter("DunningDate", DbType.DateTime, inv.DunningDate.Value);
                wrapper.AddInParameter("Charges", DbType.Double, inv.Charges);
            }
            else
            {
                wrapper.AddInParameter("DunningStateID", DbType.Int64, DBNull.Value);
                wrapper.AddInParameter("DunningDate", DbType.DateTime, DBNull.Value);
                wrapper.AddInParameter("Charges", DbType.Double, DBNull.Value);
            }
            // PrintDate is always sent, as DBNull when unset, so saving an unprinted invoice
            // clears a stored print date.
            if (inv.PrintDate.HasValue) wrapper.AddInParameter("PrintDate", DbType.DateTime, inv.PrintDate.Value);
            else wrapper.AddInParameter("PrintDate", DbType.DateTime, DBNull.Value);
            wrapper.AddInParameter("Deleted", DbType.Boolean, inv.Deleted);
        }

        /// <summary>
        /// Adds the InvoicePosition_SetValues parameters. As with invoices, the ID is added only
        /// when positive. The caller has to set InvoiceID first, which InvoiceToDB does just before
        /// calling this.
        /// </summary>
        private void SetInvoicePositionData(InvoicePosition ip, DBCommandWrapper wrapper)
        {
            if (ip.InvPositionID > 0) wrapper.AddInParameter("ID", DbType.Int64, ip.InvPositionID);
            wrapper.AddInParameter("InvoiceID", DbType.Int64, ip.InvoiceID);
            wrapper.AddInParameter("ScheinID", DbType.Int64, ip.ScheinID);
            wrapper.AddInParameter("LeistungID", DbType.Int64, ip.LeistungID);
            if (ip.VergabeDatum.HasValue) wrapper.AddInParameter("VergabeDatum", DbType.DateTime, ip.VergabeDatum.Value);
            wrapper.AddInParameter("Ziffer", DbType.String, ip.Ziffer);
            wrapper.AddInParameter("ZifferKurzText", DbType.String, ip.ZifferKurzText);
            wrapper.AddInParameter("ZifferLangText", DbType.String, ip.ZifferLangText);
            wrapper.AddInParameter("InvoiceText", DbType.String, ip.InvoiceText);
            wrapper.AddInParameter("Quantity", DbType.Int32, ip.Quantity);
            wrapper.AddInParameter("Amount", DbType.Double, ip.BaseAmount);
            wrapper.AddInParameter("SpecialCosts", DbType.Double, ip.SpecialCosts);
            wrapper.AddInParameter("Deleted", DbType.Boolean, ip.Deleted);
        }

        /// <summary>
        /// Reads dunning-list rows. Each row first gets the common invoice mapping, then the
        /// optional NextDunning… columns, which describe the level the invoice would move to next.
        /// </summary>
        private List<InvoiceDunningList> GetInvoiceDunningList(IDataReader data)
        {
            List<InvoiceDunningList> invDunList = new List<InvoiceDunningList>();
            while (data.Read())
            {
                InvoiceDunningList invDun = new InvoiceDunningList();
                // The cast back is valid because GetInvoiceData returns the very instance it was
                // given, here an InvoiceDunningList.
                invDun = (InvoiceDunningList)GetInvoiceData((Invoice)invDun, data);
                DataReaderHelper drh = new DataReaderHelper(data);
                // As with the current dunning level, the next-level columns are read only if
                // present, and any read error is swallowed. The invoice is added to the list
                // either way.
                try
                {
                    if (drh.ColumnExists("NextDunningState") && !(drh.IsDBNull("NextDunningState", 0))) invDun.NextDunningState.State = drh.GetInt32("NextDunningState");
                    if (drh.ColumnExists("NextDunningPeriodDays") && !(drh.IsDBNull("NextDunningPeriodDays", 0))) invDun.NextDunningState.PeriodDays = drh.GetInt32("NextDunningPeriodDays");
                    if (drh.ColumnExists("NextDunningCharge") && !(drh.IsDBNull("NextDunningCharge", 0))) invDun.NextDunningState.Charge = drh.GetDouble("NextDunningCharge", 0);
                    if (drh.ColumnExists("NextDunningDescription") && !(drh.IsDBNull("NextDunningDescription", 0))) invDun.NextDunningState.Description = drh.GetString("NextDunningDescription", 0);
                }
                catch { }
                invDunList.Add(invDun);
            }
            return invDunList;
        }

        /// <summary>
        /// Drains the reader into plain Invoice objects using the shared row mapping. No rows gives
        /// an empty list.
        /// </summary>
        private List<Invoice> GetInvoiceList(IDataReader data)
        {
            List<Invoice> cList = new List<Invoice>();
            while (data.Read())
            {
                Invoice inv = new Invoice();
                inv = GetInvoiceData(inv, data);
                cList.Add(inv);
            }
            return cList;
        }

        /// <summary>
        /// Reads a payment row with its cost-center name, patient and usage figures. The base
        /// Payment fields are filled first, by GetPaymentData on a new PaymentExtended.
        /// </summary>
        private PaymentExtended GetPaymentExtendedData(IDataReader data)
        {
            PaymentExtended pay = new PaymentExtended();
            // The cast works because GetPaymentData returns the instance it was passed.
            pay = (PaymentExtended)GetPaymentData(pay, data);
            DataReaderHelper drh = new DataReaderHelper(data);
            if (!(drh.IsDBNull("CCName", 0))) pay.CostCenterName = drh.GetString("CCName", 0);
            
            // The Patient object is created on first need. If every patient column is DBNull,
            // pay.Patient stays as constructed, which may be null.
            if (!(drh.IsDBNull("PatientID", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.PatientID = drh.GetInt64("PatientID");
            }
            if (!(drh.IsDBNull("Name", 0))) 
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.Name = drh.GetString("Name", 0);
            }
            if (!(drh.IsDBNull("FirstName", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.FirstName = drh.GetString("FirstName", 0);
            }
            if (!(drh.IsDBNull("Salutation", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.Salutation = drh.GetString("Salutation", 0);
            }
            if (!(drh.IsDBNull("Title", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.Title = drh.GetString("Title", 0);
            }
            if (!(drh.IsDBNull("NameAffix", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.NameAffix = drh.GetString("NameAffix", 0);
            }
            if (!(drh.IsDBNull("Gender", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                // Gender is parsed from the byte's decimal text, so a stored 1 becomes the
                // GenderDef member whose value is 1. A number with no matching member is still
                // accepted by Enum.Parse as a plain numeric value.
                pay.Patient.Gender = (Dorrezo.Evlerio.Beo.PatientManagement.GenderDef)Enum.Parse(typeof(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef), drh.GetByte("Gender", 0).ToString());
            }
            if (!(drh.IsDBNull("PatientNumber", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.PatientNumber = drh.GetInt64("PatientNumber");
            }
            if (!(drh.IsDBNull("PEDVNr", 0)))
            {
                if (pay.Patient == null) pay.Patient = new AccountingPatient();
                pay.Patient.PEDVNr = drh.GetStringSafe("PEDVNr", 0);
            }
            // Used and UsedAmount are read here without a column-exists check, so result sets
            // mapped by this method must contain both columns. GetPaymentData, by contrast, skips
            // them when absent.
            if (!(drh.IsDBNull("Used", 0))) pay.Used = drh.GetInt32("Used");
            if (!(drh.IsDBNull("UsedAmount", 0))) pay.UsedAmount = drh.GetDouble("UsedAmount", 0);
            
            return pay;
        }

        /// <summary>
        /// Fills a caller-supplied Payment from the current row and returns the same instance.
        /// PaymentID is required. Every other column is optional and keeps the default when DBNull.
        /// </summary>
        private Payment GetPaymentData(Payment pay, IDataReader data)
        {
            if (data == null) throw new ArgumentNullException("data");
            if (pay == null) throw new ArgumentNullException("pay");
            DataReaderHelper drh = new DataReaderHelper(data);
            pay.PaymentID = drh.GetInt64("PaymentID");
            if (!(drh.IsDBNull("CostCenterID", 0))) pay.CostCenterID = drh.GetInt64("CostCenterID");
            if (!(drh.IsDBNull("PatientID", 0))) pay.PatientID = drh.GetInt64("PatientID");
            if (!(drh.IsDBNull("PaymentDate", 0))) pay.PaymentDate = drh.GetDateTime("PaymentDate", 0);
            if (!(drh.IsDBNull("State", 0))) pay.State = (PaymentState)drh.GetInt32("State");
            if (!(drh.IsDBNull("StateChanged", 0))) pay.StateChanged = drh.GetDateTime("StateChanged", 0);
            if (!(drh.IsDBNull("Type", 0))) pay.Type = (PLPaymentType)drh.GetInt32("Type");
            if (!(drh.IsDBNull("Amount", 0))) pay.Amount = drh.GetDouble("Amount", 0);
            if (!(drh.IsDBNull("Notes", 0))) pay.Notes = drh.GetString("Notes", 0);
            if (!(drh.IsDBNull("Deleted", 0))) pay.Deleted = drh.GetBoolean("Deleted", 0);
            // Usage columns appear only in some procedures' results. They are checked for
            // existence so the same mapper serves all payment queries.
            if (drh.ColumnExists("Used") && !(drh.IsDBNull("Used", 0))) pay.Used = drh.GetInt32("Used");
            if (drh.ColumnExists("UsedAmount") && !(drh.IsDBNull("UsedAmount", 0))) pay.UsedAmount = drh.GetDouble("UsedAmount", 0);
            return pay;
        }

        /// <summary>
        /// Reads a payment-detail row plus the summary of the payment it belongs to. The joined
        /// Payment… columns fill the nested Payment object, which must already exist on
        /// PaymentDetailExtended because it is not null-checked.
        /// </summary>
        private PaymentDetailExtended GetPaymentDetailExtendedData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException("data");
            PaymentDetailExtended pde = new PaymentDetailExtended();
            pde = (PaymentDetailExtended)GetPaymentDetailData(pde, data);
            DataReaderHelper drh = new DataReaderHelper(data);
            // The nested payment's ID is copied from the detail's PaymentID rather than read from
            // a separate column.
            pde.Payment.PaymentID = pde.PaymentID;
            if (!(drh.IsDBNull("PaymentDate", 0))) pde.Payment.PaymentDate = drh.GetDateTime("PaymentDate", 0);
            if (!(drh.IsDBNull("PaymentState", 0))) pde.Payment.State = (PaymentState)drh.GetInt32("PaymentState");
            // PaymentType is read as a 64-bit value before the enum cast, whereas the plain Type
            // column in GetPaymentData is read as 32-bit.
            if (!(drh.IsDBNull("PaymentType", 0))) pde.Payment.Type = (PLPaymentType)drh.GetInt64("PaymentType");
            if (!(drh.IsDBNull("PaymentAmount", 0))) pde.Payment.Amount = drh.GetDouble("PaymentAmount", 0);
            return pde;
        }

        /// <summary>
        /// Fills a caller-supplied PaymentDetail and returns it. PaymentDetailID and PaymentID are
        /// required. InvoiceID, state, timestamp, amount and the deleted flag are optional.
        /// </summary>
        private PaymentDetail GetPaymentDetailData(PaymentDetail pd, IDataReader data)
        {
            if (data == null) throw new ArgumentNullException("data");
            if (pd == null) throw new ArgumentNullException("PaymentDetail");
            DataReaderHelper drh = new DataReaderHelper(data);
            pd.PaymentDetailID = drh.GetInt64("PaymentDetailID");
            pd.PaymentID = drh.GetInt64("PaymentID");
            if (!(drh.IsDBNull("InvoiceID", 0))) pd.InvoiceID = drh.GetInt64("InvoiceID");
            if (!(drh.IsDBNull("State", 0))) pd.State = (PaymentDetailState)drh.GetInt32("State");
            if (!(drh.IsDBNull("StateChanged", 0))) pd.StateChanged = drh.GetDateTime("StateChanged", 0);
            if (!(drh.IsDBNull("Amount", 0))) pd.Amount = drh.GetDouble("Amount", 0);
            if (!(drh.IsDBNull("Deleted", 0))) pd.Deleted = drh.GetBoolean("Deleted", 0);
            return pd;
        }

        /// <summary>
        /// Adds the Payment_SetValues parameters. ID, CostCenterID and PatientID are sent only when
        /// positive, and PaymentDate only when set.
        /// </summary>
        private void SetPaymentData(Payment pay, DBCommandWrapper wrapper)
        {
            if (pay.PaymentID > 0) wrapper.AddInParameter("ID", DbType.Int64, pay.PaymentID);
            if (pay.CostCenterID > 0) wrapper.AddInParameter("CostCenterID", DbType.Int64, pay.CostCenterID);
            if (pay.PatientID > 0) wrapper.AddInParameter("PatientID", DbType.Int64, pay.PatientID);
            if (pay.PaymentDate.HasValue) wrapper.AddInParameter("PaymentDate", DbType.DateTime, pay.PaymentDate.Value);
            wrapper.AddInParameter("State", DbType.Int32, pay.State);
            // A missing StateChanged is filled with the current time for this command only. Unlike
            // the invoice mapper, the payment object itself is not changed.
            if (pay.StateChanged.HasValue) 
            {
                wrapper.AddInParameter("StateChanged", DbType.DateTime, pay.StateChanged.Value);
            }
            else 
            {
                wrapper.AddInParameter("StateChanged", DbType.DateTime, DateTime.Now);
            }
            wrapper.AddInParameter("Type", DbType.Int32, pay.Type);
            wrapper.AddInParameter("Amount", DbType.Double, pay.Amount);
            wrapper.AddInParameter("Notes", DbType.String, pay.Notes);
            wrapper.AddInParameter("Deleted", DbType.Boolean, pay.Deleted);
        }

        /// <summary>
        /// Adds the PaymentDetail_SetValues parameters. InvoiceID is always sent, even when 0.
        /// StateChanged falls back to the current time in the command without being written back to
        /// the detail.
        /// </summary>
        private void SetPaymentDetailData(PaymentDetail pd, DBCommandWrapper wrapper)
        {
            if (pd.PaymentDetailID > 0) wrapper.AddInParameter("ID", DbType.Int64, pd.PaymentDetailID);
            wrapper.AddInParameter("PaymentID", DbType.Int64, pd.PaymentID);
            wrapper.AddInParameter("InvoiceID", DbType.Int64, pd.InvoiceID);
            wrapper.AddInParameter("State", DbType.Int32, pd.State);
            if (pd.StateChanged.HasValue) 
            {
                wrapper.AddInParameter("StateChanged", DbType.DateTime, pd.StateChanged.Value);
            }
            else 
            {
                wrapper.AddInParameter("StateChanged", DbType.DateTime, DateTime.Now);
            }
            wrapper.AddInParameter("Amount", DbType.Double, pd.Amount);
            wrapper.AddInParameter("Deleted", DbType.Boolean, pd.Deleted);
        }

        /// <summary>
        /// Drains the reader into new Payment objects, one per row. An empty result gives an empty
        /// list.
        /// </summary>
        private List<Payment> GetPaymentList(IDataReader data)
        {
            List<Payment> cList = new List<Payment>();
            while (data.Read())
            {
                cList.Add(GetPaymentData(new Payment(), data));
            }
            return cList;
        }

        /// <summary>
        /// Reads the accounting error-message result set into the given list. Each row is mapped by
        /// the Bezifferung data access with the GOAE fee schedule passed in.
        /// </summary>
        private void ExtractErrorMessages(DataAccessBezifferung dab, IDataReader reader, List<ErrorMessage> lem)
        {
            while (reader.Read())
            {
                ErrorMessage em = new ErrorMessage();
                // The fee schedule is fixed to GOAE here, so every message in this result set is
                // interpreted under that schedule.
                dab.SetErrorMessageProperties(reader, em, GebuehrenOrdnung.GOAE);
                lem.Add(em);
            }
        }

        /// <summary>
        /// Appends one Patient per row to the given list. The list is filled in place, not
        /// replaced.
        /// </summary>
        private void ExtractPatients(IDataReader reader, List<Patient> patients)
        {
            // The helper is created once before the loop and reused for every row the reader
            // advances to.
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                Patient p = new Patient();
                SetPatientData(p, drh);
                patients.Add(p);
            }
        }

        /// <summary>
        /// Reads health-card (KVK) rows. Each card is added to the card list and, when it names a
        /// patient, attached to the matching patient read earlier. The patient result set must
        /// therefore already be loaded, which GetAccountingData's ordering ensures.
        /// </summary>
        private void ExtractKVKs(IDataReader reader, List<Patient> patients, List<KVK> kvks)
        {
            while (reader.Read())
            {
                KVK k = new KVK();
                k.SetKVKData(reader);
                kvks.Add(k);
                // Cards without a positive PatientID stay in the card list but are not attached to
                // any patient.
                if (k.PatientID > 0)
                {
                    // Linear search that stops at the first patient with the same ID. If the
                    // card's patient is not in the list, the card is only kept in the card list.
                    for (int i = 0; i < patients.Count; i++)
                    {
                        if (patients[i].PatientID == k.PatientID)
                        {
                            patients[i].KVK = k;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the common Schein rows. ScheinType decides which subclass is created (Privat, IGel
        /// or BG) before the shared columns are applied through ScheinDataAccess.
        /// </summary>
        private void ExtractScheine(IDataReader reader, ScheinDataAccess scheinDataAccess, List<Schein> scheine)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                Schein sch = null;
                // The type column is compared against the enum's integer values. For example, a
                // row whose ScheinType equals (int)ScheinType.IGel becomes an IGELSchein.
                if (drh.GetInt32("ScheinType") == (int)Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Privat) sch = new PrivatSchein();
                else if (drh.GetInt32("ScheinType") == (int)Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.IGel) sch = new IGELSchein();
                else if (drh.GetInt32("ScheinType") == (int)Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.BG) sch = new BGSchein();
                scheinDataAccess.SetScheinParameter(sch, drh);
                scheine.Add(sch);
            }
        }

        /// <summary>
        /// Reads the private-Schein detail rows. Column 0 holds the detail ID, which is matched
        /// against ScheinDetailId among the Privat Scheine already loaded. Rows whose first column
        /// is DBNull are skipped.
        /// </summary>
        private void ExtractPrivatScheine(IDataReader reader, ScheinDataAccess scheinDataAccess, List<Schein> scheine)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while(reader.Read())
            {
                if (!(reader.IsDBNull(0)))
                {
                    Int64 id = reader.GetInt64(0);
                    // If no loaded Privat Schein has this detail ID, the lookup appends a new
                    // empty PrivatSchein to the list and the detail columns are written onto that
                    // one.
                    PrivatSchein priSchein = GetPrivatScheinById(scheine, id);
                    scheinDataAccess.SetScheinDetailParameter(priSchein, drh);
                }
            }
        }

        /// <summary>
        /// Same detail matching as for private Scheine, but against IGeL Scheine. Column 0 must be
        /// the detail ID.
        /// </summary>
        private void ExtractIGELScheine(IDataReader reader, ScheinDataAccess scheinDataAccess, List<Schein> scheine)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                if (!(reader.IsDBNull(0)))
                {
                    Int64 id = reader.GetInt64(0);
                    IGELSchein igelSchein = GetIGELScheinById(scheine, id);
                    scheinDataAccess.SetScheinDetailParameter(igelSchein, drh);
                }
            }
        }

        /// <summary>
        /// Same detail matching for BG Scheine. Here the result of the lookup is also null-checked
        /// before the detail columns are applied.
        /// </summary>
        private void ExtractBGScheine(IDataReader reader, ScheinDataAccess scheinDataAccess, List<Schein> scheine)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                if (!(reader.IsDBNull(0)))
                {
                    Int64 id = reader.GetInt64(0);
                    BGSchein bgSchein = GetBGScheinById(scheine, id);
                    if (bgSchein != null) scheinDataAccess.SetScheinDetailParameter(bgSchein, drh);
                }
            }
        }

        /// <summary>
        /// Reads pairs of Schein ID (column 0) and error type (column 1) and wraps the
        /// already-loaded Schein with that error. The Scheine must be extracted before this result
        /// set.
        /// </summary>
        private void ExtractScheineWithErrors(IDataReader reader, List<Schein> scheine, List<ScheinWithError> scheineWE)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                if (!(reader.IsDBNull(0)))
                {
                    long id = reader.GetInt64(0);
                    // The error type is stored as an integer and cast directly to
                    // AccountingScheinErrorType.
                    AccountingScheinErrorType errorType = (AccountingScheinErrorType)reader.GetInt32(1);
                    // Only positive IDs are taken. The Schein is found by ScheinId, the main key,
                    // not by the detail ID used in the detail readers.
                    if (id > 0) scheineWE.Add(new ScheinWithError(scheine.Find(p => p.ScheinId.Equals(id)), errorType));
                }
            }
        }

        /// <summary>
        /// Appends one Diagnosis per row to the given list, using the shared diagnosis mapping.
        /// GetPreAccountingData uses it for the suspected diagnoses of its Schein coding data.
        /// </summary>
        private void ExtractScheinDiagnoses(IDataReader reader, List<Diagnosis> diagnoses)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                Diagnosis diagnosis = new Diagnosis();
                SetDiagnosisData(diagnosis, drh);
                diagnoses.Add(diagnosis);
            }
        }

        /// <summary>
        /// Same row mapping as ExtractScheinDiagnoses. It exists separately so that the
        /// continuous-diagnosis result set goes into its own list.
        /// </summary>
        private void ExtractScheinContinuousDiagnoses(IDataReader reader, List<Diagnosis> diagnoses)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                Diagnosis diagnosis = new Diagnosis();
                SetDiagnosisData(diagnosis, drh);
                diagnoses.Add(diagnosis);
            }
        }

        /// <summary>
        /// Returns the loaded Privat Schein whose ScheinDetailId equals id. Otherwise it creates a
        /// new PrivatSchein, appends it to the list and returns it, so the caller always gets an
        /// object to fill.
        /// </summary>
        private PrivatSchein GetPrivatScheinById(List<Schein> scheine, Int64 id)
        {
            for (int i = 0; i < scheine.Count; i++)
            {
                if (scheine[i].ScheinDetailId == id && scheine[i].ScheinType == ScheinType.Privat) return (scheine[i] as PrivatSchein);
            }
            // The new Schein is added to the shared list, so detail rows with no matching main row
            // still show up in the response's Scheine.
            PrivatSchein p = new PrivatSchein();
            scheine.Add(p);
            return p;
        }

        /// <summary>
        /// IGeL variant of the lookup. It matches both detail ID and ScheinType.IGel, and appends a
        /// new empty IGELSchein when nothing matches.
        /// </summary>
        private IGELSchein GetIGELScheinById(List<Schein> scheine, Int64 id)
        {
            for (int i = 0; i < scheine.Count; i++)
            {
                if (scheine[i].ScheinDetailId == id && scheine[i].ScheinType == ScheinType.IGel) return (scheine[i] as IGELSchein);
            }
            IGELSchein i1 = new IGELSchein();
            scheine.Add(i1);
            return i1;
        }

        /// <summary>
        /// BG variant of the lookup. It matches both detail ID and ScheinType.BG, and appends a new
        /// empty BGSchein when nothing matches.
        /// </summary>
        private BGSchein GetBGScheinById(List<Schein> scheine, Int64 id)
        {
            for (int i = 0; i < scheine.Count; i++)
            {
                if (scheine[i].ScheinDetailId == id && scheine[i].ScheinType == ScheinType.BG) return (scheine[i] as BGSchein);
            }
            BGSchein b = new BGSchein();
            scheine.Add(b);
            return b;
        }

        /// <summary>
        /// Copies the current row into a Patient. Most text and flag columns use the Safe getters.
        /// PatientID, PatientNumber and PatientGuid are read directly, so those columns must hold
        /// values.
        /// </summary>
        private void SetPatientData(Patient patient, DataReaderHelper drh)
        {
            if (patient == null) throw new ArgumentNullException("patient");
            if (drh == null) throw new ArgumentNullException("drh");
            patient.PatientID = drh.GetInt64("PatientID");
            patient.PatientNumber = drh.GetInt64("PatientNumber");
            // The GUID column is stored on the patient as a string.
            patient.PatientGuid = drh.GetGuid("PatientGuid", 0).ToString();
            patient.Name = drh.GetStringSafe("Name", 0);
            patient.FirstName = drh.GetStringSafe("FirstName", 0);
            patient.BirthDate = drh.GetStringSafe("BirthDate", 0);
            patient.StreetOhneHN = drh.GetStringSafe("Street", 0);
            patient.HausNummer = drh.GetStringSafe("Hausnummer", 0);
            // When no separate house number is stored, the street text is split into street and
            // number. The split is used only if both parts come back non-empty. Otherwise the
            // street stays exactly as read and the house number stays empty.
            if (string.IsNullOrEmpty(patient.HausNummer))
            {
                string strasseOhneHN = null;
                string hNummer = null;
                Dorrezo.Common.Util.RegexUtil.SplitStreetAndHousenumber(patient.StreetOhneHN, out strasseOhneHN, out hNummer);
                if (!string.IsNullOrEmpty(strasseOhneHN) && !string.IsNullOrEmpty(hNummer))
                {
                    patient.HausNummer = hNummer;
                    patient.StreetOhneHN = strasseOhneHN;
                }
            }
            patient.Country = drh.GetStringSafe("Country", 0);
            patient.ZipCode = drh.GetStringSafe("ZipCode", 0);
            patient.City = drh.GetStringSafe("City", 0);
            // Gender is optional here. A DBNull value leaves the patient's default, and a value is
            // parsed from the byte's decimal text into GenderDef.
            if (!drh.IsDBNull("Gender", 0)) patient.Gender = (GenderDef)Enum.Parse(typeof(GenderDef), drh.GetByte("Gender", 0).ToString());
            patient.HasChronicDisease = drh.GetBooleanSafe("HasChronicDisease", 0);
            patient.IsDmpParticipant = drh.GetBooleanSafe("IsDmpParticipant", 0);
            patient.IsRefund = drh.GetBooleanSafe("IsRefund", 0);
            patient.Title = drh.GetStringSafe("Title", 0);
            patient.NameAffix = drh.GetStringSafe("NameAffix", 0);
            patient.VorsatzWort = drh.GetStringSafe("Vorsatzwort", 0);
            patient.AnschriftZusatz = drh.GetStringSafe("AnschriftZusatz", 0);
            patient.PrivateAccountingInformation = drh.GetStringSafe("PrivateAccountingInformation", 0);
        }

        /// <summary>
        /// Copies the current row into a diagnosis. IDs, sureness and date use Safe getters, while
        /// ICDCode and Description are read directly.
        /// </summary>
        private void SetDiagnosisData(Diagnosis diagnosis, DataReaderHelper drh)
        {
            if (diagnosis == null) throw new ArgumentNullException("SetDiagnosisData:diagnosis");
            if (drh == null) throw new ArgumentNullException("SetDiagnosisData:drh");
            // CustomDiagnosisId and DiagnosisId are both read. Which one is set depends on the row
            // the procedure returns.
            diagnosis.CustomDiagnosisId = drh.GetInt64Safe("CustomDiagnosisId", 0);
            diagnosis.DiagnosisId = drh.GetInt64Safe("DiagnosisId", 0);
            diagnosis.PatientId = drh.GetInt64Safe("PatientId", 0);
            diagnosis.ScheinId = drh.GetInt64Safe("ScheinId", 0);
            diagnosis.ICDCode = drh.GetString("ICDCode", 0);
            diagnosis.Description = drh.GetString("Description", 0);
            diagnosis.Sureness = (DiagnosticSureness)drh.GetInt32Safe("Sureness", 0);
            diagnosis.Date = drh.GetDateTimeSafe("Date", 0);
        }
        #region DunningState

        /// <summary>
        /// Gibt alle Mahnstatuse zurück
        /// </summary>
        /// <returns></returns>
        public List<DunningState> GetDunningStates()
        {
            // Returns every dunning level the procedure delivers. Command and reader are both
            // disposed when the list is complete.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("C_DunningStates_GetValues"))
            using (IDataReader data = _Context.ExecuteReader(wrapper))
            {
                return GetDunningStateList(data);
            }
        }

        #endregion

        #region Invoice

        /// <summary>
        /// Gibt alle Rechnungen für die angegebenen Criterien zurück
        /// </summary>
        /// <param name="invoiceID"></param>
        /// <param name="costCenterID"></param>
        /// <param name="patientID"></param>
        /// <param name="date"></param>
        /// <param name="dunningStateID"></param>
        /// <param name="invoiceNr"></param>
        /// <param name="patientName"></param>
        /// <param name="patientNumber"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public List<Invoice> GetInvoiceList(long? invoiceID, long? costCenterID, long? patientID, DateTime? date, long? dunningStateID, string invoiceNr, string patientName, long? patientNumber, InvoiceState? state)
        {
            // Each nullable filter is sent in the form the procedure expects. Missing IDs, the
            // patient number and the state become 0, the date stays an unset parameter, and
            // DunningStateID is left out entirely.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoices_Get"))
            {
                // An unset filter is sent as 0, so callers cannot filter on an ID of 0 as a real
                // value.
                wrapper.AddInParameter("InvoiceID", DbType.Int64, invoiceID.HasValue ? invoiceID.Value : 0);
                wrapper.AddInParameter("CostCenterID", DbType.Int64, costCenterID.HasValue ? costCenterID.Value : 0);
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID.HasValue ? patientID.Value : 0);
                // The Date parameter is always declared. Its value is assigned only when a date is
                // given.
                wrapper.AddInParameter("Date", DbType.DateTime);
                if (date.HasValue)
                {
                    wrapper.SetParameterValue("Date", date.Value);
                }
                if (dunningStateID.HasValue) wrapper.AddInParameter("DunningStateID", DbType.Int64, dunningStateID.Value);
                wrapper.AddInParameter("InvoiceNr", DbType.String, invoiceNr);
                wrapper.AddInParameter("PatientName", DbType.String, patientName);
                wrapper.AddInParameter("PatientNumber", DbType.Int64, patientNumber.HasValue ? patientNumber.Value : 0);
                // A missing state goes as 0. Because of the ternary, a given state goes as the
                // enum value itself under DbType.Int32.
                wrapper.AddInParameter("State", DbType.Int32, state.HasValue ? state.Value : 0);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    return GetInvoiceList(data);
                }
            }
        }

        /// <summary>
        /// Get all open (unpaid) Privateinvoices for OPL
        /// </summary>
        /// <param name="oir"></param>
        /// <returns></returns>
        public List<Invoice> GetInvoiceOPLList(OpenInvoiceRequest oir)
        {
            // Loads open invoices for the open-items list. Any exception while building or running
            // the command is written to debug output and the list built so far is returned,
            // usually empty. Callers cannot tell a failure from "no open invoices".
            List<Invoice> inv = new List<Invoice>();
            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoices_GetOPL"))
                {
                    wrapper.AddInParameter("CostCenterID", DbType.Int64, oir.CostCenterId);
                    // Optional numeric filters are added only when positive. InvoiceNr,
                    // PatientName, MaxDate and State are always sent.
                    if (oir.CareProviderId > 0) wrapper.AddInParameter("CareProviderId", DbType.Int64, oir.CareProviderId);
                    wrapper.AddInParameter("InvoiceNr", DbType.String, oir.InvoiceNr);
                    wrapper.AddInParameter("MaxDate", DbType.DateTime, oir.MaxDate);
                    if (oir.MinAmount > 0) wrapper.AddInParameter("MinAmount", DbType.Double, oir.MinAmount);
                    if (oir.PatientId > 0) wrapper.AddInParameter("PatientId", DbType.Int64, oir.PatientId);
                    wrapper.AddInParameter("PatientName", DbType.String, oir.PatientName);
                    if (oir.PatientNr > 0) wrapper.AddInParameter("PatientNr", DbType.Int64, oir.PatientNr);
                    // A StartDate of DateTime.MinValue means "no start date", and the parameter is
                    // left out.
                    if (!oir.StartDate.Equals(DateTime.MinValue)) wrapper.AddInParameter("StartDate", DbType.DateTime, oir.StartDate);
                    wrapper.AddInParameter("State", DbType.Double, oir.State);
                    using (IDataReader data = _Context.ExecuteReader(wrapper))
                    {
                        inv = GetInvoiceList(data);
                    }
                }
            }
            catch (Exception ex) { Debug.Write(ex.Message); }

            return inv;
        }

        /// <summary>
        /// Gibt eine Rechnung in Zusammenhang der Mahnung zurück
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public List<InvoiceDunningList> GetInvoiceDunningList(DunningRequest dr)
        {
            // Loads invoices for dunning through the dunning-list mapper, so each row also carries
            // the next dunning level. Only CostCenterID is always sent. The other filters are
            // added when set and positive.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoices_GetDunningList"))
            {
                wrapper.AddInParameter("CostCenterID", DbType.Int64, dr.CostCenterId);
                // CareProviderId is added only when it has a value above 0. The nullable itself is
                // passed as the parameter value.
                if (dr.CareProviderId.HasValue && dr.CareProviderId.Value > 0) wrapper.AddInParameter("CareProviderID", DbType.Int64, dr.CareProviderId);
                if (dr.Date > DateTime.MinValue) wrapper.AddInParameter("Date", DbType.DateTime, dr.Date);
                if (dr.DunningStateId > 0) wrapper.AddInParameter("DunningStateID", DbType.Int64, dr.DunningStateId);
                if (dr.MinAmount > 0) wrapper.AddInParameter("MinAmount", DbType.Double, dr.MinAmount);
                if (dr.PatientId > 0) wrapper.AddInParameter("PatientID", DbType.Int64, dr.PatientId);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    return GetInvoiceDunningList(data);
                }
            }
        }

        /// <summary>
        /// Gibt alle Zahlungen für die angegebenen Criterien zurück
        /// </summary>
        /// <param name="paymentID"></param>
        /// <param name="costCenterID"></param>
        /// <param name="patientID"></param>
        /// <param name="date"></param>
        /// <param name="state"></param>
        /// <param name="invoiceNr"></param>
        /// <param name="patientName"></param>
        /// <param name="patientNumber"></param>
        /// <returns></returns>
        public List<Payment> GetPaymentList(long? paymentID, long? costCenterID, long? patientID, DateTime? date, PaymentState? state, string invoiceNr, string patientName, long? patientNumber)
        {
            // Same filter style as the invoice search: missing IDs and the patient number become
            // 0, Date is declared and filled only when given, and a missing state becomes 0.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Payments_Get"))
            {
                wrapper.AddInParameter("PaymentID", DbType.Int64, paymentID.HasValue ? paymentID.Value : 0);
                wrapper.AddInParameter("CostCenterID", DbType.Int64, costCenterID.HasValue ? costCenterID.Value : 0);
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID.HasValue ? patientID.Value : 0);
                wrapper.AddInParameter("Date", DbType.DateTime);
                if (date.HasValue)
                {
                    wrapper.SetParameterValue("Date", date.Value);
                }
                wrapper.AddInParameter("State", DbType.Int32, state.HasValue ? state.Value : 0);
                wrapper.AddInParameter("InvoiceNr", DbType.String, invoiceNr);
                wrapper.AddInParameter("PatientName", DbType.String, patientName);
                wrapper.AddInParameter("PatientNumber", DbType.Int64, patientNumber.HasValue ? patientNumber.Value : 0);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    return GetPaymentList(data);
                }
            }
        }

        /// <summary>
        /// Speichert die Daten des Mahnstatuses
        /// </summary>
        /// <param name="dunningState"></param>
        /// <returns></returns>
        public DunningState DunningStateToDB(DunningState dunningState)
        {
            // Inserts or updates a dunning level. ID is sent only for an existing level, and the
            // scalar the procedure returns is written back as the level's ID.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("C_DunningState_SetValues"))
            {
                if (dunningState.DunningStateID > 0) wrapper.AddInParameter("ID", DbType.Int64, dunningState.DunningStateID);
                wrapper.AddInParameter("CostCenterID", DbType.Int64, dunningState.CostCenterID);
                wrapper.AddInParameter("State", DbType.Int32, dunningState.State);
                wrapper.AddInParameter("Description", DbType.String, dunningState.Description);
                wrapper.AddInParameter("PeriodDays", DbType.Int32, dunningState.PeriodDays);
                wrapper.AddInParameter("Charge", DbType.Double, dunningState.Charge);
                wrapper.AddInParameter("Deleted", DbType.Boolean, dunningState.Deleted);
                // The returned scalar is converted with the invariant culture, so a textual ID is
                // not affected by the thread's culture.
                object ret = _Context.ExecuteScalar(wrapper);
                dunningState.DunningStateID = Convert.ToInt64(ret, CultureInfo.InvariantCulture);
            }
            return dunningState;
        }

        /// <summary>
        /// Löscht den angegebenen Mahnstatus
        /// </summary>
        /// <param name="dunningStateID"></param>
        public void DunningStateDelete(long dunningStateID)
        {
            // Deletes a dunning level by ID. Whether references to it are checked is left to the
            // stored procedure.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("C_DunningState_Delete"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, dunningStateID);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Speichert die Rechnung mit den Daten des angegebenen Bereiches
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="idt"></param>
        /// <returns></returns>
        public InvoiceExtended InvoiceToDB(InvoiceExtended invoice, InvoiceDataTo idt)
        {
            // InvoiceDataTo is a flag set. None is treated as All, so a default argument saves the
            // invoice and its positions.
            if (idt == InvoiceDataTo.None) idt = InvoiceDataTo.All;
            // The invoice row is saved first, so that positions saved next can take the new
            // InvoiceID.
            if ((idt & InvoiceDataTo.Main) == InvoiceDataTo.Main)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_SetValues"))
                {
                    SetInvoiceData(invoice, wrapper);
                    try {
                        // The stored procedure returns the saved invoice's ID as a scalar, for
                        // both insert and update. If it throws, the message goes to debug output
                        // and the exception is passed on to the caller.
                        object ret = _Context.ExecuteScalar(wrapper);
                        invoice.InvoiceID = Convert.ToInt64(ret, CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex) { Debug.Write(ex.Message); throw; }
                }
            }
            // Each position is saved with its own command and gets its database ID back. If only
            // the positions flag is set, they are linked to whatever InvoiceID the passed invoice
            // already has.
            if ((idt & InvoiceDataTo.InvoicePositions) == InvoiceDataTo.InvoicePositions)
            {
                foreach (InvoicePosition ip in invoice.Positions)
                {
                    // The parent ID is written onto every position before saving. Positions
                    // carried over from another invoice are therefore moved to this one.
                    ip.InvoiceID = invoice.InvoiceID;
                    using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("InvoicePosition_SetValues"))
                    {
                        SetInvoicePositionData(ip, wrapper);
                        object ret = _Context.ExecuteScalar(wrapper);
                        ip.InvPositionID = Convert.ToInt64(ret, CultureInfo.InvariantCulture);
                    }
                }                
            }
            return invoice;
        }
        /// <summary>
        /// Loads an invoice and, depending on the flags, its positions, payments and open payments
        /// from the result sets of Invoice_Get, in that fixed order. If the first result set has no
        /// row, an empty InvoiceExtended is returned.
        /// </summary>
        public InvoiceExtended InvoiceFromDB(long invoiceID, InvoiceDataTo idt)
        {
            InvoiceExtended invoice = new InvoiceExtended();
            if (idt == InvoiceDataTo.None) idt = InvoiceDataTo.All;
            // Main is always added to the flags, so the invoice header is read whenever a row
            // exists.
            idt = idt | InvoiceDataTo.Main;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_Get"))
            {
                wrapper.AddInParameter("InvoiceID", DbType.Int64, invoiceID);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        // Any error while mapping the header row is rethrown as a new Exception
                        // that keeps the original as its inner exception.
                        if (data.Read())
                        {
                            if ((idt & InvoiceDataTo.Main) == InvoiceDataTo.Main) invoice = (InvoiceExtended)GetInvoiceData(invoice, data);
                        }
                    }
                    catch (Exception e) { throw new Exception(e.Message, e); }
                    // Each NextResult call advances even when its flag is off. Unwanted result
                    // sets are skipped without reading rows, which keeps later sets aligned with
                    // their readers.
                    if (data.NextResult())
                    {
                        if ((idt & InvoiceDataTo.InvoicePositions) == InvoiceDataTo.InvoicePositions)
                        {
                            while (data.Read())
                            {
                                invoice.AddInvoicePosition(GetInvoicePositionData(data));
                            }
                        }
                    }
                    // The third result set holds payment details joined with their payment
                    // summary, read as PaymentDetailExtended.
                    if (data.NextResult())
                    {
                        if ((idt & InvoiceDataTo.Payments) == InvoiceDataTo.Payments)
                        {
                            while (data.Read())
                            {
                                invoice.AddPayment(GetPaymentDetailExtendedData(data));
                            }
                        }
                    }
                    // The fourth result set holds payments that are not yet fully used (open
                    // payments), read with the plain payment mapper.
                    if (data.NextResult())
                    {
                        if ((idt & InvoiceDataTo.OpenPayments) == InvoiceDataTo.OpenPayments)
                        {
                            while (data.Read())
                            {
                                invoice.AddOpenPayment(GetPaymentData(new Payment(), data));
                            }
                        }
                    }
                }
            }

            return invoice;
        }

        /// <summary>
        /// set dunningstate on invoice
        /// </summary>
        /// <param name="invoiceID"></param>
        /// <param name="dunningStateID"></param>
        /// <param name="dunningDate"></param>
        /// <param name="charges"></param>
        /// <returns></returns>
        public bool SetInvoiceDunningState(long invoiceID, long dunningStateID, DateTime dunningDate, double charges)
        {
            // Sets the dunning level, date and charges of one invoice. Any database error
            // propagates, so when the method returns normally the result is always true.
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_SetDunningState"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, invoiceID);
                wrapper.AddInParameter("DunningStateID", DbType.Int64, dunningStateID);
                wrapper.AddInParameter("DunningDate", DbType.DateTime, dunningDate);
                wrapper.AddInParameter("Charges", DbType.Double, charges);
                _Context.ExecuteScalar(wrapper);
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Speichert das angegebene Nextdunningstate auf der Rechnung
        /// </summary>
        /// <param name="invoiceID"></param>
        /// <param name="dunningDate"></param>
        /// <returns></returns>
        public bool SetInvoiceNextDunningState(long invoiceID, DateTime dunningDate)
        {
            // Moves an invoice to its next dunning level, as determined by the procedure. Errors
            // are written to debug output and reported as false instead of being thrown.
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_SetNextDunningState"))
            {
                wrapper.AddInParameter("InvoiceId", DbType.Int64, invoiceID);
                wrapper.AddInParameter("DunningDate", DbType.DateTime, dunningDate);
                try
                {
                    _Context.ExecuteScalar(wrapper);
                    ret = true;
                }
                catch (Exception ex) { Debug.Write(ex.Message); }
            }
            return ret;
        }
        /// <summary>
        /// Moves an invoice back to its previous dunning level. A database error gives false after
        /// a debug write, and success gives true.
        /// </summary>
        public bool SetInvoicePreviousDunningState(long invoiceID)
        {
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_SetPreviousDunningState"))
            {
                wrapper.AddInParameter("InvoiceId", DbType.Int64, invoiceID);
                try
                {
                    _Context.ExecuteScalar(wrapper);
                    ret = true;
                }
                catch (Exception ex) { Debug.Write(ex.Message); }
            }
            return ret;
        }

        /// <summary>
        /// Setzt den Rechnungsstatus
        /// </summary>
        /// <param name="invoiceID"></param>
        /// <param name="state"></param>
        /// <param name="stateChanged"></param>
        /// <returns></returns>
        public bool SetInvoiceState(long invoiceID, int state, DateTime stateChanged)
        {
            // Writes an explicit state and change time. The integer state is sent as DbType.Int64.
            // Errors propagate, so the return value is true whenever the method returns.
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_SetState"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, invoiceID);
                wrapper.AddInParameter("State", DbType.Int64, state);
                wrapper.AddInParameter("StateChanged", DbType.DateTime, stateChanged);
                _Context.ExecuteScalar(wrapper);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Asks the procedure to work out the invoice state itself. No state or timestamp is
        /// passed, and errors propagate.
        /// </summary>
        public bool SetInvoiceStateAutomatically(long invoiceID)
        {
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_SetStateAutomatically"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, invoiceID);
                _Context.ExecuteScalar(wrapper);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Löscht die angegebene Rechnung
        /// </summary>
        /// <param name="invoiceID"></param>
        public void InvoiceDelete(long invoiceID)
        {
            // Deletes an invoice by ID through Invoice_Delete. How positions and payment links are
            // handled is left to the procedure.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoice_Delete"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, invoiceID);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Löscht die angegebenen Rechnungspositionen der angegebenen Rechnung
        /// </summary>
        /// <param name="invPositionID"></param>
        /// <param name="invoiceID"></param>
        /// <param name="logical"></param>
        public void InvoicePositionDelete(long? invPositionID, long? invoiceID, bool? logical)
        {
            // Every argument is optional and added only when it has a value. This lets the same
            // call delete one position by ID or all positions of an invoice, logically or not. The
            // logical flag is sent as DbType.Int64.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("InvoicePosition_Delete"))
            {
                if (invPositionID.HasValue) wrapper.AddInParameter("ID", DbType.Int64, invPositionID.Value);
                if (invoiceID.HasValue) wrapper.AddInParameter("InvoiceID", DbType.Int64, invoiceID.Value);
                if (logical.HasValue) wrapper.AddInParameter("Logical", DbType.Int64, logical.Value);
                _Context.ExecuteNonQuery(wrapper);
            }
        }
        #endregion

        #region Cashdesk

        /// <summary>
        /// Speichert Inhalt des angegebenen Bereiches in der Zahlung
        /// </summary>
        /// <param name="payment"></param>
        /// <param name="pdt"></param>
        /// <returns></returns>
        public PaymentExtended PaymentToDB(PaymentExtended payment, PaymentDataTo pdt)
        {
            // Mirrors InvoiceToDB for payments. None means All, and the payment row is saved
            // before its details so they can take the new PaymentID.
            if (pdt == PaymentDataTo.None) pdt = PaymentDataTo.All;
            if ((pdt & PaymentDataTo.Main) == PaymentDataTo.Main)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Payment_SetValues"))
                {
                    SetPaymentData(payment, wrapper);
                    object ret = _Context.ExecuteScalar(wrapper);
                    payment.PaymentID = Convert.ToInt64(ret, CultureInfo.InvariantCulture);
                }
            }
            if ((pdt & PaymentDataTo.PaymentDetails) == PaymentDataTo.PaymentDetails)
            {
                foreach (PaymentDetail pd in payment.Details)
                {
                    // Every detail is linked to this payment's ID before it is saved, and gets its
                    // own database ID back afterwards.
                    pd.PaymentID = payment.PaymentID;
                    using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PaymentDetail_SetValues"))
                    {
                        SetPaymentDetailData(pd, wrapper);
                        object ret = _Context.ExecuteScalar(wrapper);
                        pd.PaymentDetailID = Convert.ToInt64(ret, CultureInfo.InvariantCulture);
                    }
                }
            }
            return payment;
        }
        /// <summary>
        /// Loads a payment and, by flag, its details, linked invoices and open payments from the
        /// result sets of Payment_Get, in that order. If the first set has no row, a fresh empty
        /// PaymentExtended is returned.
        /// </summary>
        public PaymentExtended PaymentFromDB(long paymentID, PaymentDataTo pdt)
        {
            PaymentExtended payment = new PaymentExtended();
            if (pdt == PaymentDataTo.None) pdt = PaymentDataTo.All;
            // Main is forced on, as in InvoiceFromDB, so the header row is always mapped when
            // present.
            pdt = pdt | PaymentDataTo.Main;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Payment_Get"))
            {
                wrapper.AddInParameter("PaymentID", DbType.Int64, paymentID);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        if (data.Read())
                        {
                            // GetPaymentExtendedData returns a new object, which replaces the
                            // empty instance created above.
                            if ((pdt & PaymentDataTo.Main) == PaymentDataTo.Main) payment = GetPaymentExtendedData(data);
                        }
                    }
                    catch (Exception e)
                    {
                        {
                            throw new Exception(e.Message, e);
                        }
                    }
                    // Details are read with the plain detail mapper, not the extended one, because
                    // the parent payment is already known here.
                    if (data.NextResult())
                    {
                        if ((pdt & PaymentDataTo.PaymentDetails) == PaymentDataTo.PaymentDetails)
                        {
                            while (data.Read())
                            {
                                payment.AddDetail(GetPaymentDetailData(new PaymentDetail(), data));
                            }
                        }
                    }
                    // Linked invoices use the common invoice mapper. A new Invoice is created per
                    // row and added to the payment.
                    if (data.NextResult())
                    {
                        if ((pdt & PaymentDataTo.Invoices) == PaymentDataTo.Invoices)
                        {
                            while (data.Read())
                            {
                                payment.AddInvoice(GetInvoiceData(new Invoice(), data));
                            }
                        }
                    }
                    // Open payments come last. The NextResult pattern again skips the set without
                    // reading rows when its flag is off.
                    if (data.NextResult())
                    {
                        if ((pdt & PaymentDataTo.OpenPayments) == PaymentDataTo.OpenPayments)
                        {
                            while (data.Read())
                            {
                                payment.AddOpenPayment(GetPaymentData(new Payment(), data));
                            }
                        }
                    }
                }
            }
            return payment;
        }

        /// <summary>
        /// Setzt den Zahlungsstatus
        /// </summary>
        /// <param name="paymentID"></param>
        /// <param name="state"></param>
        /// <param name="stateChanged"></param>
        /// <returns></returns>
        public bool SetPaymentState(long paymentID, int state, DateTime stateChanged)
        {
            // Writes an explicit payment state and change time, with the state sent as
            // DbType.Int64. Errors propagate, so a returned value is always true.
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Payment_SetState"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, paymentID);
                wrapper.AddInParameter("State", DbType.Int64, state);
                wrapper.AddInParameter("StateChanged", DbType.DateTime, stateChanged);
                _Context.ExecuteScalar(wrapper);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Lets the procedure derive the payment state. The change timestamp is today's date at
        /// midnight (DateTime.Today), not the current time.
        /// </summary>
        public bool SetPaymentStateAutomatically(long paymentID)
        {
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Payment_SetStateAutomatically"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, paymentID);
                wrapper.AddInParameter("StateChanged", DbType.DateTime, DateTime.Today);
                _Context.ExecuteScalar(wrapper);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Löscht die angegebene Zahlung
        /// </summary>
        /// <param name="paymentID"></param>
        public void PaymentDelete(long paymentID)
        {
            // Deletes a payment by ID through Payment_Delete.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Payment_Delete"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, paymentID);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Löscht die angegebenen Zahlungspositionen der angegebenen Zahlung
        /// </summary>
        /// <param name="paymentDetailID"></param>
        /// <param name="paymentID"></param>
        /// <param name="invoiceID"></param>
        /// <param name="logical"></param>
        public void PaymentDetailDelete(long? paymentDetailID, long? paymentID, long? invoiceID, bool? logical)
        {
            // All filters are optional, so one call can remove a single detail, all details of a
            // payment, or every detail pointing at an invoice. The logical flag selects the kind
            // of delete and is sent as DbType.Int64.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PaymentDetail_Delete"))
            {
                if (paymentDetailID.HasValue) wrapper.AddInParameter("ID", DbType.Int64, paymentDetailID.Value);
                if (paymentID.HasValue) wrapper.AddInParameter("PaymentID", DbType.Int64, paymentID.Value);
                if (invoiceID.HasValue) wrapper.AddInParameter("InvoiceID", DbType.Int64, invoiceID.Value);
                if (logical.HasValue) wrapper.AddInParameter("Logical", DbType.Int64, logical.Value);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Setzt den Zahlungspositionsstatus
        /// </summary>
        /// <param name="paymentDetailID"></param>
        /// <param name="state"></param>
        /// <param name="stateChanged"></param>
        /// <returns></returns>
        public bool SetPaymentDetailState(long paymentDetailID, int state, DateTime stateChanged)
        {
            // Writes an explicit detail state and change time. The state goes as DbType.Int64, and
            // database errors propagate to the caller.
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PaymentDetail_SetState"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, paymentDetailID);
                wrapper.AddInParameter("State", DbType.Int64, state);
                wrapper.AddInParameter("StateChanged", DbType.DateTime, stateChanged);
                _Context.ExecuteScalar(wrapper);
                ret = true;
            }
            return ret;
        }

        #endregion

        #region Invoice and Patient

        /// <summary>
        /// Gathers everything a private accounting run needs in one call of PL_GetAccountingData.
        /// The result sets are read in this order: services, Scheine, the private, IGeL and BG
        /// Schein details, patients, health cards, Scheine with errors, and error messages. Flag
        /// advices from a separate source are added afterwards. Each reader depends on the earlier
        /// ones, because details, cards, errors and advices attach to objects already loaded.
        /// </summary>
        public AccountingDataCacheResponse GetAccountingData(AccountingDataCacheRequest adcr)
        {
            AccountingDataCacheResponse adcResp = new AccountingDataCacheResponse();
            // The Bezifferung data access reads the services and error messages. It shares this
            // class's context and needs the lookup dictionary below for its service mapping.
            DataAccessBezifferung dab = new DataAccessBezifferung(_Context);

            Dictionary<long, Leistung> lDict = new Dictionary<long, Leistung>();

            ScheinDataAccess sda = new ScheinDataAccess(_Context);

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PL_GetAccountingData"))
            {
                wrapper.AddInParameter("CostCenterId", DbType.Int64, adcr.CostCenterId);
                // Optional ID filters are added only when set and positive.
                if (adcr.CareProviderId.HasValue && adcr.CareProviderId.Value > 0) wrapper.AddInParameter("CareProviderId", DbType.Int64, adcr.CareProviderId);
                if (adcr.PatientId.HasValue && adcr.PatientId.Value > 0) wrapper.AddInParameter("PatientId", DbType.Int64, adcr.PatientId);
                if (!adcr.From.Equals(DateTime.MinValue)) wrapper.AddInParameter("From", DbType.DateTime, adcr.From);
                if (!adcr.Until.Equals(DateTime.MinValue)) wrapper.AddInParameter("Until", DbType.DateTime, adcr.Until);
                if (adcr.InvoiceType.HasValue) wrapper.AddInParameter("RechnungsArt", DbType.Int32, adcr.InvoiceType.Value);
                // Any accounting type other than None is sent as a RechnungsStellung value.
                // Patient maps to RechnungsStellung.Patient, and every other type maps to Arzt.
                if (adcr.InvoiceAccountingType != InvoiceAccountingType.None)
                {
                    Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung r = Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung.Arzt;
                    if (adcr.InvoiceAccountingType.Equals(InvoiceAccountingType.Patient)) r = Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung.Patient;
                    wrapper.AddInParameter("RechnungsStellung", DbType.Int32, r);
                }
                // VertragsartPrivat.Alle means "all contract types", and no filter is sent for it.
                if (adcr.VertragsArt != VertragsartPrivat.Alle) wrapper.AddInParameter("VertragsArt", DbType.Int32, adcr.VertragsArt);
                // Service and Schein ID lists go to the procedure as XML built by
                // SimpleXmlSerializer, one element per ID. Empty lists send no parameter at all.
                if (adcr.LeistungIds.Count > 0) wrapper.AddInParameter("Leistungen", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(adcr.LeistungIds.ToArray(), "Leistungen", "Leistung", "LeistungId"));
                if (adcr.ScheinIds.Count > 0) wrapper.AddInParameter("Scheine", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(adcr.ScheinIds.ToArray(), "Scheine", "Schein", "ScheinId"));
                if (!string.IsNullOrEmpty(adcr.PatientName)) wrapper.AddInParameter("PatientName", DbType.String, adcr.PatientName);
                // Patient number handling. When not searching by PEDV number, the text is sent
                // only if it parses as a positive long. For example, "0042" parses to 42 and is
                // sent as the original text "0042", while "abc" or "0" send nothing. When
                // searching by PEDV number, any non-empty text goes as PEDVNumber.
                long i = 0;
                if (!adcr.SearchForPEDVNumber && long.TryParse(adcr.PatientNumber, out i))
                {
                    if (i > 0) wrapper.AddInParameter("PatientNumber", DbType.String, adcr.PatientNumber);
                }
                else if (adcr.SearchForPEDVNumber && !string.IsNullOrEmpty(adcr.PatientNumber)) wrapper.AddInParameter("PEDVNumber", DbType.String, adcr.PatientNumber);
                // The search mode itself is always sent, including false, so the procedure always
                // knows which of the two number fields applies.
                wrapper.AddInParameter("SearchForPEDVNumber", DbType.Boolean, adcr.SearchForPEDVNumber);
                if (adcr.MinimumAmount > 0) wrapper.AddInParameter("MinimumAmount", DbType.Double, adcr.MinimumAmount);
                if (adcr.LaboratoryAccounting) wrapper.AddInParameter("LaboratoryAccounting", DbType.Boolean, adcr.LaboratoryAccounting);
                // The timeout is raised to 600 seconds because this one procedure call returns the
                // whole accounting data set.
                wrapper.Command.CommandTimeout = 600;
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    //CostCenterId
                    adcResp.CostCenterId = adcr.CostCenterId;
                    // The response records the request's cost center, the care provider (or -1
                    // when none was filtered) and the time the data was taken.
                    if (adcr.CareProviderId.HasValue && adcr.CareProviderId.Value > 0) adcResp.CareProviderId = adcr.CareProviderId.Value;
                    else adcResp.CareProviderId = -1;
                    adcResp.AccountingDate = DateTime.Now;
                    //Leistungen
                    dab.AddLeistungen(data, adcResp.Leistungen, lDict);                    
                    // The first result set is read without NextResult, and each later block runs
                    // only if the procedure returned that set. Leaving a set out therefore shifts
                    // every later set onto the wrong reader.
                    if (data.NextResult())
                    {
                        //Scheine
                        ExtractScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //Private Scheine
                        ExtractPrivatScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //IGEL-Scheine
                        ExtractIGELScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //BG-Scheine
                        ExtractBGScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //Patienten
                        ExtractPatients(data, adcResp.Patients);
                    }
                    // Health cards are read after patients so each card can be attached to its
                    // patient.
                    if (data.NextResult())
                    {
                        //KVKs
                        ExtractKVKs(data, adcResp.Patients, adcResp.KVKs);
                    }
                    // Error rows refer to Scheine by ScheinId, so they come after all Schein
                    // result sets have been read.
                    if (data.NextResult())
                    {
                        //ScheinMitFehlern
                        ExtractScheineWithErrors(data, adcResp.Scheine, adcResp.ScheineWithErrors);
                    }
                    if (data.NextResult())
                    {
                        //ErrorMessages
                        ExtractErrorMessages(dab, data, adcResp.ErrorMessages);
                    }

                    // Get AccountingPatientFlagAdvices
                    Dorrezo.Evlerio.Dal.HausarztPlus.AccountingDataAccess adda = new Dorrezo.Evlerio.Dal.HausarztPlus.AccountingDataAccess(_Context);
                    // Flag advices come from the HausarztPlus accounting data access in private
                    // mode, for the same cost center and date range. They are not filtered by care
                    // provider or patient.
                    List<Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdvice> adviceList = new List<Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdvice>();
                    if (adda != null)
                    {
                        Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdviceRequest aReq = new Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdviceRequest();
                        aReq.CostCenterId = adcr.CostCenterId;
                        aReq.Mode = Dorrezo.Evlerio.Security.AccountingMode.Privat;
                        aReq.From = adcr.From;
                        aReq.Until = adcr.Until;

                        // Advices whose ScheinId is not among the loaded Scheine are dropped. Only
                        // advices for loaded Scheine become ScheinWithAdvice entries.
                        adviceList = adda.GetAccountingPatientFlagAdvices(aReq);

                        if (adviceList != null && adviceList.Count > 0)
                        {
                            foreach (Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdvice pfa in adviceList)
                            {
                                // ScheinId here is the main Schein key, the same key used for the
                                // error list, not the detail ID.
                                Schein sch = adcResp.Scheine.Find(p => p.ScheinId.Equals(pfa.ScheinId));
                                if (sch != null) adcResp.ScheineWithAdvices.Add(new ScheinWithAdvice(sch, pfa.AdviceMessage));
                            }
                        }
                    }
                }
                
            }
            
            return adcResp;
        }

        /// <summary>
        /// Loads the data for a pre-accounting check through PL_GetPreAccountingData. It uses the
        /// same filters as GetAccountingData, except that no service or Schein ID lists are sent.
        /// The result sets run from services through health cards, followed by two diagnosis sets.
        /// No error lists or flag advices are loaded.
        /// </summary>
        public AccountingDataCacheResponse GetPreAccountingData(AccountingDataCacheRequest adcr)
        {
            AccountingDataCacheResponse adcResp = new AccountingDataCacheResponse();
            DataAccessBezifferung dab = new DataAccessBezifferung(_Context);

            Dictionary<long, Leistung> lDict = new Dictionary<long, Leistung>();

            ScheinDataAccess sda = new ScheinDataAccess(_Context);

            // The filter rules, including the patient-number parsing, match GetAccountingData
            // exactly. A change to one method's filtering usually has to be made in the other as
            // well.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PL_GetPreAccountingData"))
            {
                wrapper.AddInParameter("CostCenterId", DbType.Int64, adcr.CostCenterId);
                if (adcr.CareProviderId.HasValue && adcr.CareProviderId.Value > 0) wrapper.AddInParameter("CareProviderId", DbType.Int64, adcr.CareProviderId);
                if (adcr.PatientId.HasValue && adcr.PatientId.Value > 0) wrapper.AddInParameter("PatientId", DbType.Int64, adcr.PatientId);
                if (!adcr.From.Equals(DateTime.MinValue)) wrapper.AddInParameter("From", DbType.DateTime, adcr.From);
                if (!adcr.Until.Equals(DateTime.MinValue)) wrapper.AddInParameter("Until", DbType.DateTime, adcr.Until);
                if (adcr.InvoiceType.HasValue) wrapper.AddInParameter("RechnungsArt", DbType.Int32, adcr.InvoiceType.Value);
                if (adcr.InvoiceAccountingType != InvoiceAccountingType.None)
                {
                    Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung r = Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung.Arzt;
                    if (adcr.InvoiceAccountingType.Equals(InvoiceAccountingType.Patient)) r = Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung.Patient;
                    wrapper.AddInParameter("RechnungsStellung", DbType.Int32, r);
                }
                if (adcr.VertragsArt != VertragsartPrivat.Alle) wrapper.AddInParameter("VertragsArt", DbType.Int32, adcr.VertragsArt);
                if (!string.IsNullOrEmpty(adcr.PatientName)) wrapper.AddInParameter("PatientName", DbType.String, adcr.PatientName);
                long i = 0;
                if (!adcr.SearchForPEDVNumber && long.TryParse(adcr.PatientNumber, out i))
                {
                    if (i > 0) wrapper.AddInParameter("PatientNumber", DbType.String, adcr.PatientNumber);
                }
                else if (adcr.SearchForPEDVNumber && !string.IsNullOrEmpty(adcr.PatientNumber)) wrapper.AddInParameter("PEDVNumber", DbType.String, adcr.PatientNumber);
                wrapper.AddInParameter("SearchForPEDVNumber", DbType.Boolean, adcr.SearchForPEDVNumber);
                if (adcr.MinimumAmount > 0) wrapper.AddInParameter("MinimumAmount", DbType.Double, adcr.MinimumAmount);
                if (adcr.LaboratoryAccounting) wrapper.AddInParameter("LaboratoryAccounting", DbType.Boolean, adcr.LaboratoryAccounting);
                wrapper.Command.CommandTimeout = 600;

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    //CostCenterId
                    adcResp.CostCenterId = adcr.CostCenterId;
                    if (adcr.CareProviderId.HasValue && adcr.CareProviderId.Value > 0) adcResp.CareProviderId = adcr.CareProviderId.Value;
                    else adcResp.CareProviderId = -1;
                    adcResp.AccountingDate = DateTime.Now;
                    //Leistungen
                    dab.AddLeistungen(data, adcResp.Leistungen, lDict);
                    if (data.NextResult())
                    {
                        //Scheine
                        ExtractScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //Private Scheine
                        ExtractPrivatScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //IGEL-Scheine
                        ExtractIGELScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //BG-Scheine
                        ExtractBGScheine(data, sda, adcResp.Scheine);
                    }
                    if (data.NextResult())
                    {
                        //Patienten
                        ExtractPatients(data, adcResp.Patients);
                    }
                    if (data.NextResult())
                    {
                        //KVKs
                        ExtractKVKs(data, adcResp.Patients, adcResp.KVKs);
                    }
                    // The last two result sets are diagnosis lists kept separately in the
                    // response: suspected diagnoses first, then continuous diagnoses.
                    if (data.NextResult())
                    {
                        //Scheinkodierungsunterlagen verdachtsdiagnosen
                        ExtractScheinDiagnoses(data, adcResp.ScheinDiagnoses);
                    }
                    if (data.NextResult())
                    {
                        //Scheinkodierungsunterlagen
                        ExtractScheinContinuousDiagnoses(data, adcResp.ScheinContinuousDiagnoses);
                    }
                }
            }

            return adcResp;
        }

        /// <summary>
        /// Creates an invoice in the database from the requested services and Scheine. On success
        /// it returns the new invoice ID and writes the generated invoice number back into the
        /// request. Any failure is written to debug output and gives 0 instead of an exception.
        /// </summary>
        public long CreateInvoice(InvoiceRequest ir)
        {
            long invoiceID = 0;
            Guard.ArgumentNotNull(ir, "InvoiceRequest");

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PL_CreateInvoice"))
            {
                wrapper.AddInParameter("CostCenterId", DbType.Int64, ir.CostCenterId);
                wrapper.AddInParameter("PatientId", DbType.Int64, ir.PatientId);
                wrapper.AddInParameter("ScheinId", DbType.Int64, ir.ScheinId);
                // An InvoiceDate of DateTime.MinValue means "not given", and the parameter is
                // omitted.
                if (!ir.InvoiceDate.Equals(DateTime.MinValue)) wrapper.AddInParameter("InvoiceDate", DbType.DateTime, ir.InvoiceDate);
                wrapper.AddInParameter("InvoiceTitle", DbType.String, ir.InvoiceTitle);
                // The invoice number is produced by the procedure and returned through this output
                // parameter of up to 80 characters.
                wrapper.AddOutParameter("InvoiceNr", DbType.String, 80);
                wrapper.AddInParameter("Salutation", DbType.String, ir.Salutation);
                wrapper.AddInParameter("StartText", DbType.String, ir.StartText);
                wrapper.AddInParameter("DueText", DbType.String, ir.DueText);
                wrapper.AddInParameter("EndText", DbType.String, ir.EndText);
                wrapper.AddInParameter("Greetings", DbType.String, ir.Greetings);
                wrapper.AddInParameter("BankAccountId", DbType.Int64, ir.BankAccountId);
                wrapper.AddInParameter("ReceiverAddress", DbType.String, ir.ReceiverAddress);
                if (ir.CareProviderId.HasValue) wrapper.AddInParameter("CareProviderId", DbType.Int64, ir.CareProviderId);
                if (ir.Leistungen.Count > 0) wrapper.AddInParameter("Leistungen", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(ir.Leistungen.ToArray(), "Leistungen", "Leistung", "LeistungId"));
                if (ir.Scheine.Count > 0) wrapper.AddInParameter("Scheine", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(ir.Scheine.ToArray(), "Scheine", "Schein", "ScheinId"));
                wrapper.Command.CommandTimeout = 600;

                try
                {
                    // A null scalar converts to 0, while DBNull makes the conversion throw, which
                    // the catch also turns into 0. The invoice number is read only after the
                    // execution has succeeded.
                    invoiceID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
                    if (wrapper.GetParameterValue("InvoiceNr") != DBNull.Value)
                    {
                        ir.InvoiceNr = (string)wrapper.GetParameterValue("InvoiceNr");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are not passed on. A return value of 0 is the caller's only failure
                    // signal, and ir.InvoiceNr keeps its earlier value.
                    Debug.Write(ex.Message);
                    invoiceID = 0;
                }
            }
            return invoiceID;
        }

        /// <summary>
        /// Reports whether a service has already been billed on an invoice. The procedure returns a
        /// count, and any count above 0 means Accounted.
        /// </summary>
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState GoaeGetAccountingStateForLeistung(long leistungID)
        {
            //default: noch nicht abgerechnet
            Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState accountingstate = Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState.Unaccounted;

            // A non-positive ID skips the database and gives Unaccounted.
            if (leistungID > 0)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoices_LeistungAccounted"))
                {
                    wrapper.AddInParameter("LeistungId", DbType.Int64, leistungID);
                    // The count is read once, as a scalar (a reader left open on the command made the
                    // second execution fail).
                    {
                        object ret = _Context.ExecuteScalar(wrapper);

                        // Both a null and a DBNull scalar leave the default Unaccounted state.
                        if (ret != null && !ret.Equals(DBNull.Value))
                        {
                            long result = Convert.ToInt64(ret, CultureInfo.InvariantCulture);
                            if (result > 0) accountingstate = Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState.Accounted;
                        }
                    }
                }
            }
            return accountingstate;
        }

        #endregion
        #region Pvs
        /// <summary>
        /// //Daten für PVS-Rechnung
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public List<string> GetPVSData(PVSDataRequest r)
        {
            // Returns the text lines for a PVS billing file, one string per row of the Text
            // column, in the order the procedure returns them. Membership number, volume name and
            // file name are passed through to the procedure unchanged.
            List<string> ls = new List<string>();
            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoices_GetPVSData"))
                {
                    wrapper.AddInParameter("MemberShipNo", DbType.String, r.MemberShipNo);
                    wrapper.AddInParameter("VolumeName", DbType.String, r.VolumeName);
                    wrapper.AddInParameter("FileName", DbType.String, r.FileName);
                    // The invoice IDs go as XML built by SimpleXmlSerializer, but under
                    // DbType.String rather than DbType.Xml as elsewhere in this class.
                    wrapper.AddInParameter("InvoiceIds", DbType.String, SimpleXmlSerializer.SerializeAsAttribute(r.InvoiceIds.ToArray(), "Invoices", "Invoice", "Id"));
                    
                    using (IDataReader data = _Context.ExecuteReader(wrapper))
                    {
                        while (data.Read())
                        {
                            // A helper is built for each row, and the Text column is read with the
                            // plain string getter.
                            DataReaderHelper r1 = new DataReaderHelper(data);
                            string s = r1.GetString("Text",0);                             
                            ls.Add(s);
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                throw e;
            }            
            return ls;
        }
        /// <summary>
        /// Daten für den PVS-Druck
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public PVSPrintAccompanyingDocumentResponse GetPVSPrintAccompanyingDocument(PVSDataRequest r)
        {
            // Builds the data for the accompanying document printed with a PVS submission: one row
            // per invoice, plus the latest service date across all rows. File, volume and
            // membership values are copied from the request, and only the invoice IDs go to the
            // procedure.
            PVSPrintAccompanyingDocumentResponse p = new PVSPrintAccompanyingDocumentResponse();
            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Invoices_GetPVSPrintAccompanyingDocument"))
                {
                    p.FileName = r.FileName;
                    p.VolumneName = r.VolumeName;
                    p.MemberShipNo = r.MemberShipNo;
                    // MaxLeistungDate starts at DateTime.MinValue, so it stays there when no rows
                    // come back.
                    p.MaxLeistungDate = DateTime.MinValue;
                    wrapper.AddInParameter("InvoiceIds", DbType.String, SimpleXmlSerializer.SerializeAsAttribute(r.InvoiceIds.ToArray(), "Invoices", "Invoice", "Id"));
                    using (IDataReader data = _Context.ExecuteReader(wrapper))
                    {
                        while (data.Read())
                        {
                            DataReaderHelper r1 = new DataReaderHelper(data);
                            PVSPrintAccDocRow ad = new PVSPrintAccDocRow();
                            ad.InvoiceNumber = r1.GetStringSafe("InvoiceNumber", 0);
                            ad.InvoiceSum = r1.GetDoubleSafe("InvoiceSum", 0);
                            ad.MaximumDate = r1.GetDateTimeSafe("MaximumDate", 0);
                            ad.MinimumDate = r1.GetDateTimeSafe("MinimumDate", 0);
                            ad.NumberOfPositions = r1.GetInt32("NumberOfPositions");
                            ad.PatientName = r1.GetString("PatientName", 0);

                            p.Data.Add(ad);
                            // Running maximum over the rows. For example, rows with maximum dates
                            // 2 March and 9 March leave MaxLeistungDate at 9 March, whatever order
                            // they arrive in.
                            if (ad.MaximumDate > p.MaxLeistungDate) p.MaxLeistungDate = ad.MaximumDate;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return p;
        }

        #endregion
    }
}
