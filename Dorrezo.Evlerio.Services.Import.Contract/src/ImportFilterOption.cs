/*
 * Filter settings that ImportRequest carries in its FilterOptions property.
 */
namespace Dorrezo.Evlerio.Services.Import.Contract
{
    public class ImportFilterOption
    {
        public bool AllPatients { get; set; }

        public string IdentifyingContractName { get; set; }
    }
}
