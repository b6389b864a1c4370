/*
 * Holds one screening examination record: yes/no findings, text findings, up to three sets of
 * eight biometric measurements, a remark and a derived examination status. Measurements are stored
 * in millimetres and converted on every get and set according to the centimetre/millimetre switch,
 * and flipping that switch re-announces all 24 measurement properties. Most setters re-run
 * CheckUltraschallS3BOForDefaults, which classifies the record as Offen, Ohne or Mit, keeps the
 * three status flags exclusive and sets HasChanges. The gestational age is read through the back
 * reference to the owning MutterpassDocument and feeds the chart points, the out-of-range checks
 * and the week/day text. Validation rules bound each measurement in whichever unit is active and
 * reject future dates.
 */
using System;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Date, HasChanges and NotifyChanged are used here without being declared, so they come from
    /// ExaminationBO. The back-reference interface lets the owning MutterpassDocument be attached
    /// after construction.
    /// </summary>
    public class UltraschallScreening3 : ExaminationBO, Dorrezo.Evlerio.Beo.MutterKindPaket.IHasBackReference
    {

        #region Felder

        /// <summary>
        /// Yes/no findings, where null means not answered yet. CheckUltraschallS3BOForDefaults
        /// treats null differently from false: null is neither filled nor a deviation.
        /// </summary>
        private System.Nullable<bool> _Screening3Einling;
        /// <summary>
        /// Text findings. The status check treats null and the empty string alike as not filled,
        /// and their defaults are empty strings.
        /// </summary>
        private string _Screening3Kindslage;
        private System.Nullable<bool> _Screening3Lebenszeichen;
        private string _Screening3Plazentalokation;
        private string _Screening3PlazentalokationKommentar;
        private string _Screening3ZeitgerechteEntwicklung;
        private System.Nullable<bool> _Screening3Fruchtwassermenge;
        private System.Nullable<bool> _Screening3KoerperlicheEntwicklung;
        private System.Nullable<bool> _Screening3Koerperumriss;
        private System.Nullable<bool> _Screening3FetalerStrukturen;
        private System.Nullable<bool> _Screening3Herztaetigkeit;
        private System.Nullable<bool> _Screening3Bewegung;
        private System.Nullable<bool> _Screening3KonsiliaruntersuchungVeranlasst;
        /// <summary>
        /// Measurement fields, with suffix 1 to 3 for each fetus. They always hold millimetres
        /// whatever the display unit, because the public properties multiply by 10 on set and
        /// divide by 10 on get in centimetre mode. The chart and out-of-range helpers read these
        /// fields directly, so they always see millimetres.
        /// </summary>
        private System.Nullable<double> _Screening3Bpd1;
        private System.Nullable<double> _Screening3Fod1;
        private System.Nullable<double> _Screening3Ku1;
        private System.Nullable<double> _Screening3Atd1;
        private System.Nullable<double> _Screening3Apd1;
        private System.Nullable<double> _Screening3Au1;
        private System.Nullable<double> _Screening3Fl1;
        private System.Nullable<double> _Screening3Hl1;
        private System.Nullable<double> _Screening3Bpd2;
        private System.Nullable<double> _Screening3Fod2;
        private System.Nullable<double> _Screening3Ku2;
        private System.Nullable<double> _Screening3Atd2;
        private System.Nullable<double> _Screening3Apd2;
        private System.Nullable<double> _Screening3Au2;
        private System.Nullable<double> _Screening3Fl2;
        private System.Nullable<double> _Screening3Hl2;
        private System.Nullable<double> _Screening3Bpd3;
        private System.Nullable<double> _Screening3Fod3;
        private System.Nullable<double> _Screening3Ku3;
        private System.Nullable<double> _Screening3Atd3;
        private System.Nullable<double> _Screening3Apd3;
        private System.Nullable<double> _Screening3Au3;
        private System.Nullable<double> _Screening3Fl3;
        private System.Nullable<double> _Screening3Hl3;
        /// <summary>
        /// Free-text remark, which counts as filled for the status only when it is non-empty.
        /// </summary>
        private string _Screening3Bemerkung;

        /// <summary>
        /// Status flags. The three SetUltraschallS3BOUntersuchungsstatus methods keep exactly one
        /// of them true, but the public setters of these flags do not enforce that on their own.
        /// </summary>
        private bool _UltraschallS3UntersuchungsstatusOffen;
        private bool _UltraschallS3UntersuchungsstatusOhne;
        private bool _UltraschallS3UntersuchungsstatusMit;

        /// <summary>
        /// Owning document, attached through SetBackReference. Screening3RechnerischeSsw returns
        /// null while it is unset, and the week value used by the charts then falls back to 0.
        /// </summary>
        private MutterpassDocument _MutterpassBOInstanz;

        #endregion

        #region Konstruktor

        /// <summary>
        /// No status flag is set when construction ends. They stay false until a setter runs or
        /// CheckUltraschallS3BOForDefaults is called.
        /// </summary>
        public UltraschallScreening3()
        {
            // Centimetre display is the default. Writing the field directly skips
            // NotifyUnitChanged, so no notifications are raised during construction.
            _Screening3InCm = true;
        }

        #endregion

        #region Zugriffsmethoden

        /// <summary>
        /// Gestational age as fractional weeks for the norm-curve charts, taking
        /// Screening3RechnerischeSsw as a day count divided by 7. For example, 200 gives about
        /// 28.57 and 196 gives 28.0. When no age can be computed it is 0, and the range checks
        /// below still treat 0 as a known week.
        /// </summary>
        public float SswForNormkurve
        {
            get
            {
                // The nullable short divided by 7f gives a nullable float. HasValue is tested
                // first, so the conversion only ever receives a value.
                return Screening3RechnerischeSsw.HasValue ? Convert.ToSingle(Screening3RechnerischeSsw / 7f) : 0;
            }
        }

        public System.Nullable<bool> Screening3Einling
        {
            get
            {
                return _Screening3Einling;
            }
            set
            {
                _Screening3Einling = value;
                NotifyChanged("Screening3Einling");

                // A single-fetus answer (true) or no answer (null) clears every measurement of the
                // second and third fetus, and only false keeps them. The backing fields are
                // written directly, so no unit conversion is involved in the reset.
                if (_Screening3Einling.HasValue)
                {
                    if (_Screening3Einling.Value)
                    {
                        _Screening3Bpd2 = null;
                        _Screening3Fod2 = null;
                        _Screening3Ku2 = null;
                        _Screening3Atd2 = null;
                        _Screening3Apd2 = null;
                        _Screening3Au2 = null;
                        _Screening3Fl2 = null;
                        _Screening3Hl2 = null;
                        _Screening3Bpd3 = null;
                        _Screening3Fod3 = null;
                        _Screening3Ku3 = null;
                        _Screening3Atd3 = null;
                        _Screening3Apd3 = null;
                        _Screening3Au3 = null;
                        _Screening3Fl3 = null;
                        _Screening3Hl3 = null;
                    }
                }
                else
                {
                    _Screening3Bpd2 = null;
                    _Screening3Fod2 = null;
                    _Screening3Ku2 = null;
                    _Screening3Atd2 = null;
                    _Screening3Apd2 = null;
                    _Screening3Au2 = null;
                    _Screening3Fl2 = null;
                    _Screening3Hl2 = null;
                    _Screening3Bpd3 = null;
                    _Screening3Fod3 = null;
                    _Screening3Ku3 = null;
                    _Screening3Atd3 = null;
                    _Screening3Apd3 = null;
                    _Screening3Au3 = null;
                    _Screening3Fl3 = null;
                    _Screening3Hl3 = null;
                }

                // This runs after the clearing so the status sees the final field values. Any
                // non-null Einling is enough on its own to move the status away from Offen.
                CheckUltraschallS3BOForDefaults();
            }
        }

        /// <summary>
        /// Like the other general findings and the remark, each set announces the property and then
        /// re-evaluates the examination status, so the status flags follow every edit.
        /// </summary>
        public string Screening3Kindslage
        {
            get
            {
                return _Screening3Kindslage;
            }
            set
            {
                _Screening3Kindslage = value;
                NotifyChanged("Screening3Kindslage");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3Lebenszeichen
        {
            get
            {
                return _Screening3Lebenszeichen;
            }
            set
            {
                _Screening3Lebenszeichen = value;
                NotifyChanged("Screening3Lebenszeichen");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public string Screening3Plazentalokation
        {
            get
            {
                return _Screening3Plazentalokation;
            }
            set
            {
                _Screening3Plazentalokation = value;
                NotifyChanged("Screening3Plazentalokation");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public string Screening3PlazentalokationKommentar
        {
            get
            {
                return _Screening3PlazentalokationKommentar;
            }
            set
            {
                _Screening3PlazentalokationKommentar = value;
                NotifyChanged("Screening3PlazentalokationKommentar");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public string Screening3ZeitgerechteEntwicklung
        {
            get
            {
                return _Screening3ZeitgerechteEntwicklung;
            }
            set
            {
                _Screening3ZeitgerechteEntwicklung = value;
                NotifyChanged("Screening3ZeitgerechteEntwicklung");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3Fruchtwassermenge
        {
            get
            {
                return _Screening3Fruchtwassermenge;
            }
            set
            {
                _Screening3Fruchtwassermenge = value;
                NotifyChanged("Screening3Fruchtwassermenge");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3KoerperlicheEntwicklung
        {
            get
            {
                return _Screening3KoerperlicheEntwicklung;
            }
            set
            {
                _Screening3KoerperlicheEntwicklung = value;
                NotifyChanged("Screening3KoerperlicheEntwicklung");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3Koerperumriss
        {
            get
            {
                return _Screening3Koerperumriss;
            }
            set
            {
                _Screening3Koerperumriss = value;
                NotifyChanged("Screening3Koerperumriss");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3FetalerStrukturen
        {
            get
            {
                return _Screening3FetalerStrukturen;
            }
            set
            {
                _Screening3FetalerStrukturen = value;
                NotifyChanged("Screening3FetalerStrukturen");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3Herztaetigkeit
        {
            get
            {
                return _Screening3Herztaetigkeit;
            }
            set
            {
                _Screening3Herztaetigkeit = value;
                NotifyChanged("Screening3Herztaetigkeit");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3Bewegung
        {
            get
            {
                return _Screening3Bewegung;
            }
            set
            {
                _Screening3Bewegung = value;
                NotifyChanged("Screening3Bewegung");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<bool> Screening3KonsiliaruntersuchungVeranlasst
        {
            get
            {
                return _Screening3KonsiliaruntersuchungVeranlasst;
            }
            set
            {
                _Screening3KonsiliaruntersuchungVeranlasst = value;
                NotifyChanged("Screening3KonsiliaruntersuchungVeranlasst");

                CheckUltraschallS3BOForDefaults();
            }
        }

        private bool _Screening3InCm;
        /// <summary>
        /// Switching the unit never touches the stored millimetres. Only the values returned by the
        /// measurement getters change, which is why NotifyUnitChanged announces all of them.
        /// </summary>
        public bool Screening3InCm
        {
            get
            {
                return _Screening3InCm;
            }
            set
            {
                _Screening3InCm = value;
                // Both unit setters share NotifyUnitChanged, so the two views are always announced
                // together.
                NotifyUnitChanged();
            }
        }

        /// <summary>
        /// Inverse view of Screening3InCm, backed by the same field, so the two can never both be
        /// true. Both unit names and every measurement are announced, so bindings on either one
        /// and on the measurements are refreshed.
        /// </summary>
        public bool Screening3InMm
        {
            get
            {
                return (!_Screening3InCm);
            }
            set
            {
                _Screening3InCm = !value;
                NotifyUnitChanged();
            }
        }

        /// <summary>
        /// Announces both unit properties and all 24 measurement names, built as "Screening3" plus
        /// abbreviation plus fetus number, from Screening3Bpd1 to Screening3Hl3. A measurement
        /// property whose name did not follow this pattern would not be refreshed on a unit switch.
        /// </summary>
        private void NotifyUnitChanged()
        {
            NotifyChanged("Screening3InCm");
            NotifyChanged("Screening3InMm");
            foreach (string fetus in new string[] { "1", "2", "3" })
            {
                foreach (string measure in new string[] { "Bpd", "Fod", "Ku", "Atd", "Apd", "Au", "Fl", "Hl" })
                {
                    NotifyChanged("Screening3" + measure + fetus);
                }
            }
        }


        public System.Nullable<double> Screening3Bpd1
        {
            get
            {
                // Reading divides the stored millimetres in centimetre mode. A stored 92 reads as
                // 9.2 in centimetre mode and as 92 in millimetre mode, and null stays null because
                // lifted arithmetic on double? yields null.
                return Screening3InCm ? _Screening3Bpd1 / 10 : _Screening3Bpd1;
            }
            set
            {
                // Writing multiplies in centimetre mode, so entering 9.2 stores about 92
                // millimetres. In millimetre mode the entered number is stored as given.
                _Screening3Bpd1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Bpd1");

                // First-fetus measurements take part in the filled-field test, so entering or
                // clearing one can switch the status between Offen and Ohne.
                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<double> Screening3Fod1
        {
            get
            {
                return Screening3InCm ? _Screening3Fod1 / 10 : _Screening3Fod1;
            }
            set
            {
                _Screening3Fod1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Fod1");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<double> Screening3Ku1
        {
            get
            {
                return Screening3InCm ? _Screening3Ku1 / 10 : _Screening3Ku1;
            }
            set
            {
                _Screening3Ku1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Ku1");

                CheckUltraschallS3BOForDefaults();
            }
        }


        public System.Nullable<double> Screening3Atd1
        {
            get
            {
                return Screening3InCm ? _Screening3Atd1 / 10 : _Screening3Atd1;
            }
            set
            {
                _Screening3Atd1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Atd1");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<double> Screening3Apd1
        {
            get
            {
                return Screening3InCm ? _Screening3Apd1 / 10 : _Screening3Apd1;
            }
            set
            {
                _Screening3Apd1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Apd1");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<double> Screening3Au1
        {
            get
            {
                return Screening3InCm ? _Screening3Au1 / 10 : _Screening3Au1;
            }
            set
            {
                _Screening3Au1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Au1");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<double> Screening3Fl1
        {
            get
            {
                return Screening3InCm ? _Screening3Fl1 / 10 : _Screening3Fl1;
            }
            set
            {
                _Screening3Fl1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Fl1");

                CheckUltraschallS3BOForDefaults();
            }
        }

        public System.Nullable<double> Screening3Hl1
        {
            get
            {
                return Screening3InCm ? _Screening3Hl1 / 10 : _Screening3Hl1;
            }
            set
            {
                _Screening3Hl1 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Hl1");

                CheckUltraschallS3BOForDefaults();
            }
        }


        /// <summary>
        /// Second- and third-fetus measurements convert like the first. However, their setters do
        /// not re-run CheckUltraschallS3BOForDefaults and they are not part of its filled-field
        /// test, so they never change the examination status on their own.
        /// </summary>
        public System.Nullable<double> Screening3Bpd2
        {
            get
            {
                return Screening3InCm ? _Screening3Bpd2 / 10 : _Screening3Bpd2;
            }
            set
            {
                _Screening3Bpd2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Bpd2");
            }
        }

        public System.Nullable<double> Screening3Fod2
        {
            get
            {
                return Screening3InCm ? _Screening3Fod2 / 10 : _Screening3Fod2;
            }
            set
            {
                _Screening3Fod2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Fod2");
            }
        }

        public System.Nullable<double> Screening3Ku2
        {
            get
            {
                return Screening3InCm ? _Screening3Ku2 / 10 : _Screening3Ku2;
            }
            set
            {
                _Screening3Ku2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Ku2");
            }
        }


        public System.Nullable<double> Screening3Atd2
        {
            get
            {
                return Screening3InCm ? _Screening3Atd2 / 10 : _Screening3Atd2;
            }
            set
            {
                _Screening3Atd2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Atd2");
            }
        }

        public System.Nullable<double> Screening3Apd2
        {
            get
            {
                return Screening3InCm ? _Screening3Apd2 / 10 : _Screening3Apd2;
            }
            set
            {
                _Screening3Apd2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Apd2");
            }
        }

        public System.Nullable<double> Screening3Au2
        {
            get
            {
                return Screening3InCm ? _Screening3Au2 / 10 : _Screening3Au2;
            }
            set
            {
                _Screening3Au2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Au2");
            }
        }

        public System.Nullable<double> Screening3Fl2
        {
            get
            {
                return Screening3InCm ? _Screening3Fl2 / 10 : _Screening3Fl2;
            }
            set
            {
                _Screening3Fl2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Fl2");
            }
        }

        public System.Nullable<double> Screening3Hl2
        {
            get
            {
                return Screening3InCm ? _Screening3Hl2 / 10 : _Screening3Hl2;
            }
            set
            {
                _Screening3Hl2 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Hl2");
            }
        }


        public System.Nullable<double> Screening3Bpd3
        {
            get
            {
                return Screening3InCm ? _Screening3Bpd3 / 10 : _Screening3Bpd3;
            }
            set
            {
                _Screening3Bpd3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Bpd3");
            }
        }

        public System.Nullable<double> Screening3Fod3
        {
            get
            {
                return Screening3InCm ? _Screening3Fod3 / 10 : _Screening3Fod3;
            }
            set
            {
                _Screening3Fod3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Fod3");
            }
        }

        public System.Nullable<double> Screening3Ku3
        {
            get
            {
                return Screening3InCm ? _Screening3Ku3 / 10 : _Screening3Ku3;
            }
            set
            {
                _Screening3Ku3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Ku3");
            }
        }


        public System.Nullable<double> Screening3Atd3
        {
            get
            {
                return Screening3InCm ? _Screening3Atd3 / 10 : _Screening3Atd3;
            }
            set
            {
                _Screening3Atd3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Atd3");
            }
        }

        public System.Nullable<double> Screening3Apd3
        {
            get
            {
                return Screening3InCm ? _Screening3Apd3 / 10 : _Screening3Apd3;
            }
            set
            {
                _Screening3Apd3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Apd3");
            }
        }

        public System.Nullable<double> Screening3Au3
        {
            get
            {
                return Screening3InCm ? _Screening3Au3 / 10 : _Screening3Au3;
            }
            set
            {
                _Screening3Au3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Au3");
            }
        }

        public System.Nullable<double> Screening3Fl3
        {
            get
            {
                return Screening3InCm ? _Screening3Fl3 / 10 : _Screening3Fl3;
            }
            set
            {
                _Screening3Fl3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Fl3");
            }
        }

        public System.Nullable<double> Screening3Hl3
        {
            get
            {
                return Screening3InCm ? _Screening3Hl3 / 10 : _Screening3Hl3;
            }
            set
            {
                _Screening3Hl3 = Screening3InCm ? value * 10 : value;
                NotifyChanged("Screening3Hl3");
            }
        }

        public string Screening3Bemerkung
        {
            get
            {
                return _Screening3Bemerkung;
            }
            set
            {
                _Screening3Bemerkung = value;
                NotifyChanged("Screening3Bemerkung");

                CheckUltraschallS3BOForDefaults();
            }
        }

        /// <summary>
        /// Plain flag property: setting it leaves the other two flags as they are. The exclusive
        /// combination comes only from the three SetUltraschallS3BOUntersuchungsstatus methods.
        /// </summary>
        public bool UltraschallS3BOUntersuchungsstatusOffen
        {
            get
            {
                return _UltraschallS3UntersuchungsstatusOffen;
            }
            set
            {
                _UltraschallS3UntersuchungsstatusOffen = value;
                NotifyChanged("UltraschallS3BOUntersuchungsstatusOffen");
            }
        }


        public bool UltraschallS3BOUntersuchungsstatusOhne
        {
            get
            {
                return _UltraschallS3UntersuchungsstatusOhne;
            }
            set
            {
                _UltraschallS3UntersuchungsstatusOhne = value;
                NotifyChanged("UltraschallS3BOUntersuchungsstatusOhne");
            }
        }


        public bool UltraschallS3BOUntersuchungsstatusMit
        {
            get
            {
                return _UltraschallS3UntersuchungsstatusMit;
            }
            set
            {
                _UltraschallS3UntersuchungsstatusMit = value;
                NotifyChanged("UltraschallS3BOUntersuchungsstatusMit");
            }
        }

        /// <summary>
        /// Computed on every read from the owning document's last-period date and this
        /// examination's Date via TerminUtil.CalculateSSW. The callers in this class divide the
        /// result by 7, treating it as days.
        /// </summary>
        public System.Nullable<short> Screening3RechnerischeSsw
        {
            get
            {

                // Each link of the chain is checked before the next one is read. A record without
                // an owner, scheduling data, a period date or an examination date therefore yields
                // null instead of throwing.
                if ((GetBackReference() != null))
                {
                    if ((GetBackReference().TerminbestimmungInstance != null))
                    {
                        if (GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.HasValue && Date.HasValue)
                        {
                            return TerminUtil.CalculateSSW(GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.Value, Date.Value);
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Formats the computed age as weeks, a slash, then days. Without Date the text is empty.
        /// With Date but no computable age it falls back to "0/0".
        /// </summary>
        public string RechnerischeSswInWochenUndTagen
        {
            get
            {
                if ((Date.HasValue == false))
                {
                    return string.Empty;
                }
                else
                {
                    string strWochen = "0";
                    string strTage = "0";
                    if (Screening3RechnerischeSsw != null)
                    {
                        // Lifted integer division on the nullable short truncates, so 200 and 202
                        // both give 28 weeks. The day part comes from
                        // TerminUtil.CalculateRemainingDays on the same value.
                        strWochen = Convert.ToString(Screening3RechnerischeSsw / 7);
                        strTage = Convert.ToString(TerminUtil.CalculateRemainingDays((int)Screening3RechnerischeSsw));
                    }
                    return strWochen + "/" + strTage;
                }
            }

        }

        #endregion

        #region Defaultswerte

        /// <summary>
        /// Default setters go through the public properties, so each one announces its change and
        /// re-runs the status check. The Get...Default values are also the ones
        /// CheckUltraschallS3BOForDefaults compares against.
        /// </summary>
        private void SetScreening3EinlingToDefault()
        {
            this.Screening3Einling = GetScreening3EinlingDefault();
        }

        /// <summary>
        /// Single fetus is the default. Assigning it through the property also clears the second
        /// and third fetus measurements.
        /// </summary>
        private bool GetScreening3EinlingDefault()
        {
            return true;
        }

        private void SetScreening3KindslageToDefault()
        {
            this.Screening3Kindslage = string.Empty;
        }

        private void SetScreening3LebenszeichenToDefault()
        {
            this.Screening3Lebenszeichen = GetScreening3LebenszeichenDefault();
        }

        /// <summary>
        /// Lebenszeichen is not compared with this default in the status check; there it only
        /// counts as filled when non-null.
        /// </summary>
        private bool GetScreening3LebenszeichenDefault()
        {
            return true;
        }

        private void SetScreening3PlazentalokationToDefault()
        {
            this.Screening3Plazentalokation = string.Empty;
        }

        private void SetScreening3PlazentalokationKommentarToDefault()
        {
            this.Screening3PlazentalokationKommentar = string.Empty;
        }

        private void SetScreening3ZeitgerechteEntwicklungToDefault()
        {
            this.Screening3ZeitgerechteEntwicklung = string.Empty;
        }

        private void SetScreening3FruchtwassermengeToDefault()
        {
            this.Screening3Fruchtwassermenge = GetScreening3FruchtwassermengeDefault();
        }

        /// <summary>
        /// These false defaults decide what the status check treats as a deviation. With false
        /// here, any of the seven compared findings answered true yields status Mit, while false
        /// only marks the record as filled.
        /// </summary>
        private bool GetScreening3FruchtwassermengeDefault()
        {
            return false;
        }

        private void SetScreening3KoerperlicheEntwicklungToDefault()
        {
            this.Screening3KoerperlicheEntwicklung = GetScreening3KoerperlicheEntwicklungDefault();
        }

        private bool GetScreening3KoerperlicheEntwicklungDefault()
        {
            return false;
        }

        private void SetScreening3KoerperumrissToDefault()
        {
            this.Screening3Koerperumriss = GetScreening3KoerperumrissDefault();
        }

        private bool GetScreening3KoerperumrissDefault()
        {
            return false;
        }

        private void SetScreening3FetalerStrukturenToDefault()
        {
            this.Screening3FetalerStrukturen = GetScreening3FetalerStrukturenDefault();
        }

        private bool GetScreening3FetalerStrukturenDefault()
        {
            return false;
        }

        private void SetScreening3HerztaetigkeitToDefault()
        {
            this.Screening3Herztaetigkeit = GetScreening3HerztaetigkeitDefault();
        }

        private bool GetScreening3HerztaetigkeitDefault()
        {
            return false;
        }

        private void SetScreening3BewegungToDefault()
        {
            this.Screening3Bewegung = GetScreening3BewegungDefault();
        }

        private bool GetScreening3BewegungDefault()
        {
            return false;
        }

        private void SetScreening3KonsiliaruntersuchungVeranlasstToDefault()
        {
            this.Screening3KonsiliaruntersuchungVeranlasst = GetScreening3KonsiliaruntersuchungVeranlasstDefault();
        }

        private bool GetScreening3KonsiliaruntersuchungVeranlasstDefault()
        {
            return false;
        }

        /// <summary>
        /// Measurement defaults reset only the first fetus. The second and third fetus are cleared
        /// instead by the Einling default of true.
        /// </summary>
        private void SetScreening3BpdToDefault()
        {

            this.Screening3Bpd1 = null;
        }

        private void SetScreening3FodToDefault()
        {

            this.Screening3Fod1 = null;
        }

        private void SetScreening3KuToDefault()
        {

            this.Screening3Ku1 = null;
        }

        private void SetScreening3AtdToDefault()
        {

            this.Screening3Atd1 = null;
        }

        private void SetScreening3ApdToDefault()
        {

            this.Screening3Apd1 = null;
        }

        private void SetScreening3AuToDefault()
        {

            this.Screening3Au1 = null;
        }

        private void SetScreening3FlToDefault()
        {

            this.Screening3Fl1 = null;
        }

        private void SetScreening3HlToDefault()
        {

            this.Screening3Hl1 = null;
        }

        private void SetScreening3BemerkungToDefault()
        {
            this.Screening3Bemerkung = string.Empty;
        }

        /// <summary>
        /// Fills Date with today only when it is empty, so an existing examination date is kept.
        /// </summary>
        private void SetScreening3DatumToDefault()
        {
            if ((this.Date.HasValue == false))
            {
                this.Date = DateTime.Today;
            }
        }
        #endregion

        #region Backreference
        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
        #endregion

        /// <summary>
        /// The date default is applied first because it depends on the status still being Offen:
        /// every later default setter re-runs the status check, and the first one (Einling = true)
        /// already turns Offen into Ohne. Afterwards Einling and Lebenszeichen are true, the
        /// compared findings are false, the texts are empty and the measurements are null. No
        /// finding differs from its default but several fields are non-null, so the status ends as
        /// Ohne with HasChanges true.
        /// </summary>
        public void SetUltraschallS3BODefaults()
        {
            if (UltraschallS3BOUntersuchungsstatusOffen == true)
            {
                SetScreening3DatumToDefault();
            }
            SetScreening3EinlingToDefault();
            SetScreening3KindslageToDefault();
            SetScreening3LebenszeichenToDefault();
            SetScreening3PlazentalokationToDefault();
            SetScreening3PlazentalokationKommentarToDefault();
            SetScreening3ZeitgerechteEntwicklungToDefault();
            SetScreening3FruchtwassermengeToDefault();
            SetScreening3KoerperlicheEntwicklungToDefault();
            SetScreening3KoerperumrissToDefault();
            SetScreening3FetalerStrukturenToDefault();
            SetScreening3HerztaetigkeitToDefault();
            SetScreening3BewegungToDefault();
            SetScreening3KonsiliaruntersuchungVeranlasstToDefault();
            SetScreening3BpdToDefault();
            SetScreening3FodToDefault();
            SetScreening3KuToDefault();
            SetScreening3AtdToDefault();
            SetScreening3ApdToDefault();
            SetScreening3AuToDefault();
            SetScreening3FlToDefault();
            SetScreening3HlToDefault();
        }

        /// <summary>
        /// Derives the status in three outcomes. It is Mit when any of the seven compared yes/no
        /// findings is non-null and differs from its default. Otherwise it is Ohne when at least
        /// one general field, first-fetus measurement, remark or Date is filled, and otherwise
        /// Offen. For example, Herztaetigkeit = true alone gives Mit, Einling = true alone gives
        /// Ohne, and all empty gives Offen.
        /// </summary>
        public void CheckUltraschallS3BOForDefaults()
        {
            // Counts filled fields, but only whether it ends above zero matters, not its size.
            Int32 intDefaultCounter = 0;

            // Each finding is tested in turn. The first one that differs from its default decides
            // Mit, and the remaining tests are skipped.
            if (Screening3Fruchtwassermenge != null)
            {
                intDefaultCounter += 1;
                if (Screening3Fruchtwassermenge != GetScreening3FruchtwassermengeDefault())
                {
                    // Mit is set and the method returns at once, so later findings and the
                    // filled-field test are not evaluated.
                    SetUltraschallS3BOUntersuchungsstatusMit();
                    return;
                }
            }
            if (Screening3KoerperlicheEntwicklung != null)
            {
                intDefaultCounter += 1;
                if (Screening3KoerperlicheEntwicklung != GetScreening3KoerperlicheEntwicklungDefault())
                {
                    SetUltraschallS3BOUntersuchungsstatusMit();
                    return;
                }
            }
            if (Screening3Koerperumriss != null)
            {
                intDefaultCounter += 1;
                if (Screening3Koerperumriss != GetScreening3KoerperumrissDefault())
                {
                    SetUltraschallS3BOUntersuchungsstatusMit();
                    return;
                }
            }
            if (Screening3FetalerStrukturen != null)
            {
                intDefaultCounter += 1;
                if (Screening3FetalerStrukturen != GetScreening3FetalerStrukturenDefault())
                {
                    SetUltraschallS3BOUntersuchungsstatusMit();
                    return;
                }
            }
            if (Screening3Herztaetigkeit != null)
            {
                intDefaultCounter += 1;
                if (Screening3Herztaetigkeit != GetScreening3HerztaetigkeitDefault())
                {
                    SetUltraschallS3BOUntersuchungsstatusMit();
                    return;
                }
            }
            if (Screening3Bewegung != null)
            {
                intDefaultCounter += 1;
                if (Screening3Bewegung != GetScreening3BewegungDefault())
                {
                    SetUltraschallS3BOUntersuchungsstatusMit();
                    return;
                }
            }
            if (Screening3KonsiliaruntersuchungVeranlasst != null)
            {
                intDefaultCounter += 1;
                if (Screening3KonsiliaruntersuchungVeranlasst != GetScreening3KonsiliaruntersuchungVeranlasstDefault())
                {
                    SetUltraschallS3BOUntersuchungsstatusMit();
                    return;
                }
            }

            // Filled-field test. Einling, Lebenszeichen and the text fields are checked only for
            // presence, never for a value. A record holding nothing but a Date already counts as
            // filled. Second- and third-fetus measurements are not listed.
            if ((
                (Screening3Einling != null) ||
                (!string.IsNullOrEmpty(Screening3Kindslage)) ||
                (Screening3Lebenszeichen != null) ||
                (!string.IsNullOrEmpty(Screening3Plazentalokation)) ||
                (!string.IsNullOrEmpty(Screening3PlazentalokationKommentar)) ||
                (!string.IsNullOrEmpty(Screening3ZeitgerechteEntwicklung)) ||
                (Screening3Fruchtwassermenge != null) ||
                (Screening3KoerperlicheEntwicklung != null) ||
                (Screening3Koerperumriss != null) ||
                (Screening3FetalerStrukturen != null) ||
                (Screening3Herztaetigkeit != null) ||
                (Screening3Bewegung != null) ||
                (Screening3KonsiliaruntersuchungVeranlasst != null) ||
                (Screening3Bpd1 != null) ||
                (Screening3Fod1 != null) ||
                (Screening3Ku1 != null) ||
                (Screening3Atd1 != null) ||
                (Screening3Apd1 != null) ||
                (Screening3Au1 != null) ||
                (Screening3Fl1 != null) ||
                (Screening3Hl1 != null) ||
                (!string.IsNullOrEmpty(Screening3Bemerkung)) ||
                (Date != null)
                ))
            {
                intDefaultCounter += 1;
            }

            // The seven findings also increment the counter above and appear again in the
            // filled-field test. So the counter is positive exactly when some listed field is
            // filled.
            if (intDefaultCounter > 0)
            {
                SetUltraschallS3BOUntersuchungsstatusOhne();
            }
            else
            {
                SetUltraschallS3BOUntersuchungsstatusOffen();
            }
        }

        /// <summary>
        /// Offen means nothing is recorded, so HasChanges is reset to false. A record that is
        /// emptied again therefore loses its change mark, while the other two states set it to
        /// true.
        /// </summary>
        public void SetUltraschallS3BOUntersuchungsstatusOffen()
        {
            this.UltraschallS3BOUntersuchungsstatusOffen = true;
            this.UltraschallS3BOUntersuchungsstatusMit = false;
            this.UltraschallS3BOUntersuchungsstatusOhne = false;
            this.HasChanges = false;
        }

        public void SetUltraschallS3BOUntersuchungsstatusMit()
        {
            this.UltraschallS3BOUntersuchungsstatusOffen = false;
            this.UltraschallS3BOUntersuchungsstatusMit = true;
            this.UltraschallS3BOUntersuchungsstatusOhne = false;
            this.HasChanges = true;
        }

        public void SetUltraschallS3BOUntersuchungsstatusOhne()
        {
            this.UltraschallS3BOUntersuchungsstatusOffen = false;
            this.UltraschallS3BOUntersuchungsstatusMit = false;
            this.UltraschallS3BOUntersuchungsstatusOhne = true;
            this.HasChanges = true;
        }

        /// <summary>
        /// The per-fetus helpers read the millimetre fields, not the unit-converted properties, so
        /// their results do not depend on Screening3InCm.
        /// </summary>
        public bool Bpd_1_ValueOutOfRange()
        {
            return BpdValueOutOfRange(_Screening3Bpd1);
        }
        /// <summary>
        /// offSet is added only to the measurement coordinate; the week coordinate is unchanged.
        /// </summary>
        public float[] GetBpd_1_Value(float offSet)
        {
            // Returns a chart point of weeks and millimetres plus offSet. For example, week 28.0
            // and 80 mm with offSet 0.5 give {28.0, 80.5}. A missing value gives a week of 0 and,
            // since the boxed null converts to 0, a second coordinate equal to offSet.
            return new float[] { _Screening3Bpd1.HasValue ? this.SswForNormkurve : default, Convert.ToSingle(_Screening3Bpd1) + offSet };
        }

        public bool Bpd_2_ValueOutOfRange()
        {
            return BpdValueOutOfRange(_Screening3Bpd2);
        }
        public float[] GetBpd_2_Value(float offSet)
        {
            // The 0 literal here and default in the other helpers both yield 0f.
            return new float[] { (_Screening3Bpd2.HasValue) ? this.SswForNormkurve : 0, Convert.ToSingle(_Screening3Bpd2) + offSet };
        }

        public bool Bpd_3_ValueOutOfRange()
        {
            return BpdValueOutOfRange(_Screening3Bpd3);
        }

        public float[] GetBpd_3_Value(float offSet)
        {
            return new float[] { _Screening3Bpd3.HasValue ? this.SswForNormkurve : default, Convert.ToSingle(_Screening3Bpd3) + offSet };
        }

        /// <summary>
        /// The Atd helpers mirror the Bpd ones but use AtdValueOutOfRange with its wider millimetre
        /// bound.
        /// </summary>
        public bool Atd_1_ValueOutOfRange()
        {
            return AtdValueOutOfRange(_Screening3Atd1);
        }

        public float[] GetAtd_1_Value(float offSet)
        {
            return new float[] { (_Screening3Atd1.HasValue) ? this.SswForNormkurve : 0, Convert.ToSingle(_Screening3Atd1) + offSet };
        }
        public bool Atd_2_ValueOutOfRange()
        {
            return AtdValueOutOfRange(_Screening3Atd2);
        }

        public float[] GetAtd_2_Value(float offSet)
        {
            return new float[] { (_Screening3Atd2.HasValue) ? this.SswForNormkurve : 0, Convert.ToSingle(_Screening3Atd2) + offSet };
        }
        public bool Atd_3_ValueOutOfRange()
        {
            return AtdValueOutOfRange(_Screening3Atd3);
        }

        public float[] GetAtd_3_Value(float offSet)
        {
            return new float[] { (_Screening3Atd3.HasValue) ? this.SswForNormkurve : 0, Convert.ToSingle(_Screening3Atd3) + offSet };
        }

        /// <summary>
        /// Returns true only when a value exists and either the week lies outside 8 to 34 or the
        /// stored millimetres lie outside 1 to 120. A missing value is never out of range. For
        /// example, week 30 with 80 mm gives false, and week 30 with 125 mm gives true.
        /// </summary>
        private bool BpdValueOutOfRange(Nullable<double> bpd)
        {
            // The first test also holds for the week-0 fallback, so a value with no computable age
            // is still checked and, since 0 is below 8, reported as out of range.
            if (0 <= this.SswForNormkurve && bpd.HasValue)
            {
                // Week and value bounds are alternatives. Week 35 with 80 mm is out of range
                // because the week alone falls outside 8 to 34.
                if ((8 > this.SswForNormkurve || 34 < this.SswForNormkurve
                        || 1 > bpd
                        || 120 < bpd))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same scheme as BpdValueOutOfRange, but the millimetre bound is raised to 130. For
        /// example, week 30 with 125 mm gives false here.
        /// </summary>
        private bool AtdValueOutOfRange(Nullable<double> atd)
        {
            if (0 <= this.SswForNormkurve && atd.HasValue)
            {
                if ((8 > this.SswForNormkurve || 34 < this.SswForNormkurve
                        || 1 > atd
                        || 130 < atd))
                {
                    return true;
                }
            }

            return false;
        }

        #region ValidationRules

        /// <summary>
        /// Adds two range rules per measurement, 48 in all, plus the date rule. Each rule reads the
        /// unit-converted property, so the millimetre rule is active only when Screening3InMm is
        /// true and the centimetre rule only when Screening3InCm is true. The inactive rule and an
        /// empty value always pass.
        /// </summary>
        protected override System.Collections.Generic.List<Rule> CreateRules()
        {
            // Starts from the base class list so the inherited rules stay in effect.
            System.Collections.Generic.List<Rule> ruleList = base.CreateRules();

            ruleList.Add(new SimpleRule("Screening3Bpd1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Bpd, delegate
            {
                // In millimetre mode the property returns the stored millimetres, which are
                // checked against 0 to 250.
                return (!(Screening3Bpd1.HasValue) || Screening3InMm == false) || (Screening3Bpd1 >= 0 && Screening3Bpd1 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Bpd1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Bpd_Cm, delegate
            {
                // In centimetre mode a stored 92 mm reads as 9.2 and is checked against 0 to 25.
                // So both rules bound the same stored range, just in different units.
                return (!(Screening3Bpd1.HasValue) || Screening3InCm == false) || (Screening3Bpd1 >= 0 && Screening3Bpd1 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Fod1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fod, delegate
            {
                return (!(Screening3Fod1.HasValue) || Screening3InMm == false) || (Screening3Fod1 >= 0 && Screening3Fod1 <= 300);
            }));
            ruleList.Add(new SimpleRule("Screening3Fod1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fod_Cm, delegate
            {
                return (!(Screening3Fod1.HasValue) || Screening3InCm == false) || (Screening3Fod1 >= 0 && Screening3Fod1 <= 30);
            }));

            ruleList.Add(new SimpleRule("Screening3Ku1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Ku, delegate
            {
                return (!(Screening3Ku1.HasValue) || Screening3InMm == false) || (Screening3Ku1 >= 0 && Screening3Ku1 <= 900);
            }));
            ruleList.Add(new SimpleRule("Screening3Ku1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Ku_Cm, delegate
            {
                return (!(Screening3Ku1.HasValue) || Screening3InCm == false) || (Screening3Ku1 >= 0 && Screening3Ku1 <= 90);
            }));

            ruleList.Add(new SimpleRule("Screening3Atd1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Atd, delegate
            {
                return (!(Screening3Atd1.HasValue) || Screening3InMm == false) || (Screening3Atd1 >= 0 && Screening3Atd1 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Atd1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Atd_Cm, delegate
            {
                return (!(Screening3Atd1.HasValue) || Screening3InCm == false) || (Screening3Atd1 >= 0 && Screening3Atd1 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Apd1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Apd, delegate
            {
                return (!(Screening3Apd1.HasValue) || Screening3InMm == false) || (Screening3Apd1 >= 0 && Screening3Apd1 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Apd1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Apd_Cm, delegate
            {
                return (!(Screening3Apd1.HasValue) || Screening3InCm == false) || (Screening3Apd1 >= 0 && Screening3Apd1 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Au1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Au, delegate
            {
                return (!(Screening3Au1.HasValue) || Screening3InMm == false) || (Screening3Au1 >= 0 && Screening3Au1 <= 750);
            }));
            ruleList.Add(new SimpleRule("Screening3Au1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Au_Cm, delegate
            {
                return (!(Screening3Au1.HasValue) || Screening3InCm == false) || (Screening3Au1 >= 0 && Screening3Au1 <= 75);
            }));

            ruleList.Add(new SimpleRule("Screening3Fl1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fl, delegate
            {
                return (!(Screening3Fl1.HasValue) || Screening3InMm == false) || (Screening3Fl1 >= 0 && Screening3Fl1 <= 200);
            }));
            ruleList.Add(new SimpleRule("Screening3Fl1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fl_Cm, delegate
            {
                return (!(Screening3Fl1.HasValue) || Screening3InCm == false) || (Screening3Fl1 >= 0 && Screening3Fl1 <= 20);
            }));

            ruleList.Add(new SimpleRule("Screening3Hl1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Hl, delegate
            {
                return (!(Screening3Hl1.HasValue) || Screening3InMm == false) || (Screening3Hl1 >= 0 && Screening3Hl1 <= 200);
            }));
            ruleList.Add(new SimpleRule("Screening3Hl1", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Hl_Cm, delegate
            {
                return (!(Screening3Hl1.HasValue) || Screening3InCm == false) || (Screening3Hl1 >= 0 && Screening3Hl1 <= 20);
            }));

            // The second- and third-fetus rules repeat the first-fetus bounds and reuse the same
            // messages. A limit change therefore has to be made for all three fetuses in both
            // units.
            ruleList.Add(new SimpleRule("Screening3Bpd2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Bpd, delegate
            {
                return (!(Screening3Bpd2.HasValue) || Screening3InMm == false) || (Screening3Bpd2 >= 0 && Screening3Bpd2 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Bpd2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Bpd_Cm, delegate
            {
                return (!(Screening3Bpd2.HasValue) || Screening3InCm == false) || (Screening3Bpd2 >= 0 && Screening3Bpd2 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Fod2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fod, delegate
            {
                return (!(Screening3Fod2.HasValue) || Screening3InMm == false) || (Screening3Fod2 >= 0 && Screening3Fod2 <= 300);
            }));
            ruleList.Add(new SimpleRule("Screening3Fod2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fod_Cm, delegate
            {
                return (!(Screening3Fod2.HasValue) || Screening3InCm == false) || (Screening3Fod2 >= 0 && Screening3Fod2 <= 30);
            }));

            ruleList.Add(new SimpleRule("Screening3Ku2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Ku, delegate
            {
                return (!(Screening3Ku2.HasValue) || Screening3InMm == false) || (Screening3Ku2 >= 0 && Screening3Ku2 <= 900);
            }));
            ruleList.Add(new SimpleRule("Screening3Ku2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Ku_Cm, delegate
            {
                return (!(Screening3Ku2.HasValue) || Screening3InCm == false) || (Screening3Ku2 >= 0 && Screening3Ku2 <= 90);
            }));

            ruleList.Add(new SimpleRule("Screening3Atd2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Atd, delegate
            {
                return (!(Screening3Atd2.HasValue) || Screening3InMm == false) || (Screening3Atd2 >= 0 && Screening3Atd2 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Atd2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Atd_Cm, delegate
            {
                return (!(Screening3Atd2.HasValue) || Screening3InCm == false) || (Screening3Atd2 >= 0 && Screening3Atd2 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Apd2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Apd, delegate
            {
                return (!(Screening3Apd2.HasValue) || Screening3InMm == false) || (Screening3Apd2 >= 0 && Screening3Apd2 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Apd2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Apd_Cm, delegate
            {
                return (!(Screening3Apd2.HasValue) || Screening3InCm == false) || (Screening3Apd2 >= 0 && Screening3Apd2 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Au2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Au, delegate
            {
                return (!(Screening3Au2.HasValue) || Screening3InMm == false) || (Screening3Au2 >= 0 && Screening3Au2 <= 750);
            }));
            ruleList.Add(new SimpleRule("Screening3Au2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Au_Cm, delegate
            {
                return (!(Screening3Au2.HasValue) || Screening3InCm == false) || (Screening3Au2 >= 0 && Screening3Au2 <= 75);
            }));

            ruleList.Add(new SimpleRule("Screening3Fl2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fl, delegate
            {
                return (!(Screening3Fl2.HasValue) || Screening3InMm == false) || (Screening3Fl2 >= 0 && Screening3Fl2 <= 200);
            }));
            ruleList.Add(new SimpleRule("Screening3Fl2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fl_Cm, delegate
            {
                return (!(Screening3Fl2.HasValue) || Screening3InCm == false) || (Screening3Fl2 >= 0 && Screening3Fl2 <= 20);
            }));

            ruleList.Add(new SimpleRule("Screening3Hl2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Hl, delegate
            {
                return (!(Screening3Hl2.HasValue) || Screening3InMm == false) || (Screening3Hl2 >= 0 && Screening3Hl2 <= 200);
            }));
            ruleList.Add(new SimpleRule("Screening3Hl2", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Hl_Cm, delegate
            {
                return (!(Screening3Hl2.HasValue) || Screening3InCm == false) || (Screening3Hl2 >= 0 && Screening3Hl2 <= 20);
            }));

            ruleList.Add(new SimpleRule("Screening3Bpd3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Bpd, delegate
            {
                return (!(Screening3Bpd3.HasValue) || Screening3InMm == false) || (Screening3Bpd3 >= 0 && Screening3Bpd3 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Bpd3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Bpd_Cm, delegate
            {
                return (!(Screening3Bpd3.HasValue) || Screening3InCm == false) || (Screening3Bpd3 >= 0 && Screening3Bpd3 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Fod3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fod, delegate
            {
                return (!(Screening3Fod3.HasValue) || Screening3InMm == false) || (Screening3Fod3 >= 0 && Screening3Fod3 <= 300);
            }));
            ruleList.Add(new SimpleRule("Screening3Fod3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fod_Cm, delegate
            {
                return (!(Screening3Fod3.HasValue) || Screening3InCm == false) || (Screening3Fod3 >= 0 && Screening3Fod3 <= 30);
            }));

            ruleList.Add(new SimpleRule("Screening3Ku3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Ku, delegate
            {
                return (!(Screening3Ku3.HasValue) || Screening3InMm == false) || (Screening3Ku3 >= 0 && Screening3Ku3 <= 900);
            }));
            ruleList.Add(new SimpleRule("Screening3Ku3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Ku_Cm, delegate
            {
                return (!(Screening3Ku3.HasValue) || Screening3InCm == false) || (Screening3Ku3 >= 0 && Screening3Ku3 <= 90);
            }));

            ruleList.Add(new SimpleRule("Screening3Atd3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Atd, delegate
            {
                return (!(Screening3Atd3.HasValue) || Screening3InMm == false) || (Screening3Atd3 >= 0 && Screening3Atd3 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Atd3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Atd_Cm, delegate
            {
                return (!(Screening3Atd3.HasValue) || Screening3InCm == false) || (Screening3Atd3 >= 0 && Screening3Atd3 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Apd3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Apd, delegate
            {
                return (!(Screening3Apd3.HasValue) || Screening3InMm == false) || (Screening3Apd3 >= 0 && Screening3Apd3 <= 250);
            }));
            ruleList.Add(new SimpleRule("Screening3Apd3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Apd_Cm, delegate
            {
                return (!(Screening3Apd3.HasValue) || Screening3InCm == false) || (Screening3Apd3 >= 0 && Screening3Apd3 <= 25);
            }));

            ruleList.Add(new SimpleRule("Screening3Au3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Au, delegate
            {
                return (!(Screening3Au3.HasValue) || Screening3InMm == false) || (Screening3Au3 >= 0 && Screening3Au3 <= 750);
            }));
            ruleList.Add(new SimpleRule("Screening3Au3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Au_Cm, delegate
            {
                return (!(Screening3Au3.HasValue) || Screening3InCm == false) || (Screening3Au3 >= 0 && Screening3Au3 <= 75);
            }));

            ruleList.Add(new SimpleRule("Screening3Fl3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fl, delegate
            {
                return (!(Screening3Fl3.HasValue) || Screening3InMm == false) || (Screening3Fl3 >= 0 && Screening3Fl3 <= 200);
            }));
            ruleList.Add(new SimpleRule("Screening3Fl3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Fl_Cm, delegate
            {
                return (!(Screening3Fl3.HasValue) || Screening3InCm == false) || (Screening3Fl3 >= 0 && Screening3Fl3 <= 20);
            }));

            ruleList.Add(new SimpleRule("Screening3Hl3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Hl, delegate
            {
                return (!(Screening3Hl3.HasValue) || Screening3InMm == false) || (Screening3Hl3 >= 0 && Screening3Hl3 <= 200);
            }));
            ruleList.Add(new SimpleRule("Screening3Hl3", Dorrezo.Evlerio.Beo.SR.RangeCheck_Screening3Hl_Cm, delegate
            {
                return (!(Screening3Hl3.HasValue) || Screening3InCm == false) || (Screening3Hl3 >= 0 && Screening3Hl3 <= 20);
            }));
            // The date may be today or earlier, and an empty date passes.
            ruleList.Add(new SimpleRule("Date", Dorrezo.Evlerio.Beo.SR.DateCheck_Future, delegate { return Date.HasValue ? DateTime.Today >= Date.Value : true; }));

            return ruleList;
        }
        #endregion
    }
}
