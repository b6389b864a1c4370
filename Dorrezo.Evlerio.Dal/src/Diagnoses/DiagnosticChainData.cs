/*
 * Stores diagnostic chains, which are named groups of diagnoses tied to a user id, through stored
 * procedures on a DbContext given at construction. Saving inserts the chain, writes the returned
 * id back onto the object, and then links each diagnosis by its FK6001 code. Updating renames the
 * chain, removes every link and re-adds the current Diagnoses list, so the stored links end up
 * matching that list. ValidateDiagnosticChainString parses comma-separated text. It looks up the
 * first part as a chain name, with its diagnoses loaded. It then matches the last one or two parts
 * against resource codes for side localization and diagnostic sureness.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Data Access Layer for diagnostic chains.
    /// </summary>
    public class DiagnosticChainData
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor, which rejects null; every method takes its commands from
        /// this context.
        /// </summary>
        private DbContext _Context;

        #endregion

        #region Construction

        /// <summary>
        /// constructor
        /// </summary>
        public DiagnosticChainData(DbContext ctx)
        {
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            _Context = ctx;
        }

        #endregion 

        #region Public Methods

        /// <summary>
        /// Saves a diagnostic chain and assigns its diagnoses to it.
        /// </summary>
        public long SaveDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            if (diagnosticChain == null)
            {
                throw new ArgumentNullException(nameof(diagnosticChain));
            }
            using (DBCommandWrapper dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_insertDiagnosticChain"))
            {
                dbCommandWrapper.AddInParameter("name", DbType.String, diagnosticChain.Name);
                dbCommandWrapper.AddInParameter("user_id", DbType.Int64, diagnosticChain.UserId);
                dbCommandWrapper.AddInParameter("error_message", DbType.String, SR.DuplicateDiagnosticChainException);

                long chainId = 0;

                try
                {
                    // The scalar must be a boxed Int64, or the unboxing cast throws before
                    // anything is stored on the chain.
                    chainId = (long)_Context.ExecuteScalar(dbCommandWrapper);
                    // The id must be written onto the chain before the loop, because
                    // AssignDiagnosisToDiagnosticChain reads DiagnosticChainId from the chain
                    // object.
                    diagnosticChain.DiagnosticChainId = chainId;
                    // Diagnoses must not be null. If one assignment throws, the chain row and any
                    // earlier links are already written, and the exception propagates.
                    if (diagnosticChain.Diagnoses.Count > 0)
                    {
                        foreach (Diagnosis diagnosis in diagnosticChain.Diagnoses)
                        {
                            AssignDiagnosisToDiagnosticChain(diagnosticChain, diagnosis);
                        }
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
                return chainId;
            }
        }

        /// <summary>
        /// Updates a diagnosis chain basic data.
        /// </summary>
        public void UpdateDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            if (diagnosticChain == null)
            {
                throw new ArgumentNullException(nameof(diagnosticChain));
            }
            using (DBCommandWrapper dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_updateDiagnosticChain"))
            {
                dbCommandWrapper.AddInParameter("diagnostic_chain_id", DbType.Int64, diagnosticChain.DiagnosticChainId);
                dbCommandWrapper.AddInParameter("name", DbType.String, diagnosticChain.Name);
                dbCommandWrapper.AddInParameter("error_message", DbType.String, SR.DuplicateDiagnosticChainException);

                try
                {
                    // Order matters: rename the chain, delete all its links, then re-add the
                    // links. If a re-add throws, only the diagnoses added before it remain linked.
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                    DeleteAllDiagnosisAssignments(diagnosticChain);
                    foreach (Diagnosis diagnosis in diagnosticChain.Diagnoses)
                    {
                        AssignDiagnosisToDiagnosticChain(diagnosticChain, diagnosis);
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the given diagnostic chain.
        /// </summary>
        public bool DeleteDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            if (diagnosticChain == null)
            {
                throw new ArgumentNullException(nameof(diagnosticChain));
            }
            bool retVal = false;

            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_deleteDiagnosticChain"))
            {
                dbCommandWrapper.AddInParameter("diagnostic_chain_id", DbType.Int64, diagnosticChain.DiagnosticChainId);

                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                    // retVal is set only after the procedure returns, so the method either returns
                    // true or throws.
                    retVal = true;
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns a list of all diagnostic chains.
        /// </summary>
        public List<DiagnosticChain> GetAllDiagnosticChains()
        {
            var chains = new List<DiagnosticChain>();

            // Takes no parameters. Each chain is built with an empty Diagnoses list;
            // GetDiagnosesOfDiagnosticChain fills that list separately.
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_getAllDiagnosticChains"))
            {
                using (var reader = _Context.ExecuteReader(dbCommandWrapper))
                {
                    var helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        chains.Add(GetDiagnosticChainByData(helper));
                    }
                }
            }

            return chains;
        }

        /// <summary>
        /// Assigns a diagnosis to a diagnostic chain.
        /// </summary>
        private void AssignDiagnosisToDiagnosticChain(DiagnosticChain diagnosticChain, Diagnosis diagnosis)
        {
            if (diagnosticChain == null)
            {
                throw new ArgumentNullException(nameof(diagnosticChain));
            }
            if (diagnosis == null)
            {
                throw new ArgumentNullException(nameof(diagnosis));
            }
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_assignDiagnosisToDiagnosticChain"))
            {
                dbCommandWrapper.AddInParameter("diagnostic_chain_id", DbType.Int64, diagnosticChain.DiagnosticChainId);
                // A diagnosis is identified by its FK6001 code string, not by a numeric id.
                dbCommandWrapper.AddInParameter("FK6001", DbType.String, diagnosis.FK6001);
                dbCommandWrapper.AddInParameter("error_message", DbType.String, SR.DuplicateDiagnosticChainAssignment);

                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the assignment between a diagnosis and a diagnostic chain.
        /// </summary>
        public bool DeleteDiagnosisFromDiagnosticChain(DiagnosticChain diagnosticChain, Diagnosis diagnosis)
        {
            if (diagnosticChain == null)
            {
                throw new ArgumentNullException(nameof(diagnosticChain));
            }
            if (diagnosis == null)
            {
                throw new ArgumentNullException(nameof(diagnosis));
            }
            bool retVal = false;

            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_deleteDiagnosisFromDiagnosticChain"))
            {
                dbCommandWrapper.AddInParameter("diagnostic_chain_id", DbType.Int64, diagnosticChain.DiagnosticChainId);
                // The link is removed by the same key pair used when assigning, the chain id
                // together with FK6001.
                dbCommandWrapper.AddInParameter("FK6001", DbType.String, diagnosis.FK6001);

                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                    retVal = true;
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets all diagnoses assigned to the given diagnostic chain.
        /// </summary>
        public List<Diagnosis> GetDiagnosesOfDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            if (diagnosticChain == null)
            {
                throw new ArgumentNullException(nameof(diagnosticChain));
            }
            var diagList = new List<Diagnosis>();

            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_getDiagnosesOfDiagnosticChain"))
            {
                dbCommandWrapper.AddInParameter("diagnostic_chain_id", DbType.Int64, diagnosticChain.DiagnosticChainId);
                using (var reader = _Context.ExecuteReader(dbCommandWrapper))
                {
                    var helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        // Builds each Diagnosis from the row. Flag columns use 0 as the fallback
                        // argument and go through Convert.ToBoolean. A fresh empty string list and
                        // a literal 0 fill two arguments. The AmbulantCodingConventions column
                        // holds XML that is deserialized into a List<string>.
                        diagList.Add(new Diagnosis(helper.GetInt64("diagnosis_id"), helper.GetString("fk6001"), helper.GetString("fk6100"),
                                                   helper.GetString("fk6103"), helper.GetString("fk6126"), helper.GetString("fk6127"), helper.GetString("fk6128"),
                                                   helper.GetString("fk6129"), helper.GetString("fk6130"), helper.GetString("fk6131"), helper.GetString("fk6132"),
                                                   helper.GetString("fk6133"), Convert.ToBoolean(helper.GetBoolean("accountable_diagnosis", 0)), Convert.ToBoolean(helper.GetBoolean("inappropriateaspermanent", 0)),
                                                   helper.GetInt64("group_id"), new List<string>(), helper.GetDateTime("date"), 0, ObjSerializer<List<string>>.DeserializeObjectFromXml(helper.GetString("AmbulantCodingConventions")), helper.GetString("EncodingGuideChapters")));
                    }
                }
            }
            return diagList;
        }

        /// <summary>
        /// Deletes all diagnosis assignments to a diagnostic chain.
        /// </summary>
        private void DeleteAllDiagnosisAssignments(DiagnosticChain diagnosticChain)
        {
            if (diagnosticChain == null)
            {
                throw new ArgumentNullException(nameof(diagnosticChain));
            }
            // Called only from UpdateDiagnosticChain, before the current diagnoses are re-added.
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_deleteAllAssignmentsOfDiagnosticChain"))
            {
                dbCommandWrapper.AddInParameter("diagnostic_chain_id", DbType.Int64, diagnosticChain.DiagnosticChainId);

                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Get a diagnostic chain by its name.
        /// </summary>
        private DiagnosticChain GetDiagnosticChainByName(string name)
        {
            DiagnosticChain retVal = null;

            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_getDiagnosticChainByName"))
            {
                dbCommandWrapper.AddInParameter("name", DbType.String, name);

                using (var reader = _Context.ExecuteReader(dbCommandWrapper))
                {
                    var helper = new DataReaderHelper(reader);
                    // Only the first row is read; if there are no rows, the method returns null.
                    if (reader.Read())
                    {
                        retVal = GetDiagnosticChainByData(helper);
                    }
                }
            }
            // Diagnoses are loaded by a second query, and only when a chain was found.
            if (retVal != null)
                retVal.Diagnoses = GetDiagnosesOfDiagnosticChain(retVal);

            return retVal;
        }

        /// <summary>
        /// Validates a diagnostic chain string. Possible formats are: name, name-part of diagnosis code, Seitenlokalisation.
        /// If formatting is successfull it returns the correxponidng diagnostic chain else it returns null.
        /// </summary>
        public DiagnosticChain ValidateDiagnosticChainString(string diagnosticChainText, 
                                                             out DiagnosticSureness fk6003, out SideLocalization fk6004)
        {
            DiagnosticChain retVal = null;

            // A null text throws here. Splitting a non-null string always yields at least one
            // part, so index 0 exists even for an empty string.
            var numbers = diagnosticChainText.Split(new char[] {','});
            // The name is used exactly as written, without trimming or upper-casing, unlike the
            // code parts parsed below.
            string name = numbers[0];

            // The lookup runs whatever the codes turn out to be, and returns null when no chain
            // has this name.
            retVal = GetDiagnosticChainByName(name);

            // Both out values default to None and keep that value unless a code below matches.
            fk6003 = DiagnosticSureness.None;
            fk6004 = SideLocalization.None;

            // Check if sidelocalization is the last string separated by a ',' in the scheindiagnose-text.
            string sixtyfour = numbers[diagnosticChainText.Split(new char[] {','}).Length - 1].Trim().ToUpperInvariant();
            string sixtythree = null;

            // A match needs the resource text to equal the trimmed, upper-cased part exactly,
            // because the comparison is ordinal.
            if (sixtyfour.Equals(SR.ScheinDiagnosisData_BothSides))
                fk6004 = SideLocalization.BothSides;

            if (sixtyfour.Equals(SR.ScheinDiagnosisData_Left))
                fk6004 = SideLocalization.Left;

            if (sixtyfour.Equals(SR.ScheinDiagnosisData_Right))
                fk6004 = SideLocalization.Right;

            // In case there is a text behind that means that sixtyfour (Seitenlokalisation) has been set correctly.
            if (fk6004 == SideLocalization.None && 
                !sixtyfour.Equals(SR.ScheinDiagnosisData_None))
            {
                // If the last part is neither a side code nor the "none" side code, it is treated
                // as the sureness part. Otherwise the second-to-last part is used, or an empty
                // string when there is only one part. For example, "name,X,Y" with Y equal to the
                // left code gives Left with X as the sureness part. "name,X" with X equal to the
                // assured code gives Assured with side None.
                sixtythree = numbers[diagnosticChainText.Split(new char[] {','}).Length - 1].Trim().ToUpperInvariant();
            }
            else
                sixtythree = numbers.Length > 1 ? numbers[numbers.Length - 2].Trim().ToUpperInvariant() : string.Empty;

            // The four checks are independent; if two resource codes were equal, the later check
            // would win.
            if (sixtythree.Equals(SR.ScheinDiagnosisData_Assured))
                fk6003 = DiagnosticSureness.Assured;
            
            if (sixtythree.Equals(SR.ScheinDiagnosisData_ConditionAfter))
                fk6003 = DiagnosticSureness.ConditionAfter;
            
            if (sixtythree.Equals(SR.ScheinDiagnosisData_ExclusionOf))
                fk6003 = DiagnosticSureness.ExclusionOf;
            
            if (sixtythree.Equals(SR.ScheinDiagnosisData_SuspicionOf))
                fk6003 = DiagnosticSureness.SuspicionOf;
                        
            // Returns the looked-up chain even when no code matched, in which case both out values
            // stay None.
            return retVal;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates a DiagnoseKette object with passed chain data.
        /// </summary>
        private DiagnosticChain GetDiagnosticChainByData(DataReaderHelper drh)
        {
            // The Diagnoses list starts empty; GetDiagnosticChainByName fills it afterwards.
            return new DiagnosticChain(drh.GetInt64("diagnostic_chain_id"), drh.GetString("name"),
                drh.GetInt64("user_id"), new List<Diagnosis>());
        }

        #endregion
    }
}
