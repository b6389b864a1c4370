namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name = "PhrServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public interface IPhrService : System.IDisposable {
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Phr.EntryType> GetAllEntryTypes();
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.EntryType GetEntryTypeById(long entryTypeId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.EntryType GetEntryTypeBySystemEntryType(Dorrezo.Evlerio.Beo.Phr.SystemEntryType systemEntryType);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteEntryType(long entryTypeId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long SaveEntryType(Dorrezo.Evlerio.Beo.Phr.EntryType entryType);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Phr.EntryType> GetAllEntryTypesBool(bool checkUsage);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteEntry(long patientRecordEntryId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry GetPatientRecordEntryById(long patientRecordEntryId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[] GetPatientRecordEntriesByIds(long[] ids);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[] GetPhrEntriesWithAttachments(long[] ids);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long entryDetailId, Dorrezo.Evlerio.Beo.Phr.SystemEntryType systemEntryType);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long[] SaveEntry(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry GetPatientRecordEntryByTimeInserted(System.DateTime timeInserted, long patientId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[] GetPatientRecordEntriesByTimeInserted(System.DateTime timeInserted, long patientId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[] GetPrgPatientRecordEntries(long patientId, long userId, long costCenterId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.SimpleTextEntryDetail GetSimpleTextEntryDetailById(long detailId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry SaveSimpleTextEntryDetail(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteSimpleTextEntryDetail(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientVisit GetPatientVisitById(long patientVisitId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientVisit[] GetPatientVisitByDate(long scheinId, System.DateTime dateVisit);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long SavePatientVisit(Dorrezo.Evlerio.Beo.Phr.PatientVisit visit);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long SaveEntryFilter(Dorrezo.Evlerio.Beo.Phr.EntryFilter filter);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteEntryFilter(long filterId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Phr.EntryFilter> GetAllFiltersByPatient(long patientId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void SetEntryFileRead(long entryFileId, bool isRead);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.EntryFile GetEntryFileById(long entryFileId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        byte[] GetThumbnailforEntryFile(long entryFileId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Phr.EntryFile> GetEntryFilesByEntry(long entryId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Phr.EntryFile> GetEntryFilesByEntryID(long entryId, bool createThumbnails, bool sendFileBlob);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long SaveEntryFile(Dorrezo.Evlerio.Beo.Phr.EntryFile file);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.EntryFile[] GetEntryFilesByPatient(long PatientId, Dorrezo.Evlerio.Beo.Phr.EntryFileRequest req);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.GdtDevice GetGdtDeviceById(long gdtDeviceId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteGdtDevice(long gdtDeviceId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long SaveGdtDevice(Dorrezo.Evlerio.Beo.Phr.GdtDevice gdtDevice);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Phr.GdtDevice> GetAllGdtDevices();
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.MediaImport.ImportDevice GetImportDeviceById(long importDeviceId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteImportDevice(Dorrezo.Evlerio.Beo.MediaImport.ImportDevice importDevice);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long SaveImportDevice(Dorrezo.Evlerio.Beo.MediaImport.ImportDevice importDevice);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.MediaImport.ImportDevice> GetAllImportDevices();
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        System.Data.DataSet FilterAllEntries(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntryRequest r);
    }
}
