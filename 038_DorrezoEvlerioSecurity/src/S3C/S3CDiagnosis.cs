using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class S3CDiagnosis
    {
        public System.DateTime Date { get; set; }
        public object DD { get; set; }
        public object DS { get; set; }
        public object ICD { get; set; }
        public object SL { get; set; }
    }
}
