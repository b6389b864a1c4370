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

        /// <summary>The millimetre flag: the negation of ZwischenuntersuchungInCm.</summary>
        public bool ZwischenuntersuchungInMm
        {
            get { return !ZwischenuntersuchungInCm; }
            set { ZwischenuntersuchungInCm = !value; }
        }

        /// <summary>
        /// "Standardwerte", as for the screenings: today's date if none is set, one foetus with
        /// signs of life, no abnormal finding, the texts and first measurements empty.
        /// </summary>
        public void SetUltraschallZwischenuntersuchungBODefaults()
        {
            if (Date == null) Date = DateTime.Today;
            ZwischenuntersuchungSswCorrectedWeeks = ZwischenuntersuchungSswCorrectedDays = null;
            ZwischenuntersuchungEinling = ZwischenuntersuchungLebenszeichen = true;
            ZwischenuntersuchungPlazentalokation = ZwischenuntersuchungPlazentalokationKommentar = String.Empty;
            ZwischenuntersuchungZeitgerechteEntwicklung = String.Empty;
            ZwischenuntersuchungFruchtwassermenge = ZwischenuntersuchungKoerperlicheEntwicklung = ZwischenuntersuchungKoerperumriss = false;
            ZwischenuntersuchungFetalerStrukturen = ZwischenuntersuchungHerztaetigkeit = ZwischenuntersuchungBewegung = false;
            ZwischenuntersuchungKonsiliaruntersuchungVeranlasst = false;
            ZwischenuntersuchungBpd1 = ZwischenuntersuchungFod1 = ZwischenuntersuchungKu1 = ZwischenuntersuchungAtd1 = null;
            ZwischenuntersuchungApd1 = ZwischenuntersuchungAu1 = ZwischenuntersuchungFl1 = ZwischenuntersuchungHl1 = null;
            // An empty name tells the bindings that every property changed.
            NotifyChanged(String.Empty);
        }

        /// <summary>The pregnancy week (the day count over 7) as the x axis of the growth charts; 0 without a day count.</summary>
        public float SswForNormkurve
        {
            get { return ZwischenuntersuchungSsw.HasValue ? ZwischenuntersuchungSsw.Value / 7f : 0; }
        }

        /// <summary>A measurement in millimetres: the values hold the unit the form shows.</summary>
        private double? InMillimetres(double? value)
        {
            return ZwischenuntersuchungInCm ? value * 10 : value;
        }

        public bool Bpd_1_ValueOutOfRange() { return ValueOutOfRange(ZwischenuntersuchungBpd1, 120); }
        public bool Bpd_2_ValueOutOfRange() { return ValueOutOfRange(ZwischenuntersuchungBpd2, 120); }
        public bool Bpd_3_ValueOutOfRange() { return ValueOutOfRange(ZwischenuntersuchungBpd3, 120); }
        public bool Atd_1_ValueOutOfRange() { return ValueOutOfRange(ZwischenuntersuchungAtd1, 130); }
        public bool Atd_2_ValueOutOfRange() { return ValueOutOfRange(ZwischenuntersuchungAtd2, 130); }
        public bool Atd_3_ValueOutOfRange() { return ValueOutOfRange(ZwischenuntersuchungAtd3, 130); }

        /// <summary>Chart points {week, millimetres + offSet}; {0, offSet} without a value.</summary>
        public float[] GetBpd_1_Value(float offSet) { return ChartPoint(ZwischenuntersuchungBpd1, offSet); }
        public float[] GetBpd_2_Value(float offSet) { return ChartPoint(ZwischenuntersuchungBpd2, offSet); }
        public float[] GetBpd_3_Value(float offSet) { return ChartPoint(ZwischenuntersuchungBpd3, offSet); }
        public float[] GetAtd_1_Value(float offSet) { return ChartPoint(ZwischenuntersuchungAtd1, offSet); }
        public float[] GetAtd_2_Value(float offSet) { return ChartPoint(ZwischenuntersuchungAtd2, offSet); }
        public float[] GetAtd_3_Value(float offSet) { return ChartPoint(ZwischenuntersuchungAtd3, offSet); }

        private float[] ChartPoint(double? value, float offSet)
        {
            return new float[] { value.HasValue ? SswForNormkurve : 0, Convert.ToSingle(InMillimetres(value)) + offSet };
        }

        /// <summary>
        /// As for the screenings: a value is out of the chart when the week lies outside 8 to 34
        /// or the millimetres outside 1 to the upper bound (BPD 120, ATD 130).
        /// </summary>
        private bool ValueOutOfRange(double? value, double upperMillimetres)
        {
            double? mm = InMillimetres(value);
            return mm.HasValue && (SswForNormkurve < 8 || SswForNormkurve > 34 || mm < 1 || mm > upperMillimetres);
        }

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
