using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class U9BO : UntersuchungBO
    {
        /// <summary>
        /// While IsCheckActive: the status is "mit Befund" when a U9 finding differs from its
        /// default, else "ohne Befund".
        /// </summary>
        public void CheckU9BOForDefaults()
        {
            if (!IsCheckActive)
                return;
            if (UntersuchungBOFindings.HasFindings(this, "U9Body"))
                SetU9BOUntersuchungsstatus(false, true, false);
            else
                SetU9BOUntersuchungsstatus(false, false, true);
        }
        public bool IsCheckActive { get; set; }
        /// <summary>The examination is open again ("offen"), unchanged since loading.</summary>
        public void SetU9BOUntersuchungsstatusOffen()
        {
            SetU9BOUntersuchungsstatus(true, false, false);
            HasChanges = false;
        }
        private void SetU9BOUntersuchungsstatus(bool open, bool withFindings, bool withoutFindings)
        {
            U9BOUntersuchungsstatusOffen = open;
            U9BOUntersuchungsstatusMit = withFindings;
            U9BOUntersuchungsstatusOhne = withoutFindings;
        }
        /// <summary>Sets every U9 finding to its default, which leaves the examination "ohne Befund".</summary>
        public void SetU9ToDefault()
        {
            UntersuchungBOFindings.SetDefaults(this, "U9Body");
            SetU9BOUntersuchungsstatus(false, false, true);
        }
        public bool U9BodyAbzeichnenGeometrischenFormen { get; set; }
        public string U9BodyAbzuklaerendeVerdachtsdiagnoseText1 { get; set; }
        public string U9BodyAbzuklaerendeVerdachtsdiagnoseText2 { get; set; }
        public string U9BodyAbzuklaerendeVerdachtsdiagnoseText3 { get; set; }
        public string U9BodyAbzuklaerendeVerdachtsdiagnoseText4 { get; set; }
        public bool U9BodyAndererPathBefund { get; set; }
        public bool U9BodyAtemnotInRuheBelastung { get; set; }
        public bool U9BodyAufaelligerHarnbefund { get; set; }
        public bool U9BodyAuffaelligeKopfhaltungBeimFixieren { get; set; }
        public bool U9BodyAuffaelligerStereotest { get; set; }
        public bool U9BodyAuffaelligkeitenWeiblichenGenitale { get; set; }
        public bool U9BodyAufklaerungUeberImpfungenErfolgt { get; set; }
        public bool U9BodyAussprachestoerungen { get; set; }
        public bool U9BodyBeeintraechtigesHoervermoegen { get; set; }
        public string U9BodyBeeintraechtigesHoervermoegenRechtsLinks { get; set; }
        public bool U9BodyBehinderteNasenatmung { get; set; }
        public string U9BodyBemerkungen { get; set; }
        public bool U9BodyDyspnoezeichenBeiBelastung { get; set; }
        public bool U9BodyElternBesorgtUeberEntwicklung { get; set; }
        public bool U9BodyErnsteVerletzungsfolge { get; set; }
        public bool U9BodyFehlbildungOderFehlhaltung { get; set; }
        public bool U9BodyFluoridprophylNichtFortgefuehrt { get; set; }
        public bool U9BodyFrueherkennungsuntersuchung { get; set; }
        public bool U9BodyGangasymmetrie { get; set; }
        public bool U9BodyGehaeufteLaengerDauerndeInfektionen { get; set; }
        public bool U9BodyGehenAufEinerLinie { get; set; }
        public bool U9BodyGesamteindruck { get; set; }
        public string U9BodyGesicherteDiagnose1 { get; set; }
        public string U9BodyGesicherteDiagnose2 { get; set; }
        public string U9BodyGesicherteDiagnose3 { get; set; }
        public string U9BodyGesicherteDiagnose4 { get; set; }
        public string U9BodyGesicherteDiagnoseText1 { get; set; }
        public string U9BodyGesicherteDiagnoseText2 { get; set; }
        public string U9BodyGesicherteDiagnoseText3 { get; set; }
        public string U9BodyGesicherteDiagnoseText4 { get; set; }
        public bool U9BodyHaematome { get; set; }
        public bool U9BodyHautveraenderung { get; set; }
        public bool U9BodyHernien { get; set; }
        public bool U9BodyHerzgeraeusch { get; set; }
        public bool U9BodyHodenhochstand { get; set; }
        public string U9BodyHodenhochstandRechtsLinks { get; set; }
        public bool U9BodyHuepfenAufEinemBein { get; set; }
        public string U9BodyHuepfenAufEinemBeinRechtsLinks { get; set; }
        public bool U9BodyImpfungenErfolgt { get; set; }
        public bool U9BodyKaries { get; set; }
        public bool U9BodyKieferUndOderZahlstellungsanomalie { get; set; }
        public double? U9BodyKoerpergewichtG { get; set; }
        public short? U9BodyKoerperlaengeCm { get; set; }
        public string U9BodyKommentarZuFrueherkennung { get; set; }
        public short? U9BodyKopfumfangCm { get; set; }
        public bool U9BodyKrampfanfaelle { get; set; }
        public bool U9BodyLebervergroesserung { get; set; }
        public bool U9BodyMalt { get; set; }
        public bool U9BodyMilzvergroesserung { get; set; }
        public System.DateTime U9BodyNaechsterImpftermin { get; set; }
        public bool U9BodyPatellarsehnenreflex { get; set; }
        public bool U9BodyPathAuskultationsbefund { get; set; }
        public string U9BodyPathologischeKoerpergroesse { get; set; }
        public string U9BodyPathologischesKoerpergewicht { get; set; }
        public bool U9BodyPhimose { get; set; }
        public bool U9BodyPigmentanomalie { get; set; }
        public bool U9BodyReduzierteMuskelkraft { get; set; }
        public string U9BodyReduzierteMuskelkraftArmRechtsLinks { get; set; }
        public string U9BodyReduzierteMuskelkraftBeinRechtsLinks { get; set; }
        public bool U9BodyRhythmusstoerungen { get; set; }
        public bool U9BodySchielen { get; set; }
        public string U9BodySchielenRechtsLinks { get; set; }
        public bool U9BodySehschwaeche { get; set; }
        public string U9BodySehschwaecheRechtsLinks { get; set; }
        public bool U9BodySprachstoerungen { get; set; }
        public bool U9BodySprachverstaendnis { get; set; }
        public bool U9BodyStruma { get; set; }
        public bool U9BodyUngeschicklichkeit { get; set; }
        public bool U9BodyVarikozele { get; set; }
        public string U9BodyVarikozeleRechtsLinks { get; set; }
        public string U9BodyVerdachtsdiagnose1 { get; set; }
        public string U9BodyVerdachtsdiagnose2 { get; set; }
        public string U9BodyVerdachtsdiagnose3 { get; set; }
        public string U9BodyVerdachtsdiagnose4 { get; set; }
        public string U9BodyVerdachtsdiagnoseText1 { get; set; }
        public string U9BodyVerdachtsdiagnoseText2 { get; set; }
        public string U9BodyVerdachtsdiagnoseText3 { get; set; }
        public string U9BodyVerdachtsdiagnoseText4 { get; set; }
        public bool U9BodyVerhaltensauffaelligkeiten { get; set; }
        public bool U9BodyXBeineOderOBeine { get; set; }
        public bool U9BOUntersuchungsstatusMit { get; set; }
        public bool U9BOUntersuchungsstatusOffen { get; set; }
        public bool U9BOUntersuchungsstatusOhne { get; set; }
    }
}
