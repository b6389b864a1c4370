// Stand-in for the GALRAVIO AMTS web service client (outside drug-safety service, not reachable here).
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.AMTS
{
    /// <summary>
    /// Stand-in for the wrapper around the GALRAVIO AMTS web service (drug safety checks:
    /// interactions, double medication, dosage), an outside service this installation does not
    /// reach. Each call answers as the service does when it cannot serve: no metadata and an ERROR
    /// status, which CatalogsService reports as the failure of the AMTS check.
    /// </summary>
    public class MMIAMTSService
    {
        internal const string NotAvailableMessage = "Der GALRAVIO-AMTS-Service ist auf diesem System nicht verfügbar.";

        /// <summary>The service version (its first metadata entry).</summary>
        public getMetaDataResponse GetVersion()
        {
            return GetMetaInformation();
        }

        /// <summary>The metadata of the data source behind the service.</summary>
        public getMetaDataResponse GetMetaInformation()
        {
            return new getMetaDataResponse { getMetaData = new metaDataResult { statuses = NotAvailable() } };
        }

        /// <summary>Runs the drug safety check for the patient's packages, plan and allergies.</summary>
        public drugSafetyCheckResult GetData(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, List<PackageData> packages, BMPlan bmPlan, List<ATCCode> atcAllergies)
        {
            return new drugSafetyCheckResult { statuses = NotAvailable() };
        }

        private static status[] NotAvailable()
        {
            return new[] { new status { level = "ERROR", reference = "AMTS", text = NotAvailableMessage, message = NotAvailableMessage } };
        }
    }
}
