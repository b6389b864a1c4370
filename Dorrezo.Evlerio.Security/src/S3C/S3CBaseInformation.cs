using System;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// What every S3C information (diagnosis, cypher, ATC, rule text) carries: its id, its date and a quantity.
    /// </summary>
    [Serializable]
    public partial class S3CBaseInformation
    {
        public string ID { get; set; }
        public DateTime Date { get; set; }
        public int Quantity { get; set; }
    }
}
