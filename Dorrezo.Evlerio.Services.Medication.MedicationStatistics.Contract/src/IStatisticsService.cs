/*
 * Defines the SOAP contract of the medication statistics service, where every member is a web
 * method. Most methods take a Settings object or cost center, user, care provider or patient ids.
 * They return counts, strings or the same collection and Summary types that the control interfaces
 * load. Options are read and saved per user id.
 */
using System.Web.Services;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    /// <summary>
    /// Binds the interface to a named SOAP binding and XML namespace, without claiming conformance
    /// to any WS-I profile.
    /// </summary>
    [WebServiceBinding(Name = "Medication.MedicationStatisticsBinding",
         Namespace = "http://healthvendor.example/p4m",
         ConformsTo = WsiProfiles.None,
         EmitConformanceClaims = true)]
    public interface IStatisticsService
    {
        [WebMethod]
        PatientCollection GetPatientsByCost(Settings settings, int topExpensivePatientsCount);

        [WebMethod]
        GetPackagesByCostResponse GetPackagesByCost(GetPackagesByCostRequest request);

        /// <summary>
        /// Overloaded method names need distinct MessageName values because each operation in a
        /// SOAP binding must carry a unique message name. The same applies to GetContracts and
        /// GetPatientsCount below, so renaming a MessageName changes the operation that clients
        /// call.
        /// </summary>
        [WebMethod(MessageName = "GetPackagesByFrequencyBySettings")]
        GetPackagesByFrequencyResponse GetPackagesByFrequency(GetPackagesByFrequencyRequest request);

        [WebMethod(MessageName = "GetPackagesByFrequencyByIds")]
        PackageCollection GetPackagesByFrequency(long? userID, long? costCenterID, long? careProviderID, long? patientID, int? topFrequentPackagesCount);

        [WebMethod]
        PackageCollection GetTopMostFrequentPackages(long costCenterId, long patientId, int maxResults);

        [WebMethod(MessageName = "GetContractsBySettings")]
        ContractCollection GetContracts(Settings settings);

        [WebMethod(MessageName = "GetAllContracts")]
        ContractCollection GetContracts(long costCenterID);

        [WebMethod]
        CareProviderCollection GetCareProviders(long costCenterID, string[] contractIdentifiers, System.DateTime? date);

        [WebMethod]
        QuarterCollection GetQuarters(long costCenterID);

        [WebMethod]
        Summary GetSummary(Settings settings);

        [WebMethod]
        AtcPartCollection GetAtcParts(Settings settings);

        /// <summary>
        /// All four ids are nullable, so callers may leave any of them unset.
        /// </summary>
        [WebMethod]
        string[] GetPrescriptedPcns(long? userID, long? costCenterID, long? careProviderID, long? patientID);

        [WebMethod]
        StatisticsOptions GetOptions(long userID);

        [WebMethod]
        void SaveOptions(StatisticsOptions options, long userID);

        [WebMethod(MessageName = "GetPatientsCountBySettings")]
        int GetPatientsCount(Settings settings);

        [WebMethod(MessageName = "GetPatientsCountBySettingsAndLeistungsziffer")]
        int GetPatientsCount(Settings settings, string fk5001);
    }
}
