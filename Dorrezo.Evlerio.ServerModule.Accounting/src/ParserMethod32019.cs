using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Builds the billing records for the quarter 3/2019. The quarter sends the records of the
    /// quarter before it, so every Parse method is that of 2/2019.
    /// </summary>
    internal class ParserMethod32019 : ParserMethod22019
    {
        public ParserMethod32019(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }
    }
}
