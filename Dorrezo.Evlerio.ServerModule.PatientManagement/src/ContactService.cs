/*
 * Exposes patient contacts as a SOAP web service, passing each call to DataAccessContact over a
 * DbContext that the method creates and disposes itself, so no state is kept on the instance or
 * shared between calls. Single-step calls run without an explicit transaction. Methods that
 * combine steps open a transaction and commit only after every step has returned; on any exception
 * they roll back and rethrow. These are linking a new contact to a patient, unlinking and
 * deleting, and replacing one contact with another.
 */
using System;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Data;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
    [WebService(Name = "ContactService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class ContactService : IContactService, IDisposable
    {
        #region IContactService Members

        public Contact[] GetContacts(long patientId)
        {
            using (var dbContext = new DbContext())
                return new DataAccessContact(dbContext).GetContacts(patientId);
        }

        public Contact[] GetContactsBy(ContactListRequest r)
        {
            using (var dbContext = new DbContext())
            {
                return new DataAccessContact(dbContext).GetContactsBy(r);
            }
        }

        public bool IsContactInUse(ContactRequest cr)
        {
            using (var dbContext = new DbContext())
                return new DataAccessContact(dbContext).IsContactInUse(cr);
        }

        /// <summary>
        /// Even this single insert runs inside an explicit transaction. result is handed back only
        /// after Commit succeeds, because any exception rolls back and rethrows before the return.
        /// </summary>
        public Contact CreateContact(Contact contact)
        {
            Contact result = null;
            using (var dbContext = new DbContext())
            {
                var da = new DataAccessContact(dbContext);

                try
                {
                    dbContext.BeginTransaction();

                    result = da.CreateContact(contact);

                    dbContext.Commit();
                }
                catch (Exception)
                {
                    dbContext.Rollback();
                    // Bare throw passes the original exception and stack trace on after the
                    // rollback.
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// The contact is created first because the association needs the ContactID it gets back.
        /// Commit is reached only if both steps succeed; otherwise Rollback is called for both.
        /// </summary>
        public Contact CreateContactForPatient(Contact contact, long patientId)
        {
            Contact result = null;
            using (var dbContext = new DbContext())
            {
                var da = new DataAccessContact(dbContext);

                try
                {
                    dbContext.BeginTransaction();

                    result = da.CreateContact(contact, patientId);

                    // create association between patient and contact
                    da.AddPatientContactAssoc(patientId, result.ContactID);

                    dbContext.Commit();
                }
                catch (Exception)
                {
                    dbContext.Rollback();
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// treatmentRelation.Contact is overwritten with the contact returned by CreateContact
        /// before AddPatientContactAssoc is called, so the association is built from the created
        /// contact. The same object, now changed, is returned.
        /// </summary>
        public TreatmentRelation CreateContactWithTreatmentAssoc(TreatmentRelation treatmentRelation)
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccessContact(dbContext);

                try
                {
                    dbContext.BeginTransaction();

                    treatmentRelation.Contact = da.CreateContact(treatmentRelation.Contact, treatmentRelation.PatientID);

                    // create association between patient and contact
                    da.AddPatientContactAssoc(treatmentRelation);

                    dbContext.Commit();
                }
                catch (Exception)
                {
                    dbContext.Rollback();
                    throw;
                }
            }

            return treatmentRelation;
        }

        public Relation CreateContactWithRelationAssoc(Relation relation)
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccessContact(dbContext);

                try
                {
                    dbContext.BeginTransaction();

                    // If the DAL returns a Contact that is not a Relative, the cast throws inside
                    // the try, so the insert is rolled back and the exception rethrown.
                    relation.Person = (Relative)da.CreateContact(relation.Person, relation.PatientID);

                    // create association between patient and contact
                    da.AddPatientContactAssoc(relation);

                    dbContext.Commit();
                }
                catch (Exception)
                {
                    dbContext.Rollback();
                    throw;
                }
            }

            return relation;
        }



        /// <summary>
        /// Unlike DeleteContactWithPatientAssoc, this deletes without a transaction and does not
        /// remove any patient association here.
        /// </summary>
        public void DeleteContact(long contactId)
        {
            using (var dbContext = new DbContext())
                new DataAccessContact(dbContext).DeleteContact(contactId);
        }

        /// <summary>
        /// The association is removed before the contact is deleted, in one transaction, so both
        /// changes are committed or Rollback is called for both.
        /// </summary>
        public void DeleteContactWithPatientAssoc(long contactId, long patientId)
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccessContact(dbContext);

                try
                {
                    dbContext.BeginTransaction();

                    da.RemovePatientContactAssoc(contactId, patientId);
                    da.DeleteContact(contactId);

                    dbContext.Commit();
                }
                catch (Exception)
                {
                    dbContext.Rollback();
                    throw;
                }
            }
        }

        public void UpdateContact(Contact contact, long patientID)
        {
            using (var dbContext = new DbContext())
                new DataAccessContact(dbContext).UpdateContact(contact, patientID);
        }

        /// <summary>
        /// Runs four steps as one transaction, in this order: remove the association, delete the
        /// old contact, create the new one, associate it. If creating the new contact fails after
        /// the delete, Rollback covers the delete too. The new association uses the ContactID
        /// returned by CreateContact.
        /// </summary>
        public Contact ReplaceContactForPatient(long currentContactId, Contact newContact, long patientId)
        {
            // Needs no initial value: it is assigned in the try and the catch always rethrows, so
            // the return is reached only after a commit.
            Contact result;

            using (var dbContext = new DbContext())
            {
                var da = new DataAccessContact(dbContext);

                try
                {
                    dbContext.BeginTransaction();

                    da.RemovePatientContactAssoc(currentContactId, patientId);
                    da.DeleteContact(currentContactId);

                    result = da.CreateContact(newContact, patientId);

                    // create association between patient and contact
                    da.AddPatientContactAssoc(patientId, result.ContactID);

                    dbContext.Commit();
                }
                catch (Exception)
                {
                    dbContext.Rollback();
                    throw;
                }
            }

            return result;
        }

        public void AddPatientContactAssoc(long patientId, long contactId)
        {
            using (var dbContext = new DbContext())
                new DataAccessContact(dbContext).AddPatientContactAssoc(patientId, contactId);
        }

        /// <summary>
        /// Takes the contact ID first and the patient ID second, the reverse of
        /// AddPatientContactAssoc.
        /// </summary>
        public void RemovePatientContactAssoc(long contactID, long patientID)
        {
            using (var dbContext = new DbContext())
                new DataAccessContact(dbContext).RemovePatientContactAssoc(contactID, patientID);
        }

        public Contact GetEmergencyContactByPatientID(long patientID)
        {
            using (var dbContext = new DbContext())
            {
                return new DataAccessContact(dbContext).GetEmergencyContactByPatientID(patientID);
            }
        }

        public Country[] GetCountries()
        {
            using (var dbContext = new DbContext())
            {
                return new DataAccessContact(dbContext).GetCountries();                
            }
        }
        #endregion

        /// <summary>
        /// Has no body; each method disposes its own DbContext, so the instance holds nothing to
        /// release.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
