/*
 * Reads, saves and deletes signed documents by calling three stored procedures through one shared
 * DbContext. GetSignedDocuments always sends the document id and adds each optional filter only
 * when it has a value. It then passes the open reader to ExtractSignedDocument, which turns each
 * row into a SignedDocumentDTO. SaveSignedDocument sends every persisted DTO field and returns the
 * scalar from the procedure as a long. Each command and reader is disposed by a using block before
 * its method returns.
 */
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace Dorrezo.Evlerio.Dal.Telematik
{
    /// <summary>
    /// The class keeps no state besides the context, and each call builds, runs and disposes its
    /// own command.
    /// </summary>
    public class TISignedDocumentDataAccess
    {
        /// <summary>
        /// Set once in the constructor; every command in the class is created and executed through
        /// this context.
        /// </summary>
        private DbContext _Context;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context">context for data access</param>
        public TISignedDocumentDataAccess(DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Returns the list built by ExtractSignedDocument, which is empty when no rows match.
        /// Filters that are null are not added as parameters, so the procedure falls back to
        /// whatever it does for an omitted parameter.
        /// </summary>
        public List<SignedDocumentDTO> GetSignedDocuments(long signedDocumentId, long? DynFormsRowId = null, long? KIMMailId = null, string DocumentIdentifier = null)
        {
            List<SignedDocumentDTO> retValue = null;

            // All rows are read into DTOs inside the reader's using block, so the returned list
            // does not depend on the reader staying open.
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("TI_Get_SignedDocument"))
            {
                dbCommand.AddInParameter("SignedDocumentId", DbType.Int64, signedDocumentId);
                if (DynFormsRowId.HasValue)
                {
                    dbCommand.AddInParameter("DynFormsRowId", DbType.Int64, DynFormsRowId.Value);
                }
                if (KIMMailId.HasValue)
                {
                    dbCommand.AddInParameter("KIMMailId", DbType.Int64, KIMMailId.Value);
                }
                // An empty identifier is treated like null and is not sent.
                if (!String.IsNullOrEmpty(DocumentIdentifier))
                {
                    dbCommand.AddInParameter("DocumentIdentifier", DbType.String, DocumentIdentifier);
                }
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    retValue = ExtractSignedDocument(dataReader);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Every field is sent on each call, including nulls, so the procedure receives the DTO's
        /// full state. The returned id is whatever scalar the procedure selects.
        /// </summary>
        public long SaveSignedDocument(SignedDocumentDTO saveDocDTO)
        {
            long retValue = -1;

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("TI_Save_SignedDocument"))
            {
                dbCommand.AddInParameter("SignedDocumentId", DbType.Int64, saveDocDTO.DocumentId);
                dbCommand.AddInParameter("DocumentType", DbType.Int32, saveDocDTO.DocumentType);
                dbCommand.AddInParameter("CostCenterId", DbType.Int64, saveDocDTO.CostCenterId);
                dbCommand.AddInParameter("CareProviderId", DbType.Int64, saveDocDTO.CareProviderId);
                dbCommand.AddInParameter("PatientId", DbType.Int64, saveDocDTO.PatientId);
                dbCommand.AddInParameter("DynFormsRowId", DbType.Int64, saveDocDTO.DynFormRowId);
                dbCommand.AddInParameter("XMLContents", DbType.Binary, saveDocDTO.DocumentContents);
                dbCommand.AddInParameter("DocumentIdentifier", DbType.String, saveDocDTO.DocumentIdentifier);
                dbCommand.AddInParameter("DeletedDate", DbType.DateTime, saveDocDTO.Deleted);
                dbCommand.AddInParameter("PrintedDate", DbType.DateTime, saveDocDTO.Printed);
                dbCommand.AddInParameter("SignedDate", DbType.DateTime, saveDocDTO.Signed);
                dbCommand.AddInParameter("SentDate", DbType.DateTime, saveDocDTO.Sent);
                dbCommand.AddInParameter("ErrorOnSendDate", DbType.DateTime, saveDocDTO.ErrorOnSend);
                dbCommand.AddInParameter("NoNeedToSendegSKT", DbType.Boolean, saveDocDTO.NoNeedToSendegSKT);
                dbCommand.AddInParameter("KIMMailId", DbType.Int64, saveDocDTO.KIMMailId);
                dbCommand.AddInParameter("TaskID", DbType.String, saveDocDTO.TaskID);
                dbCommand.AddInParameter("TaskAccessCode", DbType.String, saveDocDTO.AccessCode);
                dbCommand.AddInParameter("TaskKVID", DbType.String, saveDocDTO.Task_KVID);
                dbCommand.AddInParameter("PrintOfPatientCopyRequested", DbType.Boolean, saveDocDTO.PrintOfPatientCopyRequested);

                Object newDouId = _Context.ExecuteScalar(dbCommand);

                // Convert.ToInt64 turns a null scalar into 0 and throws InvalidCastException on
                // DBNull. A string scalar is parsed with the invariant culture.
                retValue = Convert.ToInt64(newDouId, CultureInfo.InvariantCulture);
            }

            return retValue;
        }

        /// <summary>
        /// Runs the delete procedure for one id and reports nothing back to the caller. A missing
        /// id does not raise an error here.
        /// </summary>
        public void DeleteSignedDocument(long SignedDocumentId)
        {
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("TI_Delete_SignedDocument"))
            {
                dbCommand.AddInParameter("@SignedDocumentId", DbType.Int64, SignedDocumentId);

                int rowsDeleted = _Context.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// Extract SignedDocumentDTOs from DataReader
        /// </summary>
        /// <param name="reader">Reader containining results of DB sproc</param>
        private List<SignedDocumentDTO> ExtractSignedDocument(IDataReader reader)
        {
            List<SignedDocumentDTO> retValue = new List<SignedDocumentDTO>();
            // The helper reads columns of the reader's current row, so values are taken only after
            // Read has returned true.
            DataReaderHelper helper = new DataReaderHelper(reader);
            while (reader.Read())
            {
                SignedDocumentDTO document = new SignedDocumentDTO();

                document.DocumentId = helper.GetInt64("SignedDocumentId");
                document.CareProviderId = helper.GetInt64("CareProviderId");
                document.CostCenterId = helper.GetInt64("CostCenterId");
                document.PatientId = helper.GetInt64("PatientId");
                document.Created = helper.GetDateTime("CreatedDate");
                document.Deleted = helper.GetDateTime("DeletedDate");
                document.Printed = helper.GetDateTime("PrintedDate");
                document.Updated = helper.GetDateTime("UpdatedDate");
                document.Signed = helper.GetDateTime("SignedDate");
                document.Sent = helper.GetDateTime("SentDate");
                document.ErrorOnSend = helper.GetDateTime("ErrorOnSendDate");
                document.DocumentIdentifier = helper.GetStringSafe("DocumentIdentifier");
                int documentType = helper.GetInt32("DocumentType");
                // A C# enum cast does not validate its input. A stored number with no named member
                // still produces a value of that enum type.
                document.DocumentType = (Dorrezo.Evlerio.Beo.PatientManagement.SignedDocumentType)documentType;
                // Unlike the other ids, these two columns are read with a nullable default
                // argument, matching the optional filters in GetSignedDocuments.
                document.DynFormRowId = helper.GetInt64("DynFormsRowId", default(long?));
                document.KIMMailId = helper.GetInt64("KIMMailId", default(long?));
                document.NoNeedToSendegSKT = helper.GetBoolean("NoNeedToSendegSKT");
                document.TaskID = helper.GetStringSafe("TaskID");
                document.AccessCode = helper.GetStringSafe("TaskAccessCode");
                document.Task_KVID = helper.GetStringSafe("TaskKVID");
                document.PrintOfPatientCopyRequested = helper.GetBoolean("PrintOfPatientCopyRequested");
                // Contents are assigned only for non-null columns; otherwise the DTO keeps its
                // initial value. The "as" cast yields null instead of throwing if the value is not
                // a byte array.
                if (!helper.IsDBNull("DocumentContents"))
                {
                    document.DocumentContents = helper.GetValue("DocumentContents") as byte[];
                }

                retValue.Add(document);
            }
            return retValue;
        }
    }
}
