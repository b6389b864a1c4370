/*
 * Client operations for the BDT import log: reading its entries, optionally only open ones,
 * updating an entry's state by id, and registering an open-log button.
 */
using Dorrezo.Evlerio.Beo.BDT;

namespace Dorrezo.Evlerio.Client.Services.BDTImportLog
{
    public interface IBDTImportLogClientService
    {
        void RegisterOpenLogButtonIfNecessary();

        BDTImportLogEntry[] GetImportLog(bool ShowOnlyOpenLogEntries);

        void UpdateLogEntryState(long LogId, bool Status);
    }
}
