/*
 * Loads two statistics for the analyses service from stored procedures, the OBVINOR document list
 * and the KRW diagnoses list. Both methods first normalise the request's date window in place, so
 * the caller's request object ends up holding the adjusted From and Until. GetOBVINORList reads
 * four result sets in a fixed order (patients, Scheine, documents, document data). It fills
 * result.Patients through helpers, loads the referenced patient record entries in one batch, and
 * attaches every data row to its document, either as plain data or parsed into recipient objects.
 * Its errors are swallowed and whatever was filled is returned, while GetKRWList rethrows. A
 * helper builds an XML list of known contracts.
 */
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.Data;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace Dorrezo.Evlerio.Dal.Analyses
{
    /// <summary>
    /// Analysen Service
    /// </summary>
    public partial class DataAccessAnalyses
    {
        #region Analyses

        /// <summary>
        /// Methode für das Laden von Tagesprotokoll-Einträgen in einer Zeitspanne.
        /// </summary>
        /// <remarks>
        /// Wird für die Übersicht benutzt.
        /// </remarks>
        public DailyList GetOBVINORList(DailyListRequest r)
        {
            // Returned even when loading fails partway, so callers may get a partly filled or
            // empty Patients list.
            DailyList result = new DailyList();
            try
            {
                // Time parts are stripped so the checks below compare whole days.
                if (r.From != null)
                    r.From = r.From.Value.Date;
                if (r.Until != null)
                    r.Until = r.Until.Value.Date;

                // With no bounds at all, the window ends today.
                if (r.From == null && r.Until == null)
                    r.Until = DateTime.Today;

                // From is taken back r.NumberOfMonth months from Until; for example, Until today
                // with NumberOfMonth 3 gives From three months ago.
                if (r.From == null && r.Until != null)
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);

                // A missing Until uses the static NumberOfMonthStatic, not the request's own
                // NumberOfMonth.
                if (r.From != null && r.Until == null)
                    r.Until = r.From.Value.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);


                // Caps the window at NumberOfMonthStatic months after From; if the request's
                // NumberOfMonth is larger, the derived From is kept and Until is pulled back, so
                // the window ends before today.
                if (r.From.Value.Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                if (r.Until.Value.Date > DateTime.Today)
                    r.Until = DateTime.Today;
                // Extends Until to the last second of its day so that rows from the whole final
                // day fall inside the window.
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                // When Until is today, the end-of-day time would lie in the future, so it is cut
                // back to the current moment.
                if (r.Until > DateTime.Now)
                    r.Until = DateTime.Now;

                // The procedure returns several result sets, and the reads below must take them in
                // this order.
                using (DBCommandWrapper dbCmd = _Context.GetStoredProcCommandWrapper("OBVINORDocumentStatistic_Get"))
                {
                    dbCmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                    // CareProviderId is sent only when set and positive; otherwise the parameter
                    // is left out entirely.
                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        dbCmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);

                    if (r.PatientId > 0)
                        dbCmd.AddInParameter("PatientId", DbType.Int64, r.PatientId);

                    // FilterId is passed under the parameter name RowId.
                    if (r.FilterId > 0)
                        dbCmd.AddInParameter("RowId", DbType.Int64, r.FilterId);

                    // AdditionalCriteria and ID1 are always sent, even when empty.
                    dbCmd.AddInParameter("DocumentIdentificator", DbType.String, r.AdditionalCriteria);

                    dbCmd.AddInParameter("DataType", DbType.Int32, r.ID1);

                    dbCmd.AddInParameter("From", System.Data.DbType.DateTime, r.From.Value);
                    dbCmd.AddInParameter("Until", System.Data.DbType.DateTime, r.Until.Value);

                    using (IDataReader data = _Context.ExecuteReader(dbCmd))
                    {
                        try
                        {
                            // The patient containers built from the first set are what the
                            // Scheine, documents and data rows are attached to afterwards, so this
                            // read must come first.
                            GetPatientList(result.Patients, data);
                        }
                        catch (Exception ex)
                        {
                            // The wrapped exception reaches the outer catch, which ends the whole
                            // load.
                            throw new Exception(ex.Message, ex);
                        }
                        try
                        {
                            // Each later set is read only if NextResult reports it exists; once
                            // one is missing, the following checks are false as well.
                            if (data.NextResult()) // Scheine
                            {
                                GetScheine(result.Patients, data);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }

                        try
                        {
                            if (data.NextResult())
                            {
                                GetOBVINORDocuments(result.Patients, data);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                        try
                        {
                            if (data.NextResult())
                            {
                                // The fourth set holds the data rows of the documents already
                                // loaded.
                                var obviNorDocumentData = GetOBVINORDocumentDataList(data);

                                List<Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry> PatientRecordEntries = new List<Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry>();
                                List<long> EntryIds = new List<long>();
                                // Collects each positive EntryId once, so the record entries can
                                // be fetched in a single call.
                                foreach (var obviNorDocument in obviNorDocumentData)
                                {
                                    if (obviNorDocument.EntryId > 0 && !EntryIds.Contains(obviNorDocument.EntryId))
                                        EntryIds.Add(obviNorDocument.EntryId);
                                }

                                if (EntryIds.Count > 0)
                                {
                                    var dataAccessPatientRecordEntry = new Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess(_Context);
                                    if (dataAccessPatientRecordEntry != null)
                                    {
                                        var patientRecordEntries = dataAccessPatientRecordEntry.GetPatientRecordEntriesByIds(EntryIds.ToArray());
                                        if (patientRecordEntries != null && patientRecordEntries.Length > 0)
                                            PatientRecordEntries.AddRange(patientRecordEntries);
                                    }
                                }
                                foreach (OBVINORDocumentData dataItem in obviNorDocumentData)
                                {
                                    // Rows whose EntryId matches a loaded entry's IdEntry get that
                                    // entry; the others keep RecordEntry unset.
                                    if (dataItem.EntryId > 0 && PatientRecordEntries.Exists(p => p.IdEntry.Equals(dataItem.EntryId)))
                                            dataItem.RecordEntry = PatientRecordEntries.Find(p => p.IdEntry.Equals(dataItem.EntryId));

                                    // Each data row is checked against every patient container, so
                                    // a DocumentID present in several containers is attached in
                                    // each of them.
                                    foreach (DailyListPatientContainer DailyListPatientContainerConsiderExistingEntities
                                        in result.Patients)
                                    {

                                        if (DailyListPatientContainerConsiderExistingEntities.Documents.Exists(p => p.ID.Equals(dataItem.DocumentID)))
                                        {
                                            // All types except the five recipient types go into
                                            // the document's Data list; recipient rows are instead
                                            // parsed from Text into the document's recipient
                                            // fields.
                                            if (dataItem.DataType != ITVEeDataTypes.RecipientDoctor
                                                && dataItem.DataType != ITVEeDataTypes.Recipient
                                                && dataItem.DataType != ITVEeDataTypes.SecRecipient
                                                && dataItem.DataType != ITVEeDataTypes.SecRecipientDoctor
                                                && dataItem.DataType != ITVEeDataTypes.RecipientGroup)
                                                DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).Data.Add(dataItem);
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(dataItem.Text))
                                                {
                                                    // Empty pieces are dropped, so an empty field shifts
                                                    // the positions; for example "A#||#B#||#C" gives
                                                    // three parts, while "A#||##||#C" gives only two.
                                                    var splittedKBVData = dataItem.Text.Split(new string[] { "#||#" }, StringSplitOptions.RemoveEmptyEntries);

                                                    if (splittedKBVData != null && splittedKBVData.Length > 0)
                                                    {
                                                        // A Recipient row has two layouts told apart by part
                                                        // count: three parts hold BSNR, Address and
                                                        // Description, five parts hold IK, Street, ZIP, City
                                                        // and Name; any other count leaves the row unused.
                                                        if (dataItem.DataType.Equals(ITVEeDataTypes.Recipient) && splittedKBVData.Length == 3)
                                                        {
                                                            var recipient = new OBVINORNetworkingSearchResult { ID = dataItem.ID, BSNR = splittedKBVData[0], Address = splittedKBVData[1], Description = splittedKBVData[2] };
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).Recipient = recipient;
                                                        }
                                                        else if (dataItem.DataType.Equals(ITVEeDataTypes.Recipient) && splittedKBVData.Length == 5)
                                                        {
                                                            int tmpIK = 0;
                                                            // An IK that doesn't parse leaves tmpIK at 0 instead
                                                            // of failing.
                                                            int.TryParse(splittedKBVData[0], out tmpIK);
                                                            var recipient = new OBVINORNetworkingSearchResult { ID = dataItem.ID, IK = tmpIK, Street = splittedKBVData[1], ZIP = splittedKBVData[2], City = splittedKBVData[3], Name = splittedKBVData[4] };
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).Recipient = recipient;
                                                        }
                                                        else if (dataItem.DataType.Equals(ITVEeDataTypes.RecipientDoctor))
                                                        {
                                                            // The document's Recipient must already have been
                                                            // set by an earlier row, since the doctor is also
                                                            // added to Recipient.Doctors. If it is null, or Text
                                                            // has fewer than two parts, the exception ends the
                                                            // load through the catch blocks.
                                                            var recipientDoctor = new OBVINORNetworkingDoctor { ID = dataItem.ID, LANR = splittedKBVData[0], Name = splittedKBVData[1] };
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).RecipientDoctor = recipientDoctor;
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).Recipient.Doctors.Add(recipientDoctor);
                                                        }
                                                        else if (dataItem.DataType.Equals(ITVEeDataTypes.SecRecipient) && splittedKBVData.Length == 3)
                                                        {
                                                            // A second recipient is read only in the three-part
                                                            // BSNR layout; it overwrites any earlier
                                                            // SecRecipient.
                                                            var secRecipient = new OBVINORNetworkingSearchResult { ID = dataItem.ID, BSNR = splittedKBVData[0], Address = splittedKBVData[1], Description = splittedKBVData[2] };
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).SecRecipient = secRecipient;
                                                        }
                                                        else if (dataItem.DataType.Equals(ITVEeDataTypes.SecRecipientDoctor))
                                                        {
                                                            // Same ordering rule as RecipientDoctor:
                                                            // SecRecipient must already be set on the document.
                                                            var secRecipientDoctor = new OBVINORNetworkingDoctor { ID = dataItem.ID, LANR = splittedKBVData[0], Name = splittedKBVData[1] };
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).SecRecipientDoctor = secRecipientDoctor;
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).SecRecipient.Doctors.Add(secRecipientDoctor);
                                                        }
                                                        else if (dataItem.DataType.Equals(ITVEeDataTypes.RecipientGroup) && splittedKBVData.Length == 2)
                                                        {
                                                            long tmpRecipientGroupId = 0;
                                                            // A group id that doesn't parse becomes 0. Unlike
                                                            // the single recipients, groups accumulate in a
                                                            // list, one per row.
                                                            long.TryParse(splittedKBVData[0], out tmpRecipientGroupId);
                                                            var recipientGroup = new OBVINORNetworkingSearchResult { ID = dataItem.ID, RecipientGroupId = tmpRecipientGroupId, Description = splittedKBVData[1] };
                                                            DailyListPatientContainerConsiderExistingEntities.Documents.Find(p => p.ID.Equals(dataItem.DocumentID)).RecipientGroups.Add(recipientGroup);
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }





                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here: the message is written to debug output and the partly
                // filled result is returned instead of an error.
                Debug.Write(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Reads the remaining rows of the current result set only, leaving the reader positioned
        /// at its end.
        /// </summary>
        private List<OBVINORDocumentData> GetOBVINORDocumentDataList(System.Data.IDataReader data)
        {
            List<OBVINORDocumentData> list = new List<OBVINORDocumentData>();

            try
            {
                while (data.Read())
                {
                    OBVINORDocumentData draft = GetOBVINORDocumentData(data);
                    if (draft != null) list.Add(draft);
                }
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }

            return list;
        }
        /// <summary>
        /// Id, DataType and DocumentId use the plain getters, while the optional columns use the
        /// Safe getters with a second argument of 0. DataType is cast from the integer column to
        /// ITVEeDataTypes without a range check.
        /// </summary>
        private OBVINORDocumentData GetOBVINORDocumentData(System.Data.IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            var r = new DataReaderHelper(data);

            var obvinorDoc = new OBVINORDocumentData();
            obvinorDoc.ID = r.GetInt64("Id");
            obvinorDoc.Created = r.GetDateTimeSafe("Created", 0);
            obvinorDoc.DataType = (ITVEeDataTypes)r.GetInt32("DataType");
            obvinorDoc.DetailId = r.GetInt64Safe("DetailId", 0);
            obvinorDoc.DocumentID = r.GetInt64("DocumentId");
            obvinorDoc.EntryId = r.GetInt64Safe("EntryId", 0);
            obvinorDoc.Text = r.GetStringSafe("Text", 0);
            obvinorDoc.Updated = r.GetDateTimeSafe("Updated", 0);

            return obvinorDoc;
        }

        /// <summary>
        /// Statistik der Diagnosen-KRW.
        /// </summary>
        /// <param name="r">Anforderung mit Kostenstelle, Leistungserbringer und ZeitSpanne</param>
        public KRWDiagnosesStatistic GetKRWList(KRWStatisticRequest r)
        {
            // Same date clamping as GetOBVINORList, except that both the missing-Until default and
            // the cap use the request's NumberOfMonth. Unlike there, errors are passed on to the
            // caller.
            KRWDiagnosesStatistic result = new KRWDiagnosesStatistic();
            try
            {
                if (r.From != null)
                    r.From = r.From.Value.Date;
                if (r.Until != null)
                    r.Until = r.Until.Value.Date;

                if (r.From == null && r.Until == null)
                    r.Until = DateTime.Today;

                if (r.From == null && r.Until != null)
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);

                if (r.From != null && r.Until == null)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);

                // With only From given, Until is From plus NumberOfMonth, so this cap changes
                // nothing; it only bites when both bounds were given further apart. For example,
                // NumberOfMonth 3 with a six-month span keeps From and cuts Until to three months
                // after it.
                if (r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                if (r.Until.Value.Date > DateTime.Today)
                    r.Until = DateTime.Today;
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                if (r.Until > DateTime.Now)
                    r.Until = DateTime.Now;

                using (DBCommandWrapper dbCmd = _Context.GetStoredProcCommandWrapper("KRW_GetList"))
                {
                    // The timeout is in seconds, so 600 lets the statistics query run for up to
                    // ten minutes.
                    dbCmd.Command.CommandTimeout = 600; // 10 Min.
                    dbCmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        dbCmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);

                    dbCmd.AddInParameter("From", System.Data.DbType.DateTime, r.From.Value);
                    dbCmd.AddInParameter("Until", System.Data.DbType.DateTime, r.Until.Value);

                    using (IDataReader data = _Context.ExecuteReader(dbCmd))
                    {
                        try
                        {
                            // Only one result set is read, and its rows are added to result.Data.
                            GetKRWDiagnosesStatisticRows(result.Data, data);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }




                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
                // A bare throw keeps the original stack trace after the message is logged.
                throw;
            }
            return result;
        }

        #region Helper
        /// <summary>
        /// Builds an IdentifyingNames root with one IdentifyingName child per name the
        /// integrated-care contract lookup knows. Each child's text is the contract's
        /// IdentifyingName and its V attribute is the contract name. Blank or unknown names are
        /// skipped, so empty input yields an empty root, and repeated names yield repeated
        /// children. A null array or null element throws.
        /// </summary>
        private string CreateIdentifyingNamesXml(string[] identifyingNames)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement rootNode = doc.CreateElement("", "IdentifyingNames", "");

            foreach (string identifyingName in identifyingNames)
            {
                if (identifyingName.Trim().Length > 0)
                {
                    var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
                    if (contract != null)
                    {
                        System.Xml.XmlElement node = doc.CreateElement("", "IdentifyingName", "");
                        node.InnerText = contract.IdentifyingName;
                        rootNode.AppendChild(node);

                        System.Xml.XmlAttribute V = doc.CreateAttribute("V");
                        V.Value = contract.Name;
                        node.Attributes.Append(V);

                    }
                }
            }

            // The root is added to the document after its children are built; no XML declaration
            // is added, so OuterXml starts with the root element.
            doc.AppendChild(rootNode);

            return doc.OuterXml;
        }

        #endregion

        #region Embedded
        /// <summary>
        /// Helper für Anforderungen der Verordnungsstatistik.
        /// </summary>
        public class RequestCategoryHelper
        {
            public string IK { get; set; }
            /// <summary>
            /// Gesucher Vetrag.
            /// </summary>
            public string IdentifyingName { get; set; }
            /// <summary>
            /// Datum der Anforderungen.
            /// </summary>
            public DateTime Date { get; set; }
            /// <summary>
            /// Gesucher PCN.
            /// </summary>
            /// <remarks>
            ///  key = pcn -- Value = Anforderungen.
            /// </remarks>
            public SortedList<string, List<PrescriptionStatisticRow>> PCN { get; set; }
            /// <summary>
            /// Constructor.
            /// </summary>
            public RequestCategoryHelper()
            {
                // Creating the list here lets callers add PCN keys straight away; keys stay
                // sorted, and adding an existing key throws.
                PCN = new SortedList<string, List<PrescriptionStatisticRow>>();
            }
            public override string ToString()
            {
                // The separators differ: a space follows the first semicolon but not the second,
                // and the date is written as eight digits, year first.
                return IK + "; " + IdentifyingName + ";" + Date.ToString("yyyyMMdd");
            }
        }

        #endregion

        #endregion
    }
}
