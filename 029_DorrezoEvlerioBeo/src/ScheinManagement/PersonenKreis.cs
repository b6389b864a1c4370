using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    [Serializable]
    public partial class PersonenKreis
    {
        public static object Alle { get; set; }
        public static object Beamte { get; set; }
        public static object Behandlung_Krankengeldberechtigter { get; set; }
        public static object Default { get; set; }
        public static object GesetzlKVBeitrZahlende { get; set; }
        public bool HasValue { get; set; }
        public static object keine { get; set; }
        public static object Keine { get; set; }
        public static object KeineAngabe { get; set; }
        public static object KeinePersonenkreisKodierung { get; set; }
        public static object Keiner { get; set; }
        public static object KeinPersonenkreis { get; set; }
        public static object Missing { get; set; }
        public static object Missing_Definition { get; set; }
        public static object NA { get; set; }
        public static object Nicht { get; set; }
        public static object Nicht_Definiert { get; set; }
        public static object NichtAngegeben { get; set; }
        public static object nichtGesetzt { get; set; }
        public static object Nichts { get; set; }
        public static object NichtZugeordnet { get; set; }
        public static object nkv { get; set; }
        public static object None { get; set; }
        public static object NONE { get; set; }
        public static object none { get; set; }
        public static object NoneKtab { get; set; }
        public static object NotSet { get; set; }
        public static object NotSpecified { get; set; }
        public static object Null { get; set; }
        public static object PatientenKreisUnknown { get; set; }
        public static object PrivatAngestellteAndereBrad { get; set; }
        public static object PrivatAngestellteBradPflv { get; set; }
        public static object PrivatMitimmAB { get; set; }
        public static object PrivatMitimmABMV { get; set; }
        public static object PrivatMitimmABV { get; set; }
        public static object PrivatMitimmABVMV { get; set; }
        public static object PrivatMitimmAK { get; set; }
        public static object PrivatMitimmAKV { get; set; }
        public static object PrivatMitimmRVAK { get; set; }
        public static object PrivatMitimmRVAKVAV { get; set; }
        public static object PrivatRVAngestellte { get; set; }
        public static object Unbekannt { get; set; }
        public static object Undefined { get; set; }
        public static object Undefiniert { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.PersonenKreis Ungueltig { get; set; }
        public static object Unknown { get; set; }
        public static object unknown { get; set; }
        public static object unsaved { get; set; }
        public static object Unspecified { get; set; }
        public object Value { get; set; }
        public static object VersichertenkenndatenOhneNormalschein { get; set; }
        public static object Versicherter { get; set; }
    }
}
