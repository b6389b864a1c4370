using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// One in-patient stay (FK 4233) of a Belegarzt treatment: from and until.
    /// </summary>
    [Serializable]
    public class FK4233
    {
        public DateTime FK4233Von { get; set; }
        public DateTime FK4233Bis { get; set; }
    }
}
