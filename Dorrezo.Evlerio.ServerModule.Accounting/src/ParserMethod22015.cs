using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Builds the billing records for the quarter 2/2015. The quarter sends the records of the
    /// quarter before it, so every Parse method is that of 1/2015.
    /// </summary>
    internal class ParserMethod22015 : ParserMethod12015
    {
        public ParserMethod22015(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }
    }
}
