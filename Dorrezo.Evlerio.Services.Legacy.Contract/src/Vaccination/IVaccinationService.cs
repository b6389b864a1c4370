namespace Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination {
    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name = "VaccinationServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public interface IVaccinationService : System.IDisposable {
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry InsertVaccination(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry UpdateVaccination(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteVaccination(long vaccinationId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Vaccination.Vaccination GetVaccinationById(long vaccinationId);
    }
}
