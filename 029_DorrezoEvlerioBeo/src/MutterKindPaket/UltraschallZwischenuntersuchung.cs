using System;


namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// UltraschallZwischenuntersuchung: an ultrasound examination of the Mutterpass between the
    /// three screenings (pregnancy week, findings, the biometry values in up to three series).
    /// </summary>
    public class UltraschallZwischenuntersuchung : ExaminationBO, IHasBackReference
    {
        private MutterpassDocument _MutterpassBOInstanz = null;

        public UltraschallZwischenuntersuchung()
        {
            // As in the screenings, the display unit starts in centimetres.
            ZwischenuntersuchungInCm = true;
        }

        public short? ZwischenuntersuchungSsw { get; set; }
        public short? ZwischenuntersuchungSswCorrectedWeeks { get; set; }
        public short? ZwischenuntersuchungSswCorrectedDays { get; set; }
        public bool? ZwischenuntersuchungEinling { get; set; }
        public string ZwischenuntersuchungKindslage { get; set; }
        public bool? ZwischenuntersuchungLebenszeichen { get; set; }
        public string ZwischenuntersuchungPlazentalokation { get; set; }
        public string ZwischenuntersuchungPlazentalokationKommentar { get; set; }
        public string ZwischenuntersuchungZeitgerechteEntwicklung { get; set; }
        public bool? ZwischenuntersuchungFruchtwassermenge { get; set; }
        public bool? ZwischenuntersuchungFetalerStrukturen { get; set; }
        public bool? ZwischenuntersuchungKoerperlicheEntwicklung { get; set; }
        public bool? ZwischenuntersuchungKoerperumriss { get; set; }
        public bool? ZwischenuntersuchungHerztaetigkeit { get; set; }
        public bool? ZwischenuntersuchungBewegung { get; set; }
        public bool? ZwischenuntersuchungKonsiliaruntersuchungVeranlasst { get; set; }
        public double? ZwischenuntersuchungBpd1 { get; set; }
        public double? ZwischenuntersuchungBpd2 { get; set; }
        public double? ZwischenuntersuchungBpd3 { get; set; }
        public double? ZwischenuntersuchungFod1 { get; set; }
        public double? ZwischenuntersuchungFod2 { get; set; }
        public double? ZwischenuntersuchungFod3 { get; set; }
        public double? ZwischenuntersuchungKu1 { get; set; }
        public double? ZwischenuntersuchungKu2 { get; set; }
        public double? ZwischenuntersuchungKu3 { get; set; }
        public double? ZwischenuntersuchungAtd1 { get; set; }
        public double? ZwischenuntersuchungAtd2 { get; set; }
        public double? ZwischenuntersuchungAtd3 { get; set; }
        public double? ZwischenuntersuchungApd1 { get; set; }
        public double? ZwischenuntersuchungApd2 { get; set; }
        public double? ZwischenuntersuchungApd3 { get; set; }
        public double? ZwischenuntersuchungAu1 { get; set; }
        public double? ZwischenuntersuchungAu2 { get; set; }
        public double? ZwischenuntersuchungAu3 { get; set; }
        public double? ZwischenuntersuchungFl1 { get; set; }
        public double? ZwischenuntersuchungFl2 { get; set; }
        public double? ZwischenuntersuchungFl3 { get; set; }
        public double? ZwischenuntersuchungHl1 { get; set; }
        public double? ZwischenuntersuchungHl2 { get; set; }
        public double? ZwischenuntersuchungHl3 { get; set; }
        public string ZwischenuntersuchungBemerkung { get; set; }
        public bool ZwischenuntersuchungInCm { get; set; }

        /// <summary>The corrected pregnancy week in days (weeks * 7 + days), as the CDA holds it.</summary>
        public int? GetZwischenuntersuchungSswCorrectedForCda()
        {
            if (ZwischenuntersuchungSswCorrectedWeeks != null && ZwischenuntersuchungSswCorrectedDays != null)
                return ZwischenuntersuchungSswCorrectedWeeks * 7 + ZwischenuntersuchungSswCorrectedDays;
            if (ZwischenuntersuchungSswCorrectedWeeks != null)
                return ZwischenuntersuchungSswCorrectedWeeks * 7;
            return ZwischenuntersuchungSswCorrectedDays;
        }

        /// <summary>Splits the corrected pregnancy week read from the CDA (days) into weeks and days; null leaves both.</summary>
        public void SetZwischenuntersuchungSswCorrectedFromCda(decimal? v)
        {
            if (v.HasValue)
            {
                ZwischenuntersuchungSswCorrectedWeeks = (short?)TerminUtil.CalculateWeeks(v);
                ZwischenuntersuchungSswCorrectedDays = (short?)TerminUtil.CalculateRemainingDays(v);
            }
        }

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
