using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    /// <summary>
    /// The REST (JSON) answer of getARVIndicationTrees: the indication tree of one page.
    /// </summary>
    public class IWWTreeDTO
    {
        public IWWIndicationTreeDTO INDICATIONTREE { get; set; }
    }

    /// <summary>
    /// The indications of an IWWTreeDTO.
    /// </summary>
    public class IWWIndicationTreeDTO
    {
        public List<ARVIWWINDICATION> INDICATIONS { get; set; }
    }
}
