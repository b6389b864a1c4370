/*
 * Declares what a taking-plan view offers beyond the lookup contract: selecting a catalog package,
 * opening taking or BMP plans, deleting selected packages and adding.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan {
    internal interface ITakingPlanView : Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.ITakingPlanLookup {
        void SetSelectedMedication(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData packageResult);
        /// <summary>
        /// Same as the single-argument overload, but also passes the prescription package type.
        /// </summary>
        void SetSelectedMedication(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData packageResult, Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType medicationtype);
        /// <summary>
        /// Each plan kind can be opened either by its id or from a plan object.
        /// </summary>
        void OpenTakingPlan(long planId);
        void OpenBMPlan(long bmpId);
        void OpenTakingPlan(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan takingPlan);
        void OpenBMPlan(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan bmPlan);
        void DeleteSelectedPackages();
        void Add();
    }
}
