using System;
using System.Diagnostics;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// An alternative package of an ARV entry, with its DDD amount and catalogue data.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ARVPackage-> PCN: {PCN}, PackageId: {PackageId}, DDDAmount: {DDDAmount}")]
    public class ARVPackage
    {
        public ARVPackage()
        {
            Package = new PackageData();
        }

        public string PCN { get; set; }

        public long PackageId { get; set; }

        public double DDDAmount { get; set; }

        public PackageData Package { get; set; }
    }
}
