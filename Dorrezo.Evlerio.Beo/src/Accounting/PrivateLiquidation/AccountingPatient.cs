using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class AccountingPatient
    {
        public string FirstName { get; set; }
        public string FullName { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Gender { get; set; }
        public string Name { get; set; }
        public string NameAffix { get; set; }
        public long PatientID { get; set; }
        public long PatientNumber { get; set; }
        public string PEDVNr { get; set; }
        public string Salutation { get; set; }
        public string Title { get; set; }
    }
}
