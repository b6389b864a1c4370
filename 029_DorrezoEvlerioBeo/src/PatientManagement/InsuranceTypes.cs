using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class InsuranceTypes
    {
        public static object Auslänndische { get; set; }
        public static object BerufsgenossenschaftlicheHeilfuersorge { get; set; }
        public static object BG { get; set; }
        public static object BKK { get; set; }
        public static object Bundeswehr { get; set; }
        public static object EK { get; set; }
        public static object G { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes Gesetzlich { get; set; }
        public static object GesetzlicheKrankenkasse { get; set; }
        public static object GesetzlichVersichert { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes GKV { get; set; }
        public static object KassenPatient { get; set; }
        public static object Kostenerstattung { get; set; }
        public static object KVK { get; set; }
        public static object NoInformation { get; set; }
        public static object P { get; set; }
        public static object PKV { get; set; }
        public static object Privat { get; set; }
        public static object Private { get; set; }
        public static object PRIVATE { get; set; }
        public static object PrivateInsurance { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes privateKrankenversicherung { get; set; }
        public static object PrivatePatient { get; set; }
        public static object PrivateTreatment { get; set; }
        public static object Selbstzahler { get; set; }
        public static object Selfpayer { get; set; }
        public static object SelfPaying { get; set; }
        public static object Statutory { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes Undefined { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes Unknown { get; set; }
        public static object UNKNOWN { get; set; }
        public static object VALRODEX { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes Value { get; set; }
    }
}
