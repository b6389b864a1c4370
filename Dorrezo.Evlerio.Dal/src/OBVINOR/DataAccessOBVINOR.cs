/*
 * Moves OBVINOR certificates, sent documents with their detail and recipient rows, and imported
 * documents between domain objects and stored procedures, all through the one DbContext given to
 * the constructor. Each read fills a command with filter parameters, opens a reader and hands it
 * to a private list builder that maps one row at a time; for sent documents, a second result set
 * of detail rows is attached to the parent with the matching DocumentID. Each write fills a
 * command through a private Set method, runs the save procedure with ExecuteScalar and stores the
 * returned key on the passed object. A document is saved before its child rows, because every
 * child row needs the parent's key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Common;
using System.Linq;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Dal.OBVINOR
{
    /// <summary>
    /// Keeps no state besides the context. Every public method builds its own command wrapper and
    /// reader inside using blocks, so nothing stays open between calls.
    /// </summary>
    public class DataAccessOBVINOR
    {
        /// <summary>
        /// Supplies the stored procedure wrappers and runs them. It is also handed to
        /// PatientRecordEntryDataAccess while documents are loaded, so both read through the same
        /// context.
        /// </summary>
        private DbContext _Context;

        #region Constructor

        /// <summary>
        /// The context is stored exactly as given; every later call goes through it.
        /// </summary>
        public DataAccessOBVINOR(DbContext context)
        {
            _Context = context;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Maps the row the reader is positioned on and does not advance it, so the caller must
        /// already have called Read. A null reader raises ArgumentNullException before anything is
        /// read.
        /// </summary>
        private OBVINORCertificate GetOBVINORCertificateData(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            OBVINORCertificate item = new OBVINORCertificate();
            DataReaderHelper helper = new DataReaderHelper(data);

            #region read data

            // Id is read through the Safe getter with a fallback argument of 0, while PartyId is
            // read without a fallback.
            item.ID = helper.GetInt64Safe("Id", 0);
            item.PartyId = helper.GetInt64("PartyId");

            // Binary columns are read in two steps. GetBytes with a null buffer returns the field
            // length; an array of that length is allocated; a second call copies the bytes from
            // offset 0. For a 1,024-byte field, the first call returns 1024 and the second fills
            // all 1,024 bytes. A NULL column skips the block and leaves Certificate as the new
            // object holds it.
            if (!helper.IsDBNull("Certificate", 0))
            {
                //Größe des Feldes "Certificate" erhalten
                long fieldSize = helper.GetBytes("Certificate", 0, null, 0, 0);

                // A zero-length field gives an empty array, not null, because the copy is skipped
                // but the array is still assigned.
                byte[] safetyArray = new byte[fieldSize];

                //Array mit dem Inhalt des Feldes füllen
                if (fieldSize > 0) helper.GetBytes("Certificate", 0, safetyArray, 0, (int)fieldSize);
                item.Certificate = safetyArray;
            }

            // The descriptive fields live on Info. The ValidFrom and ValidUntil columns map to
            // Info.From and Info.Until, and SetOBVINORCertificate writes them back under the same
            // column names.
            item.Info.Creator = helper.GetStringSafe("Creator", 0);
            item.Info.Owner = helper.GetStringSafe("Owner", 0);
            item.Info.BSNR = helper.GetStringSafe("BSNR", 0);
            item.Info.LANR = helper.GetStringSafe("LANR", 0);
            item.Info.SerialNo = helper.GetStringSafe("SerialNo", 0);
            item.Info.From = helper.GetDateTimeSafe("ValidFrom", 0);
            item.Info.Until = helper.GetDateTimeSafe("ValidUntil", 0);

            item.Created = helper.GetDateTimeSafe("Created", 0);
            item.Deleted = helper.GetDateTimeSafe("Deleted", 0);

            // Updated is read with the overload that takes false. The nullable date columns in
            // GetOBVINORDocument are read the same way.
            item.Updated = helper.GetDateTimeSafe("Updated", false);

            #endregion

            return item;
        }

        /// <summary>
        /// Reads the current result set to its end, one certificate per row. An empty result set
        /// gives an empty list, not null. Later result sets are not touched.
        /// </summary>
        private List<OBVINORCertificate> GetOBVINORCertificateList(IDataReader data)
        {
            List<OBVINORCertificate> result = new List<OBVINORCertificate>();

            while (data.Read())
            {
                OBVINORCertificate item = GetOBVINORCertificateData(data);
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// The ID parameter is added only when ID &gt; 0. A certificate with ID 0 is therefore sent
        /// without it, and OBVINORCertificateToDB takes the key from the procedure's scalar result.
        /// </summary>
        private void SetOBVINORCertificate(OBVINORCertificate c, DBCommandWrapper wrapper)
        {
            if (c.ID > 0)
                wrapper.AddInParameter("ID", System.Data.DbType.Int64, c.ID);

            wrapper.AddInParameter("PartyId", System.Data.DbType.Int64, c.PartyId);

            // A null or empty array is sent as DBNull. When it is read back, the Certificate block
            // is skipped, so the property is not set rather than holding an empty array.
            if (c.Certificate != null && c.Certificate.Length > 0)
                wrapper.AddInParameter("Certificate", System.Data.DbType.Binary, c.Certificate);
            else
                wrapper.AddInParameter("Certificate", System.Data.DbType.Binary, DBNull.Value);

            wrapper.AddInParameter("Creator", System.Data.DbType.String, c.Info.Creator);
            wrapper.AddInParameter("Owner", System.Data.DbType.String, c.Info.Owner);
            wrapper.AddInParameter("BSNR", System.Data.DbType.String, c.Info.BSNR);
            wrapper.AddInParameter("LANR", System.Data.DbType.String, c.Info.LANR);
            wrapper.AddInParameter("SerialNo", System.Data.DbType.String, c.Info.SerialNo);
            // A missing date and DateTime.MinValue both become DBNull. An Info.From left at
            // DateTime.MinValue is stored as NULL, and an Info.From of a real date is stored as
            // that date.
            if (c.Info.From.HasValue && c.Info.From.Value > DateTime.MinValue)
                wrapper.AddInParameter("ValidFrom", System.Data.DbType.DateTime, c.Info.From.Value);
            else
                wrapper.AddInParameter("ValidFrom", System.Data.DbType.DateTime, DBNull.Value);
            if (c.Info.Until.HasValue && c.Info.Until.Value > DateTime.MinValue)
                wrapper.AddInParameter("ValidUntil", System.Data.DbType.DateTime, c.Info.Until.Value);
            else
                wrapper.AddInParameter("ValidUntil", System.Data.DbType.DateTime, DBNull.Value);

            // Deleted follows the same rule as the validity dates: a value is sent only when
            // present and later than DateTime.MinValue, otherwise DBNull.
            if (c.Deleted.HasValue && c.Deleted.HasValue && c.Deleted.Value > DateTime.MinValue)
                wrapper.AddInParameter("Deleted", System.Data.DbType.DateTime, c.Deleted.Value);
            else
                wrapper.AddInParameter("Deleted", System.Data.DbType.Date, DBNull.Value);
        }

        /// <summary>
        /// Maps the current row of the first result set of OBVINORDocument_Get to a document. Data,
        /// recipients and groups stay empty here and are filled by GetOBVINORDocumentList. A null
        /// reader raises ArgumentNullException.
        /// </summary>
        private OBVINORDocument GetOBVINORDocument(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            DataReaderHelper helper = new DataReaderHelper(data);
            OBVINORDocument document = new OBVINORDocument();

            #region read data

            document.ID = helper.GetInt64Safe("ID", 0);
            document.CostCenterId = helper.GetInt64Safe("CostCenterId", 0);
            document.CareProviderId = helper.GetInt64Safe("CareProviderId", 0);
            document.PatientId = helper.GetInt64Safe("PatientId", 0);
            document.RowId = helper.GetInt64Safe("RowId", 0);
            // CDAXMLData, SignatureData, DataPDF and DataBin each use the same read: ask for the
            // length, allocate, then copy. A NULL column leaves its property unset, and a
            // zero-length column gives an empty array.
            if (!helper.IsDBNull("CDAXMLData", 0))
            {
                //Größe des Feldes "CDAXMLData" erhalten
                long fieldSize = helper.GetBytes("CDAXMLData", 0, null, 0, 0);

                byte[] safetyArray = new byte[fieldSize];

                //Array mit dem Inhalt des Feldes füllen
                if (fieldSize > 0) helper.GetBytes("CDAXMLData", 0, safetyArray, 0, (int)fieldSize);
                document.CDAXMLData = safetyArray;
            }
            if (!helper.IsDBNull("SignatureData", 0))
            {
                //Größe des Feldes "SignatureData" erhalten
                long fieldSize = helper.GetBytes("SignatureData", 0, null, 0, 0);

                byte[] safetyArray = new byte[fieldSize];

                //Array mit dem Inhalt des Feldes füllen
                if (fieldSize > 0) helper.GetBytes("SignatureData", 0, safetyArray, 0, (int)fieldSize);
                document.SignatureData = safetyArray;
            }

            if (!helper.IsDBNull("DataPDF", 0))
            {
                //Größe des Feldes "DataPDF" erhalten
                long fieldSize = helper.GetBytes("DataPDF", 0, null, 0, 0);

                byte[] safetyArray = new byte[fieldSize];

                //Array mit dem Inhalt des Feldes füllen
                if (fieldSize > 0) helper.GetBytes("DataPDF", 0, safetyArray, 0, (int)fieldSize);
                document.DataPDF = safetyArray;
            }

            if (!helper.IsDBNull("DataBin", 0))
            {
                //Größe des Feldes "DataBin" erhalten
                long fieldSize = helper.GetBytes("DataBin", 0, null, 0, 0);

                byte[] safetyArray = new byte[fieldSize];

                //Array mit dem Inhalt des Feldes füllen
                if (fieldSize > 0) helper.GetBytes("DataBin", 0, safetyArray, 0, (int)fieldSize);
                document.DataBin = safetyArray;
            }

            // The integer columns are cast straight to the enums. In C#, a number with no named
            // member still casts and yields an unnamed enum value. SetOBVINORDocument sends the
            // same values back as Int32, so they round-trip.
            document.State = (OBVINORDocumentState)helper.GetInt32Safe("State", 0);
            document.WELDELORState = (OBVINORDocumentWELDELORState)helper.GetInt32Safe("WELDELORState", 0);
            document.WELDELORState1 = (OBVINORDocumentWELDELORState)helper.GetInt32Safe("WELDELORState1", 0);
            document.DataType = (OBVINORDataType)helper.GetInt32Safe("DataType", 0);
            document.TransferId = helper.GetStringSafe("TransferId", 0);
            // The column is read as "DocumentIdentifikator", while SetOBVINORDocument and
            // OBVINORDocumentFromDB pass the parameter "DocumentIdentificator". Each spelling has
            // to match its procedure.
            document.DocumentIdentificator = helper.GetStringSafe("DocumentIdentifikator", 0);
            document.OwnIdentificator = helper.GetStringSafe("OwnIdentificator", 0);
            document.ErrorText = helper.GetStringSafe("ErrorText", 0);

            document.Created = helper.GetDateTimeSafe("Created", 0);
            // Unlike Created, these dates are checked for DBNull first and set to null explicitly,
            // so callers can tell an absent date from a present one by HasValue.
            if (!helper.IsDBNull("Deleted", 0))
                document.Deleted = helper.GetDateTimeSafe("Deleted", 0);
            else
                document.Deleted = null;

            if (!helper.IsDBNull("Updated", 0))
                document.Updated = helper.GetDateTimeSafe("Updated", false);
            else
                document.Updated = null;

            if (!helper.IsDBNull("Printed", 0))
                document.Printed = helper.GetDateTimeSafe("Printed", false);
            else
                document.Printed = null;

            if (!helper.IsDBNull("SignatureDate", 0))
                document.SignatureDate = helper.GetDateTimeSafe("SignatureDate", false);
            else
                document.SignatureDate = null;

            if (!helper.IsDBNull("SendDate", 0))
                document.SendDate = helper.GetDateTimeSafe("SendDate", false);
            else
                document.SendDate = null;
            // Readed is stored as an integer. Any value above 0 becomes true: 1 gives true, while
            // 0 or a negative value gives false.
            document.Readed = (helper.GetInt32Safe("Readed", 0) > 0);
            #endregion

            return document;
        }

        /// <summary>
        /// Maps one row of the second result set. Id, DataType and DocumentId are read without a
        /// fallback; the other columns have one. DocumentId is the key GetOBVINORDocumentList uses
        /// to find the parent document. The Deleted flag is not read here.
        /// </summary>
        private OBVINORDocumentData GetOBVINORDocumentData(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            DataReaderHelper helper = new DataReaderHelper(data);
            OBVINORDocumentData document = new OBVINORDocumentData();

            #region read data

            document.ID = helper.GetInt64("Id");
            document.Created = helper.GetDateTimeSafe("Created", 0);
            document.DataType = (ITVEeDataTypes)helper.GetInt32("DataType");
            document.DetailId = helper.GetInt64Safe("DetailId", 0);
            document.DocumentID = helper.GetInt64("DocumentId");
            document.EntryId = helper.GetInt64Safe("EntryId", 0);
            document.Text = helper.GetStringSafe("Text", 0);
            document.Updated = helper.GetDateTimeSafe("Updated", 0);

            #endregion

            return document;
        }

        /// <summary>
        /// Maps one imported-document row. It carries only CDAXMLData and DataPDF as binary
        /// columns, and it adds sender and access fields that sent documents do not have.
        /// </summary>
        private OBVINORImportedDocument GetOBVINORImportedDocument(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            DataReaderHelper helper = new DataReaderHelper(data);
            OBVINORImportedDocument document = new OBVINORImportedDocument();

            #region read data

            document.ID = helper.GetInt64Safe("ID", 0);
            document.CostCenterId = helper.GetInt64Safe("CostCenterId", 0);
            document.CareProviderId = helper.GetInt64Safe("CareProviderId", 0);
            if (!helper.IsDBNull("CDAXMLData", 0))
            {
                //Größe des Feldes "CDAXMLData" erhalten
                long fieldSize = helper.GetBytes("CDAXMLData", 0, null, 0, 0);

                byte[] safetyArray = new byte[fieldSize];

                //Array mit dem Inhalt des Feldes füllen
                if (fieldSize > 0) helper.GetBytes("CDAXMLData", 0, safetyArray, 0, (int)fieldSize);
                document.CDAXMLData = safetyArray;
            }

            if (!helper.IsDBNull("DataPDF", 0))
            {
                //Größe des Feldes "DataPDF" erhalten
                long fieldSize = helper.GetBytes("DataPDF", 0, null, 0, 0);

                byte[] safetyArray = new byte[fieldSize];

                //Array mit dem Inhalt des Feldes füllen
                if (fieldSize > 0) helper.GetBytes("DataPDF", 0, safetyArray, 0, (int)fieldSize);
                document.DataPDF = safetyArray;
            }
            // State is cast to OBVINORImportedDocumentState, a different enum from the one sent
            // documents use. DataType uses the shared OBVINORDataType.
            document.State = (OBVINORImportedDocumentState)helper.GetInt32Safe("State", 0);
            document.DataType = (OBVINORDataType)helper.GetInt32Safe("DataType", 0);
            document.DocumentIdentificator = helper.GetStringSafe("DocumentIdentifikator", 0);
            document.SenderBSNR = helper.GetStringSafe("SenderBSNR", 0);
            document.MemberShipId = helper.GetStringSafe("MemberShipId", 0);
            document.DocumentAccessToken = helper.GetStringSafe("DocumentAccessToken", 0);

            document.Created = helper.GetDateTimeSafe("Created", 0);
            if (!helper.IsDBNull("Deleted", 0))
                document.Deleted = helper.GetDateTimeSafe("Deleted", 0);
            else
                document.Deleted = null;

            if (!helper.IsDBNull("Updated", 0))
                document.Updated = helper.GetDateTimeSafe("Updated", false);
            else
                document.Updated = null;

            #endregion

            return document;
        }

        /// <summary>
        /// Builds the document list in two passes over the reader. The first result set gives the
        /// documents. The optional second result set gives detail rows, which are linked to the
        /// records they name and then sorted onto their parent document by DocumentID.
        /// </summary>
        private List<OBVINORDocument> GetOBVINORDocumentList(IDataReader data)
        {
            List<OBVINORDocument> result = new List<OBVINORDocument>();

            while (data.Read())
            {
                OBVINORDocument item = GetOBVINORDocument(data);
                result.Add(item);
            }

            // When the procedure returns only one result set, NextResult is false and the
            // documents come back with empty Data and no recipients.
            if (data.NextResult())
            {
                List<OBVINORDocumentData> itemData = GetOBVINORDocumentDataList(data);
                List<PatientRecordEntry> entries = new List<PatientRecordEntry>();
                // Collects each positive EntryId once, so the patient record entries can be
                // fetched in a single call. Rows with EntryId 7, 7, 0 and 9 give the list [7, 9];
                // 0 is skipped.
                List<long> entryIds = new List<long>();
                foreach (OBVINORDocumentData idata in itemData)
                    if (idata.EntryId > 0 && !entryIds.Contains(idata.EntryId))
                        entryIds.Add(idata.EntryId);
                if (entryIds.Count > 0)
                {
                    //PRE holen
                    PatientRecordEntryDataAccess pdac = new PatientRecordEntryDataAccess(this._Context);
                    if (pdac != null)
                    {
                        // A null or empty answer leaves entries empty, and no row gets a
                        // RecordEntry.
                        PatientRecordEntry[] pres = pdac.GetPatientRecordEntriesByIds(entryIds.ToArray());
                        if (pres != null && pres.Length > 0)
                            entries.AddRange(pres);
                    }
                }

                // For each detail row, the matching patient record entry (if fetched) is set as
                // RecordEntry before the row is sorted by type.
                foreach (var itemDataSet in itemData)
                {
                    //EintragsDaten PRE holen
                    if (itemDataSet.EntryId > 0 && entries.Exists(p => p.IdEntry.Equals(itemDataSet.EntryId)))
                        itemDataSet.RecordEntry = entries.Find(p => p.IdEntry.Equals(itemDataSet.EntryId));

                    // A row whose DocumentID matches no document from the first result set is
                    // dropped.
                    if (result.Exists(p => p.ID.Equals(itemDataSet.DocumentID)))
                    {
                        // Rows of the five recipient types are rebuilt into the document's
                        // recipient properties and are never added to Data. This keeps Data free
                        // of them, so OBVINORDocumentToDB does not save them twice.
                        if (itemDataSet.DataType != ITVEeDataTypes.RecipientDoctor 
                            && itemDataSet.DataType != ITVEeDataTypes.Recipient 
                            && itemDataSet.DataType != ITVEeDataTypes.SecRecipientDoctor 
                            && itemDataSet.DataType != ITVEeDataTypes.SecRecipient 
                            && itemDataSet.DataType != ITVEeDataTypes.RecipientGroup)
                            result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).Data.Add(itemDataSet);
                        else
                        {
                            //NW-Daten füllen
                            if (!string.IsNullOrEmpty(itemDataSet.Text))
                            {
                                // Recipient rows keep their fields in one Text value joined by
                                // "#||#", written by OBVINORDocumentToDB. Empty pieces are kept,
                                // so the part count matches the number of stored fields.
                                string[] singleId = itemDataSet.Text.Split(new string[] { "#||#" }, StringSplitOptions.None);
                                if (singleId != null && singleId.Length > 0)
                                {
                                    // The part count decides how a Recipient row is read.
                                    // "A#||#B#||#C" splits into 3 parts and becomes BSNR A,
                                    // Address B, Description C. A 5-part text takes the IK form
                                    // below. Any other count leaves Recipient unset.
                                    if (itemDataSet.DataType.Equals(ITVEeDataTypes.Recipient) && singleId.Length == 3)
                                    {
                                        OBVINORNetworkingSearchResult rs = new OBVINORNetworkingSearchResult()
                                        {
                                            ID = itemDataSet.ID,
                                            BSNR = singleId[0],
                                            Address = singleId[1],
                                            Description = singleId[2]
                                        };
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).Recipient = rs;
                                    }
                                    else if (itemDataSet.DataType.Equals(ITVEeDataTypes.Recipient) && singleId.Length == 5)
                                    {
                                        // The IK part is parsed with TryParse. A non-numeric first
                                        // part such as "abc" leaves ik at 0 instead of throwing.
                                        int ik = 0;
                                        int.TryParse(singleId[0], out ik);
                                        OBVINORNetworkingSearchResult rs = new OBVINORNetworkingSearchResult()
                                        {
                                            ID = itemDataSet.ID,
                                            IK = ik,
                                            Street = singleId[1],
                                            ZIP = singleId[2],
                                            City = singleId[3],
                                            Name = singleId[4]
                                        };
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).Recipient = rs;
                                    }
                                    else if (itemDataSet.DataType.Equals(ITVEeDataTypes.RecipientDoctor))
                                    {
                                        // No part count is checked here; the Text is read as LANR
                                        // then Name. The doctor is also appended to
                                        // Recipient.Doctors, so this document's Recipient must
                                        // already have been set by an earlier row in the result
                                        // set.
                                        OBVINORNetworkingDoctor rd = new OBVINORNetworkingDoctor()
                                        {
                                            ID = itemDataSet.ID,
                                            LANR = singleId[0],
                                            Name = singleId[1]
                                        };
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).RecipientDoctor = rd;
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).Recipient.Doctors.Add(rd);
                                    }
                                    else if (itemDataSet.DataType.Equals(ITVEeDataTypes.SecRecipient) && singleId.Length == 3)
                                    {
                                        // A SecRecipient row is read only in the 3-part BSNR form;
                                        // no IK form exists for secondary recipients.
                                        OBVINORNetworkingSearchResult rs = new OBVINORNetworkingSearchResult()
                                        {
                                            ID = itemDataSet.ID,
                                            BSNR = singleId[0],
                                            Address = singleId[1],
                                            Description = singleId[2]
                                        };
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).SecRecipient = rs;
                                    }
                                    else if (itemDataSet.DataType.Equals(ITVEeDataTypes.SecRecipientDoctor))
                                    {
                                        // As with RecipientDoctor, the doctor is also added to
                                        // SecRecipient.Doctors, so the SecRecipient row must come
                                        // first in the result set.
                                        OBVINORNetworkingDoctor rd = new OBVINORNetworkingDoctor()
                                        {
                                            ID = itemDataSet.ID,
                                            LANR = singleId[0],
                                            Name = singleId[1]
                                        };
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).SecRecipientDoctor = rd;
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).SecRecipient.Doctors.Add(rd);
                                    }
                                    else if (itemDataSet.DataType.Equals(ITVEeDataTypes.RecipientGroup) && singleId.Length == 2)
                                    {
                                        // A group row "5#||#Name" becomes RecipientGroupId 5 with
                                        // Description "Name". A non-numeric id leaves 0. Each
                                        // group row adds one entry, so a document can carry
                                        // several groups.
                                        long rgId = 0;
                                        long.TryParse(singleId[0], out rgId);
                                        OBVINORNetworkingSearchResult group = new OBVINORNetworkingSearchResult()
                                        {
                                            ID = itemDataSet.ID,
                                            RecipientGroupId = rgId,
                                            Description = singleId[1],
                                        };
                                        result.Find(p => p.ID.Equals(itemDataSet.DocumentID)).RecipientGroups.Add(group);
                                    }
                                }
                            }
                        }

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the rest of the current result set as detail rows. Any exception is rethrown as a
        /// new Exception with the same message and the original as InnerException.
        /// </summary>
        private List<OBVINORDocumentData> GetOBVINORDocumentDataList(IDataReader data)
        {
            List<OBVINORDocumentData> result = new List<OBVINORDocumentData>();

            try
            {
                while (data.Read())
                {
                    OBVINORDocumentData item = GetOBVINORDocumentData(data);

                    if (item != null)
                        result.Add(item);
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }

            return result;
        }

        /// <summary>
        /// Reads the single result set of OBVINORImportedDocument_Get to its end. An empty set
        /// gives an empty list.
        /// </summary>
        private List<OBVINORImportedDocument> GetOBVINORImportedDocumentList(IDataReader data)
        {
            List<OBVINORImportedDocument> result = new List<OBVINORImportedDocument>();

            while (data.Read())
            {
                OBVINORImportedDocument item = GetOBVINORImportedDocument(data);
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Fills the parameters for OBVINORDocument_Save. As with certificates, ID is sent only
        /// when ID &gt; 0, so a new document goes out without one and gets its key from the scalar
        /// result.
        /// </summary>
        private void SetOBVINORDocument(OBVINORDocument d, DBCommandWrapper wrapper)
        {
            if (d.ID > 0)
                wrapper.AddInParameter("ID", System.Data.DbType.Int64, d.ID);

            wrapper.AddInParameter("CostCenterId", System.Data.DbType.Int64, d.CostCenterId);
            wrapper.AddInParameter("CareProviderId", System.Data.DbType.Int64, d.CareProviderId);
            wrapper.AddInParameter("PatientId", System.Data.DbType.Int64, d.PatientId);
            wrapper.AddInParameter("RowId", System.Data.DbType.Int64, d.RowId);

            // An empty or null binary property is sent as DBNull. When it is read back, the
            // property stays unset rather than becoming an empty array.
            if (d.CDAXMLData != null && d.CDAXMLData.Length > 0)
                wrapper.AddInParameter("CDAXMLData", System.Data.DbType.Binary, d.CDAXMLData);
            else
                wrapper.AddInParameter("CDAXMLData", System.Data.DbType.Binary, DBNull.Value);

            if (d.SignatureData != null && d.SignatureData.Length > 0)
                wrapper.AddInParameter("SignatureData", System.Data.DbType.Binary, d.SignatureData);
            else
                wrapper.AddInParameter("SignatureData", System.Data.DbType.Binary, DBNull.Value);

            if (d.DataPDF != null && d.DataPDF.Length > 0)
                wrapper.AddInParameter("DataPDF", System.Data.DbType.Binary, d.DataPDF);
            else
                wrapper.AddInParameter("DataPDF", System.Data.DbType.Binary, DBNull.Value);

            if (d.DataBin != null && d.DataBin.Length > 0)
                wrapper.AddInParameter("DataBin", System.Data.DbType.Binary, d.DataBin);
            else
                wrapper.AddInParameter("DataBin", System.Data.DbType.Binary, DBNull.Value);

            // The enums go out as their integer values, which GetOBVINORDocument casts back on
            // read.
            wrapper.AddInParameter("State", System.Data.DbType.Int32, (int)d.State);
            wrapper.AddInParameter("WELDELORState", System.Data.DbType.Int32, (int)d.WELDELORState);
            wrapper.AddInParameter("WELDELORState1", System.Data.DbType.Int32, (int)d.WELDELORState1);
            wrapper.AddInParameter("DataType", System.Data.DbType.Int32, (int)d.DataType);
            wrapper.AddInParameter("TransferId", System.Data.DbType.String, d.TransferId);
            wrapper.AddInParameter("DocumentIdentificator", System.Data.DbType.String, d.DocumentIdentificator);
            wrapper.AddInParameter("OwnIdentificator", System.Data.DbType.String, d.OwnIdentificator);
            wrapper.AddInParameter("ErrorText", System.Data.DbType.String, d.ErrorText);

            // When Printed is null, the Printed parameter is left out entirely, while Deleted,
            // SignatureDate and SendDate send DBNull in the same case.
            if (d.Printed.HasValue && d.Printed.HasValue)
                wrapper.AddInParameter("Printed", System.Data.DbType.DateTime, d.Printed.Value);

            if (d.Deleted.HasValue && d.Deleted.HasValue)
                wrapper.AddInParameter("Deleted", System.Data.DbType.DateTime, d.Deleted.Value);
            else
                wrapper.AddInParameter("Deleted", System.Data.DbType.Date, DBNull.Value);

            if (d.SignatureDate.HasValue && d.SignatureDate.HasValue)
                wrapper.AddInParameter("SignatureDate", System.Data.DbType.DateTime, d.SignatureDate.Value);
            else
                wrapper.AddInParameter("SignatureDate", System.Data.DbType.Date, DBNull.Value);

            if (d.SendDate.HasValue && d.SendDate.HasValue)
                wrapper.AddInParameter("SendDate", System.Data.DbType.DateTime, d.SendDate.Value);
            else
                wrapper.AddInParameter("SendDate", System.Data.DbType.Date, DBNull.Value);
        }

        /// <summary>
        /// Fills the parameters for OBVINORDocumentData_Save. DocumentID must hold the parent's key
        /// first; OBVINORDocumentToDB sets it just before calling. Here Deleted is sent as a
        /// Boolean flag, not as a date as in the other Set methods.
        /// </summary>
        private void SetOBVINORDocumentData(OBVINORDocumentData d, DBCommandWrapper wrapper)
        {
            if (d.ID > 0)
                wrapper.AddInParameter("ID", System.Data.DbType.Int64, d.ID);

            wrapper.AddInParameter("DataType", System.Data.DbType.Int32, (int)d.DataType);
            wrapper.AddInParameter("DetailId", System.Data.DbType.Int64, d.DetailId);
            wrapper.AddInParameter("DocumentId", System.Data.DbType.Int64, d.DocumentID);
            wrapper.AddInParameter("EntryId", System.Data.DbType.Int64, d.EntryId);
            wrapper.AddInParameter("Text", System.Data.DbType.String, d.Text);
            wrapper.AddInParameter("Deleted", System.Data.DbType.Boolean, d.Deleted);
        }

        /// <summary>
        /// Fills the parameters for OBVINORImportedDocument_Save, following the same ID and DBNull
        /// rules as SetOBVINORDocument.
        /// </summary>
        private void SetOBVINORImportedDocument(OBVINORImportedDocument d, DBCommandWrapper wrapper)
        {
            if (d.ID > 0)
                wrapper.AddInParameter("ID", System.Data.DbType.Int64, d.ID);

            wrapper.AddInParameter("CostCenterId", System.Data.DbType.Int64, d.CostCenterId);
            wrapper.AddInParameter("CareProviderId", System.Data.DbType.Int64, d.CareProviderId);

            if (d.CDAXMLData != null && d.CDAXMLData.Length > 0)
                wrapper.AddInParameter("CDAXMLData", System.Data.DbType.Binary, d.CDAXMLData);
            else
                wrapper.AddInParameter("CDAXMLData", System.Data.DbType.Binary, DBNull.Value);

            if (d.DataPDF != null && d.DataPDF.Length > 0)
                wrapper.AddInParameter("DataPDF", System.Data.DbType.Binary, d.DataPDF);
            else
                wrapper.AddInParameter("DataPDF", System.Data.DbType.Binary, DBNull.Value);

            wrapper.AddInParameter("State", System.Data.DbType.Int32, (int)d.State);
            wrapper.AddInParameter("DataType", System.Data.DbType.Int32, (int)d.DataType);
            wrapper.AddInParameter("DocumentIdentificator", System.Data.DbType.String, d.DocumentIdentificator);
            wrapper.AddInParameter("SenderBSNR", System.Data.DbType.String, d.SenderBSNR);
            wrapper.AddInParameter("MemberShipId", System.Data.DbType.String, d.MemberShipId);
            wrapper.AddInParameter("DocumentAccessToken", System.Data.DbType.String, d.DocumentAccessToken);
            if (d.Deleted.HasValue && d.Deleted.HasValue)
                wrapper.AddInParameter("Deleted", System.Data.DbType.DateTime, d.Deleted.Value);
            else
                wrapper.AddInParameter("Deleted", System.Data.DbType.Date, DBNull.Value);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Saves a certificate and writes the scalar result into c.ID, converted with
        /// InvariantCulture. A null scalar converts to 0. Errors are written to Debug and rethrown
        /// unchanged. The same instance is returned.
        /// </summary>
        public OBVINORCertificate OBVINORCertificateToDB(OBVINORCertificate c)
        {

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("OBVINORCertificate_Save"))
            {
                SetOBVINORCertificate(c, wrapper);
                try
                {
                    object result = _Context.ExecuteScalar(wrapper);
                    c.ID = Convert.ToInt64(result, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    Debug.Write(e.Message);
                    throw;
                }
            }
            return c;
        }

        /// <summary>
        /// Unlike the other read methods, this one catches every exception, writes its message to
        /// Debug and returns null. Callers must therefore treat null as a failure and an empty list
        /// as no matching rows.
        /// </summary>
        public List<OBVINORCertificate> OBVINORCertificateFromDB(long id, long partyId)
        {
            List<OBVINORCertificate> result = null;

            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("OBVINORCertificate_Get"))
                {
                    // Id and PartyId are always sent, even as 0; the procedure decides how they
                    // filter.
                    wrapper.AddInParameter("Id", System.Data.DbType.Int64, id);
                    wrapper.AddInParameter("PartyId", System.Data.DbType.Int64, partyId);
                    using (IDataReader reader = _Context.ExecuteReader(wrapper))
                    {
                        try
                        {
                            result = GetOBVINORCertificateList(reader);
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message, e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Write(e.Message);
            }
            return result;
        }

        /// <summary>
        /// Saves the document and then its detail rows, recipients, recipient doctors and recipient
        /// groups, each through OBVINORDocumentData_Save, and writes the new keys back into the passed
        /// objects.
        /// </summary>
        public OBVINORDocument OBVINORDocumentToDB(OBVINORDocument d)
        {

            // The parent row is saved first, because each child row saved below takes d.ID as its
            // DocumentID.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocument_Save"))
            {
                SetOBVINORDocument(d, wrapper);
                try
                {
                    object result = _Context.ExecuteScalar(wrapper);
                    // d.ID is checked before it is overwritten. An ID of 0 means a new document
                    // and stamps Created; any other ID stamps Updated. Moving the ID assignment
                    // above this test would stamp Updated every time. Both stamps use the local
                    // clock, not a database value.
                    if (d.ID == 0)
                        d.Created = DateTime.Now;
                    else
                        d.Updated = DateTime.Now;
                    d.ID = Convert.ToInt64(result, System.Globalization.CultureInfo.InvariantCulture);
                    // Only the detail rows are saved inside this block; recipients and recipient
                    // groups are saved after it.
                    if (d.Data != null && d.Data.Count > 0)
                    {
                        // Each detail row is handled by three cases. ID 0 with Deleted is skipped,
                        // so it is never stored. An ID > 0 is always saved, which sends its
                        // Deleted flag. ID 0 and not deleted is saved only when Text is non-empty,
                        // EntryId > 0 or DetailId > 0; a row with empty Text, EntryId 0 and
                        // DetailId 0 is skipped.
                        foreach (OBVINORDocumentData dd in d.Data)
                        {
                            if (dd.ID == 0 && dd.Deleted)
                            {
                                //nichts tun, wenn Datum gelöscht
                            }
                            else if (dd.ID > 0 || (dd.ID == 0 && (!(string.IsNullOrEmpty(dd.Text) && dd.EntryId <= 0) || dd.DetailId > 0)))
                            {

                                using (DBCommandWrapper ddWrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocumentData_Save"))
                                {
                                    // The parent key is stamped on the row here, so rows of a
                                    // document that was new a moment ago point to its
                                    // just-returned ID.
                                    dd.DocumentID = d.ID;
                                    SetOBVINORDocumentData(dd, ddWrapper);
                                    try
                                    {
                                        object resultData = _Context.ExecuteScalar(ddWrapper);
                                        dd.ID = Convert.ToInt64(resultData, System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.Write(e.Message);
                                        throw;
                                    }

                                }
                            }

                        }

                        // After saving, rows flagged Deleted are removed from d.Data, both the
                        // saved ones and the skipped new ones, so the returned document holds only
                        // live rows.
                        if (d.Data.Exists(p => p.Deleted))
                            d.Data.RemoveAll(p => p.Deleted);
                    }
                        //Empfänger an Eltern
                        if (d.Recipient != null)
                        {
                            // Recipients are written in the same "#||#" joined form that
                            // GetOBVINORDocumentList splits. A recipient with a BSNR is saved as 3
                            // parts; otherwise a recipient with IK > 0 is saved as 5 parts. The
                            // field order must match the reader.
                            if (!string.IsNullOrEmpty(d.Recipient.BSNR))
                            {
                                // The row ID comes from d.Recipient.ID. A recipient loaded earlier
                                // sends its row ID, a new one (ID 0) sends none, and the returned
                                // key is written back to d.Recipient.ID. A recipient with neither
                                // a BSNR nor IK > 0 is not saved.
                                OBVINORDocumentData itemRecipient = new OBVINORDocumentData();
                                itemRecipient.DocumentID = d.ID;
                                // BSNR A, Address B and Description C give "A#||#B#||#C". None of
                                // the fields may contain "#||#", or the reader gets a different
                                // part count and drops the recipient.
                                itemRecipient.Text = d.Recipient.BSNR + "#||#" + d.Recipient.Address + "#||#" + d.Recipient.Description;
                                itemRecipient.DataType = ITVEeDataTypes.Recipient;
                                itemRecipient.ID = d.Recipient.ID;
                                using (DBCommandWrapper ddWrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocumentData_Save"))
                                {
                                    SetOBVINORDocumentData(itemRecipient, ddWrapper);
                                    try
                                    {
                                        object resultData = _Context.ExecuteScalar(ddWrapper);
                                        itemRecipient.ID = Convert.ToInt64(resultData, System.Globalization.CultureInfo.InvariantCulture);
                                        d.Recipient.ID = itemRecipient.ID;
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.Write(e.Message);
                                        throw;
                                    }

                                }
                            }
                            else if (d.Recipient.IK > 0)
                            {
                                OBVINORDocumentData itemRecipient = new OBVINORDocumentData();
                                itemRecipient.DocumentID = d.ID;
                                // IK 12345, Street S, ZIP Z, City C and Name N give
                                // "12345#||#S#||#Z#||#C#||#N", which the reader matches by its 5
                                // parts and parses IK back from the first.
                                itemRecipient.Text = d.Recipient.IK.ToString() + "#||#" + d.Recipient.Street + "#||#"
                                    + d.Recipient.ZIP + "#||#" + d.Recipient.City + "#||#" + d.Recipient.Name;
                                itemRecipient.DataType = ITVEeDataTypes.Recipient;
                                itemRecipient.ID = d.Recipient.ID;
                                using (DBCommandWrapper ddWrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocumentData_Save"))
                                {
                                    SetOBVINORDocumentData(itemRecipient, ddWrapper);
                                    try
                                    {
                                        object resultData = _Context.ExecuteScalar(ddWrapper);
                                        itemRecipient.ID = Convert.ToInt64(resultData, System.Globalization.CultureInfo.InvariantCulture);
                                        d.Recipient.ID = itemRecipient.ID;
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.Write(e.Message);
                                        throw;
                                    }

                                }
                            }
                        }
                        //Empfänger Arzt an Eltern
                        if (d.RecipientDoctor != null)
                        {
                            // A recipient doctor is saved only when Name is non-empty. An empty
                            // LANR still works: "#||#Name" splits into an empty LANR and Name,
                            // because the reader keeps empty parts.
                            if (!string.IsNullOrEmpty(d.RecipientDoctor.Name))
                            {
                                OBVINORDocumentData itemRecipient = new OBVINORDocumentData();
                                itemRecipient.DocumentID = d.ID;
                                // The order LANR then Name must match the doctor branches in
                                // GetOBVINORDocumentList, which read index 0 as LANR and index 1
                                // as Name.
                                itemRecipient.Text = d.RecipientDoctor.LANR + "#||#" + d.RecipientDoctor.Name;
                                itemRecipient.DataType = ITVEeDataTypes.RecipientDoctor;
                                itemRecipient.ID = d.RecipientDoctor.ID;
                                using (DBCommandWrapper ddWrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocumentData_Save"))
                                {
                                    SetOBVINORDocumentData(itemRecipient, ddWrapper);
                                    try
                                    {
                                        object resultData = _Context.ExecuteScalar(ddWrapper);
                                        itemRecipient.ID = Convert.ToInt64(resultData, System.Globalization.CultureInfo.InvariantCulture);
                                        d.RecipientDoctor.ID = itemRecipient.ID;
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.Write(e.Message);
                                        throw;
                                    }

                                }
                            }
                        }
                        //Sekundärempfänger an Eltern
                        if (d.SecRecipient != null)
                        {
                            // A secondary recipient is saved only in the BSNR form. One that has
                            // only an IK is not written, and the reader has no IK branch for it
                            // either.
                            if (!string.IsNullOrEmpty(d.SecRecipient.BSNR))
                            {
                                OBVINORDocumentData itemRecipient = new OBVINORDocumentData();
                                itemRecipient.DocumentID = d.ID;
                                itemRecipient.Text = d.SecRecipient.BSNR + "#||#" + d.SecRecipient.Address + "#||#" + d.SecRecipient.Description;
                                itemRecipient.DataType = ITVEeDataTypes.SecRecipient;
                                itemRecipient.ID = d.SecRecipient.ID;
                                using (DBCommandWrapper ddWrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocumentData_Save"))
                                {
                                    SetOBVINORDocumentData(itemRecipient, ddWrapper);
                                    try
                                    {
                                        object resultData = _Context.ExecuteScalar(ddWrapper);
                                        itemRecipient.ID = Convert.ToInt64(resultData, System.Globalization.CultureInfo.InvariantCulture);
                                        d.SecRecipient.ID = itemRecipient.ID;
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.Write(e.Message);
                                        throw;
                                    }

                                }
                            }
                        }
                        //Sekundärempfänger Arzt an Eltern
                        if (d.SecRecipientDoctor != null)
                        {
                            // Same rule as the recipient doctor: saved only with a non-empty Name,
                            // and its new key is written back to d.SecRecipientDoctor.ID.
                            if (!string.IsNullOrEmpty(d.SecRecipientDoctor.Name))
                            {
                                OBVINORDocumentData itemRecipient = new OBVINORDocumentData();
                                itemRecipient.DocumentID = d.ID;
                                itemRecipient.Text = d.SecRecipientDoctor.LANR + "#||#" + d.SecRecipientDoctor.Name;
                                itemRecipient.DataType = ITVEeDataTypes.SecRecipientDoctor;
                                itemRecipient.ID = d.SecRecipientDoctor.ID;
                                using (DBCommandWrapper ddWrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocumentData_Save"))
                                {
                                    SetOBVINORDocumentData(itemRecipient, ddWrapper);
                                    try
                                    {
                                        object resultData = _Context.ExecuteScalar(ddWrapper);
                                        itemRecipient.ID = Convert.ToInt64(resultData, System.Globalization.CultureInfo.InvariantCulture);
                                        d.SecRecipientDoctor.ID = itemRecipient.ID;
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.Write(e.Message);
                                        throw;
                                    }

                                }
                            }
                        }
                        //Empfängergruppen
                        if (d.RecipientGroups != null && d.RecipientGroups.Count > 0)
                        {
                            // Each group becomes its own row with its own ID. A group with ID 0
                            // sends no ID parameter, and the key returned for it is copied back to
                            // itemGroup.ID.
                            foreach (var itemGroup in d.RecipientGroups)
                            {
                                OBVINORDocumentData itemRecipientGroup = new OBVINORDocumentData();
                                itemRecipientGroup.DocumentID = d.ID;
                                // RecipientGroupId 5 with Description "Name" is stored as
                                // "5#||#Name", which the reader splits into exactly 2 parts.
                                itemRecipientGroup.Text = itemGroup.RecipientGroupId + "#||#" + itemGroup.Description;
                                itemRecipientGroup.DataType = ITVEeDataTypes.RecipientGroup;
                                itemRecipientGroup.ID = itemGroup.ID;
                                using (DBCommandWrapper ddWrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocumentData_Save"))
                                {
                                    SetOBVINORDocumentData(itemRecipientGroup, ddWrapper);
                                    try
                                    {
                                        object resultData = _Context.ExecuteScalar(ddWrapper);
                                        itemRecipientGroup.ID = Convert.ToInt64(resultData, System.Globalization.CultureInfo.InvariantCulture);
                                        itemGroup.ID = itemRecipientGroup.ID;
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.Write(e.Message);
                                        throw;
                                    }

                                }
                            }
                        }
                }
                catch (Exception e)
                {
                    // Failures at any step, child saves included, are written to Debug and
                    // rethrown with throw, which keeps the stack trace. Keys written back to d and
                    // its children before the failure stay on the objects.
                    Debug.Write(e.Message);
                    throw;
                }
            }
            return d;
        }

        /// <summary>
        /// Exceptions from the reader are rethrown, wrapped in a new Exception; the save methods
        /// pass their errors on as well.
        /// </summary>
        public List<OBVINORDocument> OBVINORDocumentFromDB(DailyListRequest req)
        {
            // The request fields map onto the procedure's filters: FilterId goes to RowId,
            // AdditionalCriteria to DocumentIdentificator, and ID1 to ID3 to the three state
            // columns. Id, CostCenterId, CareProviderId, PatientId, From and Until are always
            // sent.
            List<OBVINORDocument> result = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("OBVINORDocument_Get"))
            {
                wrapper.AddInParameter("Id", System.Data.DbType.Int64, req.Id);
                wrapper.AddInParameter("CostCenterId", System.Data.DbType.Int64, req.CostCenterId);
                wrapper.AddInParameter("CareProviderId", System.Data.DbType.Int64, req.CareProviderId);
                wrapper.AddInParameter("PatientId", System.Data.DbType.Int64, req.PatientId);
                wrapper.AddInParameter("RowId", System.Data.DbType.Int64, req.FilterId);
                wrapper.AddInParameter("DocumentIdentificator", System.Data.DbType.String, req.AdditionalCriteria);
                wrapper.AddInParameter("From", System.Data.DbType.DateTime, req.From);
                wrapper.AddInParameter("Until", System.Data.DbType.DateTime, req.Until);

                // Each optional state filter is added only when set. When it is null the parameter
                // is left out entirely rather than sent as NULL.
                if (req.ID1.HasValue)
                    wrapper.AddInParameter("State", System.Data.DbType.Int32, req.ID1);
                if (req.ID2.HasValue)
                    wrapper.AddInParameter("WELDELORState", System.Data.DbType.Int32, req.ID2);
                if (req.ID3.HasValue)
                    wrapper.AddInParameter("WELDELORState1", System.Data.DbType.Int32, req.ID3);
                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        // The reader is passed on while still open, so GetOBVINORDocumentList can
                        // step from the document result set to the detail result set before the
                        // using block disposes it.
                        result = GetOBVINORDocumentList(reader);
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message, e);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Saves an imported document in one call; it has no child rows. The scalar result becomes
        /// d.ID, and the same instance is returned.
        /// </summary>
        public OBVINORImportedDocument OBVINORImportedDocumentToDB(OBVINORImportedDocument d)
        {

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("OBVINORImportedDocument_Save"))
            {
                SetOBVINORImportedDocument(d, wrapper);
                try
                {
                    object result = _Context.ExecuteScalar(wrapper);
                    // As in OBVINORDocumentToDB, ID is still 0 here for an insert.
                    if (d.ID == 0)
                        d.Created = DateTime.Now;
                    else
                        d.Updated = DateTime.Now;
                    d.ID = Convert.ToInt64(result, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    Debug.Write(e.Message);
                    throw;
                }
            }
            return d;
        }

        /// <summary>
        /// Loads imported documents. PatientMembershipID filters MemberShipId, AdditionalCriteria1
        /// filters SenderBSNR and AdditionalCriteria filters DocumentIdentificator.
        /// </summary>
        public List<OBVINORImportedDocument> OBVINORImportedDocumentFromDB(DailyListRequest req)
        {
            List<OBVINORImportedDocument> result = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("OBVINORImportedDocument_Get"))
            {
                wrapper.AddInParameter("Id", System.Data.DbType.Int64, req.Id);
                wrapper.AddInParameter("CostCenterId", System.Data.DbType.Int64, req.CostCenterId);
                wrapper.AddInParameter("CareProviderId", System.Data.DbType.Int64, req.CareProviderId);
                wrapper.AddInParameter("DocumentIdentificator", System.Data.DbType.String, req.AdditionalCriteria);
                wrapper.AddInParameter("MemberShipId", System.Data.DbType.String, req.PatientMembershipID);
                wrapper.AddInParameter("SenderBSNR", System.Data.DbType.String, req.AdditionalCriteria1);
                wrapper.AddInParameter("From", System.Data.DbType.DateTime, req.From);
                wrapper.AddInParameter("Until", System.Data.DbType.DateTime, req.Until);

                if (req.ID1.HasValue)
                    wrapper.AddInParameter("State", System.Data.DbType.Int32, req.ID1);

                // BOOL1 is sent as OnlyNotAssigned only when set; otherwise the parameter is left
                // out, as are the missing state filters.
                if (req.BOOL1.HasValue)
                    wrapper.AddInParameter("OnlyNotAssigned", System.Data.DbType.Boolean, req.BOOL1);

                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        result = GetOBVINORImportedDocumentList(reader);
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message, e);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the participation flag and its check date for one patient through a single
        /// non-query. The affected-row count returned by ExecuteNonQuery is not used, and errors
        /// reach the caller unchanged.
        /// </summary>
        public void SetOBVINORParticipation(long patientId, bool isOBVINOR, DateTime? checkDate)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("OBVINOR_SetOBVINORParticipation"))
            {
                wrapper.AddInParameter("PatientId", System.Data.DbType.Int64, patientId);
                wrapper.AddInParameter("OBVINORParticipation", System.Data.DbType.Boolean, isOBVINOR);
                wrapper.AddInParameter("OBVINORParticipationChecked", System.Data.DbType.DateTime, checkDate);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        #endregion

    }
}
