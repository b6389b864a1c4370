/*
 * Contract for listing import log entries, fetching or deleting one entry by id, and setting an
 * entry's state; BDTImportLogServiceProxy implements it over SOAP.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.BDT;

namespace Dorrezo.Evlerio.Services.Import.Contract
{
    public interface IBDTImportLogService : IDisposable
    {
        Dorrezo.Evlerio.Beo.BDT.BDTImportLogEntry[] GetImportLog(bool ShowOnlyOpenLogEntries);

        void UpdateLogEntryState(long LogId, bool Status);
        
        void DeleteSingleLogEntry(long LogId);

        Dorrezo.Evlerio.Beo.BDT.BDTImportLogEntry GetLogEntryById(long LogId);
    }
}
