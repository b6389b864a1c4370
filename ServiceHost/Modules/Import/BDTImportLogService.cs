using System.Web.Services;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.BDT;
using Dorrezo.Evlerio.Dal.BDT;
using Dorrezo.Evlerio.Services.Import.Contract;

namespace Dorrezo.Evlerio.ServerModule.Import
{
    /// <summary>
    /// The log of the BDT patient import (its errors by source and quarter, each marked done or
    /// open) over 103's DataAccessBDTImportLog (served as "BDTImportLogService"). The contract
    /// names no web method, so they stand here.
    /// </summary>
    [WebService(Name = "BDTImportLogService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class BDTImportLogService : IBDTImportLogService
    {
        [WebMethod]
        public BDTImportLogEntry[] GetImportLog(bool ShowOnlyOpenLogEntries)
        {
            return ServiceCall.Run(db => new DataAccessBDTImportLog(db).GetImportLog(ShowOnlyOpenLogEntries).ToArray());
        }

        [WebMethod]
        public void UpdateLogEntryState(long LogId, bool Status)
        {
            ServiceCall.Run(db => new DataAccessBDTImportLog(db).UpdateLogEntryState(LogId, Status));
        }

        [WebMethod]
        public void DeleteSingleLogEntry(long LogId)
        {
            ServiceCall.Run(db => new DataAccessBDTImportLog(db).DeleteSingleLogEntry(LogId));
        }

        [WebMethod]
        public BDTImportLogEntry GetLogEntryById(long LogId)
        {
            return ServiceCall.Run(db => new DataAccessBDTImportLog(db).GetLogEntryById(LogId));
        }

        public void Dispose()
        {
        }
    }
}
