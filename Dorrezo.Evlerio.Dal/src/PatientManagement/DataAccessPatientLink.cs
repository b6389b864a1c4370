/*
 * Manages a patient's link records through stored procedures on a shared DbContext. It reads all
 * links for a patient, creates one and returns its new ID, updates one by PatientLinkID, and
 * deletes either a single link or all of a patient's links. Reads copy each row into a PatientLink
 * in ExtractPatientLinks before the reader is disposed, and the optional text columns are read
 * only when they are not NULL.
 */
using Dorrezo.Evlerio.Beo.PatientManagement.Links;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;


namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    public class DataAccessPatientLink
    {
        /// <summary>
        /// This is the class's only state; each call builds and disposes its own command through
        /// this context.
        /// </summary>
        private DbContext _Context;

        public DataAccessPatientLink(DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Obtains patientLinks
        /// </summary>
        /// <param name="patientID">ID for the required patient</param>
        public List<PatientLink> GetPatientLinks(long patientID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_GetPatientLinks"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);

                using (IDataReader dr = _Context.ExecuteReader(wrapper))
                {
                    // The list is fully built before the reader is disposed; a patient without
                    // links gives an empty list.
                    return ExtractPatientLinks(dr);
                }
            }
        }

        /// <summary>
        /// Deletes the patient links for specific patient
        /// </summary>
        /// <param name="patientID"></param>
        public void DeletePatientLinks(long patientID)
        {
            // Both delete methods call sp_DeletePatientLink and differ only in the parameter they
            // pass: PatientID here, PatientLinkID in DeletePatientLink. Which rows go depends on
            // how the procedure handles whichever parameter arrives.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_DeletePatientLink"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);

                _Context.ExecuteNonQuery(wrapper);
            }
        }
        /// <summary>
        /// Deletes a patientLink
        /// </summary>
        /// <param name="patientLinkID"></param>
        public void DeletePatientLink(long patientLinkID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_DeletePatientLink"))
            {
                wrapper.AddInParameter("PatientLinkID", DbType.Int64, patientLinkID);

                _Context.ExecuteNonQuery(wrapper);
            }
        }
        /// <summary>
        /// Adds a new link to the database
        /// </summary>
        /// <param name="link">An instance of PatientLink describing the link to add</param>
        public long CreatePatientLink(PatientLink link)
        {
            // A null link is rejected before any command is built, so nothing reaches the
            // database.
            if (link == null)
            {
                throw new ArgumentNullException("link");
            }

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_CreatePatientLink"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, link.PatientID);
                wrapper.AddInParameter("LinkType", DbType.Int32, link.LinkType);
                wrapper.AddInParameter("LinkValue", DbType.String, link.LinkValue);
                wrapper.AddInParameter("Login", DbType.String, link.Login);
                wrapper.AddInParameter("Password", DbType.String, link.Password);
                wrapper.AddInParameter("Note", DbType.String, link.Note);

                // The new ID is the first column of the first row the procedure returns.
                // Convert.ToInt64 turns a null scalar into 0 and throws on DBNull or on text that
                // is not a number.
                return Convert.ToInt64(_Context.ExecuteScalar(wrapper));
            }
        }
        /// <summary>
        /// Updates a link
        /// </summary>
        /// <param name="link">An instance of PatientLink describing the link to update</param>
        public void UpdatePatientLink(PatientLink link)
        {
            if (link == null)
            {
                throw new ArgumentNullException("link");
            }

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_UpdatePatientLink"))
            {
                // PatientLinkID identifies the row; the other six properties are sent with it in
                // the same call.
                wrapper.AddInParameter("PatientLinkID", DbType.Int64, link.PatientLinkID);
                wrapper.AddInParameter("PatientID", DbType.Int64, link.PatientID);
                wrapper.AddInParameter("LinkType", DbType.Int32, link.LinkType);
                wrapper.AddInParameter("LinkValue", DbType.String, link.LinkValue);
                wrapper.AddInParameter("Login", DbType.String, link.Login);
                wrapper.AddInParameter("Password", DbType.String, link.Password);
                wrapper.AddInParameter("Note", DbType.String, link.Note);

                _Context.ExecuteNonQuery(wrapper);
            }
        }

        #region Private methods

        /// <summary>
        /// Puts data from a IDataReader into generic PatientLink classes
        /// </summary>
        private List<PatientLink> ExtractPatientLinks(IDataReader dr)
        {
            List<PatientLink> links = new List<PatientLink>();
            DataReaderHelper drh = new DataReaderHelper(dr);

            PatientLink link = null;
            while (dr.Read())
            {
                link = new PatientLink();

                link.PatientLinkID = drh.GetInt64("PatientLinkID");
                link.PatientID = drh.GetInt64("PatientID");
                // The stored integer is cast to LinkTypes without a range check, so a number with
                // no matching member still becomes a LinkTypes value holding that number.
                link.LinkType = (LinkTypes)drh.GetInt32("LinkType");
                // LinkValue is read without a NULL check. Login, Password and Note below are
                // checked first and keep their constructed value when their column is NULL.
                link.LinkValue = drh.GetString("LinkValue", 0);

                if (!drh.IsDBNull("Login", 0))
                {
                    link.Login = drh.GetString("Login", 0);
                }

                if (!drh.IsDBNull("Password", 0))
                {
                    link.Password = drh.GetString("Password", 0);
                }

                if (!drh.IsDBNull("Note", 0))
                {
                    link.Note = drh.GetString("Note", 0);
                }

                links.Add(link);
            }
            return links;
        }
        #endregion

    }

}
