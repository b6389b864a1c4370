/*
 * Write-only flags that a presenter sets to tell a view whether any packages, or cheaper ones, are
 * available, both for rebated and for all packages.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IAutIdemController
    {
        bool AnyPackagesAvailable { set; }
        bool CheaperPackagesAvailable { set; }
        bool AnyRebatedPackagesAvailable { set; }
        bool CheaperRebatedPackagesAvailable { set; }
    }
}
