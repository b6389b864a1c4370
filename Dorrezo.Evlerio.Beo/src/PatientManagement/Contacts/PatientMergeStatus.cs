using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    [Serializable]
    public partial class PatientMergeStatus
    {
        public string ContainedExceptionMessages { get; set; }
        public bool MergeWasSuccessful { get; set; }
        public string PatientTableWithError { get; set; }
    }
}
