using System;
using System.Collections.Generic;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ARVPackageGroup
    {
        public ARVPackageGroup()
        {
            Packages = new List<ARVPackage>();
        }

        public bool HasPackages { get { return Packages != null && Packages.Count > 0; } }
        public List<ARVPackage> Packages { get; set; }
    }
}
