using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;

using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.DataExchange;

namespace Dorrezo.Evlerio.ServerModule.DataExchange
{
    /// <summary>
    /// The records of imported files (a file's hash, when it was read, the line an import stopped
    /// at, 0 when it was read through, and the object it made), served as "DataExchange" for
    /// 037's DataExchangeServiceProxy: 022's lab import and 049's ADT import ask whether a file
    /// was read before and save its record. 103 holds no data layer for them, so the calls stand
    /// here. The contract's BDT, ADT and PDF imports are not served, so the class does not
    /// implement IDataExchangeService.
    /// </summary>
    [WebService(Name = "DataExchange", Namespace = "http://vendor.example/p4m")]
    [Policy("ServerPolicy")]
    public class DataExchangeService : IDisposable
    {
        /// <summary>The record of the file with this hash, null when none was read.</summary>
        [WebMethod]
        public DataExchangeImportRecord GetDataExchangeImportRecordByHashValue(string hashValue)
        {
            List<DataExchangeImportRecord> records = ServiceCall.Run(db => Read(db, "DX_GetImportRecordByHashValue",
                cmd => cmd.AddInParameter("HashValue", DbType.String, hashValue)));
            return records.Count == 0 ? null : records[0];
        }

        /// <summary>The records of the files of one import that made the given object.</summary>
        [WebMethod]
        public DataExchangeImportRecord[] GetDataExchangeImportRecordByReferenceObject(long referenceObject, DataExchangeImportType importType)
        {
            return ServiceCall.Run(db => Read(db, "DX_GetImportRecordsByReferenceObject", cmd =>
            {
                cmd.AddInParameter("ObjectReferenceID", DbType.Int64, referenceObject);
                cmd.AddInParameter("ImportType", DbType.Int32, (int)importType);
            })).ToArray();
        }

        /// <summary>Stores a file's record; a record of that hash stored before is replaced.</summary>
        [WebMethod]
        public void SaveDataExchangeImportRecord(DataExchangeImportRecord importRecord)
        {
            ServiceCall.Run(db =>
            {
                using (DBCommandWrapper cmd = db.GetStoredProcCommandWrapper("DX_SaveImportRecord"))
                {
                    cmd.AddInParameter("HashValue", DbType.String, importRecord.HashValue);
                    cmd.AddInParameter("CreationDate", DbType.DateTime, importRecord.CreationDate);
                    cmd.AddInParameter("LineNumber", DbType.Int64, importRecord.LineNumber);
                    cmd.AddInParameter("ImportType", DbType.Int32, (int)importRecord.ImportType);
                    cmd.AddInParameter("ObjectReferenceID", DbType.Int64, importRecord.ObjectReferenceID);
                    db.ExecuteNonQuery(cmd);
                }
            });
        }

        private static List<DataExchangeImportRecord> Read(DbContext db, string procedure, Action<DBCommandWrapper> parameters)
        {
            List<DataExchangeImportRecord> records = new List<DataExchangeImportRecord>();
            using (DBCommandWrapper cmd = db.GetStoredProcCommandWrapper(procedure))
            {
                parameters(cmd);
                using (IDataReader reader = db.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        records.Add(new DataExchangeImportRecord
                        {
                            HashValue = reader.GetString(reader.GetOrdinal("HashValue")),
                            CreationDate = reader.GetDateTime(reader.GetOrdinal("CreationDate")),
                            LineNumber = reader.GetInt64(reader.GetOrdinal("LineNumber")),
                            ImportType = (DataExchangeImportType)reader.GetInt32(reader.GetOrdinal("ImportType")),
                            ObjectReferenceID = reader.GetInt64(reader.GetOrdinal("ObjectReferenceID"))
                        });
                    }
                }
            }
            return records;
        }

        public void Dispose()
        {
        }
    }
}
