/*
 * Stores the findings of a second screening examination as an ExaminationBO: yes/no findings,
 * free-text fields, a corrected Ssw in weeks and days, and three numbered sets of eight length
 * measurements. Most setters raise a change notification and then call
 * CheckUltraschallS2BOForDefaults, which derives one of three exclusive status flags (Offen, Ohne,
 * Mit) and the HasChanges flag from the current values. Measurements are kept internally at ten
 * times the centimetre figure and converted on every get and set according to Screening2InCm. The
 * Ssw used for diagram points and range checks comes from the corrected weeks and days, or else
 * from the MutterpassDocument back reference, which SetBackReference must supply first.
 * CreateRules adds the validation rules, with separate mm and cm bounds for each measurement.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common;
using SR = Dorrezo.Evlerio.Beo.Properties.Resources;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Implements IHasBackReference so an owning MutterpassDocument can be attached. Within this
    /// class the reference is read only by Screening2Ssw.
    /// </summary>
    public class UltraschallScreening2 : ExaminationBO, IHasBackReference
    {
        #region Attributes

        /// <summary>
        /// Corrected Ssw parts. Either may be set without the other;
        /// GetScreening2SswCorrectedForCda combines them as weeks * 7 + days.
        /// </summary>
        private short? _Screening2SswCorrectedWeeks;
        private short? _Screening2SswCorrectedDays;

        /// <summary>
        /// Nullable findings: null means not answered. CheckUltraschallS2BOForDefaults treats null
        /// differently from false, because only a non-null value counts as filled.
        /// </summary>
        private bool? _Screening2Einling;
        private bool? _Screening2Lebenszeichen;
        private string _Screening2Plazentalokation;
        private string _Screening2PlazentalokationKommentar;
        private string _Screening2ZeitgerechteEntwicklung;
        private bool? _Screening2Fruchtwassermenge;
        private bool? _Screening2KoerperlicheEntwicklung;
        private bool? _Screening2Koerperumriss;
        private bool? _Screening2FetalerStrukturen;
        private bool? _Screening2Herztaetigkeit;
        private bool? _Screening2Bewegung;
        private bool? _Screening2KonsiliaruntersuchungVeranlasst;
        private string _Screening2Bemerkung;
        /// <summary>
        /// Measurement backing fields; the suffix 1, 2 or 3 names the set. Each holds the figure
        /// the public property shows in mm mode, i.e. ten times the centimetre figure. The range
        /// helpers and the diagram-point methods read these fields directly, so they always see
        /// this scale whatever unit is selected.
        /// </summary>
        private double? _Screening2Bpd1;
        private double? _Screening2Fod1;
        private double? _Screening2Ku1;
        private double? _Screening2Atd1;
        private double? _Screening2Apd1;
        private double? _Screening2Au1;
        private double? _Screening2Fl1;
        private double? _Screening2Hl1;
        /// <summary>
        /// The fields of sets 2 and 3 are written directly, with no notifications, whenever
        /// Screening2Einling is set to true or null.
        /// </summary>
        private double? _Screening2Bpd2;
        private double? _Screening2Fod2;
        private double? _Screening2Ku2;
        private double? _Screening2Atd2;
        private double? _Screening2Apd2;
        private double? _Screening2Au2;
        private double? _Screening2Fl2;
        private double? _Screening2Hl2;
        private double? _Screening2Bpd3;
        private double? _Screening2Fod3;
        private double? _Screening2Ku3;
        private double? _Screening2Atd3;
        private double? _Screening2Apd3;
        private double? _Screening2Au3;
        private double? _Screening2Fl3;
        private double? _Screening2Hl3;

        /// <summary>
        /// Status flags. Each SetUltraschallS2BOUntersuchungsstatus method leaves exactly one of
        /// them true; all three start false until one of those methods runs.
        /// </summary>
        private bool _UltraschallS2UntersuchungsstatusOffen;
        private bool _UltraschallS2UntersuchungsstatusOhne;
        private bool _UltraschallS2UntersuchungsstatusMit;

        /// <summary>
        /// Assigned only through SetBackReference. While it is null, Screening2Ssw returns null.
        /// </summary>
        private MutterpassDocument _MutterpassBOInstanz;

        /// <summary>
        /// True selects centimetre display for every measurement property; Screening2InMm reads the
        /// negation of this same field.
        /// </summary>
        private bool _Screening2InCm;

        #endregion Attributes

        /// <summary>
        /// Sets the display unit to centimetres. No status method runs here, so all three status
        /// flags remain false until a setter or CheckUltraschallS2BOForDefaults runs.
        /// </summary>
        public UltraschallScreening2()
        {
            _Screening2InCm = true;
        }

        #region Properties

        /// <summary>
        /// For the dynamic normal curve we have to use the untruncated SSW (as float) and not the computed SSW,
        /// because the curve is too steep in the first week.
        /// </summary>
        public float SswForNormkurve
        {
            // The corrected values are used as soon as either part is set. Both branches divide a
            // day count by 7. A null count stays null through the division, passes through
            // Convert.ToSingle(object) and becomes 0. Example: corrected 20 weeks and 3 days gives
            // 143 days, and 143 / 7 ≈ 20.43. With no correction and no Screening2Ssw the result is
            // 0, which the range helpers then see as below 8.
            get
            {
                if (Screening2SswCorrectedWeeks != null || Screening2SswCorrectedDays != null)
                {
                    return Convert.ToSingle(GetScreening2SswCorrectedForCda() / 7f);
                }
                else
                {
                    return Convert.ToSingle(Screening2Ssw / 7f);
                }
            }
        }

        #region Menu

        public bool? Screening2Einling
        {
            get
            {
                return _Screening2Einling;
            }
            set
            {
                // The notification for this property is raised before sets 2 and 3 are wiped. The
                // wiped measurements raise no notification of their own.
                _Screening2Einling = value;
                NotifyChanged("Screening2Einling");

                // Sets 2 and 3 are wiped when the value becomes true or null; only an explicit
                // false keeps them. Example: switching from false to true after entering set 2
                // loses those values without any property notification for them.
                if (_Screening2Einling != null)
                {
                    if ((bool)_Screening2Einling)
                    {
                        _Screening2Bpd2 = null;
                        _Screening2Fod2 = null;
                        _Screening2Ku2 = null;
                        _Screening2Atd2 = null;
                        _Screening2Apd2 = null;
                        _Screening2Au2 = null;
                        _Screening2Fl2 = null;
                        _Screening2Hl2 = null;
                        _Screening2Bpd3 = null;
                        _Screening2Fod3 = null;
                        _Screening2Ku3 = null;
                        _Screening2Atd3 = null;
                        _Screening2Apd3 = null;
                        _Screening2Au3 = null;
                        _Screening2Fl3 = null;
                        _Screening2Hl3 = null;
                    }
                }
                else
                {
                    _Screening2Bpd2 = null;
                    _Screening2Fod2 = null;
                    _Screening2Ku2 = null;
                    _Screening2Atd2 = null;
                    _Screening2Apd2 = null;
                    _Screening2Au2 = null;
                    _Screening2Fl2 = null;
                    _Screening2Hl2 = null;
                    _Screening2Bpd3 = null;
                    _Screening2Fod3 = null;
                    _Screening2Ku3 = null;
                    _Screening2Atd3 = null;
                    _Screening2Apd3 = null;
                    _Screening2Au3 = null;
                    _Screening2Fl3 = null;
                    _Screening2Hl3 = null;
                }

                // Runs after the wipe so the status reflects the final values. Because Einling is
                // non-null after true or false, the result is at least Ohne.
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Like the other findings, every assignment notifies and re-derives the status, even when
        /// the value does not change.
        /// </summary>
        public bool? Screening2Lebenszeichen
        {
            get
            {
                return _Screening2Lebenszeichen;
            }
            set
            {
                _Screening2Lebenszeichen = value;
                NotifyChanged("Screening2Lebenszeichen");

                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Only a non-empty string counts as filled in CheckUltraschallS2BOForDefaults. The empty
        /// string written by the default method therefore counts as not filled.
        /// </summary>
        public string Screening2Plazentalokation
        {
            get
            {
                return _Screening2Plazentalokation;
            }
            set
            {
                _Screening2Plazentalokation = value;
                NotifyChanged("Screening2Plazentalokation");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Setting this re-runs the status check, but the check does not read this value, so on its
        /// own it cannot move the status away from Offen.
        /// </summary>
        public string Screening2PlazentalokationKommentar
        {
            get
            {
                return _Screening2PlazentalokationKommentar;
            }
            set
            {
                _Screening2PlazentalokationKommentar = value;
                NotifyChanged("Screening2PlazentalokationKommentar");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Counted as filled by the status check only when non-empty; null and empty behave the
        /// same.
        /// </summary>
        public string Screening2ZeitgerechteEntwicklung
        {
            get
            {
                return _Screening2ZeitgerechteEntwicklung;
            }
            set
            {
                _Screening2ZeitgerechteEntwicklung = value;
                NotifyChanged("Screening2ZeitgerechteEntwicklung");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// The findings from here through Screening2KonsiliaruntersuchungVeranlasst all have false
        /// as their default. Setting any of them to true makes the status check choose Mit.
        /// </summary>
        public bool? Screening2Fruchtwassermenge
        {
            get
            {
                return _Screening2Fruchtwassermenge;
            }
            set
            {
                _Screening2Fruchtwassermenge = value;
                NotifyChanged("Screening2Fruchtwassermenge");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Compared against GetScreening2KoerperlicheEntwicklungDefault; true gives Mit, false or
        /// null leaves the decision to the other fields.
        /// </summary>
        public bool? Screening2KoerperlicheEntwicklung
        {
            get
            {
                return _Screening2KoerperlicheEntwicklung;
            }

            set
            {
                _Screening2KoerperlicheEntwicklung = value;
                NotifyChanged("Screening2KoerperlicheEntwicklung");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Compared against GetScreening2KoerperumrissDefault in the status check.
        /// </summary>
        public bool? Screening2Koerperumriss
        {
            get
            {
                return _Screening2Koerperumriss;
            }
            set
            {
                _Screening2Koerperumriss = value;
                NotifyChanged("Screening2Koerperumriss");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Compared against GetScreening2FetalerStrukturenDefault in the status check.
        /// </summary>
        public bool? Screening2FetalerStrukturen
        {
            get
            {
                return _Screening2FetalerStrukturen;
            }
            set
            {
                _Screening2FetalerStrukturen = value;
                NotifyChanged("Screening2FetalerStrukturen");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Compared against GetScreening2HerztaetigkeitDefault in the status check.
        /// </summary>
        public bool? Screening2Herztaetigkeit
        {
            get
            {
                return _Screening2Herztaetigkeit;
            }
            set
            {
                _Screening2Herztaetigkeit = value;
                NotifyChanged("Screening2Herztaetigkeit");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Compared against GetScreening2BewegungDefault in the status check.
        /// </summary>
        public bool? Screening2Bewegung
        {
            get
            {
                return _Screening2Bewegung;
            }
            set
            {
                _Screening2Bewegung = value;
                NotifyChanged("Screening2Bewegung");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// Compared last among the findings; it is reached only when the six before it are null or
        /// at their defaults.
        /// </summary>
        public bool? Screening2KonsiliaruntersuchungVeranlasst
        {
            get
            {
                return _Screening2KonsiliaruntersuchungVeranlasst;
            }
            set
            {
                _Screening2KonsiliaruntersuchungVeranlasst = value;
                NotifyChanged("Screening2KonsiliaruntersuchungVeranlasst");
                CheckUltraschallS2BOForDefaults();
            }
        }

        #endregion

        /// <summary>
        /// Only the flag changes. Stored measurements are not rescaled, so switching unit shows the
        /// same stored figure in the other unit. Example: stored 25 reads as 2.5 in cm and as 25 in
        /// mm.
        /// </summary>
        public bool Screening2InCm
        {
            get { return _Screening2InCm; }
            set { _Screening2InCm = value; NotifyUnitChanged(); }
        }

        public bool Screening2InMm
        {
            get { return !_Screening2InCm; }
            // Both unit names and every measurement are announced, so bindings on either one and
            // on the measurements are refreshed.
            set { _Screening2InCm = !value; NotifyUnitChanged(); }
        }

        /// <summary>
        /// Builds property names by concatenation, so the arrays must match the measurement
        /// property names exactly: 3 sets × 8 prefixes gives 24 notifications after the two unit
        /// names. A new measurement property needs its prefix added here, or its change is not
        /// announced when the unit switches.
        /// </summary>
        private void NotifyUnitChanged()
        {
            NotifyChanged("Screening2InCm");
            NotifyChanged("Screening2InMm");
            foreach (string fetus in new string[] { "1", "2", "3" })
            {
                foreach (string measure in new string[] { "Bpd", "Fod", "Ku", "Atd", "Apd", "Au", "Fl", "Hl" })
                {
                    NotifyChanged("Screening2" + measure + fetus);
                }
            }
        }

        #region USS1

        /// <summary>
        /// In centimetre mode the getter divides by 10 and the setter multiplies by 10, keeping the
        /// field at the mm scale. Example: setting 2.5 with Screening2InCm true stores 25, and the
        /// getter returns 25 / 10 = 2.5. Null stays null through both operations. The set 1 setters
        /// also re-run the status check.
        /// </summary>
        public double? Screening2Bpd1
        {
            get { return Screening2InCm ? _Screening2Bpd1 / 10 : _Screening2Bpd1; }
            set { _Screening2Bpd1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Bpd1"); CheckUltraschallS2BOForDefaults(); }
        }

        /// <summary>
        /// Same conversion as Screening2Bpd1.
        /// </summary>
        public double? Screening2Fod1
        {
            get { return Screening2InCm ? _Screening2Fod1 / 10 : _Screening2Fod1; }
            set { _Screening2Fod1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Fod1"); CheckUltraschallS2BOForDefaults(); }
        }

        public double? Screening2Ku1
        {
            get { return Screening2InCm ? _Screening2Ku1 / 10 : _Screening2Ku1; }
            set { _Screening2Ku1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Ku1"); CheckUltraschallS2BOForDefaults(); }
        }

        public double? Screening2Atd1
        {
            get { return Screening2InCm ? _Screening2Atd1 / 10 : _Screening2Atd1; }
            set { _Screening2Atd1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Atd1"); CheckUltraschallS2BOForDefaults(); }
        }

        public double? Screening2Apd1
        {
            get { return Screening2InCm ? _Screening2Apd1 / 10 : _Screening2Apd1; }
            set { _Screening2Apd1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Apd1"); CheckUltraschallS2BOForDefaults(); }
        }

        public double? Screening2Au1
        {
            get { return Screening2InCm ? _Screening2Au1 / 10 : _Screening2Au1; }
            set { _Screening2Au1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Au1"); CheckUltraschallS2BOForDefaults(); }
        }

        public double? Screening2Fl1
        {
            get { return Screening2InCm ? _Screening2Fl1 / 10 : _Screening2Fl1; }
            set { _Screening2Fl1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Fl1"); CheckUltraschallS2BOForDefaults(); }
        }

        public double? Screening2Hl1
        {
            get { return Screening2InCm ? _Screening2Hl1 / 10 : _Screening2Hl1; }
            set { _Screening2Hl1 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Hl1"); CheckUltraschallS2BOForDefaults(); }
        }

        #endregion

        #region USS2

        /// <summary>
        /// Sets 2 and 3 use the same conversion. Their setters do not call
        /// CheckUltraschallS2BOForDefaults, and that check does not read them, so these values
        /// never change the status.
        /// </summary>
        public double? Screening2Bpd2
        {
            get { return Screening2InCm ? _Screening2Bpd2 / 10 : _Screening2Bpd2; }
            set { _Screening2Bpd2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Bpd2"); }
        }

        public double? Screening2Fod2
        {
            get { return Screening2InCm ? _Screening2Fod2 / 10 : _Screening2Fod2; }
            set { _Screening2Fod2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Fod2"); }
        }

        public double? Screening2Ku2
        {
            get { return Screening2InCm ? _Screening2Ku2 / 10 : _Screening2Ku2; }
            set { _Screening2Ku2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Ku2"); }
        }

        public double? Screening2Atd2
        {
            get { return Screening2InCm ? _Screening2Atd2 / 10 : _Screening2Atd2; }
            set { _Screening2Atd2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Atd2"); }
        }

        public double? Screening2Apd2
        {
            get { return Screening2InCm ? _Screening2Apd2 / 10 : _Screening2Apd2; }
            set { _Screening2Apd2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Apd2"); }
        }

        public double? Screening2Au2
        {
            get { return Screening2InCm ? _Screening2Au2 / 10 : _Screening2Au2; }
            set { _Screening2Au2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Au2"); }
        }

        public double? Screening2Fl2
        {
            get { return Screening2InCm ? _Screening2Fl2 / 10 : _Screening2Fl2; }
            set { _Screening2Fl2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Fl2"); }
        }

        public double? Screening2Hl2
        {
            get { return Screening2InCm ? _Screening2Hl2 / 10 : _Screening2Hl2; }
            set { _Screening2Hl2 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Hl2"); }
        }

        #endregion

        #region USS3

        /// <summary>
        /// Set 3 follows the same conversion as set 2. Like set 2, it is wiped when
        /// Screening2Einling becomes true or null.
        /// </summary>
        public double? Screening2Bpd3
        {
            get { return Screening2InCm ? _Screening2Bpd3 / 10 : _Screening2Bpd3; }
            set { _Screening2Bpd3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Bpd3"); }
        }

        public double? Screening2Fod3
        {
            get { return Screening2InCm ? _Screening2Fod3 / 10 : _Screening2Fod3; }
            set { _Screening2Fod3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Fod3"); }
        }

        public double? Screening2Ku3
        {
            get { return Screening2InCm ? _Screening2Ku3 / 10 : _Screening2Ku3; }
            set { _Screening2Ku3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Ku3"); }
        }

        public double? Screening2Atd3
        {
            get { return Screening2InCm ? _Screening2Atd3 / 10 : _Screening2Atd3; }
            set { _Screening2Atd3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Atd3"); }
        }

        public double? Screening2Apd3
        {
            get { return Screening2InCm ? _Screening2Apd3 / 10 : _Screening2Apd3; }
            set { _Screening2Apd3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Apd3"); }
        }

        public double? Screening2Au3
        {
            get { return Screening2InCm ? _Screening2Au3 / 10 : _Screening2Au3; }
            set { _Screening2Au3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Au3"); }
        }

        public double? Screening2Fl3
        {
            get { return Screening2InCm ? _Screening2Fl3 / 10 : _Screening2Fl3; }
            set { _Screening2Fl3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Fl3"); }
        }

        public double? Screening2Hl3
        {
            get { return Screening2InCm ? _Screening2Hl3 / 10 : _Screening2Hl3; }
            set { _Screening2Hl3 = Screening2InCm ? value * 10 : value; NotifyChanged("Screening2Hl3"); }
        }

        #endregion

        /// <summary>
        /// Counted as filled by the status check only when non-empty.
        /// </summary>
        public string Screening2Bemerkung
        {
            get
            {
                return _Screening2Bemerkung;
            }

            set
            {
                _Screening2Bemerkung = value;
                NotifyChanged("Screening2Bemerkung");
                CheckUltraschallS2BOForDefaults();
            }
        }

        /// <summary>
        /// These status setters only store and notify. They do not clear the other two flags, so
        /// use the SetUltraschallS2BOUntersuchungsstatus methods to keep exactly one flag true.
        /// </summary>
        public bool UltraschallS2BOUntersuchungsstatusOffen
        {
            get
            {
                return _UltraschallS2UntersuchungsstatusOffen;
            }
            set
            {
                _UltraschallS2UntersuchungsstatusOffen = value;
                NotifyChanged("UltraschallS2BOUntersuchungsstatusOffen");
            }
        }

        public bool UltraschallS2BOUntersuchungsstatusOhne
        {
            get
            {
                return _UltraschallS2UntersuchungsstatusOhne;
            }
            set
            {
                _UltraschallS2UntersuchungsstatusOhne = value;
                NotifyChanged("UltraschallS2BOUntersuchungsstatusOhne");
            }
        }

        public bool UltraschallS2BOUntersuchungsstatusMit
        {
            get
            {
                return _UltraschallS2UntersuchungsstatusMit;
            }
            set
            {
                _UltraschallS2UntersuchungsstatusMit = value;
                NotifyChanged("UltraschallS2BOUntersuchungsstatusMit");
            }
        }

        /// <summary>
        /// Read-only, with no backing field; it is recomputed on each access. It needs the back
        /// reference, its TerminbestimmungInstance, that instance's TerminLetztePeriode and
        /// this.Date; if any of them is null the result is null. Callers here treat the result as a
        /// day count and divide it by 7 for weeks.
        /// </summary>
        public short? Screening2Ssw
        {
            get
            {
                // Each call to GetBackReference only returns the stored field, so the repeated
                // calls all see the same document.
                if (GetBackReference() != null)
                {
                    if (GetBackReference().TerminbestimmungInstance != null)
                    {
                        if (GetBackReference().TerminbestimmungInstance.TerminLetztePeriode != null && this.Date != null)
                        {
                            return TerminUtil.CalculateSSW((DateTime)GetBackReference().TerminbestimmungInstance.TerminLetztePeriode, (DateTime)this.Date);
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns an empty string when Date is null, and "0/0" when Date is set but Screening2Ssw
        /// is null. Otherwise it returns weeks/days, where the week part comes from integer
        /// division. Example: 145 / 7 = 20 weeks, and TerminUtil.CalculateRemainingDays supplies
        /// the day part.
        /// </summary>
        public string Screening2SswAsString
        {
            get


            {
                if (Date != null)
                {
                    string sswW = "0";
                    string sswD = "0";
                    if (Screening2Ssw != null)
                    {
                        // The int cast makes this an integer division, so partial weeks are
                        // dropped rather than rounded.
                        sswW = Convert.ToString((int)Screening2Ssw / 7);
                        sswD = Convert.ToString(TerminUtil.CalculateRemainingDays((int)Screening2Ssw));
                    }

                    return sswW + "/" + sswD;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Neither corrected-Ssw setter re-runs the status check, although the check reads both
        /// values; the status only catches up on the next setter that does call it.
        /// </summary>
        public short? Screening2SswCorrectedWeeks
        {
            get
            {
                return _Screening2SswCorrectedWeeks;
            }
            set
            {
                _Screening2SswCorrectedWeeks = value;
                NotifyChanged("Screening2SswCorrectedWeeks");
            }
        }

        public short? Screening2SswCorrectedDays
        {
            get
            {
                return _Screening2SswCorrectedDays;
            }
            set
            {
                _Screening2SswCorrectedDays = value;
                NotifyChanged("Screening2SswCorrectedDays");
            }
        }

        /// <summary>
        /// set the default values for screening2ssw_korrigiert
        /// </summary>
        private void SetScreening2SswCorrectedToDefault()
        {
            // Goes through the properties so that both resets raise their notifications.
            Screening2SswCorrectedWeeks = null;
            Screening2SswCorrectedDays = null;
        }

        /// <summary>
        /// Because the default is true, this also wipes measurement sets 2 and 3 through the
        /// Screening2Einling setter and re-runs the status check.
        /// </summary>
        private void SetScreening2EinlingToDefault()
        {
            Screening2Einling = GetScreening2EinlingDefault();
        }

        /// <summary>
        /// Used only when resetting. The status check tests Screening2Einling for null only and
        /// never compares it with this default.
        /// </summary>
        private bool GetScreening2EinlingDefault()
        {
            return true;
        }

        private void SetScreening2LebenszeichenToDefault()
        {
            Screening2Lebenszeichen = GetScreening2LebenszeichenDefault();
        }

        /// <summary>
        /// As with Screening2Einling, this default is used only when resetting; the status check
        /// only tests for null.
        /// </summary>
        private bool GetScreening2LebenszeichenDefault()
        {
            return true;
        }

        /// <summary>
        /// String fields are reset to an empty string, not null; for the status check both count as
        /// not filled.
        /// </summary>
        private void SetScreening2PlazentalokationToDefault()
        {
            this.Screening2Plazentalokation = String.Empty;
        }

        private void SetScreening2PlazentalokationKommentarToDefault()
        {
            this.Screening2PlazentalokationKommentar = String.Empty;
        }

        private void SetScreening2ZeitgerechteEntwicklungToDefault()
        {
            this.Screening2ZeitgerechteEntwicklung = String.Empty;
        }

        private void SetScreening2FruchtwassermengeToDefault()
        {
            Screening2Fruchtwassermenge = GetScreening2FruchtwassermengeDefault();
        }

        /// <summary>
        /// The status check compares against this value, so changing it changes when Mit is chosen.
        /// The same holds for the other false defaults below.
        /// </summary>
        private bool GetScreening2FruchtwassermengeDefault()
        {
            return false;
        }

        private void SetScreening2KoerperlicheEntwicklungToDefault()
        {
            Screening2KoerperlicheEntwicklung = GetScreening2KoerperlicheEntwicklungDefault();
        }

        private bool GetScreening2KoerperlicheEntwicklungDefault()
        {
            return false;
        }

        private void SetScreening2KoerperumrissToDefault()
        {
            Screening2Koerperumriss = GetScreening2KoerperumrissDefault();
        }

        private bool GetScreening2KoerperumrissDefault()
        {
            return false;
        }

        private void SetScreening2FetalerStrukturenToDefault()
        {
            Screening2FetalerStrukturen = GetScreening2FetalerStrukturenDefault();
        }

        private bool GetScreening2FetalerStrukturenDefault()
        {
            return false;
        }

        private void SetScreening2HerztaetigkeitToDefault()
        {
            Screening2Herztaetigkeit = GetScreening2HerztaetigkeitDefault();
        }

        private bool GetScreening2HerztaetigkeitDefault()
        {
            return false;
        }

        private void SetScreening2BewegungToDefault()
        {
            Screening2Bewegung = GetScreening2BewegungDefault();
        }

        private bool GetScreening2BewegungDefault()
        {
            return false;
        }

        private void SetScreening2KonsiliaruntersuchungVeranlasstToDefault()
        {
            Screening2KonsiliaruntersuchungVeranlasst = GetScreening2KonsiliaruntersuchungVeranlasstDefault();
        }

        private bool GetScreening2KonsiliaruntersuchungVeranlasstDefault()
        {
            return false;
        }

        /// <summary>
        /// Only set 1 is reset by these methods. Sets 2 and 3 are cleared by the Screening2Einling
        /// default instead.
        /// </summary>
        private void SetScreening2BpdToDefault()
        {
            Screening2Bpd1 = null;
        }

        private void SetScreening2FodToDefault()
        {
            Screening2Fod1 = null;
        }

        private void SetScreening2KuToDefault()
        {
            Screening2Ku1 = null;
        }

        private void SetScreening2AtdToDefault()
        {
            Screening2Atd1 = null;
        }

        private void SetScreening2ApdToDefault()
        {
            Screening2Apd1 = null;
        }

        private void SetScreening2AuToDefault()
        {
            Screening2Au1 = null;
        }

        private void SetScreening2FlToDefault()
        {
            Screening2Fl1 = null;
        }

        private void SetScreening2HlToDefault()
        {
            Screening2Hl1 = null;
        }

        /// <summary>
        /// Reset to an empty string, which the status check treats as not filled.
        /// </summary>
        private void SetScreening2BemerkungToDefault()
        {
            Screening2Bemerkung = String.Empty;
        }

        private void SetScreening2DatumToDefault()
        {
            // An existing date is kept; today's date is filled in only when none is set.
            if (Date == null)
            {
                Date = DateTime.Today;
            }
        }

        #region correction methods

        /// <summary>
        /// Combines the corrected parts into one day count. A missing part counts as 0 unless both
        /// are missing, which yields null. Examples: weeks 20 and days 3 give 143; weeks 20 alone
        /// give 140; days 3 alone give 3.
        /// </summary>
        public int? GetScreening2SswCorrectedForCda()
        {
            if (Screening2SswCorrectedWeeks != null && Screening2SswCorrectedDays != null)
            {
                return Screening2SswCorrectedWeeks * 7 + Screening2SswCorrectedDays;
            }
            else if (Screening2SswCorrectedWeeks != null)
            {
                return Screening2SswCorrectedWeeks * 7;
            }
            else if (Screening2SswCorrectedDays != null)
            {
                return Screening2SswCorrectedDays;
            }
            else
            {
                return null;
            }
        }

        public void SetScreening2SswCorrectedFromCdaValue(decimal? v)
        {
            // Splits a day count into weeks and remaining days through TerminUtil. A null argument
            // leaves both fields unchanged rather than clearing them. Both writes go through the
            // properties, so both are notified.
            if (v.HasValue)
            {
                this.Screening2SswCorrectedWeeks = (short?)TerminUtil.CalculateWeeks(v);
                this.Screening2SswCorrectedDays = (short?)TerminUtil.CalculateRemainingDays(v);
            }
        }

        #endregion

        #region IHasBackReference Members

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        /// <summary>
        /// Stores the owner. Passing null detaches it, after which Screening2Ssw returns null.
        /// </summary>
        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }

        #endregion

        /// <summary>
        /// sets all 'Ultrschall2-Untersuchung' form-fields to its
        /// default values
        /// </summary>
        public void SetUltraschallS2BODefaults()
        {
            // This status test must come first. The setters below re-run the status check and move
            // the status off Offen, so moving this test later would stop the date from ever being
            // defaulted.
            if (UltraschallS2BOUntersuchungsstatusOffen)
            {
                SetScreening2DatumToDefault();
            }

            // Each reset goes through a property setter, so every field raises its notification
            // and most re-run the status check. The final status is decided by the last reset.
            // After a full reset the compared findings are all false and Screening2Einling is
            // true, so the check ends in Ohne.
            SetScreening2SswCorrectedToDefault();

            SetScreening2EinlingToDefault();
            SetScreening2LebenszeichenToDefault();
            SetScreening2PlazentalokationToDefault();
            SetScreening2PlazentalokationKommentarToDefault();
            SetScreening2ZeitgerechteEntwicklungToDefault();
            SetScreening2FruchtwassermengeToDefault();
            SetScreening2KoerperlicheEntwicklungToDefault();
            SetScreening2KoerperumrissToDefault();
            SetScreening2FetalerStrukturenToDefault();
            SetScreening2HerztaetigkeitToDefault();
            SetScreening2BewegungToDefault();
            SetScreening2KonsiliaruntersuchungVeranlasstToDefault();

            SetScreening2BpdToDefault();
            SetScreening2FodToDefault();
            SetScreening2KuToDefault();
            SetScreening2AtdToDefault();
            SetScreening2ApdToDefault();
            SetScreening2AuToDefault();
            SetScreening2FlToDefault();
            SetScreening2HlToDefault();
        }

        /// <summary>
        /// Walks seven yes/no findings in a fixed order. The first non-null one that differs from
        /// its default sets Mit and returns at once. Otherwise the status is Ohne if any of those
        /// findings is non-null or any other watched field is filled, and Offen if nothing is
        /// filled. Examples: Screening2Herztaetigkeit = true gives Mit; only a Date gives Ohne; all
        /// null or empty gives Offen, which also clears HasChanges.
        /// </summary>
        public void CheckUltraschallS2BOForDefaults()
        {
            // Only zero versus non-zero matters; the exact count is never used.
            int BoSfNotifications = 0;

            if (Screening2Fruchtwassermenge != null)
            {
                BoSfNotifications++;

                // The cast is safe here because the null test above guarantees a value.
                if ((bool)Screening2Fruchtwassermenge != GetScreening2FruchtwassermengeDefault())
                {
                    SetUltraschallS2BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening2KoerperlicheEntwicklung != null)
            {
                BoSfNotifications++;

                if ((bool)Screening2KoerperlicheEntwicklung != GetScreening2KoerperlicheEntwicklungDefault())
                {
                    SetUltraschallS2BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening2Koerperumriss != null)
            {
                BoSfNotifications++;

                if ((bool)Screening2Koerperumriss != GetScreening2KoerperumrissDefault())
                {
                    SetUltraschallS2BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening2FetalerStrukturen != null)
            {
                BoSfNotifications++;

                if ((bool)Screening2FetalerStrukturen != GetScreening2FetalerStrukturenDefault())
                {
                    SetUltraschallS2BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening2Herztaetigkeit != null)
            {
                BoSfNotifications++;

                if ((bool)Screening2Herztaetigkeit != GetScreening2HerztaetigkeitDefault())
                {
                    SetUltraschallS2BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening2Bewegung != null)
            {
                BoSfNotifications++;

                if ((bool)Screening2Bewegung != GetScreening2BewegungDefault())
                {
                    SetUltraschallS2BOUntersuchungsstatusMit();
                    return;
                }
            }

            if (Screening2KonsiliaruntersuchungVeranlasst != null)
            {
                BoSfNotifications++;

                if ((bool)Screening2KonsiliaruntersuchungVeranlasst != GetScreening2KonsiliaruntersuchungVeranlasstDefault())
                {
                    SetUltraschallS2BOUntersuchungsstatusMit();
                    return;
                }
            }

            // These fields only count as filled; their values are not compared with defaults. Date
            // is included, so an examination with only a date is Ohne. Sets 2 and 3 are not read.
            if (Screening2SswCorrectedWeeks != null
                || Screening2SswCorrectedDays != null
                || Screening2Einling != null
                || Screening2Lebenszeichen != null
                || !string.IsNullOrEmpty(Screening2Plazentalokation)
                || !string.IsNullOrEmpty(Screening2ZeitgerechteEntwicklung)
                || Screening2Bpd1 != null
                || Screening2Fod1 != null
                || Screening2Ku1 != null
                || Screening2Atd1 != null
                || Screening2Apd1 != null
                || Screening2Au1 != null
                || Screening2Fl1 != null
                || Screening2Hl1 != null
                || !string.IsNullOrEmpty(Screening2Bemerkung)
                || Date != null)
            {
                BoSfNotifications++;
            }

            if (BoSfNotifications > 0)
            {
                SetUltraschallS2BOUntersuchungsstatusOhne();
            }
            else
            {
                SetUltraschallS2BOUntersuchungsstatusOffen();
            }
        }

        /// <summary>
        /// Offen clears HasChanges while Mit and Ohne set it. Each flag assignment goes through its
        /// property and raises its own notification.
        /// </summary>
        public void SetUltraschallS2BOUntersuchungsstatusOffen()
        {
            UltraschallS2BOUntersuchungsstatusOffen = true;
            UltraschallS2BOUntersuchungsstatusMit = false;
            UltraschallS2BOUntersuchungsstatusOhne = false;

            this.HasChanges = false;
        }

        public void SetUltraschallS2BOUntersuchungsstatusMit()
        {
            UltraschallS2BOUntersuchungsstatusOffen = false;
            UltraschallS2BOUntersuchungsstatusMit = true;
            UltraschallS2BOUntersuchungsstatusOhne = false;

            this.HasChanges = true;
        }

        public void SetUltraschallS2BOUntersuchungsstatusOhne()
        {
            UltraschallS2BOUntersuchungsstatusOffen = false;
            UltraschallS2BOUntersuchungsstatusMit = false;
            UltraschallS2BOUntersuchungsstatusOhne = true;

            this.HasChanges = true;
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        public bool Bpd_1_ValueOutOfRange()
        {
            // Passes the raw field, so the range test uses the mm scale whatever unit is
            // displayed.
            return this.BpdValueOutOfRange(this._Screening2Bpd1);
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        /// <remarks>
        /// Only the x value depends on option(mm/cm/...) the rest is handled in the diagram itself. Since no unit was chosen, cm is the
        /// logical unit to use.
        /// </remarks>
        public float[] GetBpd_1_Value(float offSet)
        {
            // Returns a diagram point [x, y]. x is SswForNormkurve when the measurement exists,
            // otherwise 0. y is the raw mm-scale field plus offSet; a null field becomes 0 through
            // Convert.ToSingle(object), so y equals offSet. Example: field 48, Screening2Ssw 140
            // days, offSet 0 gives [20, 48].
            return new float[]
            {
                (this._Screening2Bpd1 != null) ? this.SswForNormkurve : (float)0,
                Convert.ToSingle(this._Screening2Bpd1) + offSet
            };
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        public bool Bpd_2_ValueOutOfRange()
        {
            // Same as Bpd_1_ValueOutOfRange, but for set 2.
            return this.BpdValueOutOfRange(this._Screening2Bpd2);
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        /// <remarks>
        /// Only the x value depends on option(mm/cm/...) the rest is handled in the diagram itself. Since no unit was chosen, cm is the
        /// logical unit to use.
        /// </remarks>
        public float[] GetBpd_2_Value(float offSet)
        {
            // Same point construction as GetBpd_1_Value, but for set 2.
            return new float[]
            {
                (this._Screening2Bpd2 != null) ? this.SswForNormkurve : (float)0,
                Convert.ToSingle(this._Screening2Bpd2) + offSet
            };
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        public bool Bpd_3_ValueOutOfRange()
        {
            // Same as Bpd_1_ValueOutOfRange, but for set 3.
            return this.BpdValueOutOfRange(this._Screening2Bpd3);
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        /// <remarks>
        /// Only the x value depends on option(mm/cm/...) the rest is handled in the diagram itself. Since no unit was chosen, cm is the
        /// logical unit to use.
        /// </remarks>
        public float[] GetBpd_3_Value(float offSet)
        {
            // Same point construction as GetBpd_1_Value, but for set 3.
            return new float[]
            {
                (this._Screening2Bpd3 != null) ? this.SswForNormkurve : (float)0,
                Convert.ToSingle(this._Screening2Bpd3) + offSet
            };
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        public bool Atd_1_ValueOutOfRange()
        {
            // Passes the raw mm-scale field of set 1 to AtdValueOutOfRange.
            return this.AtdValueOutOfRange(this._Screening2Atd1);
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        /// <remarks>
        /// Only the x value depends on option(mm/cm/...) the rest is handled in the diagram itself. Since no unit was chosen, cm is the
        /// logical unit to use.
        /// </remarks>
        public float[] GetAtd_1_Value(float offSet)
        {
            // Same point construction as GetBpd_1_Value, using the set 1 field passed to
            // Atd_1_ValueOutOfRange.
            return new float[]
            {
                (this._Screening2Atd1 != null) ? this.SswForNormkurve : (float)0,
                Convert.ToSingle(this._Screening2Atd1) + offSet
            };
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        public bool Atd_2_ValueOutOfRange()
        {
            // Same as Atd_1_ValueOutOfRange, but for set 2.
            return this.AtdValueOutOfRange(this._Screening2Atd2);
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        /// <remarks>
        /// Only the x value depends on option(mm/cm/...) the rest is handled in the diagram itself. Since no unit was chosen, cm is the
        /// logical unit to use.
        /// </remarks>
        public float[] GetAtd_2_Value(float offSet)
        {
            // Same point construction, but for the set 2 field.
            return new float[]
            {
                (this._Screening2Atd2 != null) ? this.SswForNormkurve : (float)0,
                Convert.ToSingle(this._Screening2Atd2) + offSet
            };
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        public bool Atd_3_ValueOutOfRange()
        {
            // Same as Atd_1_ValueOutOfRange, but for set 3.
            return this.AtdValueOutOfRange(this._Screening2Atd3);
        }

        /// <summary>
        /// Focus on further interpretation.
        /// </summary>
        /// <remarks>
        /// Only the x value depends on option(mm/cm/...) the rest is handled in the diagram itself. Since no unit was chosen, cm is the
        /// logical unit to use.
        /// </remarks>
        public float[] GetAtd_3_Value(float offSet)
        {
            // Same point construction, but for the set 3 field.
            return new float[]
            {
                (this._Screening2Atd3 != null) ? this.SswForNormkurve : (float)0,
                Convert.ToSingle(this._Screening2Atd3) + offSet
            };
        }

        /// <summary>
        /// Returns true only when a value exists and either SswForNormkurve lies outside 8..34 or
        /// the value lies outside 1..120. A null value always gives false. Examples: week 20.4 with
        /// value 48 gives false; week 0, meaning no Ssw is known, with any value gives true; value
        /// 130 at week 20 gives true.
        /// </summary>
        private bool BpdValueOutOfRange(double? bpd)
        {
            // SswForNormkurve is recomputed on each read here, so the back-reference chain is
            // walked up to three times.
            if (this.SswForNormkurve >= 0
                && bpd != null)
            {
                if (this.SswForNormkurve < 8 || this.SswForNormkurve > 34 || bpd < 1 || bpd > 120)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same structure as BpdValueOutOfRange, but the upper value bound is 130 instead of 120.
        /// </summary>
        private bool AtdValueOutOfRange(double? atd)
        {
            if (this.SswForNormkurve >= 0
                && atd != null)
            {
                if (this.SswForNormkurve < 8 || this.SswForNormkurve > 34 || atd < 1 || atd > 130)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Erstellt die Rules fuer die Businessklasse UltraschallScreening2
        /// </summary>
        /// <returns>Rules der UltraschallScreening2</returns>
        /// <remarks>Die Textressourcen für die Parameter müssen hier lokal angelegt werden und können nicht wiederverwendet werden,
        /// da die Textressource auch Semikolon enthalten können und somit wieder in Einzelteile zerhackt werden.
        /// RangeCheck_Screening2Bpd1 kann nicht verwendet werden da cm und mm vertauscht sind im Vergleich zur Ultraschalluntersuchung</remarks>
        protected override List<Rule> CreateRules()
        {
            // Extends the base list. Each added predicate returns true for an empty or in-range
            // value, and every rule is keyed by its property name.
            List<Rule> RuleListe = base.CreateRules();

            RuleListe.Add(new SimpleRule("Screening2SswCorrectedWeeks", SR.RangeCheck_Screening2SswKorrigiert,
                () =>
                    {
                        // Corrected weeks must lie within 1..60 and corrected days within 0..7,
                        // both inclusive; null passes.
                        return !Screening2SswCorrectedWeeks.HasValue
                               || ((int?)Screening2SswCorrectedWeeks >= (byte) 1
                                   && (int?)Screening2SswCorrectedWeeks <= (byte) 60);
                    }));
            RuleListe.Add(new SimpleRule("Screening2SswCorrectedDays", SR.RangeCheck_SwDays,
                () =>
                    {
                        return !Screening2SswCorrectedDays.HasValue
                               || ((int?)Screening2SswCorrectedDays >= 0
                                   && (int?)Screening2SswCorrectedDays <= 7);
                    }));

            RuleListe.Add(new SimpleRule("Screening2Bpd1", SR.RangeCheck_Screening2Bpd,
                () =>
                    {
                        // Each measurement gets two rules under the same property name. The mm
                        // rule is switched off by !Screening2InMm in cm mode and the cm rule by
                        // !Screening2InCm in mm mode, so exactly one bound applies. The property
                        // returns the displayed value, so each cm bound is the mm bound divided by
                        // 10, e.g. 250 mm and 25 cm.
                        return !Screening2Bpd1.HasValue
                               || !Screening2InMm
                               || (Screening2Bpd1 >= 0.0 && Screening2Bpd1 <= 250.0);
                    }));

            RuleListe.Add(new SimpleRule("Screening2Bpd1", SR.RangeCheck_Screening2Bpd_Cm, () => !Screening2Bpd1.HasValue || !Screening2InCm || (Screening2Bpd1 >= 0.0 && Screening2Bpd1 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Fod1", SR.RangeCheck_Screening2Fod, () => !Screening2Fod1.HasValue || !Screening2InMm || (Screening2Fod1 >= 0.0 && Screening2Fod1 <= 300.0)));
            RuleListe.Add(new SimpleRule("Screening2Fod1", SR.RangeCheck_Screening2Fod_Cm, () => !Screening2Fod1.HasValue || !Screening2InCm || (Screening2Fod1 >= 0.0 && Screening2Fod1 <= 30.0)));
            RuleListe.Add(new SimpleRule("Screening2Ku1", SR.RangeCheck_Screening2Ku, () => !Screening2Ku1.HasValue || !Screening2InMm || (Screening2Ku1 >= 0.0 && Screening2Ku1 <= 900.0)));
            RuleListe.Add(new SimpleRule("Screening2Ku1", SR.RangeCheck_Screening2Ku_Cm, () => !Screening2Ku1.HasValue || !Screening2InCm || (Screening2Ku1 >= 0.0 && Screening2Ku1 <= 90.0)));
            RuleListe.Add(new SimpleRule("Screening2Atd1", SR.RangeCheck_Screening2Atd, () => !Screening2Atd1.HasValue || !Screening2InMm || (Screening2Atd1 >= 0.0 && Screening2Atd1 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Atd1", SR.RangeCheck_Screening2Atd_Cm, () => !Screening2Atd1.HasValue || !Screening2InCm || (Screening2Atd1 >= 0.0 && Screening2Atd1 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Apd1", SR.RangeCheck_Screening2Apd, () => !Screening2Apd1.HasValue || !Screening2InMm || (Screening2Apd1 >= 0.0 && Screening2Apd1 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Apd1", SR.RangeCheck_Screening2Apd_Cm, () => !Screening2Apd1.HasValue || !Screening2InCm || (Screening2Apd1 >= 0.0 && Screening2Apd1 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Au1", SR.RangeCheck_Screening2Au, () => !Screening2Au1.HasValue || !Screening2InMm || (Screening2Au1 >= 0.0 && Screening2Au1 <= 750.0)));
            RuleListe.Add(new SimpleRule("Screening2Au1", SR.RangeCheck_Screening2Au_Cm, () => !Screening2Au1.HasValue || !Screening2InCm || (Screening2Au1 >= 0.0 && Screening2Au1 <= 75.0)));
            RuleListe.Add(new SimpleRule("Screening2Fl1", SR.RangeCheck_Screening2Fl, () => !Screening2Fl1.HasValue || !Screening2InMm || (Screening2Fl1 >= 0.0 && Screening2Fl1 <= 200.0)));
            RuleListe.Add(new SimpleRule("Screening2Fl1", SR.RangeCheck_Screening2Fl_Cm, () => !Screening2Fl1.HasValue || !Screening2InCm || (Screening2Fl1 >= 0.0 && Screening2Fl1 <= 20.0)));
            RuleListe.Add(new SimpleRule("Screening2Hl1", SR.RangeCheck_Screening2Hl, () => !Screening2Hl1.HasValue || !Screening2InMm || (Screening2Hl1 >= 0.0 && Screening2Hl1 <= 200.0)));
            RuleListe.Add(new SimpleRule("Screening2Hl1", SR.RangeCheck_Screening2Hl_Cm, () => !Screening2Hl1.HasValue || !Screening2InCm || (Screening2Hl1 >= 0.0 && Screening2Hl1 <= 20.0)));

            // Sets 2 and 3 repeat the set 1 bounds and mm/cm pairing per measurement.
            RuleListe.Add(new SimpleRule("Screening2Bpd2", SR.RangeCheck_Screening2Bpd, () => !Screening2Bpd2.HasValue || !Screening2InMm || (Screening2Bpd2 >= 0.0 && Screening2Bpd2 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Bpd2", SR.RangeCheck_Screening2Bpd_Cm, () => !Screening2Bpd2.HasValue || !Screening2InCm || (Screening2Bpd2 >= 0.0 && Screening2Bpd2 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Fod2", SR.RangeCheck_Screening2Fod, () => !Screening2Fod2.HasValue || !Screening2InMm || (Screening2Fod2 >= 0.0 && Screening2Fod2 <= 300.0)));
            RuleListe.Add(new SimpleRule("Screening2Fod2", SR.RangeCheck_Screening2Fod_Cm, () => !Screening2Fod2.HasValue || !Screening2InCm || (Screening2Fod2 >= 0.0 && Screening2Fod2 <= 30.0)));
            RuleListe.Add(new SimpleRule("Screening2Ku2", SR.RangeCheck_Screening2Ku, () => !Screening2Ku2.HasValue || !Screening2InMm || (Screening2Ku2 >= 0.0 && Screening2Ku2 <= 900.0)));
            RuleListe.Add(new SimpleRule("Screening2Ku2", SR.RangeCheck_Screening2Ku_Cm, () => !Screening2Ku2.HasValue || !Screening2InCm || (Screening2Ku2 >= 0.0 && Screening2Ku2 <= 90.0)));
            RuleListe.Add(new SimpleRule("Screening2Atd2", SR.RangeCheck_Screening2Atd, () => !Screening2Atd2.HasValue || !Screening2InMm || (Screening2Atd2 >= 0.0 && Screening2Atd2 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Atd2", SR.RangeCheck_Screening2Atd_Cm, () => !Screening2Atd2.HasValue || !Screening2InCm || (Screening2Atd2 >= 0.0 && Screening2Atd2 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Apd2", SR.RangeCheck_Screening2Apd, () => !Screening2Apd2.HasValue || !Screening2InMm || (Screening2Apd2 >= 0.0 && Screening2Apd2 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Apd2", SR.RangeCheck_Screening2Apd_Cm, () => !Screening2Apd2.HasValue || !Screening2InCm || (Screening2Apd2 >= 0.0 && Screening2Apd2 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Au2", SR.RangeCheck_Screening2Au, () => !Screening2Au2.HasValue || !Screening2InMm || (Screening2Au2 >= 0.0 && Screening2Au2 <= 750.0)));
            RuleListe.Add(new SimpleRule("Screening2Au2", SR.RangeCheck_Screening2Au_Cm, () => !Screening2Au2.HasValue || !Screening2InCm || (Screening2Au2 >= 0.0 && Screening2Au2 <= 75.0)));
            RuleListe.Add(new SimpleRule("Screening2Fl2", SR.RangeCheck_Screening2Fl, () => !Screening2Fl2.HasValue || !Screening2InMm || (Screening2Fl2 >= 0.0 && Screening2Fl2 <= 200.0)));
            RuleListe.Add(new SimpleRule("Screening2Fl2", SR.RangeCheck_Screening2Fl_Cm, () => !Screening2Fl2.HasValue || !Screening2InCm || (Screening2Fl2 >= 0.0 && Screening2Fl2 <= 20.0)));
            RuleListe.Add(new SimpleRule("Screening2Hl2", SR.RangeCheck_Screening2Hl, () => !Screening2Hl2.HasValue || !Screening2InMm || (Screening2Hl2 >= 0.0 && Screening2Hl2 <= 200.0)));
            RuleListe.Add(new SimpleRule("Screening2Hl2", SR.RangeCheck_Screening2Hl_Cm, () => !Screening2Hl2.HasValue || !Screening2InCm || (Screening2Hl2 >= 0.0 && Screening2Hl2 <= 20.0)));

            RuleListe.Add(new SimpleRule("Screening2Bpd3", SR.RangeCheck_Screening2Bpd, () => !Screening2Bpd3.HasValue || !Screening2InMm || (Screening2Bpd3 >= 0.0 && Screening2Bpd3 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Bpd3", SR.RangeCheck_Screening2Bpd_Cm, () => !Screening2Bpd3.HasValue || !Screening2InCm || (Screening2Bpd3 >= 0.0 && Screening2Bpd3 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Fod3", SR.RangeCheck_Screening2Fod, () => !Screening2Fod3.HasValue || !Screening2InMm || (Screening2Fod3 >= 0.0 && Screening2Fod3 <= 300.0)));
            RuleListe.Add(new SimpleRule("Screening2Fod3", SR.RangeCheck_Screening2Fod_Cm, () => !Screening2Fod3.HasValue || !Screening2InCm || (Screening2Fod3 >= 0.0 && Screening2Fod3 <= 30.0)));
            RuleListe.Add(new SimpleRule("Screening2Ku3", SR.RangeCheck_Screening2Ku, () => !Screening2Ku3.HasValue || !Screening2InMm || (Screening2Ku3 >= 0.0 && Screening2Ku3 <= 900.0)));
            RuleListe.Add(new SimpleRule("Screening2Ku3", SR.RangeCheck_Screening2Ku_Cm, () => !Screening2Ku3.HasValue || !Screening2InCm || (Screening2Ku3 >= 0.0 && Screening2Ku3 <= 90.0)));
            RuleListe.Add(new SimpleRule("Screening2Atd3", SR.RangeCheck_Screening2Atd, () => !Screening2Atd3.HasValue || !Screening2InMm || (Screening2Atd3 >= 0.0 && Screening2Atd3 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Atd3", SR.RangeCheck_Screening2Atd_Cm, () => !Screening2Atd3.HasValue || !Screening2InCm || (Screening2Atd3 >= 0.0 && Screening2Atd3 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Apd3", SR.RangeCheck_Screening2Apd, () => !Screening2Apd3.HasValue || !Screening2InMm || (Screening2Apd3 >= 0.0 && Screening2Apd3 <= 250.0)));
            RuleListe.Add(new SimpleRule("Screening2Apd3", SR.RangeCheck_Screening2Apd_Cm, () => !Screening2Apd3.HasValue || !Screening2InCm || (Screening2Apd3 >= 0.0 && Screening2Apd3 <= 25.0)));
            RuleListe.Add(new SimpleRule("Screening2Au3", SR.RangeCheck_Screening2Au, () => !Screening2Au3.HasValue || !Screening2InMm || (Screening2Au3 >= 0.0 && Screening2Au3 <= 750.0)));
            RuleListe.Add(new SimpleRule("Screening2Au3", SR.RangeCheck_Screening2Au_Cm, () => !Screening2Au3.HasValue || !Screening2InCm || (Screening2Au3 >= 0.0 && Screening2Au3 <= 75.0)));
            RuleListe.Add(new SimpleRule("Screening2Fl3", SR.RangeCheck_Screening2Fl, () => !Screening2Fl3.HasValue || !Screening2InMm || (Screening2Fl3 >= 0.0 && Screening2Fl3 <= 200.0)));
            RuleListe.Add(new SimpleRule("Screening2Fl3", SR.RangeCheck_Screening2Fl_Cm, () => !Screening2Fl3.HasValue || !Screening2InCm || (Screening2Fl3 >= 0.0 && Screening2Fl3 <= 20.0)));
            RuleListe.Add(new SimpleRule("Screening2Hl3", SR.RangeCheck_Screening2Hl, () => !Screening2Hl3.HasValue || !Screening2InMm || (Screening2Hl3 >= 0.0 && Screening2Hl3 <= 200.0)));
            RuleListe.Add(new SimpleRule("Screening2Hl3", SR.RangeCheck_Screening2Hl_Cm, () => !Screening2Hl3.HasValue || !Screening2InCm || (Screening2Hl3 >= 0.0 && Screening2Hl3 <= 20.0)));

            // A null Date passes, as does a date on or before DateTime.Today.
            RuleListe.Add(new SimpleRule("Date", SR.DateCheck_Future, () => !Date.HasValue || DateTime.Today >= Date.Value));

            return RuleListe;
        }

    }
}
