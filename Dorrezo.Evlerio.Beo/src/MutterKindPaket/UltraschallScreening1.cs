/*
 * Holds the first ultrasound screening of a maternity record and derives a status from the entered
 * data. Every fetal length measurement is stored in millimetres, and the unit flag only decides
 * whether the properties read and write them in centimetres or millimetres. Most setters raise a
 * change notification and then call CheckUltraschallS1BOForDefaults. That method compares the
 * findings with their default answers and sets exactly one of the three status flags: open,
 * without findings or with findings. The gestational week comes either from the corrected weeks
 * and days or from the last-period date of the linked MutterpassDocument. It feeds the norm-curve
 * points and the plausibility checks of the Bpd and Ssl values.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary> 
    /// UltraschallScreening1
    /// </summary> 
    public class UltraschallScreening1 : ExaminationBO, IHasBackReference
    {
        /// <summary>
        /// The corrected weeks and days are entered separately, and either one may be null.
        /// GetScreening1SswCorrectedForCda combines them into a single day count.
        /// </summary>
        private short? _Screening1SswCorrectedWeeks = null;
        private short? _Screening1SswCorrectedDays = null;
        private bool? _Screening1IntrauterinerSitz = null;
        private bool? _Screening1EmbryoDarstellbar = null;
        private bool? _Screening1Herzaktion = null;
        private bool? _Screening1Mehrlinge = null;
        private bool? _Screening1Monochronial = null;
        private bool? _Screening1Auffaelligkeiten = null;
        private string _Screening1AuffaelligkeitenOedem = null;
        private string _Screening1ZeitgerechteEntwicklung = null;
        private bool? _Screening1KonsiliaruntersuchungVeranlasst = null;
        /// <summary>
        /// These backing fields always hold millimetres, whatever unit is currently selected. Index
        /// 1 is the first fetus, and indexes 2 and 3 are further fetuses, which are only kept while
        /// Screening1Mehrlinge is true.
        /// </summary>
        private double? _Screening1Fs1 = null;
        private double? _Screening1Ssl1 = null;
        private double? _Screening1Bpd1 = null;
        private double? _Screening1Fs2 = null;
        private double? _Screening1Ssl2 = null;
        private double? _Screening1Bpd2 = null;
        private double? _Screening1Fs3 = null;
        private double? _Screening1Ssl3 = null;
        private double? _Screening1Bpd3 = null;
        private string _Screening1Bemerkung = null;

        /// <summary>
        /// Only the three Set…Untersuchungsstatus methods assign these flags together, so after one
        /// of those calls exactly one flag is true. Before the first call, all three are false.
        /// </summary>
        private bool _UltraschallS1UntersuchungsstatusOffen = false;
        private bool _UltraschallS1UntersuchungsstatusOhne = false;
        private bool _UltraschallS1UntersuchungsstatusMit = false;

        /// <summary>
        /// This is the back reference to the owning document. It is needed for the last-period date
        /// in Screening1Ssw and for the overview notification sent by the oedema setter. It may be
        /// null, and every use checks for that.
        /// </summary>
        private MutterpassDocument _MutterpassBOInstanz = null;

        //Speicher für die aktuelle Diagrammeinheit
        private bool _Screening1InCm = true;

        /// <summary>
        /// The unit is set through the property instead of only the field initialiser, so the unit
        /// and measurement notifications fire once at construction.
        /// </summary>
        public UltraschallScreening1() : base()
        {
            Screening1InCm = true;
        }

        /// <summary>
        /// Liefert den Wert der für die Normkurve berechneten SSW
        /// Format Dezimalzahl, Tage dezimal->267 Tage 38SSW + 1Tag = 38,142857
        /// einziger Unterschied hier->korrigierte SSW <> SSW
        /// </summary>
        public float SswForNormkurve
        {
            // The result is in weeks with a fraction, and a corrected value takes priority over
            // the calculated one. For example, corrected 12 weeks and 3 days gives 87 / 7 ≈ 12.43.
            get
            {
                // Only one of the two corrected parts needs to be set for the corrected value to
                // be used. Weeks only, for example 12, gives 84 days, which is exactly 12.0.
                if (this.Screening1SswCorrectedWeeks != null || this.Screening1SswCorrectedDays != null)
                {
                    return Convert.ToSingle(this.GetScreening1SswCorrectedForCda() / 7f);
                }
                else
                {
                    // Screening1Ssw is a day count. Without a back reference, a last-period date
                    // or an examination date, it is 0, so the curve position becomes 0.
                    return Convert.ToSingle(this.Screening1Ssw / 7f);
                }
            }
        }

        public bool? Screening1IntrauterinerSitz
        {
            get { return _Screening1IntrauterinerSitz; }
            set
            {
                _Screening1IntrauterinerSitz = value;
                NotifyChanged("Screening1IntrauterinerSitz");
                // Every edit of a finding re-evaluates the status. Setting a value that differs
                // from its default therefore switches the examination to "with findings"
                // immediately.
                CheckUltraschallS1BOForDefaults();
            }
        }

        public bool? Screening1EmbryoDarstellbar
        {
            get { return _Screening1EmbryoDarstellbar; }
            set
            {
                _Screening1EmbryoDarstellbar = value;
                NotifyChanged("Screening1EmbryoDarstellbar");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public bool? Screening1Herzaktion
        {
            get { return _Screening1Herzaktion; }
            set
            {
                _Screening1Herzaktion = value;
                NotifyChanged("Screening1Herzaktion");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public bool? Screening1Mehrlinge
        {
            get { return _Screening1Mehrlinge; }
            set
            {
                _Screening1Mehrlinge = value;
                NotifyChanged("Screening1Mehrlinge");
                // Null and false are treated the same. Without multiples, the values of fetuses 2
                // and 3 and the chorionicity answer must not remain stored.
                if ((_Screening1Mehrlinge == null) ||
                    (_Screening1Mehrlinge.HasValue && _Screening1Mehrlinge.Value == false))
                {
                    // These assignments go through the scaling setters. A null value stays null
                    // after multiplying by 10, so each field is cleared and notifies its
                    // listeners.
                    Screening1Bpd2 = null;
                    Screening1Bpd3 = null;
                    Screening1Fs2 = null;
                    Screening1Fs3 = null;
                    Screening1Ssl2 = null;
                    Screening1Ssl3 = null;
                    Screening1Monochronial = null;
                };
                CheckUltraschallS1BOForDefaults();
            }
        }

        public bool? Screening1Monochronial
        {
            get { return _Screening1Monochronial; }
            set
            {
                _Screening1Monochronial = value;
                NotifyChanged("Screening1Monochronial");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public bool? Screening1Auffaelligkeiten
        {
            get { return _Screening1Auffaelligkeiten; }
            set
            {
                _Screening1Auffaelligkeiten = value;

                // The oedema text depends on the findings flag. It is cleared before the flag's
                // own notification, so listeners never see a stale text next to "no findings".
                if (value == null || (value.HasValue && value.Value == false))
                {
                    Screening1AuffaelligkeitenOedem = null;
                }
                NotifyChanged("Screening1Auffaelligkeiten");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public string Screening1AuffaelligkeitenOedem
        {
            get { return _Screening1AuffaelligkeitenOedem; }
            set
            {
                _Screening1AuffaelligkeitenOedem = value;
                NotifyChanged("Screening1AuffaelligkeitenOedem");
                // The oedema text does not affect the status. It only tells the owning document to
                // refresh its nuchal overview entry, if a document is attached.
                if (_MutterpassBOInstanz != null)
                    _MutterpassBOInstanz.NotifyChanged("UebersichtNackentransparenz");                
            }
        }

        public string Screening1ZeitgerechteEntwicklung
        {
            get { return _Screening1ZeitgerechteEntwicklung; }
            set
            {
                _Screening1ZeitgerechteEntwicklung = value;
                NotifyChanged("Screening1ZeitgerechteEntwicklung");
                // Whether this text counts toward the status depends on its exact value. See the
                // SR.Attribute_Yes comparison in CheckUltraschallS1BOForDefaults.
                CheckUltraschallS1BOForDefaults();
            }
        }

        public bool? Screening1KonsiliaruntersuchungVeranlasst
        {
            get { return _Screening1KonsiliaruntersuchungVeranlasst; }
            set
            {
                _Screening1KonsiliaruntersuchungVeranlasst = value;
                NotifyChanged("Screening1KonsiliaruntersuchungVeranlasst");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public bool Screening1InCm
        {
            get { return _Screening1InCm; }
            set
            {
                // Changing the unit does not touch the stored millimetre values; it only changes
                // how getters and setters scale them. Listeners of Screening1InMm and of the
                // measurement properties whose displayed value has just changed are notified too.
                _Screening1InCm = value;
                NotifyChanged("Screening1InCm");
                NotifyChanged("Screening1InMm");
                NotifyChanged("Screening1Fs1");
                NotifyChanged("Screening1Ssl1");
                NotifyChanged("Screening1Bpd1");
                NotifyChanged("Screening1Fs2");
                NotifyChanged("Screening1Ssl2");
                NotifyChanged("Screening1Bpd2");
                NotifyChanged("Screening1Fs3");
                NotifyChanged("Screening1Ssl3");
                NotifyChanged("Screening1Bpd3");
            }
        }

        public bool Screening1InMm
        {
            get { return !_Screening1InCm; }
            set
            {
                // Screening1InMm is the inverse view of the same flag, so it is set through
                // Screening1InCm, which notifies both flags and the measurements.
                Screening1InCm = !value;
            }
        }

        public double? Screening1Fs1
        {
            // Stored millimetres are divided by 10 when cm is selected. For example, 45 stored
            // returns 4.5 in cm mode and 45 in mm mode.
            get { return _Screening1InCm ? _Screening1Fs1 / 10 : _Screening1Fs1; }
            set
            {
                // Input is scaled into millimetres. A cm entry of 4.5 is stored as 45.0, so
                // switching units later shows the same length without any conversion.
                _Screening1Fs1 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Fs1");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public double? Screening1Ssl1
        {
            get { return _Screening1InCm ? _Screening1Ssl1 / 10 : _Screening1Ssl1; }
            set
            {
                _Screening1Ssl1 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Ssl1");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public double? Screening1Bpd1
        {
            get { return _Screening1InCm ? _Screening1Bpd1 / 10 : _Screening1Bpd1; }
            set
            {
                _Screening1Bpd1 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Bpd1");
                CheckUltraschallS1BOForDefaults();
            }
        }

        public double? Screening1Fs2
        {
            get { return _Screening1InCm ? _Screening1Fs2 / 10 : _Screening1Fs2; }
            set
            {
                // Unlike the setters for the first fetus, the setters for fetuses 2 and 3 only
                // notify. They do not re-evaluate the examination status.
                _Screening1Fs2 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Fs2");
            }
        }

        public double? Screening1Ssl2
        {
            get { return _Screening1InCm ? _Screening1Ssl2 / 10 : _Screening1Ssl2; }
            set
            {
                _Screening1Ssl2 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Ssl2");
            }
        }

        public double? Screening1Bpd2
        {
            get { return _Screening1InCm ? _Screening1Bpd2 / 10 : _Screening1Bpd2; }
            set
            {
                _Screening1Bpd2 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Bpd2");
            }
        }

        public double? Screening1Fs3
        {
            get { return _Screening1InCm ? _Screening1Fs3 / 10 : _Screening1Fs3; }
            set
            {
                _Screening1Fs3 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Fs3");
            }
        }

        public double? Screening1Ssl3
        {
            get { return _Screening1InCm ? _Screening1Ssl3 / 10 : _Screening1Ssl3; }
            set
            {
                _Screening1Ssl3 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Ssl3");
            }
        }

        public double? Screening1Bpd3
        {
            get { return _Screening1InCm ? _Screening1Bpd3 / 10 : _Screening1Bpd3; }
            set
            {
                _Screening1Bpd3 = _Screening1InCm ? value * 10 : value;
                NotifyChanged("Screening1Bpd3");
            }
        }

        public string Screening1Bemerkung
        {
            get { return _Screening1Bemerkung; }
            set
            {
                _Screening1Bemerkung = value;
                NotifyChanged("Screening1Bemerkung");
                CheckUltraschallS1BOForDefaults();
            }
        }

        #region INTERFACE CONSTANTS!

        /// <summary>
        /// Ist die Untersuchung noch nicht durchgeführt worden?
        /// Auf die Frage, ob noch weiterverarbeitet wird!
        /// </summary>
        public bool UltraschallS1BOUntersuchungsstatusOffen
        {
            // The status flags are plain stored values. Which one is true is decided by the
            // SetUltraschallS1BOUntersuchungsstatus… methods further below.
            get { return _UltraschallS1UntersuchungsstatusOffen; }
            set
            {
                this._UltraschallS1UntersuchungsstatusOffen = value;
                NotifyChanged("UltraschallS1BOUntersuchungsstatusOffen");
            }
        }

        /// <summary>
        /// Ist die Untersuchung durchgeführt worden oder soll nicht im
        /// Mutterpass dargestellt werden?
        /// </summary>
        public bool UltraschallS1BOUntersuchungsstatusOhne
        {
            get { return _UltraschallS1UntersuchungsstatusOhne; }
            set
            {
                this._UltraschallS1UntersuchungsstatusOhne = value;
                NotifyChanged("UltraschallS1BOUntersuchungsstatusOhne");
            }
        }

        /// <summary>
        /// Ist die Untersuchung in doc0011 abgeschlossen?
        /// </summary>
        public bool UltraschallS1BOUntersuchungsstatusMit
        {
            get { return _UltraschallS1UntersuchungsstatusMit; }
            set
            {
                this._UltraschallS1UntersuchungsstatusMit = value;
                NotifyChanged("UltraschallS1BOUntersuchungsstatusMit");
            }
        }

        #endregion

        #region Bar-Properties

        // -------------------------------------------------
        // BAR-PROPERTIES
        // KEINE SPEICHERUNG in der BAR
        // -------------------------------------------------

        /// <summary>
        /// Format: 12 ssw = 84 Tage
        /// </summary>
        public short? Screening1Ssw
        {
            get
            {
                // The week count needs the owning document, its date-determination part with a
                // last-period date, and this examination's own Date. If any of them is missing,
                // the result is 0 and never null.
                if (GetBackReference() != null)
                {
                    if (GetBackReference().TerminbestimmungInstance != null)
                    {
                        if (GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.HasValue && this.Date.HasValue)
                        {
                            // The difference between the last period and the examination date is
                            // converted to short. As the format note says, the value is counted in
                            // days.
                            return Convert.ToInt16(TerminUtil.CalculateSSW(GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.Value, this.Date.Value));
                        }
                    }
                }

                return 0;
            }
        }

        /// <summary>
        /// Liefert Screening1Ssw als string in Format 12/10
        /// </summary>
        /// <returns></returns>
        public string Screening1SswAsString
        {
            get
            {
                if (this.Date != null)
                {
                    string ssw = "0";
                    string sTage = "0";

                    //Format der SSW Berechnung muss immer gleich sein
                    if (Screening1Ssw != null)
                    {
                        // The day count is split into weeks by integer division, for example 87 /
                        // 7 = 12. The remainder comes from TerminUtil, so this string uses the
                        // same week/day format as the other calculations.
                        ssw = Convert.ToString(Screening1Ssw / 7);
                        sTage = Convert.ToString(TerminUtil.CalculateRemainingDays((int)Screening1Ssw.Value));
                    }

                    return ssw + "/" + sTage;
                }
                else
                {
                    // Without an examination date, an empty string is returned instead of "0/0".
                    return string.Empty;
                }
            }
        }

        public short? Screening1SswCorrectedWeeks
        {
            get { return _Screening1SswCorrectedWeeks; }
            set
            {
                _Screening1SswCorrectedWeeks = value;
                NotifyChanged("Screening1SswCorrectedWeeks");
            }
        }

        public short? Screening1SswCorrectedDays
        {
            get { return _Screening1SswCorrectedDays; }
            set
            {
                _Screening1SswCorrectedDays = value;
                NotifyChanged("Screening1SswCorrectedDays");
            }
        }

        public string Screening1SswCorrectedAsString
        {
            get
            {
                // Null is returned only when both parts are empty. Otherwise the missing part is
                // shown as "0", so weeks 12 with no days gives "12/0".
                if (this.Screening1SswCorrectedWeeks != null ||
                    this.Screening1SswCorrectedDays != null)
                {
                    string ssw = this.Screening1SswCorrectedWeeks != null ?
                        this.Screening1SswCorrectedWeeks.ToString() : "0";
                    string sTage = this.Screening1SswCorrectedDays != null ?
                        this.Screening1SswCorrectedDays.ToString() : "0";

                    return ssw + "/" + sTage;
                }
                return null;
            }
        }
        #endregion

        #region Defaults

        /// <summary>
        /// The corrected week is not given a default, so resetting defaults leaves a corrected
        /// value as it is.
        /// </summary>
        private void SetScreening1SswKorrigiertToDefault()
        {
            // kann leer sein
        }

        private void SetScreening1IntrauterinerSitzToDefault()
        {
            // The default is assigned through the property, so the change notification fires and
            // the status is re-evaluated, just as with user input.
            this.Screening1IntrauterinerSitz = this.GetScreening1IntrauterinerSitzDefault();
        }
        private bool GetScreening1IntrauterinerSitzDefault()
        {
            return true;
        }


        private void SetScreening1EmbryoDarstellbarToDefault()
        {
            this.Screening1EmbryoDarstellbar = this.GetScreening1EmbryoDarstellbarDefault();
        }
        private bool GetScreening1EmbryoDarstellbarDefault()
        {
            return true;
        }


        private void SetScreening1HerzaktionToDefault()
        {
            this.Screening1Herzaktion = this.GetScreening1HerzaktionDefault();
        }
        private bool GetScreening1HerzaktionDefault()
        {
            return true;
        }


        private void SetScreening1MehrlingeToDefault()
        {
            // Setting multiples to false through the property also clears fetuses 2 and 3 and the
            // chorionicity answer.
            this.Screening1Mehrlinge = this.GetScreening1MehrlingeDefault();
        }
        private bool GetScreening1MehrlingeDefault()
        {
            return false;
        }

        private void SetScreening1AuffaelligkeitenToDefault()
        {
            this.Screening1Auffaelligkeiten = this.GetScreening1AuffaelligkeitenDefault();
        }
        private bool GetScreening1AuffaelligkeitenDefault()
        {
            return false;
        }


        private void SetScreening1ZeitgerechteEntwicklungToDefault()
        {
            // An empty string does not count as an answer in CheckUltraschallS1BOForDefaults, so
            // this default leaves the field neutral for the status.
            this.Screening1ZeitgerechteEntwicklung = string.Empty;
        }

        private void SetScreening1KonsiliaruntersuchungVeranlasstToDefault()
        {
            this.Screening1KonsiliaruntersuchungVeranlasst = this.GetScreening1KonsiliaruntersuchungVeranlasstDefault();
        }
        private bool GetScreening1KonsiliaruntersuchungVeranlasstDefault()
        {
            return false;
        }


        private void SetScreening1FsToDefault()
        {
            // Only the first fetus's value is reset. The values of fetuses 2 and 3 are cleared by
            // the multiples default instead.
            this.Screening1Fs1 = null;
        }

        private void SetScreening1SslToDefault()
        {
            this.Screening1Ssl1 = null;
        }

        private void SetScreening1BpdToDefault()
        {
            this.Screening1Bpd1 = null;
        }

        private void SetScreening1BemerkungToDefault()
        {
            this.Screening1Bemerkung = string.Empty;
        }


        private void SetScreening1DatumToDefault()
        {
            // An existing examination date is kept. Today is filled in only when no date has been
            // entered.
            if (!this.Date.HasValue)
            {
                this.Date = DateTime.Today;
            }
        }
        #endregion

        public int? GetScreening1SswCorrectedForCda()
        {
            // The parts are combined into days as weeks × 7 + days, for example 12 and 3 gives 87.
            // A single part is used on its own.
            if (Screening1SswCorrectedWeeks != null && Screening1SswCorrectedDays != null)
            {
                return Screening1SswCorrectedWeeks.Value * 7 + Screening1SswCorrectedDays.Value;
            }
            else if (Screening1SswCorrectedWeeks != null)
            {
                // Weeks alone give whole weeks in days, for example 12 gives 84.
                return Screening1SswCorrectedWeeks.Value * 7;
            }
            else if (Screening1SswCorrectedDays != null)
            {
                // Days alone are returned unchanged, for example 3 gives 3.
                return (int)Screening1SswCorrectedDays.Value;
            }

            // nichts ausgefüllt, null muss weitergegeben werden        
            return null;
        }

        /// <summary>
        /// Setzt die Screening1 SSW ueber die Berechnung aus CDA-Value in tagen!!!
        /// </summary>
        /// <param name="v"></param>
        public void SetScreening1SswCorrectedFromCdaValue(decimal? v)
        {
            // A null CDA value leaves the stored corrected weeks and days unchanged instead of
            // clearing them.
            if (v.HasValue)
            {
                // The day count is split by TerminUtil into whole weeks and remaining days. These
                // setters only notify and do not re-evaluate the status.
                this.Screening1SswCorrectedWeeks = Convert.ToInt16(TerminUtil.CalculateWeeks(v));
                this.Screening1SswCorrectedDays = Convert.ToInt16(TerminUtil.CalculateRemainingDays(v));
            }
        }

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        /// <summary>
        /// This must be called before Screening1Ssw, SswForNormkurve without a corrected value, or
        /// the oedema overview notification can use the owning document.
        /// </summary>
        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }

        public void SetUltraschallS1BODefaults()
        {
            // The status is read before any default is set. The date is filled in only for an
            // examination that is still open.
            if (this.UltraschallS1BOUntersuchungsstatusOffen == true)
            {
                this.SetScreening1DatumToDefault();
            }

            // Each call goes through a property setter, so the status is re-evaluated after every
            // single default. With all defaults applied and no other differences, the final check
            // reaches the "without findings" branch, because the defaulted answers are non-null.
            SetScreening1SswKorrigiertToDefault();
            SetScreening1IntrauterinerSitzToDefault();
            SetScreening1EmbryoDarstellbarToDefault();
            SetScreening1HerzaktionToDefault();
            // Setting multiples to false also clears the values of fetuses 2 and 3.
            SetScreening1MehrlingeToDefault();
            SetScreening1AuffaelligkeitenToDefault();
            SetScreening1ZeitgerechteEntwicklungToDefault();
            SetScreening1KonsiliaruntersuchungVeranlasstToDefault();
            SetScreening1FsToDefault();
            SetScreening1SslToDefault();
            SetScreening1BpdToDefault();
        }

        public void CheckUltraschallS1BOForDefaults()
        {
            // The count only tells whether anything was entered at all. It decides between
            // "without findings" and "open" once no finding has differed from its default.
            int count = 0;

            // The checks run in a fixed order. The first answered finding that differs from its
            // default sets "with findings" and ends the method, so the later checks are skipped.
            if (Screening1Herzaktion != null)
            {
                count++;
                // For example, heart action answered false differs from the default true, so the
                // status becomes "with findings".
                if (Screening1Herzaktion != GetScreening1HerzaktionDefault())
                {
                    SetUltraschallS1BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening1Mehrlinge != null)
            {
                count++;
                if (Screening1Mehrlinge != GetScreening1MehrlingeDefault())
                {
                    SetUltraschallS1BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening1Auffaelligkeiten != null)
            {
                count++;
                if (Screening1Auffaelligkeiten != GetScreening1AuffaelligkeitenDefault())
                {
                    SetUltraschallS1BOUntersuchungsstatusMit();
                    return;
                }
            }

            // Null and empty text are both treated as unanswered.
            if (Screening1ZeitgerechteEntwicklung != null && !string.Empty.Equals(Screening1ZeitgerechteEntwicklung))
            {
                count++;
                // Any non-empty answer other than the yes text counts as a finding.
                if (Screening1ZeitgerechteEntwicklung != SR.Attribute_Yes)
                {
                    SetUltraschallS1BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening1KonsiliaruntersuchungVeranlasst != null)
            {
                count++;
                if (Screening1KonsiliaruntersuchungVeranlasst != GetScreening1KonsiliaruntersuchungVeranlasstDefault())
                {
                    SetUltraschallS1BOUntersuchungsstatusMit();
                    return;
                }
            }

            // These fields have no finding default of their own. Any of them being filled,
            // including the examination date or a first-fetus measurement, still marks the
            // examination as started.
            if (this.Screening1SswCorrectedWeeks != null ||
                this.Screening1SswCorrectedDays != null ||
                this.Screening1IntrauterinerSitz != null ||
                this.Screening1EmbryoDarstellbar != null ||
                this.Screening1Fs1 != null ||
                this.Screening1Ssl1 != null ||
                this.Screening1Bpd1 != null ||
                this.Date != null ||
                !string.IsNullOrEmpty(this.Screening1Bemerkung))
            {
                count++;
            }

            // For example, only a date entered gives count 1, so the status becomes "without
            // findings". If nothing is entered, the status returns to "open".
            if (count > 0)
            {
                SetUltraschallS1BOUntersuchungsstatusOhne();
            }
            else
            {
                SetUltraschallS1BOUntersuchungsstatusOffen();
            }
        }

        public void SetUltraschallS1BOUntersuchungsstatusOffen()
        {
            // "Open" resets HasChanges to false, so an examination with nothing entered is not
            // flagged as modified.
            this.UltraschallS1BOUntersuchungsstatusOffen = true;
            this.UltraschallS1BOUntersuchungsstatusMit = false;
            this.UltraschallS1BOUntersuchungsstatusOhne = false;
            this.HasChanges = false;
        }

        public void SetUltraschallS1BOUntersuchungsstatusMit()
        {
            this.UltraschallS1BOUntersuchungsstatusOffen = false;
            this.UltraschallS1BOUntersuchungsstatusMit = true;
            this.UltraschallS1BOUntersuchungsstatusOhne = false;
            // Both "with findings" and "without findings" set HasChanges to true.
            this.HasChanges = true;
        }

        public void SetUltraschallS1BOUntersuchungsstatusOhne()
        {
            this.UltraschallS1BOUntersuchungsstatusOffen = false;
            this.UltraschallS1BOUntersuchungsstatusMit = false;
            this.UltraschallS1BOUntersuchungsstatusOhne = true;
            this.HasChanges = true;
        }

        /// <summary>
        /// -- HIER WURDEN PROPERTIES FÜR DEN NORMBEREICH ANGELEGT --
        /// 
        /// SswForNormkurve = SSW des aktuellen Wertes mit der Dezimalberechnung
        /// Parameter Bpd1 und Ssl1 ist der Wert der zu prüfenden Linie
        /// 
        /// OffSet = 0
        /// </summary>
        public bool Bpd_1_ValueOutOfRange()
        {
            // The check uses the stored millimetre field directly, so the same limits apply in
            // either display unit.
            return BpdValueOutOfRange(_Screening1Bpd1);
        }

        public bool Bpd_2_ValueOutOfRange()
        {
            return BpdValueOutOfRange(_Screening1Bpd2);
        }

        public bool Bpd_3_ValueOutOfRange()
        {
            return BpdValueOutOfRange(_Screening1Bpd3);
        }

        public float[] GetBpd_1_Value(float offSet)
        {
            // Each curve point is the week on the x-axis and the millimetre value plus the offset
            // on the y-axis. With no value, both the week and the Convert.ToSingle result of the
            // null value are 0, so the y-axis holds only the offset.
            return new float[] { _Screening1Bpd1 != null ? SswForNormkurve : 0f, 
                Convert.ToSingle(_Screening1Bpd1) + offSet };
        }

        public float[] GetBpd_2_Value(float offSet)
        {
            return new float[] { _Screening1Bpd2 != null ? SswForNormkurve : 0f, 
                Convert.ToSingle(_Screening1Bpd2) + offSet };
        }

        public float[] GetBpd_3_Value(float offSet)
        {
            return new float[] { _Screening1Bpd3 != null ? SswForNormkurve : 0f, 
                Convert.ToSingle(_Screening1Bpd3) + offSet };
        }

        public bool Ssl_1_ValueOutOfRange()
        {
            return SslValueOutOfRange(_Screening1Ssl1);
        }

        public bool Ssl_2_ValueOutOfRange()
        {
            return SslValueOutOfRange(_Screening1Ssl2);
        }

        public bool Ssl_3_ValueOutOfRange()
        {
            return SslValueOutOfRange(_Screening1Ssl3);
        }

        public float[] GetSsl_1_Value(float offSet)
        {
            // The same week/value pairing is used for the crown-rump length points. The offset is
            // added to the millimetre value, not to the week.
            return new float[] { _Screening1Ssl1 != null ? SswForNormkurve : 0f, 
                Convert.ToSingle(_Screening1Ssl1) + offSet };
        }

        public float[] GetSsl_2_Value(float offSet)
        {
            return new float[] { _Screening1Ssl2 != null ? SswForNormkurve : 0f, 
                Convert.ToSingle(_Screening1Ssl2) + offSet };
        }

        public float[] GetSsl_3_Value(float offSet)
        {
            return new float[] { _Screening1Ssl3 != null ? SswForNormkurve : 0f, 
                Convert.ToSingle(_Screening1Ssl3) + offSet };
        }

        #region helper methods

        private bool BpdValueOutOfRange(double? bpd)
        {
            // A value is out of range when it is entered and either the week lies outside 8 to 34
            // or the value lies outside 1 to 120 mm. For example, week 12.43 with 22 mm is in
            // range, but week 7 with any entered value is flagged. An empty value is never
            // flagged.
            if (0f <= SswForNormkurve)
            {
                //Falls nichts eingetragen wurde blocken
                if (bpd != null && (0f > SswForNormkurve ||
                    8f > SswForNormkurve || 34f < SswForNormkurve ||
                    1 > bpd || 120 < bpd))
                {
                    return true;
                }
            }
            return false;
        }

        private bool SslValueOutOfRange(double? ssl)
        {
            // The crown-rump check is narrower. It flags an entered value when the week lies
            // outside 8 to 14 or the value lies outside 1 to 90 mm. For example, week 16 with 60
            // mm is flagged because of the week alone.
            if (0f <= SswForNormkurve)
            {
                //Falls nichts eingetragen wurde blocken
                if (ssl != null && (8f > SswForNormkurve || 14f < SswForNormkurve ||
                    1 > ssl || 90 < ssl))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Ueberschriebene Methoden

        protected override System.Collections.Generic.List<Rule> CreateRules()
        {
            // The rules are added to the base rules. Each rule's delegate returns true when the
            // named property is valid.
            System.Collections.Generic.List<Rule> rules = base.CreateRules();

            // A corrected week is valid when it is empty or between 1 and 50.
            rules.Add(new SimpleRule("Screening1SswCorrectedWeeks", SR.RangeCheck_Screening1SswKorrigiert,
                delegate
                {
                    return this.Screening1SswCorrectedWeeks == null ||
                        ((int?)this.Screening1SswCorrectedWeeks >= 1 && (int?)this.Screening1SswCorrectedWeeks <= 50);
                }));

            // Corrected days are accepted when empty or between 0 and 7.
            rules.Add(new SimpleRule("Screening1SswCorrectedDays", SR.RangeCheck_SwDays,
                delegate
                {
                    return this.Screening1SswCorrectedDays == null ||
                        ((int?)this.Screening1SswCorrectedDays >= 0 && (int?)this.Screening1SswCorrectedDays <= 7);
                }));

            // Each measurement has two rules, one per unit. The rule for the unit that is not
            // active passes automatically. Values are read through the getters, so the limit is in
            // the displayed unit: 200 mm or 20 cm here.
            rules.Add(new SimpleRule("Screening1Fs1", SR.RangeCheck_Screening1Fs,
                delegate
                {
                    return Screening1Fs1 == null || !Screening1InMm ||
                        (Screening1Fs1 >= 0 && Screening1Fs1 <= 200);
                }));
            rules.Add(new SimpleRule("Screening1Fs1", SR.RangeCheck_Screening1Fs_Cm,
                delegate
                {
                    return Screening1Fs1 == null || !Screening1InCm ||
                        (Screening1Fs1 >= 0 && Screening1Fs1 <= 20);
                }));

            rules.Add(new SimpleRule("Screening1Ssl1", SR.RangeCheck_Screening1Ssl,
                delegate
                {
                    return Screening1Ssl1 == null || !Screening1InMm ||
                        (Screening1Ssl1 >= 0 && Screening1Ssl1 <= 200);
                }));
            rules.Add(new SimpleRule("Screening1Ssl1", SR.RangeCheck_Screening1Ssl_Cm,
                delegate
                {
                    return Screening1Ssl1 == null || !Screening1InCm ||
                        (Screening1Ssl1 >= 0 && Screening1Ssl1 <= 20);
                }));

            // For the biparietal diameter, the display limits are 250 mm or 25 cm.
            rules.Add(new SimpleRule("Screening1Bpd1", SR.RangeCheck_Screening1Bpd,
                delegate
                {
                    return Screening1Bpd1 == null || !Screening1InMm ||
                        (Screening1Bpd1 >= 0 && Screening1Bpd1 <= 250);
                }));
            rules.Add(new SimpleRule("Screening1Bpd1", SR.RangeCheck_Screening1Bpd_Cm,
                delegate
                {
                    return Screening1Bpd1 == null || !Screening1InCm ||
                        (Screening1Bpd1 >= 0 && Screening1Bpd1 <= 25);
                }));

            // The values of fetuses 2 and 3 use the same per-unit pairs of limits as fetus 1.
            rules.Add(new SimpleRule("Screening1Fs2", SR.RangeCheck_Screening1Fs,
                delegate
                {
                    return Screening1Fs2 == null || !Screening1InMm ||
                        (Screening1Fs2 >= 0 && Screening1Fs2 <= 200);
                }));
            rules.Add(new SimpleRule("Screening1Fs2", SR.RangeCheck_Screening1Fs_Cm,
                delegate
                {
                    return Screening1Fs2 == null || !Screening1InCm ||
                        (Screening1Fs2 >= 0 && Screening1Fs2 <= 20);
                }));

            rules.Add(new SimpleRule("Screening1Ssl2", SR.RangeCheck_Screening1Ssl,
                delegate
                {
                    return Screening1Ssl2 == null || !Screening1InMm ||
                        (Screening1Ssl2 >= 0 && Screening1Ssl2 <= 200);
                }));
            rules.Add(new SimpleRule("Screening1Ssl2", SR.RangeCheck_Screening1Ssl_Cm,
                delegate
                {
                    return Screening1Ssl2 == null || !Screening1InCm ||
                        (Screening1Ssl2 >= 0 && Screening1Ssl2 <= 20);
                }));

            rules.Add(new SimpleRule("Screening1Bpd2", SR.RangeCheck_Screening1Bpd,
                delegate
                {
                    return Screening1Bpd2 == null || !Screening1InMm ||
                        (Screening1Bpd2 >= 0 && Screening1Bpd2 <= 250);
                }));
            rules.Add(new SimpleRule("Screening1Bpd2", SR.RangeCheck_Screening1Bpd_Cm,
                delegate
                {
                    return Screening1Bpd2 == null || !Screening1InCm ||
                        (Screening1Bpd2 >= 0 && Screening1Bpd2 <= 25);
                }));

            rules.Add(new SimpleRule("Screening1Fs3", SR.RangeCheck_Screening1Fs,
                delegate
                {
                    return Screening1Fs3 == null || !Screening1InMm ||
                        (Screening1Fs3 >= 0 && Screening1Fs3 <= 200);
                }));
            rules.Add(new SimpleRule("Screening1Fs3", SR.RangeCheck_Screening1Fs_Cm,
                delegate
                {
                    return Screening1Fs3 == null || !Screening1InCm ||
                        (Screening1Fs3 >= 0 && Screening1Fs3 <= 20);
                }));

            rules.Add(new SimpleRule("Screening1Ssl3", SR.RangeCheck_Screening1Ssl,
                delegate
                {
                    return Screening1Ssl3 == null || !Screening1InMm ||
                        (Screening1Ssl3 >= 0 && Screening1Ssl3 <= 200);
                }));
            rules.Add(new SimpleRule("Screening1Ssl3", SR.RangeCheck_Screening1Ssl_Cm,
                delegate
                {
                    return Screening1Ssl3 == null || !Screening1InCm ||
                        (Screening1Ssl3 >= 0 && Screening1Ssl3 <= 20);
                }));

            rules.Add(new SimpleRule("Screening1Bpd3", SR.RangeCheck_Screening1Bpd,
                delegate
                {
                    return Screening1Bpd3 == null || !Screening1InMm ||
                        (Screening1Bpd3 >= 0 && Screening1Bpd3 <= 250);
                }));
            rules.Add(new SimpleRule("Screening1Bpd3", SR.RangeCheck_Screening1Bpd_Cm,
                delegate
                {
                    return Screening1Bpd3 == null || !Screening1InCm ||
                        (Screening1Bpd3 >= 0 && Screening1Bpd3 <= 25);
                }));

            // An empty date passes this rule. A set date must not be later than today.
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future,
                delegate
                {
                    return this.Date != null ? DateTime.Today >= this.Date : true;
                }));

            // The returned list contains the base rules followed by the rules added here.
            return rules;
        }

        #endregion
    }
}
