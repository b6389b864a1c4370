/*
 * Loads and saves a patient's phone contacts through stored procedures. FillPatientContactData
 * empties the three phone collections, reads the rows for grouping 20 and the patient's ID, and
 * builds each ContactItem with FillContactItem. It then sorts each item by type into private, work
 * or mobile phones and marks it persisted. SavePatientContactData walks the same three collections
 * and uses the lists from GetItemsToRemove, GetNewItems and GetItemsToUpdate to call the private
 * single-item delete and save methods. Items read by FillPatientContactData carry the partyID,
 * type and sequential number that those delete and save calls send back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.Common;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    /// <summary>
    /// Class for contact data access for patients
    /// </summary>
    public class DataAccessContactMechanism : DatabaseAccess
    {
        /// <summary>
        /// Constructs the DataAccessContactMechanism
        /// </summary>
        /// <param name="dbContext">The Db context</param>
        public DataAccessContactMechanism(Dorrezo.Common.Data.DbContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Public method for filling data in a Patient object
        /// </summary>
        /// <param name="patient">Patient object in which to fill missing
        /// data</param>
        public void FillPatientContactData(Patient patient)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }
            // Clearing first makes a repeated call replace the phone lists rather than append to
            // them, so items already held, including unsaved ones, are dropped.
            patient.PhonesPrivate.Clear();
            patient.PhonesWork.Clear();
            patient.PhonesMobile.Clear();

            // The grouping ID is fixed at 20; only rows the procedure returns for that grouping
            // and this patient are loaded.
            SqlParameter parGrouping =
                new SqlParameter(
                    "contactMechanismGroupingID",
                    20);

            SqlParameter parPartyID =
                new SqlParameter("partyID", patient.PatientID);

            StoredProcedure sp =
                new StoredProcedure(
                    "UsrMan_GetContactDataByGroup",
                    new SqlParameter[] {parGrouping, parPartyID},
                    StoredProcedureExecutionType.IDataReader);

            // The "as" cast gives null when the result is not a reader, and the null check then
            // skips loading, which leaves all three collections empty.
            using (IDataReader dataReader =
                       this.ExecuteStoredProcedure(sp) as IDataReader)
            {
                if (dataReader != null)
                {
                    DataReaderHelper drh =
                        new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        ContactItem tempCompany =
                            FillContactItem(new ContactItem(), drh);

                        // Rows whose type is none of the listed cases match no branch and are
                        // silently skipped. MobilePhone and MobilePhoneMultiple both end up in
                        // PhonesMobile.
                        switch (tempCompany.Type)
                        {
                            case ContactItemType.PrivatePhone:
                                {
                                    patient.PhonesPrivate.Add(
                                        tempCompany, true);
                                    // This is the same call SavePatientContactData makes after
                                    // inserting a new item, so a loaded row ends in the state an
                                    // inserted item reaches.
                                    patient.PhonesPrivate.MarkItemAsPersisted(
                                        tempCompany);
                                }
                                break;

                            case ContactItemType.WorkPhone:
                                {
                                    patient.PhonesWork.Add(tempCompany, true);
                                    patient.PhonesWork.MarkItemAsPersisted(
                                        tempCompany);
                                }
                                break;

                            case ContactItemType.MobilePhone:
                            case ContactItemType.MobilePhoneMultiple:
                                {
                                    patient.PhonesMobile.Add(
                                        tempCompany, true);
                                    patient.PhonesMobile.MarkItemAsPersisted(
                                        tempCompany);
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>        
        /// Fills a new ContactItem in the collection
        /// </summary>
        /// <param name="item">Contact item to fill with values</param>
        /// <param name="drh">DataReaderHelper to fill with values</param>
        /// <returns></returns>
        internal ContactItem FillContactItem(ContactItem item,
                                                    DataReaderHelper drh)
        {
            // Both arguments are required; FillPatientContactData always passes a fresh
            // ContactItem and the helper built on the open reader.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (drh == null)
            {
                throw new ArgumentNullException("drh");
            }
           
            // ContactItemID is filled from the partyID column, or -1 when no value is read. Save
            // and delete send it back as partyID.
            item.ContactItemID =
                drh.GetInt64("partyID", -1);

            // The type comes from the mechanism ID column as a long cast to ContactItemType, and
            // defaults to 0. That value then chooses the phone collection in
            // FillPatientContactData.
            item.Type =
                (ContactItemType) drh.GetInt64("contactMechanismID", 0);

            item.Value =
                drh.GetString("value", String.Empty);

            item.GroupID =
                (long?) drh.GetValue(
                    "contactMechanismGroupingID", null);

            item.Description =
                drh.GetString("description", String.Empty);

            // Defaults to -1. Together with partyID and type, this number picks the row that
            // DeleteContactItem removes.
            item.SequentialNumber =
                drh.GetInt64(
                    "sequentialNumberForMultiple", -1);

            return item;
        }

        /// <summary>
        /// Updates new or modified values for patient in the database
        /// </summary>
        /// <param name="patient">Patient object</param>
        internal void SavePatientContactData(Patient patient)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            // The list holds the three phone collections in a fixed order: private, work, then
            // mobile.
            List<ContactItemCollection> collections =
                new List<ContactItemCollection>(
                    patient.PhonesPrivate.Count + patient.PhonesWork.Count +
                    patient.PhonesMobile.Count);
            collections.Add(patient.PhonesPrivate);
            collections.Add(patient.PhonesWork);
            collections.Add(patient.PhonesMobile);

            List<ContactItem> itemsToUpdate =
                new List<ContactItem>();

            // Each collection runs in this order: database deletes, then inserts, then updates. A
            // failing call stops the loop, and later collections stay unsaved.
            foreach (ContactItemCollection collection in collections)
            {
                List<ContactItem> itemsToRemove =
                    collection.GetItemsToRemove();
                foreach (ContactItem item in itemsToRemove)
                {
                    // The database row is deleted before the item leaves the collection, so an
                    // exception here keeps the item in the collection.
                    this.DeleteContactItem(item);
                    collection.Remove(item);
                }

                List<ContactItem> itemsToAdd =
                    collection.GetNewItems();
                foreach (ContactItem item in itemsToAdd)
                {
                    // New items go through the same save procedure as updates. Marking them
                    // persisted right after the insert follows the same pattern used for loaded
                    // rows.
                    this.SavePatientContactData(item);
                    collection.MarkItemAsPersisted(item);
                }

                itemsToUpdate = collection.GetItemsToUpdate();
                foreach (ContactItem item in itemsToUpdate)
                {
                    // Updated items are saved again but not re-marked; only new items get
                    // MarkItemAsPersisted here.
                    this.SavePatientContactData(item);
                }
            }
        }

        /// <summary>
        /// Saves contact item data in database 
        /// </summary>
        /// <param name="item">ContactItem to save</param>
        private void SavePatientContactData(ContactItem item)
        {
            #region Condition Test

            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            
            #endregion

            // The item's ContactItemID is sent as partyID, matching how FillContactItem reads it.
            SqlParameter parPatientId =
                new SqlParameter(
                "partyID",
                item.ContactItemID
                );

            SqlParameter parContactMechanismId =
                new SqlParameter(
                "contactMechanismID",
                item.Type
                );

            SqlParameter parValue =
                new SqlParameter(
                "value",
                item.Value
                );

            SqlParameter parGroupId =
                new SqlParameter(
                "contactMechanismGroupingID",
                item.GroupID
                );

            SqlParameter parDescription =
                new SqlParameter(
                "description",
                item.Description
                );

            SqlParameter parSequentNumber =
                new SqlParameter(
                "sequentialNumberForMultiple",
                item.SequentialNumber
                );

            // Scalar execution returns the first column of the procedure's first result row.
            StoredProcedure sp =
                new StoredProcedure(
                "PM_SaveContactDataOfParty",
                new SqlParameter[] { parPatientId,
                                      parContactMechanismId,
                                      parValue,
                                      parGroupId,
                                      parDescription,
                                      parSequentNumber },
                StoredProcedureExecutionType.Scalar
                );

            object temp = this.ExecuteStoredProcedure(sp);

            // The sequential number is written back only when that value is a long. For example, a
            // returned 3 as bigint sets SequentialNumber to 3, while null or an int leaves it
            // unchanged.
            if (temp is long)
            {
                item.SequentialNumber = (long)temp;
            }
        }

        /// <summary>
        /// Deletes data in database
        /// </summary>
        /// <param name="item">Contact item to delete</param>
        private void DeleteContactItem(ContactItem item)
        {
            #region Condition Test

            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            
            #endregion

            // A row is deleted by matching partyID, mechanism ID and sequential number. An item
            // still carrying the -1 default sends -1 as its number.
            SqlParameter parPatientId =
                new SqlParameter(
                "partyID",
                item.ContactItemID
                );

            SqlParameter parContactMechanismId =
                new SqlParameter(
                "contactMechanismID",
                item.Type
                );

            SqlParameter parSequentNumber =
                new SqlParameter(
                "sequentialNumberForMultiple",
                item.SequentialNumber
                );

            StoredProcedure sp =
                new StoredProcedure(
                "PM_DeleteContactDataOfParty",
                new SqlParameter[] { parPatientId,
                                      parContactMechanismId,
                                      parSequentNumber },
                StoredProcedureExecutionType.NonQuery
                );

            // The NonQuery result is not checked, so nothing here reports whether a row was
            // actually deleted.
            this.ExecuteStoredProcedure(sp);
        }
    }
}
