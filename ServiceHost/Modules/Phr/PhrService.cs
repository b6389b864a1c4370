using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.Phr
{
    /// <summary>
    /// The patient record (Phr): entries and their details, entry types, filters, files, visits,
    /// GDT and import devices, over 103's Phr data access. Served as "Phr" (037 PhrServiceProxy).
    /// Each call opens its own DbContext; the calls that write rows run in a transaction.
    /// </summary>
    [WebService(Name = "PhrService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class PhrService : IPhrService
    {
        #region Entries

        [WebMethod]
        public void DeleteEntry(long patientRecordEntryId)
        {
            ServiceCall.Run(db => new PatientRecordEntryDataAccess(db).DeleteEntry(patientRecordEntryId));
        }

        public void DeleteEntry(PatientRecordEntry entry)
        {
            DeleteEntry(entry.IdEntry);
        }

        void IPhrService.DeleteEntry(PatientRecordEntry entry, object userState) { DeleteEntry(entry); }

        [WebMethod]
        public PatientRecordEntry GetPatientRecordEntryById(long patientRecordEntryId)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetPatientRecordEntryById(patientRecordEntryId));
        }

        [WebMethod]
        public PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long entryDetailId, SystemEntryType systemEntryType)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetPatientRecordEntryByIdEntryDetail(entryDetailId, systemEntryType));
        }

        [WebMethod]
        public long[] SaveEntry(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new PatientRecordEntryDataAccess(db).SaveEntry(entry));
        }

        [WebMethod]
        public PatientRecordEntry GetPatientRecordEntryByTimeInserted(DateTime timeInserted, long patientId)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetPatientRecordEntryByTimeInserted(timeInserted, patientId));
        }

        [WebMethod]
        public PatientRecordEntry[] GetPatientRecordEntriesByTimeInserted(DateTime timeInserted, long patientId)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetPatientRecordEntriesByTimeInserted(timeInserted, patientId));
        }

        [WebMethod]
        public PatientRecordEntry[] GetPrgPatientRecordEntries(long patientId, long userId, long costCenterId)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetPrgPatientRecordEntries(patientId, userId, costCenterId));
        }

        [WebMethod]
        public PatientRecordEntry SaveSimpleTextEntryDetail(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new PatientRecordEntryDataAccess(db).SaveSimpleTextEntryDetail(entry));
        }

        [WebMethod]
        public void DeleteSimpleTextEntryDetail(PatientRecordEntry entry)
        {
            ServiceCall.Run(db => new PatientRecordEntryDataAccess(db).DeleteSimpleTextEntryDetail(entry));
        }

        [WebMethod]
        public SimpleTextEntryDetail GetSimpleTextEntryDetailById(long detailId)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetSimpleTextEntryDetailById(detailId));
        }

        [WebMethod]
        public PatientRecordEntry[] GetPatientRecordEntriesByIds(long[] ids)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetPatientRecordEntriesByIds(ids));
        }

        /// <summary>
        /// The entries of the ids, each with its files and their contents (for export: 049's
        /// record view, 056's PhrServerAgent).
        /// </summary>
        [WebMethod]
        public PatientRecordEntry[] GetPhrEntriesWithAttachments(long[] ids)
        {
            return ServiceCall.Read(db =>
            {
                PatientRecordEntryDataAccess access = new PatientRecordEntryDataAccess(db);
                PatientRecordEntry[] entries = access.GetPatientRecordEntriesByIds(ids);
                foreach (PatientRecordEntry entry in entries)
                {
                    if (entry != null)
                        entry.EntryFiles = access.GetEntryFilesByEntry(entry.IdEntry, false, true);
                }
                return entries;
            });
        }

        [WebMethod]
        public DataSet FilterAllEntries(PatientRecordEntryRequest r)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).FilterAllEntries(r));
        }

        #endregion

        #region Entry types

        [WebMethod]
        public DictionaryWrapper<long, EntryType> GetAllEntryTypes()
        {
            return ServiceCall.Read(db => new DictionaryWrapper<long, EntryType>(new EntryTypeDataAccess(db).GetAllEntryTypes()));
        }

        [WebMethod]
        public DictionaryWrapper<long, EntryType> GetAllEntryTypesBool(bool checkUsage)
        {
            return ServiceCall.Read(db => new DictionaryWrapper<long, EntryType>(new EntryTypeDataAccess(db).GetAllEntryTypes(checkUsage)));
        }

        [WebMethod]
        public EntryType GetEntryTypeById(long entryTypeId)
        {
            return ServiceCall.Read(db => new EntryTypeDataAccess(db).GetEntryTypeById(entryTypeId));
        }

        [WebMethod]
        public EntryType GetEntryTypeBySystemEntryType(SystemEntryType systemEntryType)
        {
            return ServiceCall.Read(db => new EntryTypeDataAccess(db).GetEntryTypeBySystemEntryType(systemEntryType));
        }

        [WebMethod]
        public void DeleteEntryType(long entryTypeId)
        {
            ServiceCall.Run(db => new EntryTypeDataAccess(db).DeleteEntryType(entryTypeId));
        }

        /// <summary>
        /// The type's id, after an update as after an insert (103 records a new id on the type and
        /// answers -1 after an update): 049's LannetorEntryTypeEditor keeps the answer as the id.
        /// </summary>
        [WebMethod]
        public long SaveEntryType(EntryType entryType)
        {
            ServiceCall.Run(db => new EntryTypeDataAccess(db).SaveEntryType(entryType));
            return entryType.IdEntryType;
        }

        #endregion

        #region Visits and filters

        [WebMethod]
        public PatientVisit GetPatientVisitById(long patientVisitId)
        {
            return ServiceCall.Read(db => new PatientVisitDataAccess(db).GetPatientVisitById(patientVisitId));
        }

        /// <summary>The Schein's visits of the day; one is added where none began (in a transaction, as 103 demands).</summary>
        [WebMethod]
        public PatientVisit[] GetPatientVisitByDate(long scheinId, DateTime dateVisit)
        {
            return ServiceCall.Run(db => new PatientVisitDataAccess(db).GetPatientVisitByDate(scheinId, dateVisit).ToArray());
        }

        [WebMethod]
        public long SavePatientVisit(PatientVisit visit)
        {
            return ServiceCall.Run(db => new PatientVisitDataAccess(db).SavePatientVisit(visit, true));
        }

        [WebMethod]
        public long SaveEntryFilter(EntryFilter filter)
        {
            return ServiceCall.Run(db => new FilterDataAccess(db).SaveEntryFilter(filter));
        }

        [WebMethod]
        public void DeleteEntryFilter(long filterId)
        {
            ServiceCall.Run(db => new FilterDataAccess(db).DeleteEntryFilter(filterId));
        }

        [WebMethod]
        public DictionaryWrapper<long, EntryFilter> GetAllFiltersByPatient(long patientId)
        {
            return ServiceCall.Read(db => new DictionaryWrapper<long, EntryFilter>(new FilterDataAccess(db).GetAllFiltersByPatient(patientId)));
        }

        #endregion

        #region Files

        [WebMethod]
        public void SetEntryFileRead(long entryFileId, bool isRead)
        {
            ServiceCall.Run(db => new PatientRecordEntryDataAccess(db).SetEntryFileRead(entryFileId, isRead));
        }

        [WebMethod]
        public EntryFile GetEntryFileById(long entryFileId)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetEntryFileById(entryFileId));
        }

        [WebMethod]
        public byte[] GetThumbnailforEntryFile(long entryFileId)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetThumbnailforEntryFile(entryFileId));
        }

        [WebMethod]
        public EntryFile[] GetEntryFilesByPatient(long PatientId, EntryFileRequest req)
        {
            return ServiceCall.Read(db => new PatientRecordEntryDataAccess(db).GetEntryFilesByPatient(PatientId, req).ToArray());
        }

        [WebMethod]
        public DictionaryWrapper<long, EntryFile> GetEntryFilesByEntryID(long entryId, bool createThumbnails, bool sendFileBlob)
        {
            return ServiceCall.Read(db => new DictionaryWrapper<long, EntryFile>(new PatientRecordEntryDataAccess(db).GetEntryFilesByEntry(entryId, createThumbnails, sendFileBlob)));
        }

        [WebMethod]
        public DictionaryWrapper<long, EntryFile> GetEntryFilesByEntry(long entryId)
        {
            return ServiceCall.Read(db => new DictionaryWrapper<long, EntryFile>(new PatientRecordEntryDataAccess(db).GetEntryFilesByEntry(entryId)));
        }

        [WebMethod]
        public long SaveEntryFile(EntryFile file)
        {
            return ServiceCall.Run(db => new PatientRecordEntryDataAccess(db).SaveEntryFile(file));
        }

        #endregion

        #region Devices

        [WebMethod]
        public GdtDevice GetGdtDeviceById(long gdtDeviceId)
        {
            return ServiceCall.Read(db => new GdtDeviceDataAccess(db).GetGdtDeviceById(gdtDeviceId));
        }

        [WebMethod]
        public void DeleteGdtDevice(long gdtDeviceId)
        {
            ServiceCall.Run(db => new GdtDeviceDataAccess(db).DeleteGdtDevice(gdtDeviceId));
        }

        [WebMethod]
        public long SaveGdtDevice(GdtDevice gdtDevice)
        {
            return ServiceCall.Run(db => new GdtDeviceDataAccess(db).SaveGdtDevice(gdtDevice));
        }

        [WebMethod]
        public DictionaryWrapper<long, GdtDevice> GetAllGdtDevices()
        {
            return ServiceCall.Read(db => new DictionaryWrapper<long, GdtDevice>(new GdtDeviceDataAccess(db).GetAllGdtDevices()));
        }

        [WebMethod]
        public ImportDevice GetImportDeviceById(long importDeviceId)
        {
            return ServiceCall.Read(db => new ImportDeviceDataAccess(db).GetImportDeviceById(importDeviceId));
        }

        [WebMethod]
        public void DeleteImportDevice(ImportDevice importDevice)
        {
            ServiceCall.Run(db => new ImportDeviceDataAccess(db).DeleteImportDevice(importDevice));
        }

        [WebMethod]
        public long SaveImportDevice(ImportDevice importDevice)
        {
            return ServiceCall.Run(db => new ImportDeviceDataAccess(db).SaveImportDevice(importDevice));
        }

        [WebMethod]
        public DictionaryWrapper<long, ImportDevice> GetAllImportDevices()
        {
            return ServiceCall.Read(db => new DictionaryWrapper<long, ImportDevice>(new ImportDeviceDataAccess(db).GetAllImportDevices()));
        }

        #endregion

        #region The contract's asynchronous forms: in the host a call runs to its end

        void IPhrService.GetAllEntryTypesAsync() { GetAllEntryTypes(); }
        void IPhrService.GetAllEntryTypesAsync(object userState) { GetAllEntryTypes(); }
        void IPhrService.GetEntryTypeByIdAsync(long entryTypeId) { GetEntryTypeById(entryTypeId); }
        void IPhrService.GetEntryTypeByIdAsync(long entryTypeId, object userState) { GetEntryTypeById(entryTypeId); }
        void IPhrService.GetEntryTypeBySystemEntryTypeAsync(SystemEntryType systemEntryType) { GetEntryTypeBySystemEntryType(systemEntryType); }
        void IPhrService.GetEntryTypeBySystemEntryTypeAsync(SystemEntryType systemEntryType, object userState) { GetEntryTypeBySystemEntryType(systemEntryType); }
        void IPhrService.DeleteEntryTypeAsync(long entryTypeId) { DeleteEntryType(entryTypeId); }
        void IPhrService.DeleteEntryTypeAsync(long entryTypeId, object userState) { DeleteEntryType(entryTypeId); }
        void IPhrService.SaveEntryTypeAsync(EntryType entryType) { SaveEntryType(entryType); }
        void IPhrService.SaveEntryTypeAsync(EntryType entryType, object userState) { SaveEntryType(entryType); }
        void IPhrService.GetAllEntryTypesBoolAsync(bool checkUsage) { GetAllEntryTypesBool(checkUsage); }
        void IPhrService.GetAllEntryTypesBoolAsync(bool checkUsage, object userState) { GetAllEntryTypesBool(checkUsage); }
        void IPhrService.GetPatientRecordEntryByIdAsync(long id) { GetPatientRecordEntryById(id); }
        void IPhrService.GetPatientRecordEntryByIdAsync(long id, object userState) { GetPatientRecordEntryById(id); }
        void IPhrService.GetPatientRecordEntryByIdEntryDetailAsync(long entryDetailId, SystemEntryType type) { GetPatientRecordEntryByIdEntryDetail(entryDetailId, type); }
        void IPhrService.GetPatientRecordEntryByIdEntryDetailAsync(long entryDetailId, SystemEntryType type, object userState) { GetPatientRecordEntryByIdEntryDetail(entryDetailId, type); }
        void IPhrService.SaveEntryAsync(PatientRecordEntry entry) { SaveEntry(entry); }
        void IPhrService.SaveEntryAsync(PatientRecordEntry entry, object userState) { SaveEntry(entry); }
        void IPhrService.GetPatientRecordEntryByTimeInsertedAsync(DateTime timeInserted, long patientId) { GetPatientRecordEntryByTimeInserted(timeInserted, patientId); }
        void IPhrService.GetPatientRecordEntryByTimeInsertedAsync(DateTime timeInserted, long patientId, object userState) { GetPatientRecordEntryByTimeInserted(timeInserted, patientId); }
        void IPhrService.GetPatientRecordEntriesByTimeInsertedAsync(DateTime timeInserted, long patientId) { GetPatientRecordEntriesByTimeInserted(timeInserted, patientId); }
        void IPhrService.GetPatientRecordEntriesByTimeInsertedAsync(DateTime timeInserted, long patientId, object userState) { GetPatientRecordEntriesByTimeInserted(timeInserted, patientId); }
        void IPhrService.GetPrgPatientRecordEntriesAsync(long patientId, long userId, long costCenterId) { GetPrgPatientRecordEntries(patientId, userId, costCenterId); }
        void IPhrService.GetPrgPatientRecordEntriesAsync(long patientId, long userId, long costCenterId, object userState) { GetPrgPatientRecordEntries(patientId, userId, costCenterId); }
        void IPhrService.SaveSimpleTextEntryDetailAsync(PatientRecordEntry entry) { SaveSimpleTextEntryDetail(entry); }
        void IPhrService.SaveSimpleTextEntryDetailAsync(PatientRecordEntry entry, object userState) { SaveSimpleTextEntryDetail(entry); }
        void IPhrService.DeleteSimpleTextEntryDetailAsync(PatientRecordEntry entry) { DeleteSimpleTextEntryDetail(entry); }
        void IPhrService.DeleteSimpleTextEntryDetailAsync(PatientRecordEntry entry, object userState) { DeleteSimpleTextEntryDetail(entry); }
        void IPhrService.GetSimpleTextEntryDetailByIdAsync(long detailId) { GetSimpleTextEntryDetailById(detailId); }
        void IPhrService.GetSimpleTextEntryDetailByIdAsync(long detailId, object userState) { GetSimpleTextEntryDetailById(detailId); }
        void IPhrService.GetPatientRecordEntriesByIdsAsync(long[] ids) { GetPatientRecordEntriesByIds(ids); }
        void IPhrService.GetPatientRecordEntriesByIdsAsync(long[] ids, object userState) { GetPatientRecordEntriesByIds(ids); }
        void IPhrService.GetPhrEntriesWithAttachmentsAsync(long[] ids) { GetPhrEntriesWithAttachments(ids); }
        void IPhrService.GetPhrEntriesWithAttachmentsAsync(long[] ids, object userState) { GetPhrEntriesWithAttachments(ids); }
        void IPhrService.GetPatientVisitByIdAsync(long patientVisitId) { GetPatientVisitById(patientVisitId); }
        void IPhrService.GetPatientVisitByIdAsync(long patientVisitId, object userState) { GetPatientVisitById(patientVisitId); }
        void IPhrService.GetPatientVisitByDateAsync(long scheinId, DateTime dateVisit) { GetPatientVisitByDate(scheinId, dateVisit); }
        void IPhrService.GetPatientVisitByDateAsync(long scheinId, DateTime dateVisit, object userState) { GetPatientVisitByDate(scheinId, dateVisit); }
        void IPhrService.SavePatientVisitAsync(PatientVisit visit) { SavePatientVisit(visit); }
        void IPhrService.SavePatientVisitAsync(PatientVisit visit, object userState) { SavePatientVisit(visit); }
        void IPhrService.SaveEntryFilterAsync(EntryFilter filter) { SaveEntryFilter(filter); }
        void IPhrService.SaveEntryFilterAsync(EntryFilter filter, object userState) { SaveEntryFilter(filter); }
        void IPhrService.DeleteEntryFilterAsync(long filterId) { DeleteEntryFilter(filterId); }
        void IPhrService.DeleteEntryFilterAsync(long filterId, object userState) { DeleteEntryFilter(filterId); }
        void IPhrService.GetAllFiltersByPatientAsync(long patientId) { GetAllFiltersByPatient(patientId); }
        void IPhrService.GetAllFiltersByPatientAsync(long patientId, object userState) { GetAllFiltersByPatient(patientId); }
        void IPhrService.SetEntryFileReadAsync(long entryFileId, bool isRead) { SetEntryFileRead(entryFileId, isRead); }
        void IPhrService.SetEntryFileReadAsync(long entryFileId, bool isRead, object userState) { SetEntryFileRead(entryFileId, isRead); }
        void IPhrService.GetEntryFileByIdAsync(long entryFileId) { GetEntryFileById(entryFileId); }
        void IPhrService.GetEntryFileByIdAsync(long entryFileId, object userState) { GetEntryFileById(entryFileId); }
        void IPhrService.GetThumbnailforEntryFileAsync(long entryFileId) { GetThumbnailforEntryFile(entryFileId); }
        void IPhrService.GetThumbnailforEntryFileAsync(long entryFileId, object userState) { GetThumbnailforEntryFile(entryFileId); }
        void IPhrService.GetEntryFilesByEntryIDAsync(long entryId, bool createThumbnails, bool sendFileBlob) { GetEntryFilesByEntryID(entryId, createThumbnails, sendFileBlob); }
        void IPhrService.GetEntryFilesByEntryIDAsync(long entryId, bool createThumbnails, bool sendFileBlob, object userState) { GetEntryFilesByEntryID(entryId, createThumbnails, sendFileBlob); }
        void IPhrService.GetEntryFilesByEntryAsync(long entryId) { GetEntryFilesByEntry(entryId); }
        void IPhrService.GetEntryFilesByEntryAsync(long entryId, object userState) { GetEntryFilesByEntry(entryId); }
        void IPhrService.SaveEntryFileAsync(EntryFile file) { SaveEntryFile(file); }
        void IPhrService.SaveEntryFileAsync(EntryFile file, object userState) { SaveEntryFile(file); }
        void IPhrService.GetGdtDeviceByIdAsync(long gdtDeviceId) { GetGdtDeviceById(gdtDeviceId); }
        void IPhrService.GetGdtDeviceByIdAsync(long gdtDeviceId, object userState) { GetGdtDeviceById(gdtDeviceId); }
        void IPhrService.DeleteGdtDeviceAsync(long gdtDeviceId) { DeleteGdtDevice(gdtDeviceId); }
        void IPhrService.DeleteGdtDeviceAsync(long gdtDeviceId, object userState) { DeleteGdtDevice(gdtDeviceId); }
        void IPhrService.SaveGdtDeviceAsync(GdtDevice gdtDevice) { SaveGdtDevice(gdtDevice); }
        void IPhrService.SaveGdtDeviceAsync(GdtDevice gdtDevice, object userState) { SaveGdtDevice(gdtDevice); }
        void IPhrService.GetAllGdtDevicesAsync() { GetAllGdtDevices(); }
        void IPhrService.GetAllGdtDevicesAsync(object userState) { GetAllGdtDevices(); }
        void IPhrService.GetImportDeviceByIdAsync(long importDeviceId) { GetImportDeviceById(importDeviceId); }
        void IPhrService.GetImportDeviceByIdAsync(long importDeviceId, object userState) { GetImportDeviceById(importDeviceId); }
        void IPhrService.DeleteImportDeviceAsync(ImportDevice importDevice) { DeleteImportDevice(importDevice); }
        void IPhrService.DeleteImportDeviceAsync(ImportDevice importDevice, object userState) { DeleteImportDevice(importDevice); }
        void IPhrService.SaveImportDeviceAsync(ImportDevice importDevice) { SaveImportDevice(importDevice); }
        void IPhrService.SaveImportDeviceAsync(ImportDevice importDevice, object userState) { SaveImportDevice(importDevice); }
        void IPhrService.GetAllImportDevicesAsync() { GetAllImportDevices(); }
        void IPhrService.GetAllImportDevicesAsync(object userState) { GetAllImportDevices(); }
        void IPhrService.FilterAllEntriesAsync(PatientRecordEntryRequest r) { FilterAllEntries(r); }
        void IPhrService.FilterAllEntriesAsync(PatientRecordEntryRequest r, object userState) { FilterAllEntries(r); }

        #endregion

        public void Dispose()
        {
        }
    }
}
