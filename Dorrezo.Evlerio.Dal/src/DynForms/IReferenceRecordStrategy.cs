/*
 * Declares how a reference record is loaded by id, with a detail id, and stored.
 */
namespace Dorrezo.Evlerio.Dal.DynForms
{
    using Beo.DynForms;

    public interface IReferenceRecordStrategy
    {
        ReferenceRecord LoadRecord(long id, out long detailId);
        long StoreRecord(ReferenceRecord record);
    }
}
