namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllEntryTypesCompletedEventHandler(object sender, GetAllEntryTypesCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEntryTypeByIdCompletedEventHandler(object sender, GetEntryTypeByIdCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEntryTypeBySystemEntryTypeCompletedEventHandler(object sender, GetEntryTypeBySystemEntryTypeCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteEntryTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveEntryTypeCompletedEventHandler(object sender, SaveEntryTypeCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllEntryTypesBoolCompletedEventHandler(object sender, GetAllEntryTypesBoolCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientRecordEntryByIdCompletedEventHandler(object sender, GetPatientRecordEntryByIdCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientRecordEntriesByIdsCompletedEventHandler(object sender, GetPatientRecordEntriesByIdsCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPhrEntriesWithAttachmentsCompletedEventHandler(object sender, GetPhrEntriesWithAttachmentsCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientRecordEntryByIdEntryDetailCompletedEventHandler(object sender, GetPatientRecordEntryByIdEntryDetailCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveEntryCompletedEventHandler(object sender, SaveEntryCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientRecordEntryByTimeInsertedCompletedEventHandler(object sender, GetPatientRecordEntryByTimeInsertedCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientRecordEntriesByTimeInsertedCompletedEventHandler(object sender, GetPatientRecordEntriesByTimeInsertedCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPrgPatientRecordEntriesCompletedEventHandler(object sender, GetPrgPatientRecordEntriesCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetSimpleTextEntryDetailByIdCompletedEventHandler(object sender, GetSimpleTextEntryDetailByIdCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveSimpleTextEntryDetailCompletedEventHandler(object sender, SaveSimpleTextEntryDetailCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteSimpleTextEntryDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteTextCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientVisitByIdCompletedEventHandler(object sender, GetPatientVisitByIdCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientVisitByDateCompletedEventHandler(object sender, GetPatientVisitByDateCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SavePatientVisitCompletedEventHandler(object sender, SavePatientVisitCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveEntryFilterCompletedEventHandler(object sender, SaveEntryFilterCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllFiltersByPatientCompletedEventHandler(object sender, GetAllFiltersByPatientCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetEntryFileReadCompletedEventHandler(object sender, SetEntryFileReadCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEntryFileByIdCompletedEventHandler(object sender, GetEntryFileByIdCompletedEventArgs e);
    /// <remarks/>
    public delegate void GetThumbnailforEntryFileCompletedEventHandler(object sender, GetThumbnailforEntryFileCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEntryFilesByEntryCompletedEventHandler(object sender, GetEntryFilesByEntryCompletedEventArgs e);
    /// <remarks/>
    public delegate void GetEntryFilesByEntryIDCompletedEventHandler(object sender, GetEntryFilesByEntryIDCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveEntryFileCompletedEventHandler(object sender, SaveEntryFileCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetGdtDeviceByIdCompletedEventHandler(object sender, GetGdtDeviceByIdCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteGdtDeviceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveGdtDeviceCompletedEventHandler(object sender, SaveGdtDeviceCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllGdtDevicesCompletedEventHandler(object sender, GetAllGdtDevicesCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SetLifeSensorExportStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetImportDeviceByIdCompletedEventHandler(object sender, GetImportDeviceByIdCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteImportDeviceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveImportDeviceCompletedEventHandler(object sender, SaveImportDeviceCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllImportDevicesCompletedEventHandler(object sender, GetAllImportDevicesCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FilterAllEntriesCompletedEventHandler(object sender, FilterAllEntriesCompletedEventArgs e);
}
