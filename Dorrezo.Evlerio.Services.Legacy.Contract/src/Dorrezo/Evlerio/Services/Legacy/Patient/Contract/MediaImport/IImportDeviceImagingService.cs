namespace Dorrezo.Evlerio.Services.Legacy.Patient.Contract.MediaImport {
    /// <remarks/>
    public interface IImportDeviceImagingService : Dorrezo.Evlerio.Client.Services.IService, Dorrezo.Common.Services.ICommonService {
        /// <remarks/>
        Dorrezo.Evlerio.Beo.MediaImport.IImportDeviceConfiguration ServiceConfiguration { get; set; }
        /// <remarks/>
        Dorrezo.Evlerio.Beo.Phr.EntryFile[] OpenImportDialog();
    }
}
