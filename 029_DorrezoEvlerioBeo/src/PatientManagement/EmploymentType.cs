using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class EmploymentType
    {
        public static Dorrezo.Evlerio.Beo.PatientManagement.EmploymentType MENTAL { get; set; }
        public static object NONE { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.EmploymentType Physical { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.EmploymentType PHYSICAL { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.EmploymentType SITTING { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.EmploymentType Standing { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.EmploymentType WORKING { get; set; }
    }
}
