namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr
{
    using System.Data;
    using Dorrezo.Evlerio.Beo.MediaImport;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Common.Collections;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public interface IPhrService : System.IDisposable
    {
        void DeleteEntry(long patientRecordEntryId);

        void DeleteEntry(PatientRecordEntry entry);

        void DeleteEntry(PatientRecordEntry entry, object userState);

        DictionaryWrapper<long, EntryType> GetAllEntryTypes();

        void GetAllEntryTypesAsync();

        void GetAllEntryTypesAsync(object userState);

        EntryType GetEntryTypeById(long entryTypeId);

        void GetEntryTypeByIdAsync(long entryTypeId);

        void GetEntryTypeByIdAsync(long entryTypeId, object userState);

        EntryType GetEntryTypeBySystemEntryType(SystemEntryType systemEntryType);

        void GetEntryTypeBySystemEntryTypeAsync(SystemEntryType systemEntryType);

        void GetEntryTypeBySystemEntryTypeAsync(SystemEntryType systemEntryType, object userState);

        void DeleteEntryType(long entryTypeId);

        void DeleteEntryTypeAsync(long entryTypeId);

        void DeleteEntryTypeAsync(long entryTypeId, object userState);

        long SaveEntryType(EntryType entryType);

        void SaveEntryTypeAsync(EntryType entryType);

        void SaveEntryTypeAsync(EntryType entryType, object userState);

        DictionaryWrapper<long, EntryType> GetAllEntryTypesBool(bool checkUsage);

        void GetAllEntryTypesBoolAsync(bool checkUsage);

        void GetAllEntryTypesBoolAsync(bool checkUsage, object userState);

        PatientRecordEntry GetPatientRecordEntryById(long patientRecordEntryId);

        void GetPatientRecordEntryByIdAsync(long patientRecordEntryId);

        void GetPatientRecordEntryByIdAsync(long patientRecordEntryId, object userState);

        PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long entryDetailId, SystemEntryType systemEntryType);

        void GetPatientRecordEntryByIdEntryDetailAsync(long entryDetailId, SystemEntryType systemEntryType);

        void GetPatientRecordEntryByIdEntryDetailAsync(long entryDetailId, SystemEntryType systemEntryType, object userState);

        long[] SaveEntry(PatientRecordEntry entry);

        void SaveEntryAsync(PatientRecordEntry entry);

        void SaveEntryAsync(PatientRecordEntry entry, object userState);

        PatientRecordEntry GetPatientRecordEntryByTimeInserted(System.DateTime timeInserted, long patientId);

        void GetPatientRecordEntryByTimeInsertedAsync(System.DateTime timeInserted, long patientId);

        void GetPatientRecordEntryByTimeInsertedAsync(System.DateTime timeInserted, long patientId, object userState);

        PatientRecordEntry[] GetPatientRecordEntriesByTimeInserted(System.DateTime timeInserted, long patientId);

        void GetPatientRecordEntriesByTimeInsertedAsync(System.DateTime timeInserted, long patientId);

        void GetPatientRecordEntriesByTimeInsertedAsync(System.DateTime timeInserted, long patientId, object userState);

        PatientRecordEntry[] GetPrgPatientRecordEntries(long patientId, long userId, long costCenterId);

        void GetPrgPatientRecordEntriesAsync(long patientId, long userId, long costCenterId);

        void GetPrgPatientRecordEntriesAsync(long patientId, long userId, long costCenterId, object userState);

        PatientRecordEntry SaveSimpleTextEntryDetail(PatientRecordEntry entry);

        void SaveSimpleTextEntryDetailAsync(PatientRecordEntry entry);

        void SaveSimpleTextEntryDetailAsync(PatientRecordEntry entry, object userState);

        void DeleteSimpleTextEntryDetail(PatientRecordEntry entry);

        void DeleteSimpleTextEntryDetailAsync(PatientRecordEntry entry);

        void DeleteSimpleTextEntryDetailAsync(PatientRecordEntry entry, object userState);

        SimpleTextEntryDetail GetSimpleTextEntryDetailById(long detailId);

        void GetSimpleTextEntryDetailByIdAsync(long detailId);

        void GetSimpleTextEntryDetailByIdAsync(long detailId, object userState);

        PatientRecordEntry[] GetPatientRecordEntriesByIds(long[] ids);

        void GetPatientRecordEntriesByIdsAsync(long[] ids);

        void GetPatientRecordEntriesByIdsAsync(long[] ids, object userState);

        PatientRecordEntry[] GetPhrEntriesWithAttachments(long[] ids);

        void GetPhrEntriesWithAttachmentsAsync(long[] ids);

        void GetPhrEntriesWithAttachmentsAsync(long[] ids, object userState);

        PatientVisit GetPatientVisitById(long patientVisitId);

        void GetPatientVisitByIdAsync(long patientVisitId);

        void GetPatientVisitByIdAsync(long patientVisitId, object userState);

        PatientVisit[] GetPatientVisitByDate(long scheinId, System.DateTime dateVisit);

        void GetPatientVisitByDateAsync(long scheinId, System.DateTime dateVisit);

        void GetPatientVisitByDateAsync(long scheinId, System.DateTime dateVisit, object userState);

        long SavePatientVisit(PatientVisit visit);

        void SavePatientVisitAsync(PatientVisit visit);

        void SavePatientVisitAsync(PatientVisit visit, object userState);

        long SaveEntryFilter(EntryFilter filter);

        void SaveEntryFilterAsync(EntryFilter filter);

        void SaveEntryFilterAsync(EntryFilter filter, object userState);

        void DeleteEntryFilter(long filterId);

        void DeleteEntryFilterAsync(long filterId);

        void DeleteEntryFilterAsync(long filterId, object userState);

        DictionaryWrapper<long, EntryFilter> GetAllFiltersByPatient(long patientId);

        void GetAllFiltersByPatientAsync(long patientId);

        void GetAllFiltersByPatientAsync(long patientId, object userState);

        void SetEntryFileRead(long entryFileId, bool isRead);

        void SetEntryFileReadAsync(long entryFileId, bool isRead);

        void SetEntryFileReadAsync(long entryFileId, bool isRead, object userState);

        EntryFile GetEntryFileById(long entryFileId);

        void GetEntryFileByIdAsync(long entryFileId);

        void GetEntryFileByIdAsync(long entryFileId, object userState);

        byte[] GetThumbnailforEntryFile(long entryFileId);

        void GetThumbnailforEntryFileAsync(long entryFileId);

        void GetThumbnailforEntryFileAsync(long entryFileId, object userState);

        EntryFile[] GetEntryFilesByPatient(long PatientId, EntryFileRequest req);

        DictionaryWrapper<long, EntryFile> GetEntryFilesByEntryID(long entryId, bool createThumbnails, bool sendFileBlob);

        void GetEntryFilesByEntryIDAsync(long entryId, bool createThumbnails, bool sendFileBlob);

        void GetEntryFilesByEntryIDAsync(long entryId, bool createThumbnails, bool sendFileBlob, object userState);

        DictionaryWrapper<long, EntryFile> GetEntryFilesByEntry(long entryId);

        void GetEntryFilesByEntryAsync(long entryId);

        void GetEntryFilesByEntryAsync(long entryId, object userState);

        long SaveEntryFile(EntryFile file);

        void SaveEntryFileAsync(EntryFile file);

        void SaveEntryFileAsync(EntryFile file, object userState);

        GdtDevice GetGdtDeviceById(long gdtDeviceId);

        void GetGdtDeviceByIdAsync(long gdtDeviceId);

        void GetGdtDeviceByIdAsync(long gdtDeviceId, object userState);

        void DeleteGdtDevice(long gdtDeviceId);

        void DeleteGdtDeviceAsync(long gdtDeviceId);

        void DeleteGdtDeviceAsync(long gdtDeviceId, object userState);

        long SaveGdtDevice(GdtDevice gdtDevice);

        void SaveGdtDeviceAsync(GdtDevice gdtDevice);

        void SaveGdtDeviceAsync(GdtDevice gdtDevice, object userState);

        DictionaryWrapper<long, GdtDevice> GetAllGdtDevices();

        void GetAllGdtDevicesAsync();

        void GetAllGdtDevicesAsync(object userState);

        ImportDevice GetImportDeviceById(long importDeviceId);

        void GetImportDeviceByIdAsync(long importDeviceId);

        void GetImportDeviceByIdAsync(long importDeviceId, object userState);

        void DeleteImportDevice(ImportDevice importDevice);

        void DeleteImportDeviceAsync(ImportDevice importDevice);

        void DeleteImportDeviceAsync(ImportDevice importDevice, object userState);

        long SaveImportDevice(ImportDevice importDevice);

        void SaveImportDeviceAsync(ImportDevice importDevice);

        void SaveImportDeviceAsync(ImportDevice importDevice, object userState);

        DictionaryWrapper<long, ImportDevice> GetAllImportDevices();

        void GetAllImportDevicesAsync();

        void GetAllImportDevicesAsync(object userState);

        DataSet FilterAllEntries(PatientRecordEntryRequest r);

        void FilterAllEntriesAsync(PatientRecordEntryRequest r);

        void FilterAllEntriesAsync(PatientRecordEntryRequest r, object userState);
    }
}
