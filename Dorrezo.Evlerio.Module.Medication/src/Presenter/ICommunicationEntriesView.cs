/*
 * Adds a BeginUpdate and EndUpdate pair to the communication entries lookup contract, for views
 * that show those entries.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface ICommunicationEntriesView : ICommunicationEntriesLookup
    {
        void BeginUpdate();
        void EndUpdate();
    }
}
