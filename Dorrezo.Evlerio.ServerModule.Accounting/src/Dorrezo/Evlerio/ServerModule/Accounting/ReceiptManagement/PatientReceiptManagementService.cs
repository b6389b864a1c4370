/*
 * Exposes storage of patient receipts as a SOAP web service. Each method opens its own DbContext
 * and passes the work to ReceiptDatabaseAccess, except the record-entry lookup, which uses
 * PatientRecordEntryDataAccess. Insert, delete and update run inside an explicit transaction that
 * is committed after the data access call and rolled back if that call throws. Reads run without a
 * transaction and copy the returned list into an array for the response. Any exception raised
 * inside a method's outer try reaches the client as a SoapException. No state is kept between
 * calls, so callers need no particular call order.
 */
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Dal.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using System;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;

namespace Dorrezo.Evlerio.ServerModule.Accounting.ReceiptManagement
{
    /// <summary>
    /// Requests to this service are bound to the WSE policy named ServerPolicy.
    /// </summary>
    [WebService(Name = "PatientReceiptManagmentService", Namespace = "http://dorrezo.de/p4m")]
    [Microsoft.Web.Services3.Policy("ServerPolicy")]
    public class PatientReceiptManagementService : IPatientReceiptManagementService
    {
        #region IPatientRecieptManagementService Member

        public long InsertPatientReceipt(PatientReceipt patientReceipt)
        {
            // This check sits outside the try, so a null argument reaches the caller as a plain
            // ArgumentNullException rather than as a SoapException.
            if (patientReceipt == null)
                throw new ArgumentNullException("patientReceipt");
            try
            {
                using (var ctx = new DbContext())
                {
                    try
                    {
                        // The transaction is started before the data access object is created, so
                        // the insert runs inside it; the commit follows only after that object has
                        // been disposed.
                        ctx.BeginTransaction();
                        // The initial -1 only gives the variable a definite value; the method
                        // returns whatever the data access insert returns.
                        long res = -1;
                        using (var da = new ReceiptDatabaseAccess(ctx))
                            res = da.InsertPatientReceipt(patientReceipt);
                        ctx.Commit();
                        return res;
                    }
                    catch (Exception ex)
                    {
                        // The rollback undoes any partial write before the exception is passed on
                        // to the outer catch for wrapping.
                        ctx.Rollback();
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                // The client receives only the message and the exception's type name as the fault
                // code; for example, an InvalidOperationException from the data layer arrives as a
                // fault with code "InvalidOperationException" and the same text.
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }
        
        public PatientReceipt GetPatientReceiptByID(long patientReceiptID)
        {
            try
            {
                using (DbContext ctx = new DbContext())
                using (ReceiptDatabaseAccess da = new ReceiptDatabaseAccess(ctx))
                    return da.GetPatientReceiptByID(patientReceiptID);
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        public PatientReceipt[] GetAllPatientReceipts()
        {
            try
            {
                // ToArray runs before the using statements dispose the data access object and the
                // context, so the array is complete when those are released.
                using (DbContext ctx = new DbContext())
                using (ReceiptDatabaseAccess da = new ReceiptDatabaseAccess(ctx))
                    return da.GetAllPatientReceipts().ToArray();
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Patientenquittungen bezogen auf die PatientID
        /// z.B. für Anzeige in Berichten
        /// </summary>
        public PatientReceipt[] GetPatientReceiptsByPatientID(long patientID)
        {
            try
            {
                using (DbContext ctx = new DbContext())
                using (ReceiptDatabaseAccess da = new ReceiptDatabaseAccess(ctx))
                    return da.GetPatientReceiptsByPatientID(patientID).ToArray();
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Patientenquittungen bezogen auf die ScheinID
        /// z.B. für Anzeige im Fall aus der Patientenkartei
        /// </summary>
        public PatientReceipt[] GetPatientReceiptsByScheinID(long scheinID)
        {
            try
            {
                using (DbContext ctx = new DbContext())
                using (ReceiptDatabaseAccess da = new ReceiptDatabaseAccess(ctx))
                    return da.GetPatientReceiptsByScheinID(scheinID).ToArray();
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        public void DeletePatientReceipt(long patientReceiptID)
        {
            try
            {
                using (DbContext ctx = new DbContext())
                {
                    try
                    {
                        // The delete is committed only if the data access call returns without
                        // throwing; otherwise the catch below rolls it back.
                        ctx.BeginTransaction();
                        using (ReceiptDatabaseAccess da = new ReceiptDatabaseAccess(ctx))
                            da.DeletePatientReceipt(patientReceiptID);
                        ctx.Commit();
                    }
                    catch (Exception ex)
                    {
                        ctx.Rollback();
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }
        
        /// <summary>
        /// The update is driven by a patient record entry rather than a receipt object, and the
        /// entry is passed unchanged to the data access update.
        /// </summary>
        public void UpdatePatientReceipt(PatientRecordEntry entry)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");
            try
            {
                using (DbContext ctx = new DbContext())
                {
                    try
                    {
                        ctx.BeginTransaction();
                        using (ReceiptDatabaseAccess da = new ReceiptDatabaseAccess(ctx))
                            da.UpdatePatientReceipt(entry);
                        ctx.Commit();
                    }
                    catch (Exception ex)
                    {
                        ctx.Rollback();
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        public ReceiptManagementSearchResult[] GetPatientReceiptsByFilter(ReceiptManagementSearchFilter filter)
        {
            // Like the other argument checks, this one is outside the try, so a missing filter is
            // not turned into a SoapException.
            if (filter == null)
                throw new ArgumentNullException("filter");
            
            try
            {
                using (DbContext ctx = new DbContext())
                using (ReceiptDatabaseAccess da = new ReceiptDatabaseAccess(ctx))
                    return da.GetPatientReceiptsByFilter(filter).ToArray();
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        public PatientRecordEntry GetPatientRecordEntryByPatientReceiptID(long patientReceiptID)
        {
            try
            {
                using (var ctx = new DbContext())
                {
                    PatientRecordEntryDataAccess access = new PatientRecordEntryDataAccess(ctx);
                    // The receipt id is passed together with SystemEntryType.PatientReceipt, so
                    // the lookup is made for entries of the receipt type.
                    return access.GetPatientRecordEntryByIdEntryDetail(patientReceiptID, SystemEntryType.PatientReceipt);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        #endregion

        #region IDisposable Member

        /// <summary>
        /// Nothing is held between calls, because every method creates and disposes its own
        /// context, which leaves Dispose with no work to do.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
