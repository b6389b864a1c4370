/*
 * Maps ICD sections between IcdSection objects and the database by calling stored procedures
 * through the DbContext passed to the constructor. Each method gets a command wrapper from that
 * shared context, adds parameters, runs it, and reads the rows through DataReaderHelper. Sections
 * loaded singly or as a flat list come back with empty group lists. LoadSectionsForTree builds the
 * full section, group and diagnosis tree from one flat result set. DeleteIcdCatalog clears the
 * whole catalog with a longer command timeout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Handles queries for IcdSection
    /// </summary>
    public class IcdSectionData
    {
        /// <summary>
        /// Shared by every method of this instance; it is set only in the constructor.
        /// </summary>
        DbContext _Context;

        /// <summary>
        /// Constructor taking a DbContext argument
        /// </summary>
        /// <param name="ctx">The database context.</param>
        public IcdSectionData(DbContext ctx)
        {
            // Checking here means a missing context fails at construction instead of at the first
            // query.
            if (ctx == null) throw new ArgumentNullException("ctx");
            _Context = ctx;
        }

        /// <summary>
        ///  Save an ICD Section in database.
        /// </summary>
        /// <param name="section">The ICD Section.</param>
        public long SaveIcdSection(IcdSection section)
        {

            // A null section is rejected before any command is created, so nothing reaches the
            // database.
            if (section == null) throw new ArgumentNullException("section");

            long icdSectionId = 0;

            // Only the three text fields are sent; the id and date are not taken from the section
            // object.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_insertSection"))
            {
                cmd.AddInParameter("fk6112", DbType.String, section.FK6112);
                cmd.AddInParameter("fk6110", DbType.String, section.FK6110);
                cmd.AddInParameter("fk6111", DbType.String, section.FK6111);
                
                try
                {
                    // The scalar from sp_insertSection must be a boxed long. Unboxing a boxed int
                    // or a DBNull to long throws InvalidCastException, and a null result throws
                    // NullReferenceException.
                    icdSectionId = (long)_Context.ExecuteScalar(cmd);
                }
                catch (System.Data.SqlClient.SqlException) { throw; }
    
                // Returning inside the using block still disposes the command after the id has
                // been read.
                return icdSectionId; 
            }

        }

        /// <summary>
        ///  Load an ICD Section from database with specified Id.
        /// </summary>
        /// <param name="sectionId">The database Id number.</param>
        /// <returns>ICD Section.</returns>
        IcdSection GetIcdSectionById(long sectionId)
        {
            IcdSection icdSection = null;
            // This is private by default, and unlike IcdGroupData.GetIcdGroupById it loads no
            // children, so Groups stays empty.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getSectionByID"))
            {
                cmd.AddInParameter("section_id", DbType.Int64, sectionId);
                
                using (IDataReader dr = _Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drHelper = new DataReaderHelper(dr);
                    // Only the first row is read; if there is no row the method returns null.
                    if (dr.Read())
                    {
                        icdSection = new IcdSection(drHelper.GetInt64("section_id"),
                            drHelper.GetString("fk6110"), 
                            drHelper.GetString("fk6111"), 
                            drHelper.GetString("fk6112"), 
                            drHelper.GetDateTime("date", null), 
                            new List<IcdGroup>()
                        );
                    }
                }
                
            }
            return icdSection;
        }

        /// <summary>
        ///  Delete an ICD Section from database.
        /// </summary>
        /// <param name="sectionId">The database Id number.</param>
        /// <returns>True if the section was deleted.</returns>
        public bool DeleteIcdSection(long sectionId)
        {
            bool returnValue = false;

             using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_deleteSection"))
            {
                cmd.AddInParameter("section_id", DbType.Int64, sectionId);
               
                try
                {
                    // The affected-row count is ignored, so deleting an id that does not exist
                    // still returns true.
                    _Context.ExecuteNonQuery(cmd);
                    // This is reached only when the call does not throw; a failure propagates as
                    // an exception rather than returning false.
                    returnValue = true;
                }
                catch (System.Data.SqlClient.SqlException) { throw; }
                

                return returnValue;
            }
        }

        /// <summary>
        /// Fetch all sections from database.
        /// </summary>
        /// <returns>All sections.</returns>
        public List<IcdSection> LoadAllSections()
        {
            List<IcdSection> icdSectionlist = new List<IcdSection>();

            // Each row becomes one section with an empty group list; groups must be fetched
            // separately, for example with IcdGroupData.GetGroupsBySectionId.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getAllSections"))
            {
                using (IDataReader dr = _Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drHelper = new DataReaderHelper(dr);
                    while (dr.Read())
                    {
                        icdSectionlist.Add
                        (
                            new IcdSection
                                (drHelper.GetInt64("section_id"),
                                drHelper.GetString("fk6110"), 
                                drHelper.GetString("fk6111"), 
                                drHelper.GetString("fk6112"),
                                drHelper.GetDateTime("date", null), 
                                new List<IcdGroup>())
                        );
                    }
                }
            }

            return icdSectionlist;
        }

        /// <summary>
        /// Fetch all sections from database that will be displayed in the tree.
        /// </summary>
        /// <returns>The sections with their groups and diagnoses.</returns>
        public List<IcdSection> LoadSectionsForTree()
        {
            List<IcdSection> icdSectionlist = new List<IcdSection>();

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getICDCatalog"))
            {
                using (IDataReader dr = _Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drHelper = new DataReaderHelper(dr);
                    // These hold the ids of the previous row and start at 0, meaning none yet. A
                    // new section or group is created only when the id changes, so the procedure's
                    // rows must keep each section's rows, and each group's rows within it, next to
                    // each other.
                    long sectionId = 0; 
                    long groupId = 0;
                    IcdSection icdSection = null;
                    IcdGroup icdGroup = null;
                    // Example: the rows (S1,G1,D1), (S1,G1,D2), (S1,G2,no diagnosis), (S2,G3,D3)
                    // give S1 with G1[D1,D2] and G2[], then S2 with G3[D3].
                    while (dr.Read())
                    {
                        if (drHelper.GetInt64("section_id") != sectionId)
                        {
                            icdSection = new IcdSection
                                (drHelper.GetInt64("section_id"),
                                drHelper.GetString("fk6110"), 
                                drHelper.GetString("fk6111"), 
                                drHelper.GetString("fk6112"),
                                drHelper.GetDateTime("date", null), 
                                new List<IcdGroup>());
 
                            icdSectionlist.Add(icdSection);
                            sectionId = drHelper.GetInt64("section_id");
                        }
                        
                        // The group change is judged by group_id alone, and the new group is
                        // attached to whichever section the current row opened. Its date and
                        // section id come from the group_date and group_section_id columns, not
                        // from the section's date and section_id.
                        if (drHelper.GetInt64("group_id") != groupId) 
                        {
                            icdGroup = new IcdGroup
                                (drHelper.GetInt64("group_id"),
                                drHelper.GetString("fk6113"), 
                                drHelper.GetString("fk6114"), 
                                drHelper.GetString("fk6115"),
                                drHelper.GetDateTime("group_date", null), 
                                drHelper.GetInt64("group_section_id"),
                                new List<Diagnosis>());
                            
                            icdSection.Groups.Add(icdGroup);
                            groupId = drHelper.GetInt64("group_id");
                        }

                        // A row with a null or empty fk6001 adds no diagnosis, so its group keeps
                        // an empty list. Otherwise the diagnosis gets an empty string list and 0
                        // for values this result set lacks. AmbulantCodingConventions is
                        // deserialized from XML into a list of strings.
                        if (!string.IsNullOrEmpty(drHelper.GetString("fk6001")))
                            icdGroup.Diagnoses.Add(
                                    new Diagnosis(
                                        drHelper.GetInt64("diagnosis_id"),
                                        drHelper.GetString("fk6001"),
                                        drHelper.GetString("fk6100"),
                                        drHelper.GetString("fk6103"),
                                        drHelper.GetString("fk6126"),
                                        drHelper.GetString("fk6127"),
                                        drHelper.GetString("fk6128"),
                                        drHelper.GetString("fk6129"),
                                        drHelper.GetString("fk6130"),
                                        drHelper.GetString("fk6131"),
                                        drHelper.GetString("fk6132"),
                                        drHelper.GetString("fk6133"),
                                        drHelper.GetBoolean("accountable_diagnosis", false),
                                        drHelper.GetBoolean("inappropriateaspermanent", false),
                                        drHelper.GetInt64("diagnosis_group_id"),
                                        new List<string>(),//empty cause not fetched here
                                        drHelper.GetDateTime("diagnosis_date", null),
                                        0, //not in this dataset
                                        ObjSerializer<List<string>>.DeserializeObjectFromXml(drHelper.GetString("AmbulantCodingConventions", null)),
                                        drHelper.GetString("EncodingGuideChapters", null)                                        
                                    )
                            );
                    }
                }
            }

            // Sections appear in the order the procedure returns them, each one once per run of
            // adjacent rows.
            return icdSectionlist;
        }

        /// <summary>
        /// Delete the whole ICD catalog from database.
        /// </summary>
        public void DeleteIcdCatalog()
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_deleteIcdCatalog"))
            {
                
                try
                {
                    // CommandTimeout is in seconds, and it must be set before ExecuteNonQuery. It
                    // raises ADO.NET's default of 30 seconds to 1000 seconds for this single call.
                    cmd.Command.CommandTimeout = 1000;
                    _Context.ExecuteNonQuery(cmd);
                }
                catch (System.Data.SqlClient.SqlException) { throw; }
            }
        }
    }

    
}
