namespace Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement {
    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name = "ScheinManagementServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public interface IScheinManagementService : System.IDisposable {
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long CreateSchein(Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, out long scheinDetailId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteSchein(long scheinId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void SetScheinPostponed(long scheinId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein[] GetAllScheineOfPatient(long patientId, bool deleted, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad sdtl = Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.CoveragePeriod | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.InsuranceHolder | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.PatientInsurance | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.PatientInsuranceKvk);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein GetScheinDetails(Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void UpdateSchein(Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein[] GetNonAccountedScheineByPatient(long patientId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein GetScheinById(long scheinId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein GetScheinByIdPatientVisit(long patientVisitId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein[] GetScheineByPatientID(long patientID, int scheinType, System.DateTime date);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool GetPatientHasScheinOf(long patientID, System.DateTime date, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType st);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void ReactivateSchein(long scheinId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void MoveScheinContentToSchein(long patientId, long sourceScheinID, long destinationScheinID);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.DataContainer.ErrorMessage[] CheckRuleComplianceOfSchein(Dorrezo.Evlerio.Beo.ScheinManagement.Schein scheinToCheck, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.DataContainer.ErrorMessage[] CheckCompleteScheinRules(Dorrezo.Evlerio.Beo.ScheinManagement.Schein scheinToCheck, out long scheinId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.InsuranceHolder[] GetAllActivInsuranceHolderOfPatient(long patientId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.VariantInvoiceRecipient GetDefaultVariantInvoiceRecipientByPatientID(long patientID);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.VariantInvoiceRecipient GetVariantInvoiceReceipientByScheinID(long scheinID);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void UpdateVariantInvoiceRecipient(Dorrezo.Evlerio.Beo.ScheinManagement.VariantInvoiceRecipient recipient);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteVariantInvoiveRecipient(long recipientID);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        long InsertVariantInvoiceRecipient(Dorrezo.Evlerio.Beo.ScheinManagement.VariantInvoiceRecipient recipient);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.VariantInvoiceRecipient GetVariantInvoiceRecipientByID(long recipientID);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein[] GetIvScheineOfPatientAndQuarter(long patientId, System.DateTime dateInQuarter, bool withAccounted, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad sdtl = Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.CoveragePeriod | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.InsuranceHolder | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.PatientInsurance | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.PatientInsuranceKvk);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein[] GetIvScheineOfPatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation patientParticipation, bool withAccounted, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad sdtl = Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.CoveragePeriod | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.InsuranceHolder | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.PatientInsurance | Dorrezo.Evlerio.Beo.ScheinManagement.ScheinDataToLoad.PatientInsuranceKvk);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.InsuranceHolder GetInsuranceHolder(long scheinId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Common.DataContainer.ErrorMessage[] CheckCompleteRulesOfIvSchein(Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein schein, out long scheinId);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.ScheinData GetCompleteScheinData(Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[] auditResultLogs);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.ScheinData[] GetCompleteScheinDatas(Dorrezo.Evlerio.Beo.ScheinManagement.Schein[] scheine);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.ScheinManagement.ScheinData[] GetFilteredScheinDataList(long patientId, long costCenterId, int filterMode, int accountingMode, System.Nullable<int> quarter, System.Nullable<System.DateTime> minDate, System.Nullable<System.DateTime> maxDate);
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool SetScheinAccounted(long scheinId);
    }
}
