using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class PatientEasyFormType
    {
        public static Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyFormType Abrufschein { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyFormType EHC { get; set; }
        public static object EHP { get; set; }
        public static object GBA { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyFormType GeriBasisAssesment { get; set; }
        public bool HasValue { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyFormType KollegialeZwischenuntersuchung { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyFormType None { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyFormType PatientCluster { get; set; }
        public int Value { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.PatientEasyFormType Verordnung { get; set; }
    }
}
