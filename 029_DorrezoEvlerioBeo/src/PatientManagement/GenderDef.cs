using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class GenderDef
    {
        public static object Alien { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef All { get; set; }
        public static object d { get; set; }
        public static object div { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Divers { get; set; }
        public static object divers { get; set; }
        public static object DIVERS { get; set; }
        public static object DIVERSE { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Diverse { get; set; }
        public static object diverse { get; set; }
        public static object Dominant { get; set; }
        public static object eFemale { get; set; }
        public static object eInterSexual { get; set; }
        public static object eMale { get; set; }
        public static object Empty { get; set; }
        public static object FAMALE { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Female { get; set; }
        public static object female { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef FEMALE { get; set; }
        public static object FemaleAccountancy { get; set; }
        public static object FemaleCorrespondingToBirthCertificate { get; set; }
        public static object Femaleunchecked { get; set; }
        public static object fraglich { get; set; }
        public static object frau { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Frau { get; set; }
        public static object GHD_FEMALE { get; set; }
        public static object GHD_MALE { get; set; }
        public bool HasValue { get; set; }
        public static object Hermaphroditic { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Indefinite { get; set; }
        public static object Indeterminate { get; set; }
        public static object Indetermined { get; set; }
        public static object INDIFFERENT { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Inter { get; set; }
        public static object Intersex { get; set; }
        public static object Invalid { get; set; }
        public static object Keine { get; set; }
        public static object m { get; set; }
        public static object Maennlich { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef MALE { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Male { get; set; }
        public static object male { get; set; }
        public static object Maleunchecked { get; set; }
        public static object ManGender { get; set; }
        public static object mann { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Mann { get; set; }
        public static object männlich { get; set; }
        public static object Männlich { get; set; }
        public static object Mixed { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Neuter { get; set; }
        public static object Neutral { get; set; }
        public static object No { get; set; }
        public static object no_information { get; set; }
        public static object NoInformation { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef None { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef NONE { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef NonspecificSex { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef NOT_SET { get; set; }
        public static object NotApplicable { get; set; }
        public static object NotDefined { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef NotFitting { get; set; }
        public static object NotKnown { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef NotSet { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef NotSpecified { get; set; }
        public static object Other { get; set; }
        public static object Secondary { get; set; }
        public static object SexNotVisible { get; set; }
        public static object Transgender { get; set; }
        public static object TransSexual { get; set; }
        public static object Unbekannt { get; set; }
        public static object unbekannt { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Unbest { get; set; }
        public static object unbestimmt { get; set; }
        public static object Unbestimmt { get; set; }
        public static object Undefinable { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Undefined { get; set; }
        public static object undefined { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef UNDEFINED { get; set; }
        public static object UndefinedUnknown { get; set; }
        public static object Undefinied { get; set; }
        public static object Undetermined { get; set; }
        public static object UNKNOWN { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Unknown { get; set; }
        public static object unknown { get; set; }
        public static object Unknown1 { get; set; }
        public static object UnknownGender { get; set; }
        public static object UnknownSearch { get; set; }
        public static object Unkown { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Unspecified { get; set; }
        public static object w { get; set; }
        public static Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Weiblich { get; set; }
        public static object weiblich { get; set; }
        public static object WomanGender { get; set; }
        public static object X { get; set; }
        public static object Zwischengeschlechtlich { get; set; }
    }
}
