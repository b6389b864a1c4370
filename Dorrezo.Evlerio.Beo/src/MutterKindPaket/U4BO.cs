using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class U4BO : UntersuchungBO
    {
        /// <summary>
        /// While IsCheckActive: the status is "mit Befund" when a U4 finding differs from its
        /// default, else "ohne Befund".
        /// </summary>
        public void CheckU4BOForDefaults()
        {
            if (!IsCheckActive)
                return;
            if (UntersuchungBOFindings.HasFindings(this, "U4Body"))
                SetU4BOUntersuchungsstatus(false, true, false);
            else
                SetU4BOUntersuchungsstatus(false, false, true);
        }
        public bool IsCheckActive { get; set; }
        /// <summary>Sets every U4 finding to its default, which leaves the examination "ohne Befund".</summary>
        public void SetU4BODefaults()
        {
            UntersuchungBOFindings.SetDefaults(this, "U4Body");
            SetU4BOUntersuchungsstatus(false, false, true);
        }
        /// <summary>The examination is open again ("offen"), unchanged since loading.</summary>
        public void SetU4BOUntersuchungsstatusOffen()
        {
            SetU4BOUntersuchungsstatus(true, false, false);
            HasChanges = false;
        }
        private void SetU4BOUntersuchungsstatus(bool open, bool withFindings, bool withoutFindings)
        {
            U4BOUntersuchungsstatusOffen = open;
            U4BOUntersuchungsstatusMit = withFindings;
            U4BOUntersuchungsstatusOhne = withoutFindings;
        }
        public bool U4BodyAbnGelenkbeweglichkeit { get; set; }
        public bool U4BodyAbnormeStuehle { get; set; }
        public string U4BodyAbzuklaerendeVerdachtsdiagnoseText1 { get; set; }
        public string U4BodyAbzuklaerendeVerdachtsdiagnoseText2 { get; set; }
        public string U4BodyAbzuklaerendeVerdachtsdiagnoseText3 { get; set; }
        public string U4BodyAbzuklaerendeVerdachtsdiagnoseText4 { get; set; }
        public bool U4BodyAndereAnomalie { get; set; }
        public bool U4BodyAndererPathBefund { get; set; }
        public bool U4BodyAnomalie { get; set; }
        public bool U4BodyAuffaelligeBlaesse { get; set; }
        public bool U4BodyAuffaelligeKopfform { get; set; }
        public bool U4BodyAufklaerungUeberImpfungenErfolgt { get; set; }
        public string U4BodyBemerkungen { get; set; }
        public string U4BodyBewegung { get; set; }
        public bool U4BodyCyanose { get; set; }
        public bool U4BodyDeformierung { get; set; }
        public bool U4BodyDysplasieOderLuxationszeichen { get; set; }
        public string U4BodyDysplasieOderLuxationszeichenRechtsLinks { get; set; }
        public bool U4BodyDyspnoezeichen { get; set; }
        public bool U4BodyElternUnzufrieden { get; set; }
        public bool U4BodyErnsteVerletzungsfolgen { get; set; }
        public bool U4BodyFehlbildung { get; set; }
        public bool U4BodyFehlhaltOderDeformierung { get; set; }
        public bool U4BodyFehlhaltung { get; set; }
        public bool U4BodyFemoralispulsFehlt { get; set; }
        public bool U4BodyFixierungUndOderBlickverfolgung { get; set; }
        public bool U4BodyFontanelleGeschlOderVorgewoelbt { get; set; }
        public bool U4BodyFrueherkennungsuntersuchung { get; set; }
        public bool U4BodyGesamteindruck { get; set; }
        public string U4BodyGesicherteDiagnose1 { get; set; }
        public string U4BodyGesicherteDiagnose2 { get; set; }
        public string U4BodyGesicherteDiagnose3 { get; set; }
        public string U4BodyGesicherteDiagnose4 { get; set; }
        public string U4BodyGesicherteDiagnoseText1 { get; set; }
        public string U4BodyGesicherteDiagnoseText2 { get; set; }
        public string U4BodyGesicherteDiagnoseText3 { get; set; }
        public string U4BodyGesicherteDiagnoseText4 { get; set; }
        public bool U4BodyGrosseZunge { get; set; }
        public bool U4BodyHaematom { get; set; }
        public bool U4BodyHautveraenderungen { get; set; }
        public bool U4BodyHernie { get; set; }
        public string U4BodyHernieRechtsLinks { get; set; }
        public bool U4BodyHerzaktion { get; set; }
        public bool U4BodyHerzaktionBeschleunigt { get; set; }
        public bool U4BodyHerzaktionUnregelmaessig { get; set; }
        public bool U4BodyHerzaktionVerlangsamt { get; set; }
        public bool U4BodyHerzgeraeusch { get; set; }
        public bool U4BodyHodenhochstand { get; set; }
        public string U4BodyHodenhochstandRechtsLinks { get; set; }
        public string U4BodyHyperHypotonie { get; set; }
        public bool U4BodyImpfungenErfolgt { get; set; }
        public bool U4BodyKeineAltersgemErnaehrung { get; set; }
        public double? U4BodyKoerpergewichtG { get; set; }
        public short? U4BodyKoerperlaengeCm { get; set; }
        public string U4BodyKommentarFrueherkennung { get; set; }
        public string U4BodyKommentarZuElternUnzufrieden { get; set; }
        public bool U4BodyKonstAsymmetrie { get; set; }
        public bool U4BodyKopfbewegungZurSchallquelleFehlt { get; set; }
        public bool U4BodyKopfkontrolle { get; set; }
        public short? U4BodyKopfumfangCm { get; set; }
        public bool U4BodyKrampfanfaelle { get; set; }
        public bool U4BodyLebervergroesserung { get; set; }
        public bool U4BodyMilzvergroesserung { get; set; }
        public bool U4BodyMotilitaetsstoerung { get; set; }
        public System.DateTime U4BodyNaechsterImpftermin { get; set; }
        public bool U4BodyOedem { get; set; }
        public bool U4BodyPathAuskultationsbefund { get; set; }
        public string U4BodyPathologischeSchaedelgroesse { get; set; }
        public string U4BodyPathologischesKoerpergewicht { get; set; }
        public bool U4BodyPigmentanomalie { get; set; }
        public bool U4BodyRachitisFluoridprophylaxe { get; set; }
        public bool U4BodyReaktionAufAkustischenReizFehlt { get; set; }
        public bool U4BodyReaktivesLaechelnFehlt { get; set; }
        public bool U4BodyStridor { get; set; }
        public bool U4BodyStruma { get; set; }
        public bool U4BodyTrinkenSchluckstoerungen { get; set; }
        public string U4BodyVerdachtsdiagnose1 { get; set; }
        public string U4BodyVerdachtsdiagnose2 { get; set; }
        public string U4BodyVerdachtsdiagnose3 { get; set; }
        public string U4BodyVerdachtsdiagnose4 { get; set; }
        public string U4BodyVerdachtsdiagnoseText1 { get; set; }
        public string U4BodyVerdachtsdiagnoseText2 { get; set; }
        public string U4BodyVerdachtsdiagnoseText3 { get; set; }
        public string U4BodyVerdachtsdiagnoseText4 { get; set; }
        public bool U4BodyZusammenfuehrenDerHaendeFehlt { get; set; }
        public bool U4BOUntersuchungsstatusMit { get; set; }
        public bool U4BOUntersuchungsstatusOffen { get; set; }
        public bool U4BOUntersuchungsstatusOhne { get; set; }
    }
}
