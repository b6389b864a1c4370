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
        public string ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The age in whole years at the given date; -1 when the date lies before the birth date.
        /// </summary>
        public int GetAgeAtSpecificDate(System.DateTime p0)
        {
            if (p0.Date < BirthDate.Date) return -1;
            int age = p0.Year - BirthDate.Year;
            return p0.Date.AddYears(-age) < BirthDate.Date ? age - 1 : age;
        }
        public S3CKindOfRegistration Registration { get; set; }
    }
}
