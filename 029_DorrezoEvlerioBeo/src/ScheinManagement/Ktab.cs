using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    [Serializable]
    public partial class Ktab
    {
        public static object _0 { get; set; }
        public static object _00_WohnortIdentischMitKVAnschrift { get; set; }
        public static object AmbulanteBehandlung { get; set; }
        public static object andereBG { get; set; }
        public static object Arbeitgeber { get; set; }
        public static object Asylbewerberleistungsgesetz { get; set; }
        public static object AU { get; set; }
        public static object Ausland { get; set; }
        public static object Ausstellungsdatum_beim_Anlegen_eines_OWiKo_Verfahrens_mit_Beweisbeschluss_0 { get; set; }
        public static object BEG { get; set; }
        public static object Behz { get; set; }
        public static object BG { get; set; }
        public static object BVG { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.Ktab DMP { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.Ktab EdmpKtab { get; set; }
        public static object EGK { get; set; }
        public static object EKH { get; set; }
        public static object enFieldKtabInvalidenversorgung { get; set; }
        public static object enFieldKtabNichtBekannt { get; set; }
        public static object enFieldKtabRentner { get; set; }
        public static object Ersatzkasse { get; set; }
        public static object Ersatzverfahren { get; set; }
        public static object ErsatzverfahreNachAbkommen { get; set; }
        public static object ErsBG { get; set; }
        public static object G0 { get; set; }
        public static object GesetzlicheKrankenversicherung { get; set; }
        public static object GKV { get; set; }
        public static object Gueltig_bis_31_12_2003 { get; set; }
        public bool HasValue { get; set; }
        public static object HauptkostenTraeger { get; set; }
        public static object Insured { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.Ktab IntegratedCare { get; set; }
        public static object istCDMKarte { get; set; }
        public static object J { get; set; }
        public static object Ja { get; set; }
        public static object K_Tab_1 { get; set; }
        public static object K_Tab_2 { get; set; }
        public static object K_Tab_3 { get; set; }
        public static object K_Tab_4 { get; set; }
        public static object K_Tab_5 { get; set; }
        public static object K_Tab_6 { get; set; }
        public static object K_Tab_7 { get; set; }
        public static object K_Tab_8 { get; set; }
        public static object K_Tab_9 { get; set; }
        public static object Kar { get; set; }
        public static object Kein { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.Ktab Kein_K_Tab { get; set; }
        public static object KEINE { get; set; }
        public static object Keine { get; set; }
        public static object Keine_Angabe { get; set; }
        public static object KeinKtab { get; set; }
        public static object Kennzeichen0 { get; set; }
        public static object KostenträgerkennungAusDerVersichertenkarte { get; set; }
        public static object Kt0 { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.Ktab Ktab { get; set; }
        public static object Ktab0 { get; set; }
        public static object Ktab0_Gebührenpflichtig { get; set; }
        public static object Ktab0Kostenerstattung { get; set; }
        public static object Ktab19 { get; set; }
        public static object KtabD { get; set; }
        public static object KTabNormal { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.Ktab KtabOhneFormblatt { get; set; }
        public static object Kv17 { get; set; }
        public static object KVK { get; set; }
        public static object Kvk { get; set; }
        public static object Landespolizei { get; set; }
        public static object Na { get; set; }
        public static object nichtEgkVerfahrenK0008 { get; set; }
        public static object NoKT { get; set; }
        public static object noKVKUsed { get; set; }
        public static object None { get; set; }
        public static object Normal { get; set; }
        public static object Normal_Zuzahlungspflichtig { get; set; }
        public static object NormalfallGegenKVN { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.Ktab Normalschein { get; set; }
        public static object Normalversicherungskarte { get; set; }
        public static object NotAffected { get; set; }
        public static object Notset { get; set; }
        public static object NotSet { get; set; }
        public static object OA { get; set; }
        public static object PBehandlung { get; set; }
        public static object PKV { get; set; }
        public static object Primaerabrechnung { get; set; }
        public static object Primary { get; set; }
        public static object PrivatVersichert { get; set; }
        public static object PVSNachberechnung { get; set; }
        public static object Rechercheschein { get; set; }
        public static object Rechnungsschein { get; set; }
        public static object Regular { get; set; }
        public static object Selbstzahler { get; set; }
        public static object Service { get; set; }
        public static object Sozialhilfetraeger { get; set; }
        public static object Sozialversicherungsabkommen { get; set; }
        public static object Status0 { get; set; }
        public static object Uebliches_Verfahren { get; set; }
        public static object Unbekannt { get; set; }
        public static object Unknown { get; set; }
        public static object VaeVerlosung { get; set; }
        public Dorrezo.Evlerio.Beo.ScheinManagement.Ktab Value { get; set; }
        public static object Versicherter1 { get; set; }
        public static object Wohnort { get; set; }
        public static object Zusatzkasse { get; set; }
        public static object ZuZahlendeStelle { get; set; }
    }
}
