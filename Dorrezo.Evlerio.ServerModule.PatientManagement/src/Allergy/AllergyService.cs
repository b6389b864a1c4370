/*
 * Exposes allergy records as a SOAP web service secured by a WSE 3 policy, and keeps each allergy
 * detail row in step with its patient record entry. Insert and update run both writes inside one
 * DbContext transaction, so a failure in either one rolls both back. Delete first looks up the
 * record entry outside the transaction, then removes the detail and the entry inside one. The read
 * by id runs without a transaction. Database failures come back to the client as a SoapException
 * that carries the original message, with a fault code named after the original exception type.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.Allergy;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Allergy;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.Allergy;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement.Allergy
{
    /// <summary>
    /// Summary description for AllergyService.
    /// </summary>
    [WebService(Name = "AllergyService", Namespace = "http://dorrezo.de/p4m")]
    [PolicyAttribute("ServerPolicy")]
    public class AllergyService : IAllergyService, IDisposable
    {
        #region Implementation of IAllergyService
        /// <summary>
        /// Inserts a new Allergy and returns it after the Allergy is saved.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns>PatientRecordEntry which contains the Allergy</returns>
        public PatientRecordEntry InsertAllergy(PatientRecordEntry entry)
        {
            // The `as` cast gives null both when EntryDetail is null and when it holds some other
            // detail type, so the check below rejects both cases.
            Dorrezo.Evlerio.Beo.Allergy.Allergy allergy = entry.EntryDetail as Dorrezo.Evlerio.Beo.Allergy.Allergy;

            if (allergy == null)
            {
                // This is thrown before the try block, so the caller gets a plain
                // ArgumentNullException, not a SoapException.
                throw new ArgumentNullException("allergy");
            }

            // The context is created outside the try, so a failure to create it is not turned into
            // a SoapException and no rollback is attempted.
            using (DbContext db = new DbContext())
            {
                try
                {
                    // The detail insert and the record entry save share this transaction, so after
                    // a failure neither row is left without the other.
                    db.BeginTransaction();

                    AllergyDataAccess dataAccess = new AllergyDataAccess(db);
                    long idDetail = dataAccess.InsertAllergy(allergy);
                    // The record entry is saved only when the detail insert returns a positive id.
                    // The id is copied onto the detail first because the entry refers to its
                    // detail through IdDetail.
                    if (idDetail > 0)
                    {
                        entry.EntryDetail.IdDetail = idDetail;
                        PatientRecordEntryDataAccess prEntryDataAccess = new PatientRecordEntryDataAccess(db);
                        // The first element that SaveEntry returns becomes the entry's id, so the
                        // returned entry carries both the detail id and the entry id.
                        entry.IdEntry = prEntryDataAccess.SaveEntry(entry)[0];
                    }

                    db.Commit();
                }
                catch (Exception exc)
                {
                    // BeginTransaction is the first step in the try, so any failure in the data
                    // calls after it happens while a transaction is open.
                    db.Rollback();
                    // For example, an insert that fails with an InvalidOperationException reaches
                    // the client as a SOAP fault with code InvalidOperationException and the same
                    // message.
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }

            return entry;
        }

        /// <summary>
        /// Updates an existing Allergy.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns>Updated entry</returns>
        public PatientRecordEntry UpdateAllergy(PatientRecordEntry entry)
        {
            Dorrezo.Evlerio.Beo.Allergy.Allergy allergy = entry.EntryDetail as Dorrezo.Evlerio.Beo.Allergy.Allergy;
 
            if (allergy == null)
            {
                throw new ArgumentNullException("allergy");
            }

            using (DbContext db = new DbContext())
            {
                try
                {
                    db.BeginTransaction();

                    AllergyDataAccess dataAccess = new AllergyDataAccess(db);
                    // Neither id is assigned here: both writes always run, and SaveEntry gets the
                    // entry exactly as the caller sent it, so it must already carry its ids.
                    dataAccess.UpdateAllergy(allergy);

                    PatientRecordEntryDataAccess prEntryDataAccess = new PatientRecordEntryDataAccess(db);
                    prEntryDataAccess.SaveEntry(entry);

                    db.Commit();
                }
                catch (Exception exc)
                {
                    db.Rollback();
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }

            return entry;
        }

        /// <summary>
        /// Deletes an Allergy.
        /// </summary>
        /// <param name="allergyId">Allergy id.</param>
        public void DeleteAllergy(long allergyId)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    PatientRecordEntryDataAccess prEntryDataAccess = new PatientRecordEntryDataAccess(db);
                    // The entry is found by the detail id plus the Allergy entry type. This lookup
                    // runs before the transaction opens because its IdEntry is needed for the
                    // delete further down.
                    PatientRecordEntry entry = prEntryDataAccess.GetPatientRecordEntryByIdEntryDetail(allergyId, SystemEntryType.Allergy);

                    db.BeginTransaction();

                    AllergyDataAccess dataAccess = new AllergyDataAccess(db);
                    // The detail row is deleted before its record entry, and both deletes run in
                    // the same transaction.
                    dataAccess.DeleteAllergy(allergyId);

                    prEntryDataAccess.DeleteEntry(entry.IdEntry);

                    db.Commit();
                }
                catch (Exception exc)
                {
                    // A failure in the lookup above happens before BeginTransaction, so rollback
                    // is attempted only when a transaction is actually open.
                    if (db.InTransaction)
                    {
                        db.Rollback();
                    }
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Gets an Allergy identified by id.
        /// </summary>
        /// <param name="allergyId"></param>
        /// <returns>Allergy identified by id</returns>
        public Dorrezo.Evlerio.Beo.Allergy.Allergy GetAllergyById(long allergyId)
        {
            try
            {
                // Here the context is created inside the try, so even a failure to open it comes
                // back as a SoapException. The allergy is read before the using block disposes the
                // context.
                using (DbContext db = new DbContext())
                {
                    AllergyDataAccess dataAccess = new AllergyDataAccess(db);
                    return dataAccess.GetAllergyById(allergyId);
                }
            }
            catch (Exception exc)
            {
                throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
            }
        }
        #endregion

        #region Dispose Interface

        /// <summary>
        /// Execute application-defined tasks associated with freeing, releasing, or resetting unmanaged resources
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
