/*
 * Exposes vaccination records as a SOAP web service under a WSE 3 policy, pairing each vaccination
 * detail row with a patient record entry. Insert and update write the detail and then save the
 * entry in one transaction, which is committed only when both writes succeed. Delete reads the
 * matching entry first, then opens a transaction to remove the detail and the entry. The single
 * read needs no transaction. Every method creates and disposes its own DbContext, so the service
 * keeps no state between calls.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.Vaccination;
using Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement.Vaccination
{
    /// <summary>
    /// Summary description for VaccinationService.
    /// </summary>
    [WebService(Name = "VaccinationService", Namespace = "http://services.example/p4m")]
    [PolicyAttribute("ServerPolicy")]
    public class VaccinationService : IVaccinationService, IDisposable
    {
        #region Implementation of IVaccinationService

        /// <summary>
        /// Inserts a new vaccination and returns it after the vaccination is saved.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns>PatientRecordEntry which contains the Vaccination</returns>
        public PatientRecordEntry InsertVaccination (PatientRecordEntry entry)
        {
            // The detail must be a Vaccination: a null detail and a detail of any other type both
            // leave this variable null.
            Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination = entry.EntryDetail as Dorrezo.Evlerio.Beo.Vaccination.Vaccination;

            if (vaccination == null)
            {
                // The check sits outside the try block, so this exception reaches the caller
                // unwrapped and no database context is opened.
                throw new ArgumentNullException("vaccination");
            }

            using (DbContext db = new DbContext())
            {
                try
                {
                    // One transaction covers both the detail insert and the entry save, so a
                    // failure in either one undoes the other.
                    db.BeginTransaction();

                    VaccinationDataAccess dataAccess = new VaccinationDataAccess(db);
                    long idDetail = dataAccess.InsertVaccination(vaccination);
                    // Only a positive id from the insert leads to an entry save. The id is first
                    // stored on the detail so that the saved entry points at the new vaccination
                    // row.
                    if (idDetail > 0)
                    {
                        entry.EntryDetail.IdDetail = idDetail;
                        PatientRecordEntryDataAccess prEntryDataAccess = new PatientRecordEntryDataAccess(db);
                        // SaveEntry returns a collection, and its first element is taken as the id
                        // of the new entry.
                        entry.IdEntry = prEntryDataAccess.SaveEntry(entry)[0];
                    }

                    db.Commit();
                }
                catch (Exception exc)
                {
                    // The rollback here is not guarded because the transaction is begun before any
                    // data call can fail.
                    db.Rollback();
                    // The fault code is the exception's type name, so a SqlException arrives as a
                    // SOAP fault coded SqlException with the original message.
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }

            return entry;
        }

        /// <summary>
        /// Updates an existing vaccination.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns> update entry</returns>
        public PatientRecordEntry UpdateVaccination(PatientRecordEntry entry)
        {
            Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination = entry.EntryDetail as Dorrezo.Evlerio.Beo.Vaccination.Vaccination;

            if (vaccination == null)
            {
                throw new ArgumentNullException("vaccination");
            }

            using (DbContext db = new DbContext())
            {
                try
                {
                    db.BeginTransaction();

                    VaccinationDataAccess dataAccess = new VaccinationDataAccess(db);
                    // The detail update and the entry save always both run, and no ids are set
                    // here, so the entry must arrive with the ids from its insert.
                    dataAccess.UpdateVaccination(vaccination);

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

            // The same entry object that was passed in is returned, without any values reloaded
            // from the database.
            return entry;
        }

        /// <summary>
        /// Deletes a Vaccination.
        /// </summary>
        /// <param name="vaccinationId">Vaccination id.</param>
        public void DeleteVaccination(long vaccinationId)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    PatientRecordEntryDataAccess prEntryDataAccess = new PatientRecordEntryDataAccess(db);
                    // The entry is located by the vaccination id and the Vaccination entry type.
                    // This read happens before BeginTransaction so that its IdEntry is available
                    // for the delete below.
                    PatientRecordEntry entry = prEntryDataAccess.GetPatientRecordEntryByIdEntryDetail(vaccinationId, SystemEntryType.Vaccination);

                    db.BeginTransaction();

                    VaccinationDataAccess dataAccess = new VaccinationDataAccess(db);
                    // The detail is removed first and the record entry second, and both deletes
                    // are committed together.
                    dataAccess.DeleteVaccination(vaccinationId);

                    prEntryDataAccess.DeleteEntry(entry.IdEntry);

                    db.Commit();
                }
                catch (Exception exc)
                {
                    // If the lookup fails, no transaction has been started yet, so the rollback is
                    // skipped and only the SoapException is thrown.
                    if (db.InTransaction)
                    {
                        db.Rollback();
                    }
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Get a Vaccination identified by id.
        /// </summary>
        /// <param name="vaccinationId"></param>
        /// <returns>Vaccination</returns>
        public Dorrezo.Evlerio.Beo.Vaccination.Vaccination GetVaccinationById(long vaccinationId)
        {
            try
            {
                // The using sits inside the try, so a failure while opening the context is also
                // reported as a SoapException, and the context is disposed once the vaccination
                // has been read.
                using (DbContext db = new DbContext())
                {
                    VaccinationDataAccess dataAccess = new VaccinationDataAccess(db);
                    return dataAccess.GetVaccinationById(vaccinationId);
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
