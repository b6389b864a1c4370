using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class S3CCypher
    {
        public object Cypher { get; set; }
        public System.DateTime Date { get; set; }
    }
}
