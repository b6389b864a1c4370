using System;
using System.Data;
using System.Globalization;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Phr;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;

namespace Dorrezo.Evlerio.Dal.Telematik
{
    /// <summary>
    /// Data access for the ePA transmission protocol: each access to a patient's electronic record
    /// (created, read, uploaded, deleted ...) is written as one entry and read back by filter or id.
    /// </summary>
    public class DataAccessePA
    {
        private const string _ProcGetTransMissionProtocol = "ePA_GetTransMissionProtocol";
        private const string _ProcGetTransMissionProtocolEntry = "ePA_GetTransMissionProtocolEntry";
        private const string _ProcInsertTransMissionProtocolEntry = "ePA_InsertTransMissionProtocolEntry";

        private DbContext _Context;

        public DataAccessePA(DbContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            _Context = context;
        }

        /// <summary>
        /// Reads the protocol entries matching the request. Ids of zero or less, an empty
        /// membership id and open dates do not filter.
        /// </summary>
        public ePATransMissionProtocolContainer TransMissionProtocol_Get(ePATransMissionProtocolRequest req)
        {
            ePATransMissionProtocolContainer result = new ePATransMissionProtocolContainer();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetTransMissionProtocol))
            {
                wrapper.AddInParameter("@TMID", DbType.Int64, req.TMId > 0 ? (object)req.TMId : DBNull.Value);
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, req.CostCenterId > 0 ? (object)req.CostCenterId : DBNull.Value);
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, req.CareProviderId > 0 ? (object)req.CareProviderId : DBNull.Value);
                wrapper.AddInParameter("@PatientId", DbType.Int64, req.PatientId > 0 ? (object)req.PatientId : DBNull.Value);
                wrapper.AddInParameter("@UserId", DbType.Int64, req.UserId > 0 ? (object)req.UserId : DBNull.Value);
                wrapper.AddInParameter("@MemberShipId", DbType.String, string.IsNullOrEmpty(req.MemberShipId) ? (object)DBNull.Value : req.MemberShipId);
                wrapper.AddInParameter("@From", DbType.DateTime, req.From.HasValue ? (object)req.From.Value : DBNull.Value);
                wrapper.AddInParameter("@Until", DbType.DateTime, req.Until.HasValue ? (object)req.Until.Value : DBNull.Value);

                using (IDataReader dr = _Context.ExecuteReader(wrapper))
                {
                    while (dr.Read())
                        result.Data.Add(ExtractEntry(dr));
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the entry as a new row and returns it with the new id set.
        /// </summary>
        public ePATransMissionProtocolEntry TransMissionProtocolEntryToDB(ePATransMissionProtocolEntry tmpe)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcInsertTransMissionProtocolEntry))
            {
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, tmpe.CostCenterId);
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, tmpe.CareProviderId);
                wrapper.AddInParameter("@PatientId", DbType.Int64, tmpe.PatientId);
                wrapper.AddInParameter("@UserId", DbType.Int64, tmpe.UserId);
                wrapper.AddInParameter("@PatientRecordEntryId", DbType.Int64, tmpe.PatientRecordEntryId);
                wrapper.AddInParameter("@MemberShipId", DbType.String, tmpe.MemberShipId);
                wrapper.AddInParameter("@PatientUUID", DbType.String, tmpe.PatientUUID);
                wrapper.AddInParameter("@EntryUUID", DbType.String, tmpe.EntryUUID);
                wrapper.AddInParameter("@DocumentIdentifier", DbType.String, tmpe.DocumentIdentifier);
                wrapper.AddInParameter("@AccessDate", DbType.DateTime, tmpe.AccessDate);
                wrapper.AddInParameter("@AccessType", DbType.Int32, (int)tmpe.AccessType);
                wrapper.AddInParameter("@EntryType", DbType.Int32, (int)tmpe.EntryType);
                wrapper.AddInParameter("@ServiceEndPoint", DbType.String, tmpe.ServiceEndPoint);
                wrapper.AddInParameter("@ShortText", DbType.String, tmpe.ShortText);
                wrapper.AddInParameter("@Description", DbType.String, tmpe.Description);

                tmpe.TMID = Convert.ToInt64(_Context.ExecuteScalar(wrapper), CultureInfo.InvariantCulture);
            }

            return tmpe;
        }

        /// <summary>
        /// Reads one entry by its id; null when there is none.
        /// </summary>
        public ePATransMissionProtocolEntry TransMissionProtocolEntryFromDB(long tmid)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetTransMissionProtocolEntry))
            {
                wrapper.AddInParameter("@TMID", DbType.Int64, tmid);

                using (IDataReader dr = _Context.ExecuteReader(wrapper))
                {
                    return dr.Read() ? ExtractEntry(dr) : null;
                }
            }
        }

        /// <summary>
        /// One protocol row, with the patient's name and birth date where the row joins them.
        /// </summary>
        private static ePATransMissionProtocolEntry ExtractEntry(IDataReader data)
        {
            DataReaderHelper helper = new DataReaderHelper(data);
            ePATransMissionProtocolEntry entry = new ePATransMissionProtocolEntry();

            entry.TMID = helper.GetInt64Safe("TMID");
            entry.CostCenterId = helper.GetInt64Safe("CostCenterId");
            entry.CareProviderId = helper.GetInt64Safe("CareProviderId");
            entry.PatientId = helper.GetInt64Safe("PatientId");
            entry.UserId = helper.GetInt64Safe("UserId");
            entry.PatientRecordEntryId = helper.GetInt64Safe("PatientRecordEntryId");
            entry.MemberShipId = helper.GetStringSafe("MemberShipId");
            entry.PatientUUID = helper.GetStringSafe("PatientUUID");
            entry.EntryUUID = helper.GetStringSafe("EntryUUID");
            entry.DocumentIdentifier = helper.GetStringSafe("DocumentIdentifier");
            entry.AccessDate = helper.GetDateTimeSafe("AccessDate");
            entry.AccessType = (ePAAccessType)helper.GetInt32Safe("AccessType");
            entry.EntryType = (SystemEntryType)helper.GetInt32Safe("EntryType");
            entry.ServiceEndPoint = helper.GetStringSafe("ServiceEndPoint");
            entry.ShortText = helper.GetStringSafe("ShortText");
            entry.Description = helper.GetStringSafe("Description");

            entry.Patient.PatientId = entry.PatientId;
            entry.Patient.MemberShipId = entry.MemberShipId;
            entry.Patient.Name = helper.GetStringSafe("Name");
            entry.Patient.FirstName = helper.GetStringSafe("FirstName");
            entry.Patient.PatientNumber = helper.GetInt64Safe("PatientNumber");
            entry.Patient.BirthDate = helper.GetStringSafe("BirthDate");

            return entry;
        }
    }
}
