using System;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// A patient's procedure (fee schedule cypher) as the S3C rules check it.
    /// </summary>
    [Serializable]
    public partial class S3CCypher : S3CBaseInformation
    {
        public S3CCypher()
        {
        }

        public S3CCypher(string id, DateTime date, string cypher)
        {
            ID = id;
            Date = date;
            Cypher = cypher;
        }

        public string Cypher { get; set; }
    }
}
