using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>AnamneseAllgemein: the general history and risk findings (catalogue A) of the Mutterpass.</summary>
    public class AnamneseAllgemein : ExaminationBO, IHasBackReference
    {
        public bool? AnamneseFamiliaereBelastung { get; set; }
        public string AnamneseAndereFamiliaereBelastung { get; set; }
        public bool? AnamneseFruehereEigeneErkrankung { get; set; }
        public string AnamneseFruehereEigeneErkrankungArt { get; set; }
        public bool? AnamneseBlutungThromboseNeigung { get; set; }
        public bool? AnamneseAllergien { get; set; }
        public string AnamneseAllergienArt { get; set; }
        public bool? AnamneseFruehereBluttransfusion { get; set; }
        public bool? AnamneseBesonderePsychischeBelastung { get; set; }
        public bool? AnamneseBesondereSozialeBelastung { get; set; }
        public bool? AnamneseRhesusInkompatibilitaet { get; set; }
        public bool? AnamneseDiabetesMellitus { get; set; }
        public bool? AnamneseAdipositas { get; set; }
        public bool? AnamneseKleinwuchs { get; set; }
        public bool? AnamneseSkelettanomalie { get; set; }
        public bool? AnamneseSchwangerUnter18Jahre { get; set; }
        public bool? AnamneseSchwangerUeber35Jahre { get; set; }
        public bool? AnamneseVielgebaehrend { get; set; }
        public bool? AnamneseSterilitaetsbehandlung { get; set; }
        public bool? AnamneseFruehgeburt { get; set; }
        public bool? AnamneseMangelgeburt { get; set; }
        public bool? AnamneseZustandUeber2AbortenAbbrueche { get; set; }
        public bool? AnamneseTotesGeschaedigtesKind { get; set; }
        public bool? AnamneseKomplikationEntbindung { get; set; }
        public string AnamneseKomplikationEntbindungText { get; set; }
        public bool? AnamneseKomplikationenPostPartum { get; set; }
        public string AnamneseKomplikationenPostPartumText { get; set; }
        public bool? AnamneseZustandNachSectio { get; set; }
        public bool? AnamneseZustandNachUterusoperation { get; set; }
        public string AnamneseZustandNachUterusoperationText { get; set; }
        public bool? AnamneseRascheSchwangerschaftsfolge { get; set; }
        public bool? AnamneseAndereBesonderheiten { get; set; }
        public string AnamneseAndereBesonderheitenArt { get; set; }
        public bool? AnamneseSchwangerschaftsrisikoInsgesamt { get; set; }

        public bool AnamneseAllgemeinUntersuchungsstatusOffen { get; set; }
        public bool AnamneseAllgemeinUntersuchungsstatusOhne { get; set; }
        public bool AnamneseAllgemeinUntersuchungsstatusMit { get; set; }

        /// <summary>While false, CheckAnamneseAllgemeinForDefaults leaves the status flags as they are.</summary>
        public bool IsCheckActive { get; set; } = true;

        /// <summary>
        /// "Standardwerte": every finding of catalogue A answered no, the texts empty, and the
        /// status "without findings".
        /// </summary>
        public void SetAnamneseAllgemeinDefaults()
        {
            AnamneseFamiliaereBelastung = AnamneseFruehereEigeneErkrankung = AnamneseBlutungThromboseNeigung = false;
            AnamneseAllergien = AnamneseFruehereBluttransfusion = AnamneseBesonderePsychischeBelastung = false;
            AnamneseBesondereSozialeBelastung = AnamneseRhesusInkompatibilitaet = AnamneseDiabetesMellitus = false;
            AnamneseAdipositas = AnamneseKleinwuchs = AnamneseSkelettanomalie = AnamneseSchwangerUnter18Jahre = false;
            AnamneseSchwangerUeber35Jahre = AnamneseVielgebaehrend = AnamneseSterilitaetsbehandlung = false;
            AnamneseFruehgeburt = AnamneseMangelgeburt = AnamneseZustandUeber2AbortenAbbrueche = false;
            AnamneseTotesGeschaedigtesKind = AnamneseKomplikationEntbindung = AnamneseKomplikationenPostPartum = false;
            AnamneseZustandNachSectio = AnamneseZustandNachUterusoperation = AnamneseRascheSchwangerschaftsfolge = false;
            AnamneseAndereBesonderheiten = AnamneseSchwangerschaftsrisikoInsgesamt = false;
            AnamneseAndereFamiliaereBelastung = AnamneseFruehereEigeneErkrankungArt = AnamneseAllergienArt = String.Empty;
            AnamneseKomplikationEntbindungText = AnamneseKomplikationenPostPartumText = String.Empty;
            AnamneseZustandNachUterusoperationText = AnamneseAndereBesonderheitenArt = String.Empty;
            SetAnamneseAllgemeinUntersuchungsstatus(false, true, false);
            // An empty name tells the bindings that every property changed.
            NotifyChanged(String.Empty);
        }

        /// <summary>
        /// Sets the examination status from the answers: any finding answered yes gives "with
        /// findings", answers that are all no give "without findings", no answer leaves it open.
        /// </summary>
        public void CheckAnamneseAllgemeinForDefaults()
        {
            if (!IsCheckActive) return;
            int checksDone = 0;
            bool anyFinding = false;
            if (AnamneseFamiliaereBelastung.HasValue)
            {
                checksDone++;
                if (AnamneseFamiliaereBelastung.Value) anyFinding = true;
            }
            if (AnamneseFruehereEigeneErkrankung.HasValue)
            {
                checksDone++;
                if (AnamneseFruehereEigeneErkrankung.Value) anyFinding = true;
            }
            if (AnamneseBlutungThromboseNeigung.HasValue)
            {
                checksDone++;
                if (AnamneseBlutungThromboseNeigung.Value) anyFinding = true;
            }
            if (AnamneseAllergien.HasValue)
            {
                checksDone++;
                if (AnamneseAllergien.Value) anyFinding = true;
            }
            if (AnamneseFruehereBluttransfusion.HasValue)
            {
                checksDone++;
                if (AnamneseFruehereBluttransfusion.Value) anyFinding = true;
            }
            if (AnamneseBesonderePsychischeBelastung.HasValue)
            {
                checksDone++;
                if (AnamneseBesonderePsychischeBelastung.Value) anyFinding = true;
            }
            if (AnamneseBesondereSozialeBelastung.HasValue)
            {
                checksDone++;
                if (AnamneseBesondereSozialeBelastung.Value) anyFinding = true;
            }
            if (AnamneseRhesusInkompatibilitaet.HasValue)
            {
                checksDone++;
                if (AnamneseRhesusInkompatibilitaet.Value) anyFinding = true;
            }
            if (AnamneseDiabetesMellitus.HasValue)
            {
                checksDone++;
                if (AnamneseDiabetesMellitus.Value) anyFinding = true;
            }
            if (AnamneseAdipositas.HasValue)
            {
                checksDone++;
                if (AnamneseAdipositas.Value) anyFinding = true;
            }
            if (AnamneseKleinwuchs.HasValue)
            {
                checksDone++;
                if (AnamneseKleinwuchs.Value) anyFinding = true;
            }
            if (AnamneseSkelettanomalie.HasValue)
            {
                checksDone++;
                if (AnamneseSkelettanomalie.Value) anyFinding = true;
            }
            if (AnamneseSchwangerUnter18Jahre.HasValue)
            {
                checksDone++;
                if (AnamneseSchwangerUnter18Jahre.Value) anyFinding = true;
            }
            if (AnamneseSchwangerUeber35Jahre.HasValue)
            {
                checksDone++;
                if (AnamneseSchwangerUeber35Jahre.Value) anyFinding = true;
            }
            if (AnamneseVielgebaehrend.HasValue)
            {
                checksDone++;
                if (AnamneseVielgebaehrend.Value) anyFinding = true;
            }
            if (AnamneseSterilitaetsbehandlung.HasValue)
            {
                checksDone++;
                if (AnamneseSterilitaetsbehandlung.Value) anyFinding = true;
            }
            if (AnamneseFruehgeburt.HasValue)
            {
                checksDone++;
                if (AnamneseFruehgeburt.Value) anyFinding = true;
            }
            if (AnamneseMangelgeburt.HasValue)
            {
                checksDone++;
                if (AnamneseMangelgeburt.Value) anyFinding = true;
            }
            if (AnamneseZustandUeber2AbortenAbbrueche.HasValue)
            {
                checksDone++;
                if (AnamneseZustandUeber2AbortenAbbrueche.Value) anyFinding = true;
            }
            if (AnamneseTotesGeschaedigtesKind.HasValue)
            {
                checksDone++;
                if (AnamneseTotesGeschaedigtesKind.Value) anyFinding = true;
            }
            if (AnamneseKomplikationEntbindung.HasValue)
            {
                checksDone++;
                if (AnamneseKomplikationEntbindung.Value) anyFinding = true;
            }
            if (AnamneseKomplikationenPostPartum.HasValue)
            {
                checksDone++;
                if (AnamneseKomplikationenPostPartum.Value) anyFinding = true;
            }
            if (AnamneseZustandNachSectio.HasValue)
            {
                checksDone++;
                if (AnamneseZustandNachSectio.Value) anyFinding = true;
            }
            if (AnamneseZustandNachUterusoperation.HasValue)
            {
                checksDone++;
                if (AnamneseZustandNachUterusoperation.Value) anyFinding = true;
            }
            if (AnamneseRascheSchwangerschaftsfolge.HasValue)
            {
                checksDone++;
                if (AnamneseRascheSchwangerschaftsfolge.Value) anyFinding = true;
            }
            if (AnamneseAndereBesonderheiten.HasValue)
            {
                checksDone++;
                if (AnamneseAndereBesonderheiten.Value) anyFinding = true;
            }
            if (AnamneseSchwangerschaftsrisikoInsgesamt.HasValue)
            {
                checksDone++;
                if (AnamneseSchwangerschaftsrisikoInsgesamt.Value) anyFinding = true;
            }
            if (anyFinding) SetAnamneseAllgemeinUntersuchungsstatus(false, false, true);
            else if (checksDone > 0) SetAnamneseAllgemeinUntersuchungsstatus(false, true, false);
            else SetAnamneseAllgemeinUntersuchungsstatusOffen();
        }

        public void SetAnamneseAllgemeinUntersuchungsstatusOffen()
        {
            SetAnamneseAllgemeinUntersuchungsstatus(true, false, false);
        }

        private void SetAnamneseAllgemeinUntersuchungsstatus(bool offen, bool ohne, bool mit)
        {
            AnamneseAllgemeinUntersuchungsstatusOffen = offen;
            AnamneseAllgemeinUntersuchungsstatusOhne = ohne;
            AnamneseAllgemeinUntersuchungsstatusMit = mit;
        }

        private MutterpassDocument _MutterpassBOInstanz = null;

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
    }

    /// <summary>SerologieAntikoerper: the antibody screening test (result, titre) of the Mutterpass.</summary>
    public class SerologieAntikoerper : ExaminationBO, IHasBackReference
    {
        public string AkSuchtestErgebnis { get; set; }
        public short? AkSuchtestTiter { get; set; }
        public string AkSuchtestTiterkommentar { get; set; }
        public string AkSuchtestProtokollNr { get; set; }

        private MutterpassDocument _MutterpassBOInstanz = null;

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
    }

    /// <summary>SerologieVarizella: the varicella serology (result, IgA/IgG/IgM with comments) of the Mutterpass.</summary>
    public class SerologieVarizella : ExaminationBO, IHasBackReference
    {
        public string VarizellaErgebnis { get; set; }
        public string VarizellaIga { get; set; }
        public string VarizellaKommentarIga { get; set; }
        public string VarizellaIgg { get; set; }
        public string VarizellaKommentarIgg { get; set; }
        public string VarizellaIgm { get; set; }
        public string VarizellaKommentarIgm { get; set; }
        public string VarizellaProtokollNr { get; set; }

        private MutterpassDocument _MutterpassBOInstanz = null;

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
    }

    /// <summary>EpikriseWochenbettMutter: the puerperium findings of the mother (epicrisis).</summary>
    public class EpikriseWochenbettMutter : ExaminationBO, IHasBackReference
    {
        public bool? WochenbettNormal { get; set; }
        public bool? WochenbettGynBefundNormal { get; set; }
        public double? WochenbettHb { get; set; }
        public short? WochenbettRrSystolisch { get; set; }
        public short? WochenbettRrDiastolisch { get; set; }
        public bool? WochenbettAntiDProphylaxe { get; set; }
        public string WochenbettBesonderheiten { get; set; }

        public bool WochenbettBOUntersuchungsstatusOffen { get; set; }
        public bool WochenbettBOUntersuchungsstatusOhne { get; set; }
        public bool WochenbettBOUntersuchungsstatusMit { get; set; }

        /// <summary>
        /// Sets the examination status from the answers: any finding answered yes gives "with
        /// findings", answers that are all no give "without findings", no answer leaves it open.
        /// </summary>
        public void CheckWochenbettBOForDefaults()
        {
            int checksDone = 0;
            bool anyFinding = false;

            if (anyFinding) SetWochenbettBOUntersuchungsstatus(false, false, true);
            else if (checksDone > 0) SetWochenbettBOUntersuchungsstatus(false, true, false);
            else SetWochenbettBOUntersuchungsstatusOffen();
        }

        /// <summary>
        /// "Standardwerte": puerperium and gynaecological finding normal, no notes, today's date if
        /// none is set, and the status "without findings".
        /// </summary>
        public void SetWochenbettBODefaults()
        {
            if (Date == null) Date = DateTime.Today;
            WochenbettNormal = true;
            WochenbettGynBefundNormal = true;
            WochenbettBesonderheiten = String.Empty;
            SetWochenbettBOUntersuchungsstatus(false, true, false);
            NotifyChanged(String.Empty);
        }

        public void SetWochenbettBOUntersuchungsstatusOffen()
        {
            SetWochenbettBOUntersuchungsstatus(true, false, false);
        }

        private void SetWochenbettBOUntersuchungsstatus(bool offen, bool ohne, bool mit)
        {
            WochenbettBOUntersuchungsstatusOffen = offen;
            WochenbettBOUntersuchungsstatusOhne = ohne;
            WochenbettBOUntersuchungsstatusMit = mit;
        }

        private MutterpassDocument _MutterpassBOInstanz = null;

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
    }

    /// <summary>EpikriseGeburtMutter: the birth data of the mother (epicrisis): pregnancy week at birth, delivery elsewhere.</summary>
    public class EpikriseGeburtMutter : ExaminationBO, IHasBackReference
    {
        public short? GeburtSswWochen { get; set; }
        public short? GeburtSswTage { get; set; }
        public bool? GeburtExternEntbunden { get; set; }

        /// <summary>The pregnancy week at birth in days (weeks * 7 + days), as the CDA holds it.</summary>
        public int? GetGeburtSswCdaValue()
        {
            if (GeburtSswWochen != null && GeburtSswTage != null)
                return GeburtSswWochen * 7 + GeburtSswTage;
            if (GeburtSswWochen != null)
                return GeburtSswWochen * 7;
            return GeburtSswTage;
        }

        private MutterpassDocument _MutterpassBOInstanz = null;

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
    }

    /// <summary>EpikriseGeburtKind: the birth data of a child (epicrisis).</summary>
    public class EpikriseGeburtKind : ExaminationBO, IHasBackReference
    {
        public string GeburtKinderVorname { get; set; }
        public string GeburtKinderName { get; set; }
        public DateTime? GeburtKinderGeburtsdatum { get; set; }
        public string GeburtKinderGeschlecht { get; set; }
        public bool? GeburtKinderLebendgeburt { get; set; }
        public string GeburtKinderGeburtsmodus { get; set; }
        public string GeburtKinderKindslage { get; set; }
        public double? GeburtKinderGewicht { get; set; }
        public double? GeburtKinderLaenge { get; set; }
        public double? GeburtKinderKopfumfang { get; set; }
        public short? GeburtKinderApgarZahl5 { get; set; }
        public short? GeburtKinderApgarZahl10 { get; set; }
        public double? GeburtKinderPhWertNabelarterie { get; set; }
        public double? GeburtKinderBe { get; set; }
        public bool? GeburtKinderAuffaelligeFehlbildung { get; set; }
        public string GeburtKinderBesonderheiten { get; set; }

        /// <summary>"Standardwerte": a live birth without conspicuous malformation and no notes.</summary>
        public void SetGeburtKinderBODefaults()
        {
            GeburtKinderLebendgeburt = true;
            GeburtKinderAuffaelligeFehlbildung = false;
            GeburtKinderBesonderheiten = String.Empty;
            NotifyChanged(String.Empty);
        }

        private MutterpassDocument _MutterpassBOInstanz = null;

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
    }

    /// <summary>EpikriseWochenbettKind: the puerperium data of a child (epicrisis).</summary>
    public class EpikriseWochenbettKind : ExaminationBO, IHasBackReference
    {
        public string WochenbettKinderVorname { get; set; }
        public string WochenbettKinderName { get; set; }
        public DateTime? WochenbettKinderGeburtsdatum { get; set; }
        public string WochenbettKinderGeschlecht { get; set; }
        public string WochenbettKinderBlutgruppe { get; set; }
        public string WochenbettKinderRhesusFaktor { get; set; }
        public string WochenbettKinderDirekterCoombstest { get; set; }
        public DateTime? WochenbettKinderUnauffaelligEntlassen { get; set; }
        public DateTime? WochenbettKinderVerlegtAm { get; set; }
        public DateTime? WochenbettKinderVerstorbenAm { get; set; }

        private MutterpassDocument _MutterpassBOInstanz = null;

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
    }
}
