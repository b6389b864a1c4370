using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class S3CPatient
    {
        public System.DateTime BirthDate { get; set; }
        public object CaseList { get; set; }
        public System.DateTime ContractStart { get; set; }
        public object DBase { get; set; }
        public object FhirID { get; set; }
        public object Gender { get; set; }
        public int GetAgeAtSpecificDate(System.DateTime p0) { throw new NotImplementedException(); }
        public object Registration { get; set; }
    }
}
