/*
 * Holds the findings of one U6 examination as properties. Each setter stores its value and passes
 * its own property name, plus the names of any dependent properties, to NotifyChanged; most
 * findings then rerun CheckU6BOForDefaults. Several findings live in one coded string with bool
 * views on top, and the string is the one source of truth. This applies to the heart action, the
 * left/right side strings, movement, weight and muscle tone: each getter re-derives from the
 * string and each setter writes it back. Parent flags clear their detail views or comments when
 * set false, and an emptied diagnosis code clears its texts. When IsCheckActive is true,
 * CheckU6BOForDefaults compares the checked findings with their Get...Default values and sets one
 * of three status flags. SetU6BODefaults resets those findings and forces the Ohne status, and
 * CreateRules adds two date conditions.
 */
using System;
using System.Xml;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket {
    /// <summary>
    /// NotifyChanged, CDA, LocalData, Date and the CreateRules being overridden come from
    /// UntersuchungBO; this class adds only the U6 findings, their defaults and the status logic.
    /// </summary>
    public class U6BO : UntersuchungBO {

        /// <summary>
        /// Codes stored in every ...RechtsLinks string. R marks the right side only, L the left
        /// only, B both, and U is written by the side setters when neither side is marked. The
        /// Rechts getters read R or B as true, and the Links getters read L or B as true.
        /// </summary>
        private const string LEFT = "L";
        private const string RIGHT = "R";
        private const string BOTH = "B";
        private const string UNDEFINED = "U";

        /// <summary>
        /// Values U6BodyHerzaktionProperty takes when one of the three heart-action bool views is
        /// set true. All three views share that one string, so at most one of them can read true at
        /// a time, and an empty string means none is chosen.
        /// </summary>
        private const string HeartActionSlowed = "Verlangsamt";
        private const string HeartActionSpeeds = "Beschleunigt";
        private const string HeartActionIrregular = "Unregelmaessig";

        /// <summary>
        /// Codes held by U6BodyPathologischesKoerpergewicht, U6BodyBewegung and
        /// U6BodyHyperHypotonie. NORMGEWICHT and NORMBLUTDRUCK serve as both the Get...Default
        /// values and the fallback the bool views write when both of their pair are cleared.
        /// U6BodyBewegung falls back to an empty string instead.
        /// </summary>
        private const string UEBERGEWICHT = "OVRWGT";
        private const string UNTERGEWICHT = "UNDWGT";
        private const string NORMGEWICHT = "NRMWGT";
        private const string BEWEGUNGSARMUT = "RGFMOR";
        private const string BEWEGUNGSUNRUHE = "AKATHS";
        private const string HYPOTONIE = "HYPOTN";
        private const string HYPERTONIE = "HYPETN";
        private const string NORMBLUTDRUCK = "NRMBPR";

        /// <summary>
        /// Backing fields for the plain yes/no findings. They start false, and each has a
        /// Get...Default that returns false, so on a new object none of these bools differs from
        /// its default.
        /// </summary>
        private bool _U6BodyKrampfanfaelle;
        private bool _U6BodyTrinkenSchluckstoerungen;
        private bool _U6BodyAbnormeStuehle;
        private bool _U6BodyMiktionsstoerungen;
        private bool _U6BodyGehaeufteInfektionen;
        private bool _U6BodyBlickkontaktFehlt;
        private bool _U6BodyVerzoegerteSprachentwicklung;
        private bool _U6BodyReaktionAufLeiseGeraeuscheFehlt;
        private bool _U6BodyStereotypien;
        private bool _U6BodyAuffaelligeBlaesse;
        private bool _U6BodyCyanose;
        private bool _U6BodyPigmentanomalie;
        private bool _U6BodyHaematom;
        private bool _U6BodyErnsteVerletzungsfolgen;
        private bool _U6BodyChronEntzuendHautveraender;
        private bool _U6BodyStridor;
        private bool _U6BodyStruma;
        private bool _U6BodyHerzspitzenstoss;
        private bool _U6BodyHerzgeraeusch;
        private bool _U6BodyFemoralispulsFehlt;
        private bool _U6BodyPathAuskultationsbefund;
        private bool _U6BodyDyspnoezeichen;
        private bool _U6BodyLebervergroesserung;
        private bool _U6BodyMilzvergroesserung;
        private bool _U6BodyAndererPathBefund;
        private bool _U6BodyAndereAnomalie;
        private bool _U6BodyRachitischezeichen;
        private bool _U6BodyAuffaelligeKopfumfang;
        private bool _U6BodyAuffaelligeKopfform;
        private bool _U6BodyBeweglichkeitDerWirbelsaeule;
        private bool _U6BodyFehlbildungFehlhaltungBrustkorb;
        private bool _U6BodyFehlbildungFehlhaltungGliedmassen;
        private bool _U6BodyFixierungBlickverfolgungFehlt;
        private bool _U6BodyMotilitaetsstoerung;
        private bool _U6BodyPupillenreflexeFehlen;
        private bool _U6BodyAnomalie;
        private bool _U6BodyKoordiniertesKrabbeln;
        private bool _U6BodyHochziehenZumStehenFehlt;
        private bool _U6BodyFreierSitzMitGerademRuecken;
        private bool _U6BodyGezieltesGreifen;
        private bool _U6BodyKonstanteAsymmetrie;
        private bool _U6BodyKeineAltersgemErnaehrung;
        private bool _U6BodyRachitisFluoridprophylaxe;
        private bool _U6BodyElternUnzufrieden;
        /// <summary>
        /// Comment that is emptied whenever U6BodyElternUnzufrieden is set false.
        /// CheckU6BOForDefaults counts any non-null, non-empty value here as a finding, independent
        /// of the flag.
        /// </summary>
        private string _U6BodyKommentarZuElternUnzufrieden;
        private bool _U6BodyFrueherkennungsuntersuchung;
        private string _U6BodyKommentarZuFrueherkennung;
        /// <summary>
        /// The measurements are nullable, so an unrecorded value stays null instead of 0. Their
        /// setters only notify: they are neither checked against defaults nor reset by
        /// SetU6BODefaults, so they never move the status.
        /// </summary>
        private short? _U6BodyKoerperlaengeCm;
        private double? _U6BodyKoerpergewichtG;
        private short? _U6BodyKopfumfangCm;
        private bool _U6BodyGesamteindruck;
        /// <summary>
        /// Confirmed and suspected diagnosis codes for slots 1 to 4. Assigning exactly string.Empty
        /// to a code clears the matching text slot(s) through their setters.
        /// </summary>
        private string _U6BodyGesicherteDiagnose1;
        private string _U6BodyGesicherteDiagnose2;
        private string _U6BodyGesicherteDiagnose3;
        private string _U6BodyGesicherteDiagnose4;
        private string _U6BodyVerdachtsdiagnose1;
        private string _U6BodyVerdachtsdiagnose2;
        private string _U6BodyVerdachtsdiagnose3;
        private string _U6BodyVerdachtsdiagnose4;
        private bool _U6BodyAufklaerungUeberImpfungenErfolgt;
        private bool _U6BodyImpfungenErfolgt;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue, and the appointment rule in CreateRules
        /// treats that value as not entered.
        /// </summary>
        private DateTime _U6BodyNaechsterImpftermin;
        private string _U6BodyBemerkungen;
        /// <summary>
        /// Parent flag of the heart-action group. The chosen detail is held in
        /// _U6BodyHerzaktionProperty, not in the three bool fields further down, which only cache
        /// getter results.
        /// </summary>
        private bool _U6BodyHerzaktion;
        private string _U6BodyHerzaktionProperty;
        private bool _U6BodyHernie;
        /// <summary>
        /// Side string for the hernia finding: one of LEFT, RIGHT, BOTH or UNDEFINED once a side
        /// view or the default reset has written it, and null before that. The four other
        /// ...RechtsLinks fields below work the same way.
        /// </summary>
        private string _U6BodyHernieRechtsLinks;
        private bool _U6BodyHodenhochstand;
        private string _U6BodyHodenhochstandRechtsLinks;
        private bool _U6BodyDysplasieOderLuxationszeichen;
        private string _U6BodyDysplasieOderLuxationszeichenRechtsLinks;
        private bool _U6BodySchielen;
        private string _U6BodySchielenRechtsLinks;
        private bool _U6BodyHoerreaktionFehlt;
        private string _U6BodyHoerreaktionFehltRechtsLinks;
        /// <summary>
        /// Coded strings behind the bool pairs Bewegungsarmut/Bewegungsunruhe,
        /// Untergewicht/Uebergewicht and Hypotonie/Hypertonie. Each string holds a single code,
        /// which is what keeps each pair from being true together.
        /// </summary>
        private string _U6BodyBewegung;
        private string _U6BodyPathologischesKoerpergewicht;
        private string _U6BodyHyperHypotonie;
        /// <summary>
        /// Free texts for the diagnosis slots. The setters of the code properties clear them, but
        /// nothing clears a code when its text changes.
        /// </summary>
        private string _U6BodyGesicherteDiagnoseText1;
        private string _U6BodyGesicherteDiagnoseText2;
        private string _U6BodyGesicherteDiagnoseText3;
        private string _U6BodyGesicherteDiagnoseText4;
        private string _U6BodyVerdachtsdiagnoseText1;
        private string _U6BodyVerdachtsdiagnoseText2;
        private string _U6BodyVerdachtsdiagnoseText3;
        private string _U6BodyVerdachtsdiagnoseText4;
        private string _U6BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private string _U6BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private string _U6BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private string _U6BodyAbzuklaerendeVerdachtsdiagnoseText4;

        /// <summary>
        /// Examination status flags. The three SetU6BOUntersuchungsstatus... methods keep exactly
        /// one of them true; the public setters below write each flag on its own.
        /// </summary>
        private bool _U6UntersuchungsstatusOffen;
        private bool _U6UntersuchungsstatusOhne;
        private bool _U6UntersuchungsstatusMit;

        /// <summary>
        /// Caches for the derived bool views. Each getter overwrites its field from the coded
        /// string before returning it, so a value a setter stores here only survives a later read
        /// if the string agrees.
        /// </summary>
        private bool _U6BodyHerzaktionUnregelmaessig;
        private bool _U6BodyHerzaktionBeschleunigt;
        private bool _U6BodyHerzaktionVerlangsamt;

        private bool _U6BodyHernieRechts;
        private bool _U6BodyHernieLinks;

        private bool _U6BodyHodenhochstandRechts;
        private bool _U6BodyHodenhochstandLinks;

        private bool _U6BodyDysplasieOderLuxationszeichenRechts;
        private bool _U6BodyDysplasieOderLuxationszeichenLinks;

        private bool _U6BodySchielenRechts;
        private bool _U6BodySchielenLinks;

        private bool _U6BodyHoerreaktionFehltRechts;
        private bool _U6BodyHoerreaktionFehltLinks;

        /// <summary>
        /// Same caching role for the weight, movement and muscle-tone views, whose getters re-read
        /// the matching coded string on every access.
        /// </summary>
        private bool _U6BodyUntergewicht;
        private bool _U6BodyUebergewicht;

        private bool _U6BodyBewegungsarmut;
        private bool _U6BodyBewegungsunruhe;

        private bool _U6BodyHypotonie;
        private bool _U6BodyHypertonie;

        /// <summary>
        /// Gate for CheckU6BOForDefaults. It starts false, so while objects are filled with values
        /// no status flag changes until a caller turns checking on.
        /// </summary>
        private bool _IsCheckActive = false;

        /// <summary>
        /// Assigns nothing; CDA and LocalData keep whatever UntersuchungBO gives them, and all
        /// findings keep their field defaults (false, null or DateTime.MinValue).
        /// </summary>
        public U6BO() { }

        /// <summary>
        /// Stores the two XML documents in the inherited CDA and LocalData members. No finding is
        /// read from them here, and IsCheckActive stays false.
        /// </summary>
        public U6BO(XmlDocument pCDA, XmlDocument pLocalData) {
            this.CDA = pCDA;
            this.LocalData = pLocalData;
        }

        /// <summary>
        /// Coded weight finding that U6BodyUntergewicht and U6BodyUebergewicht read and write. The
        /// default check compares it with NORMGEWICHT, so null or any other code counts as a
        /// finding.
        /// </summary>
        public string U6BodyPathologischesKoerpergewicht {
            get { return _U6BodyPathologischesKoerpergewicht; }
            set {
                _U6BodyPathologischesKoerpergewicht = value;
                NotifyChanged("U6BodyPathologischesKoerpergewicht");
                // Runs after the field is stored, because CheckU6BOForDefaults reads the
                // properties and must see the new value to choose the status.
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Plain bool findings all follow this pattern: store, notify under the property's own
        /// name, then rerun the default check. With checking active, setting any of them true moves
        /// the status to Mit, and setting the last one back to false can return it to Ohne.
        /// </summary>
        public bool U6BodyAuffaelligeBlaesse {
            get { return _U6BodyAuffaelligeBlaesse; }
            set {
                _U6BodyAuffaelligeBlaesse = value;
                NotifyChanged("U6BodyAuffaelligeBlaesse");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyCyanose {
            get { return _U6BodyCyanose; }
            set {
                _U6BodyCyanose = value;
                NotifyChanged("U6BodyCyanose");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyPigmentanomalie {
            get { return _U6BodyPigmentanomalie; }
            set {
                _U6BodyPigmentanomalie = value;
                NotifyChanged("U6BodyPigmentanomalie");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyHaematom {
            get { return _U6BodyHaematom; }
            set {
                _U6BodyHaematom = value;
                NotifyChanged("U6BodyHaematom");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyErnsteVerletzungsfolgen {
            get { return _U6BodyErnsteVerletzungsfolgen; }
            set {
                _U6BodyErnsteVerletzungsfolgen = value;
                NotifyChanged("U6BodyErnsteVerletzungsfolgen");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyChronEntzuendHautveraender {
            get { return _U6BodyChronEntzuendHautveraender; }
            set {
                _U6BodyChronEntzuendHautveraender = value;
                NotifyChanged("U6BodyChronEntzuendHautveraender");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyStridor {
            get { return _U6BodyStridor; }
            set {
                _U6BodyStridor = value;
                NotifyChanged("U6BodyStridor");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyStruma {
            get { return _U6BodyStruma; }
            set {
                _U6BodyStruma = value;
                NotifyChanged("U6BodyStruma");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyHerzgeraeusch {
            get { return _U6BodyHerzgeraeusch; }
            set {
                _U6BodyHerzgeraeusch = value;
                NotifyChanged("U6BodyHerzgeraeusch");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Setting the flag false clears the three heart-action views one after another. Each
        /// view's setter blanks U6BodyHerzaktionProperty only when the other two read false, so
        /// whichever view matches the stored code ends up emptying it. Example: with Verlangsamt
        /// stored, the first two clears leave it and the third empties it. Setting the flag true
        /// changes no view.
        /// </summary>
        public bool U6BodyHerzaktion {
            get { return _U6BodyHerzaktion; }
            set {
                _U6BodyHerzaktion = value;
                if (!_U6BodyHerzaktion) {
                    U6BodyHerzaktionBeschleunigt = false;
                    U6BodyHerzaktionUnregelmaessig = false;
                    U6BodyHerzaktionVerlangsamt = false;
                }
                // All three view names are raised on every write, because their getters derive
                // from the code and bound readers must refresh after a clear.
                NotifyChanged("U6BodyHerzaktion");
                NotifyChanged("U6BodyHerzaktionBeschleunigt");
                NotifyChanged("U6BodyHerzaktionUnregelmaessig");
                NotifyChanged("U6BodyHerzaktionVerlangsamt");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Single coded slot for the heart-action detail: HeartActionSlowed, HeartActionSpeeds,
        /// HeartActionIrregular or empty. The three bool views write through this setter, so their
        /// changes reach CheckU6BOForDefaults here. Against the string.Empty default, null also
        /// counts as differing.
        /// </summary>
        public string U6BodyHerzaktionProperty {
            get { return _U6BodyHerzaktionProperty; }
            set {
                _U6BodyHerzaktionProperty = value;
                NotifyChanged("U6BodyHerzaktionProperty");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Same plain pattern as the other bool findings; its default is false and
        /// CheckU6BOForDefaults inspects it.
        /// </summary>
        public bool U6BodyFemoralispulsFehlt {
            get { return _U6BodyFemoralispulsFehlt; }
            set {
                _U6BodyFemoralispulsFehlt = value;
                NotifyChanged("U6BodyFemoralispulsFehlt");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyPathAuskultationsbefund {
            get { return _U6BodyPathAuskultationsbefund; }
            set {
                _U6BodyPathAuskultationsbefund = value;
                NotifyChanged("U6BodyPathAuskultationsbefund");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyDyspnoezeichen {
            get { return _U6BodyDyspnoezeichen; }
            set {
                _U6BodyDyspnoezeichen = value;
                NotifyChanged("U6BodyDyspnoezeichen");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Clearing the flag resets both sides through their setters. Example: from B,
        /// U6BodyHernieRechts = false writes L (left still reads true), then U6BodyHernieLinks =
        /// false writes U, the value GetU6BodyHernieRechtsLinksDefault returns. Setting the flag
        /// true marks no side.
        /// </summary>
        public bool U6BodyHernie {
            get { return _U6BodyHernie; }
            set {
                _U6BodyHernie = value;
                if (!_U6BodyHernie) {
                    U6BodyHernieRechts = false;
                    U6BodyHernieLinks = false;
                }
                NotifyChanged("U6BodyHernie");
                NotifyChanged("U6BodyHernieRechts");
                NotifyChanged("U6BodyHernieLinks");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Raw side string that the Rechts and Links views derive from and write back. Direct
        /// assignment bypasses those views, so any string is accepted; one that is not R, L or B
        /// reads as neither side.
        /// </summary>
        public string U6BodyHernieRechtsLinks {
            get { return _U6BodyHernieRechtsLinks; }
            set {
                _U6BodyHernieRechtsLinks = value;
                NotifyChanged("U6BodyHernieRechtsLinks");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Plain finding; a true value moves the status to Mit when checking is active.
        /// </summary>
        public bool U6BodyLebervergroesserung {
            get { return _U6BodyLebervergroesserung; }
            set {
                _U6BodyLebervergroesserung = value;
                NotifyChanged("U6BodyLebervergroesserung");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyMilzvergroesserung {
            get { return _U6BodyMilzvergroesserung; }
            set {
                _U6BodyMilzvergroesserung = value;
                NotifyChanged("U6BodyMilzvergroesserung");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyAndererPathBefund {
            get { return _U6BodyAndererPathBefund; }
            set {
                _U6BodyAndererPathBefund = value;
                NotifyChanged("U6BodyAndererPathBefund");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Same clearing as U6BodyHernie, applied to the undescended-testis side pair, so a false
        /// flag ends with U6BodyHodenhochstandRechtsLinks at UNDEFINED.
        /// </summary>
        public bool U6BodyHodenhochstand {
            get { return _U6BodyHodenhochstand; }
            set {
                _U6BodyHodenhochstand = value;
                if (!_U6BodyHodenhochstand) {
                    U6BodyHodenhochstandRechts = false;
                    U6BodyHodenhochstandLinks = false;
                }
                NotifyChanged("U6BodyHodenhochstand");
                NotifyChanged("U6BodyHodenhochstandRechts");
                NotifyChanged("U6BodyHodenhochstandLinks");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Written by U6BodyHodenhochstandRechts and U6BodyHodenhochstandLinks on every assignment;
        /// its default for the check is UNDEFINED.
        /// </summary>
        public string U6BodyHodenhochstandRechtsLinks {
            get { return _U6BodyHodenhochstandRechtsLinks; }
            set {
                _U6BodyHodenhochstandRechtsLinks = value;
                NotifyChanged("U6BodyHodenhochstandRechtsLinks");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Plain finding with a false default, inspected by CheckU6BOForDefaults and reset by
        /// SetU6BODefaults.
        /// </summary>
        public bool U6BodyAndereAnomalie {
            get { return _U6BodyAndereAnomalie; }
            set {
                _U6BodyAndereAnomalie = value;
                NotifyChanged("U6BodyAndereAnomalie");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Turning the flag off empties the comment through its setter, which reruns the check
        /// itself. Turning it on keeps any existing comment. The comment's name is notified in both
        /// cases.
        /// </summary>
        public bool U6BodyElternUnzufrieden {
            get { return _U6BodyElternUnzufrieden; }
            set {
                _U6BodyElternUnzufrieden = value;
                if (!_U6BodyElternUnzufrieden) {
                    U6BodyKommentarZuElternUnzufrieden = string.Empty;
                }
                NotifyChanged("U6BodyElternUnzufrieden");
                NotifyChanged("U6BodyKommentarZuElternUnzufrieden");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Counted by CheckU6BOForDefaults on its own terms. A non-empty comment sets status Mit
        /// even while U6BodyElternUnzufrieden is false, for example when the comment is assigned
        /// after the flag was cleared.
        /// </summary>
        public string U6BodyKommentarZuElternUnzufrieden {
            get { return _U6BodyKommentarZuElternUnzufrieden; }
            set {
                _U6BodyKommentarZuElternUnzufrieden = value;
                NotifyChanged("U6BodyKommentarZuElternUnzufrieden");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Measurement setters only notify; they are left out of CheckU6BOForDefaults and
        /// SetU6BODefaults.
        /// </summary>
        public short? U6BodyKoerperlaengeCm {
            get { return _U6BodyKoerperlaengeCm; }
            set {
                _U6BodyKoerperlaengeCm = value;
                NotifyChanged("U6BodyKoerperlaengeCm");
            }
        }

        /// <summary>
        /// Weight stored as nullable double, so null stands for not recorded; it does not drive
        /// U6BodyPathologischesKoerpergewicht, which is set separately.
        /// </summary>
        public double? U6BodyKoerpergewichtG {
            get { return _U6BodyKoerpergewichtG; }
            set {
                _U6BodyKoerpergewichtG = value;
                NotifyChanged("U6BodyKoerpergewichtG");
            }
        }

        public short? U6BodyKopfumfangCm {
            get { return _U6BodyKopfumfangCm; }
            set {
                _U6BodyKopfumfangCm = value;
                NotifyChanged("U6BodyKopfumfangCm");
            }
        }

        /// <summary>
        /// Overall impression flag, not part of the default check and not reset by SetU6BODefaults.
        /// </summary>
        public bool U6BodyGesamteindruck {
            get { return _U6BodyGesamteindruck; }
            set {
                _U6BodyGesamteindruck = value;
                NotifyChanged("U6BodyGesamteindruck");
            }
        }

        /// <summary>
        /// Only an exactly empty code clears the text. string.Empty.Equals(null) is false, so
        /// assigning null keeps U6BodyGesicherteDiagnoseText1, although its name is still notified.
        /// </summary>
        public string U6BodyGesicherteDiagnose1 {
            get { return _U6BodyGesicherteDiagnose1; }
            set {
                _U6BodyGesicherteDiagnose1 = value;
                if (string.Empty.Equals(_U6BodyGesicherteDiagnose1)) {
                    U6BodyGesicherteDiagnoseText1 = string.Empty;

                }
                NotifyChanged("U6BodyGesicherteDiagnose1");
                NotifyChanged("U6BodyGesicherteDiagnoseText1");
            }
        }

        /// <summary>
        /// Slot 2 follows slot 1: an empty code clears U6BodyGesicherteDiagnoseText2, and diagnosis
        /// codes never call CheckU6BOForDefaults.
        /// </summary>
        public string U6BodyGesicherteDiagnose2 {
            get { return _U6BodyGesicherteDiagnose2; }
            set {
                _U6BodyGesicherteDiagnose2 = value;
                if (string.Empty.Equals(_U6BodyGesicherteDiagnose2)) {
                    U6BodyGesicherteDiagnoseText2 = string.Empty;
                }
                NotifyChanged("U6BodyGesicherteDiagnose2");
                NotifyChanged("U6BodyGesicherteDiagnoseText2");
            }
        }

        public string U6BodyGesicherteDiagnose3 {
            get { return _U6BodyGesicherteDiagnose3; }
            set {
                _U6BodyGesicherteDiagnose3 = value;
                if (string.Empty.Equals(_U6BodyGesicherteDiagnose3)) {
                    U6BodyGesicherteDiagnoseText3 = string.Empty;
                }
                NotifyChanged("U6BodyGesicherteDiagnose3");
                NotifyChanged("U6BodyGesicherteDiagnoseText3");
            }
        }

        public string U6BodyGesicherteDiagnose4 {
            get { return _U6BodyGesicherteDiagnose4; }
            set {
                _U6BodyGesicherteDiagnose4 = value;
                if (string.Empty.Equals(_U6BodyGesicherteDiagnose4)) {
                    U6BodyGesicherteDiagnoseText4 = string.Empty;
                }
                NotifyChanged("U6BodyGesicherteDiagnose4");
                NotifyChanged("U6BodyGesicherteDiagnoseText4");
            }
        }

        /// <summary>
        /// An empty suspected-diagnosis code clears both its text and its Abzuklaerende text. Each
        /// is cleared through its own setter, which notifies its own name.
        /// </summary>
        public string U6BodyVerdachtsdiagnose1 {
            get { return _U6BodyVerdachtsdiagnose1; }
            set {
                _U6BodyVerdachtsdiagnose1 = value;
                if (string.Empty.Equals(_U6BodyVerdachtsdiagnose1)) {
                    U6BodyVerdachtsdiagnoseText1 = string.Empty;
                    U6BodyAbzuklaerendeVerdachtsdiagnoseText1 = string.Empty;
                }
                NotifyChanged("U6BodyVerdachtsdiagnose1");
                NotifyChanged("U6BodyVerdachtsdiagnoseText1");
            }
        }

        /// <summary>
        /// Same clearing as slot 1, for the second suspected-diagnosis slot; null leaves both texts
        /// as they are.
        /// </summary>
        public string U6BodyVerdachtsdiagnose2 {
            get { return _U6BodyVerdachtsdiagnose2; }
            set {
                _U6BodyVerdachtsdiagnose2 = value;
                if (string.Empty.Equals(_U6BodyVerdachtsdiagnose2)) {
                    U6BodyVerdachtsdiagnoseText2 = string.Empty;
                    U6BodyAbzuklaerendeVerdachtsdiagnoseText2 = string.Empty;
                }
                NotifyChanged("U6BodyVerdachtsdiagnose2");
                NotifyChanged("U6BodyVerdachtsdiagnoseText2");
                NotifyChanged("U6BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }

        public string U6BodyVerdachtsdiagnose3 {
            get { return _U6BodyVerdachtsdiagnose3; }
            set {
                _U6BodyVerdachtsdiagnose3 = value;
                if (string.Empty.Equals(_U6BodyVerdachtsdiagnose3)) {
                    U6BodyVerdachtsdiagnoseText3 = string.Empty;
                    U6BodyAbzuklaerendeVerdachtsdiagnoseText3 = string.Empty;
                }
                NotifyChanged("U6BodyVerdachtsdiagnose3");
                NotifyChanged("U6BodyVerdachtsdiagnoseText3");
                NotifyChanged("U6BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        public string U6BodyVerdachtsdiagnose4 {
            get { return _U6BodyVerdachtsdiagnose4; }
            set {
                _U6BodyVerdachtsdiagnose4 = value;
                if (string.Empty.Equals(_U6BodyVerdachtsdiagnose4)) {
                    U6BodyVerdachtsdiagnoseText4 = string.Empty;
                    U6BodyAbzuklaerendeVerdachtsdiagnoseText4 = string.Empty;
                }
                NotifyChanged("U6BodyVerdachtsdiagnose4");
                NotifyChanged("U6BodyVerdachtsdiagnoseText4");
                NotifyChanged("U6BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        /// <summary>
        /// Free text with no link back to U6BodyVerdachtsdiagnose1; only that code's setter empties
        /// it, when the code becomes empty.
        /// </summary>
        public string U6BodyAbzuklaerendeVerdachtsdiagnoseText1 {
            get { return _U6BodyAbzuklaerendeVerdachtsdiagnoseText1; }
            set {
                _U6BodyAbzuklaerendeVerdachtsdiagnoseText1 = value;
                NotifyChanged("U6BodyAbzuklaerendeVerdachtsdiagnoseText1");
            }
        }

        public string U6BodyAbzuklaerendeVerdachtsdiagnoseText2 {
            get { return _U6BodyAbzuklaerendeVerdachtsdiagnoseText2; }
            set {
                _U6BodyAbzuklaerendeVerdachtsdiagnoseText2 = value;
                NotifyChanged("U6BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }

        public string U6BodyAbzuklaerendeVerdachtsdiagnoseText3 {
            get { return _U6BodyAbzuklaerendeVerdachtsdiagnoseText3; }
            set {
                _U6BodyAbzuklaerendeVerdachtsdiagnoseText3 = value;
                NotifyChanged("U6BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        public string U6BodyAbzuklaerendeVerdachtsdiagnoseText4 {
            get { return _U6BodyAbzuklaerendeVerdachtsdiagnoseText4; }
            set {
                _U6BodyAbzuklaerendeVerdachtsdiagnoseText4 = value;
                NotifyChanged("U6BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        /// <summary>
        /// The vaccination fields only notify. They are not compared with defaults and not reset by
        /// SetU6BODefaults, so they never move the status.
        /// </summary>
        public bool U6BodyAufklaerungUeberImpfungenErfolgt {
            get { return _U6BodyAufklaerungUeberImpfungenErfolgt; }
            set {
                _U6BodyAufklaerungUeberImpfungenErfolgt = value;
                NotifyChanged("U6BodyAufklaerungUeberImpfungenErfolgt");
            }
        }

        public bool U6BodyImpfungenErfolgt {
            get { return _U6BodyImpfungenErfolgt; }
            set {
                _U6BodyImpfungenErfolgt = value;
                NotifyChanged("U6BodyImpfungenErfolgt");
            }
        }

        /// <summary>
        /// Holds DateTime.MinValue until assigned, which the second rule in CreateRules accepts in
        /// place of a future date.
        /// </summary>
        public DateTime U6BodyNaechsterImpftermin {
            get { return _U6BodyNaechsterImpftermin; }
            set {
                _U6BodyNaechsterImpftermin = value;
                NotifyChanged("U6BodyNaechsterImpftermin");
            }
        }

        /// <summary>
        /// Free remarks; notified only, never part of the status check.
        /// </summary>
        public string U6BodyBemerkungen {
            get { return _U6BodyBemerkungen; }
            set {
                _U6BodyBemerkungen = value;
                NotifyChanged("U6BodyBemerkungen");
            }
        }

        /// <summary>
        /// The history and examination bool findings from here to U6BodyRachitisFluoridprophylaxe
        /// each have a Set...ToDefault/Get...Default pair further down and a test in
        /// CheckU6BOForDefaults.
        /// </summary>
        public bool U6BodyKrampfanfaelle {
            get { return _U6BodyKrampfanfaelle; }
            set {
                _U6BodyKrampfanfaelle = value;
                NotifyChanged("U6BodyKrampfanfaelle");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyTrinkenSchluckstoerungen {
            get { return _U6BodyTrinkenSchluckstoerungen; }
            set {
                _U6BodyTrinkenSchluckstoerungen = value;
                NotifyChanged("U6BodyTrinkenSchluckstoerungen");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyAbnormeStuehle {
            get { return _U6BodyAbnormeStuehle; }
            set {
                _U6BodyAbnormeStuehle = value;
                NotifyChanged("U6BodyAbnormeStuehle");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyMiktionsstoerungen {
            get { return _U6BodyMiktionsstoerungen; }
            set {
                _U6BodyMiktionsstoerungen = value;
                NotifyChanged("U6BodyMiktionsstoerungen");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyGehaeufteInfektionen {
            get { return _U6BodyGehaeufteInfektionen; }
            set {
                _U6BodyGehaeufteInfektionen = value;
                NotifyChanged("U6BodyGehaeufteInfektionen");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Plain finding; any true value ends the default check at its test with status Mit.
        /// </summary>
        public bool U6BodyBlickkontaktFehlt {
            get { return _U6BodyBlickkontaktFehlt; }
            set {
                _U6BodyBlickkontaktFehlt = value;
                NotifyChanged("U6BodyBlickkontaktFehlt");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyVerzoegerteSprachentwicklung {
            get { return _U6BodyVerzoegerteSprachentwicklung; }
            set {
                _U6BodyVerzoegerteSprachentwicklung = value;
                NotifyChanged("U6BodyVerzoegerteSprachentwicklung");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyReaktionAufLeiseGeraeuscheFehlt {
            get { return _U6BodyReaktionAufLeiseGeraeuscheFehlt; }
            set {
                _U6BodyReaktionAufLeiseGeraeuscheFehlt = value;
                NotifyChanged("U6BodyReaktionAufLeiseGeraeuscheFehlt");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyStereotypien {
            get { return _U6BodyStereotypien; }
            set {
                _U6BodyStereotypien = value;
                NotifyChanged("U6BodyStereotypien");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Listed later here than in CheckU6BOForDefaults, where it is tested right after
        /// U6BodyStruma; the test order decides only where the check stops, not the result.
        /// </summary>
        public bool U6BodyHerzspitzenstoss {
            get { return _U6BodyHerzspitzenstoss; }
            set {
                _U6BodyHerzspitzenstoss = value;
                NotifyChanged("U6BodyHerzspitzenstoss");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyRachitischezeichen {
            get { return _U6BodyRachitischezeichen; }
            set {
                _U6BodyRachitischezeichen = value;
                NotifyChanged("U6BodyRachitischezeichen");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyAuffaelligeKopfumfang {
            get { return _U6BodyAuffaelligeKopfumfang; }
            set {
                _U6BodyAuffaelligeKopfumfang = value;
                NotifyChanged("U6BodyAuffaelligeKopfumfang");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyAuffaelligeKopfform {
            get { return _U6BodyAuffaelligeKopfform; }
            set {
                _U6BodyAuffaelligeKopfform = value;
                NotifyChanged("U6BodyAuffaelligeKopfform");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyBeweglichkeitDerWirbelsaeule {
            get { return _U6BodyBeweglichkeitDerWirbelsaeule; }
            set {
                _U6BodyBeweglichkeitDerWirbelsaeule = value;
                NotifyChanged("U6BodyBeweglichkeitDerWirbelsaeule");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyFehlbildungFehlhaltungBrustkorb {
            get { return _U6BodyFehlbildungFehlhaltungBrustkorb; }
            set {
                _U6BodyFehlbildungFehlhaltungBrustkorb = value;
                NotifyChanged("U6BodyFehlbildungFehlhaltungBrustkorb");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyFehlbildungFehlhaltungGliedmassen {
            get { return _U6BodyFehlbildungFehlhaltungGliedmassen; }
            set {
                _U6BodyFehlbildungFehlhaltungGliedmassen = value;
                NotifyChanged("U6BodyFehlbildungFehlhaltungGliedmassen");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyFixierungBlickverfolgungFehlt {
            get { return _U6BodyFixierungBlickverfolgungFehlt; }
            set {
                _U6BodyFixierungBlickverfolgungFehlt = value;
                NotifyChanged("U6BodyFixierungBlickverfolgungFehlt");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyMotilitaetsstoerung {
            get { return _U6BodyMotilitaetsstoerung; }
            set {
                _U6BodyMotilitaetsstoerung = value;
                NotifyChanged("U6BodyMotilitaetsstoerung");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyPupillenreflexeFehlen {
            get { return _U6BodyPupillenreflexeFehlen; }
            set {
                _U6BodyPupillenreflexeFehlen = value;
                NotifyChanged("U6BodyPupillenreflexeFehlen");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyAnomalie {
            get { return _U6BodyAnomalie; }
            set {
                _U6BodyAnomalie = value;
                NotifyChanged("U6BodyAnomalie");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Like every other bool finding, its default is false, so a true value, not a false one,
        /// moves the status to Mit.
        /// </summary>
        public bool U6BodyKoordiniertesKrabbeln {
            get { return _U6BodyKoordiniertesKrabbeln; }
            set {
                _U6BodyKoordiniertesKrabbeln = value;
                NotifyChanged("U6BodyKoordiniertesKrabbeln");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyHochziehenZumStehenFehlt {
            get { return _U6BodyHochziehenZumStehenFehlt; }
            set {
                _U6BodyHochziehenZumStehenFehlt = value;
                NotifyChanged("U6BodyHochziehenZumStehenFehlt");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyFreierSitzMitGerademRuecken {
            get { return _U6BodyFreierSitzMitGerademRuecken; }
            set {
                _U6BodyFreierSitzMitGerademRuecken = value;
                NotifyChanged("U6BodyFreierSitzMitGerademRuecken");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyGezieltesGreifen {
            get { return _U6BodyGezieltesGreifen; }
            set {
                _U6BodyGezieltesGreifen = value;
                NotifyChanged("U6BodyGezieltesGreifen");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Coded movement finding written by U6BodyBewegungsarmut and U6BodyBewegungsunruhe. Its
        /// default is string.Empty, so either code, or null, makes CheckU6BOForDefaults report Mit.
        /// </summary>
        public string U6BodyBewegung {
            get { return _U6BodyBewegung; }
            set {
                _U6BodyBewegung = value;
                NotifyChanged("U6BodyBewegung");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyKonstanteAsymmetrie {
            get { return _U6BodyKonstanteAsymmetrie; }
            set {
                _U6BodyKonstanteAsymmetrie = value;
                NotifyChanged("U6BodyKonstanteAsymmetrie");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Coded muscle-tone finding written by U6BodyHypotonie and U6BodyHypertonie. Its default
        /// is NORMBLUTDRUCK, so an empty or null value also counts as differing.
        /// </summary>
        public string U6BodyHyperHypotonie {
            get { return _U6BodyHyperHypotonie; }
            set {
                _U6BodyHyperHypotonie = value;
                NotifyChanged("U6BodyHyperHypotonie");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyKeineAltersgemErnaehrung {
            get { return _U6BodyKeineAltersgemErnaehrung; }
            set {
                _U6BodyKeineAltersgemErnaehrung = value;
                NotifyChanged("U6BodyKeineAltersgemErnaehrung");
                CheckU6BOForDefaults();
            }
        }

        public bool U6BodyRachitisFluoridprophylaxe {
            get { return _U6BodyRachitisFluoridprophylaxe; }
            set {
                _U6BodyRachitisFluoridprophylaxe = value;
                NotifyChanged("U6BodyRachitisFluoridprophylaxe");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Same pairing as U6BodyElternUnzufrieden: clearing the flag empties
        /// U6BodyKommentarZuFrueherkennung, and setting it true keeps the comment.
        /// </summary>
        public bool U6BodyFrueherkennungsuntersuchung {
            get { return _U6BodyFrueherkennungsuntersuchung; }
            set {
                _U6BodyFrueherkennungsuntersuchung = value;
                if (!_U6BodyFrueherkennungsuntersuchung) {
                    U6BodyKommentarZuFrueherkennung = string.Empty;
                }
                NotifyChanged("U6BodyFrueherkennungsuntersuchung");
                NotifyChanged("U6BodyKommentarZuFrueherkennung");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Like the parents' comment, it is checked for content, not against its Get...Default
        /// value, so a non-empty text alone sets status Mit.
        /// </summary>
        public string U6BodyKommentarZuFrueherkennung {
            get { return _U6BodyKommentarZuFrueherkennung; }
            set {
                _U6BodyKommentarZuFrueherkennung = value;
                NotifyChanged("U6BodyKommentarZuFrueherkennung");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Same side clearing as U6BodyHernie, over U6BodyDysplasieOderLuxationszeichenRechtsLinks.
        /// </summary>
        public bool U6BodyDysplasieOderLuxationszeichen {
            get { return _U6BodyDysplasieOderLuxationszeichen; }
            set {
                _U6BodyDysplasieOderLuxationszeichen = value;
                if (!_U6BodyDysplasieOderLuxationszeichen) {
                    U6BodyDysplasieOderLuxationszeichenRechts = false;
                    U6BodyDysplasieOderLuxationszeichenLinks = false;
                }
                NotifyChanged("U6BodyDysplasieOderLuxationszeichen");
                NotifyChanged("U6BodyDysplasieOderLuxationszeichenRechts");
                NotifyChanged("U6BodyDysplasieOderLuxationszeichenLinks");
                CheckU6BOForDefaults();
            }
        }

        public string U6BodyDysplasieOderLuxationszeichenRechtsLinks {
            get { return _U6BodyDysplasieOderLuxationszeichenRechtsLinks; }
            set {
                _U6BodyDysplasieOderLuxationszeichenRechtsLinks = value;
                NotifyChanged("U6BodyDysplasieOderLuxationszeichenRechtsLinks");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Same side clearing as U6BodyHernie, over U6BodySchielenRechtsLinks.
        /// </summary>
        public bool U6BodySchielen {
            get { return _U6BodySchielen; }
            set {
                _U6BodySchielen = value;
                if (!_U6BodySchielen) {
                    U6BodySchielenRechts = false;
                    U6BodySchielenLinks = false;
                }
                NotifyChanged("U6BodySchielen");
                NotifyChanged("U6BodySchielenRechts");
                NotifyChanged("U6BodySchielenLinks");
                CheckU6BOForDefaults();
            }
        }

        public string U6BodySchielenRechtsLinks {
            get { return _U6BodySchielenRechtsLinks; }
            set {
                _U6BodySchielenRechtsLinks = value;
                NotifyChanged("U6BodySchielenRechtsLinks");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Same side clearing as U6BodyHernie, over U6BodyHoerreaktionFehltRechtsLinks.
        /// </summary>
        public bool U6BodyHoerreaktionFehlt {
            get { return _U6BodyHoerreaktionFehlt; }
            set {
                _U6BodyHoerreaktionFehlt = value;
                if (!_U6BodyHoerreaktionFehlt) {
                    U6BodyHoerreaktionFehltRechts = false;
                    U6BodyHoerreaktionFehltLinks = false;
                }
                NotifyChanged("U6BodyHoerreaktionFehlt");
                NotifyChanged("U6BodyHoerreaktionFehltRechts");
                NotifyChanged("U6BodyHoerreaktionFehltLinks");
                CheckU6BOForDefaults();
            }
        }

        public string U6BodyHoerreaktionFehltRechtsLinks {
            get { return _U6BodyHoerreaktionFehltRechtsLinks; }
            set {
                _U6BodyHoerreaktionFehltRechtsLinks = value;
                NotifyChanged("U6BodyHoerreaktionFehltRechtsLinks");
                CheckU6BOForDefaults();
            }
        }

        /// <summary>
        /// Text slots are plain storage; the code setters clear them, never the other way round.
        /// </summary>
        public string U6BodyGesicherteDiagnoseText1 {
            get { return _U6BodyGesicherteDiagnoseText1; }
            set {
                _U6BodyGesicherteDiagnoseText1 = value;
                NotifyChanged("U6BodyGesicherteDiagnoseText1");
            }
        }

        public string U6BodyGesicherteDiagnoseText2 {
            get { return _U6BodyGesicherteDiagnoseText2; }
            set {
                _U6BodyGesicherteDiagnoseText2 = value;
                NotifyChanged("U6BodyGesicherteDiagnoseText2");
            }
        }

        public string U6BodyGesicherteDiagnoseText3 {
            get { return _U6BodyGesicherteDiagnoseText3; }
            set {
                _U6BodyGesicherteDiagnoseText3 = value;
                NotifyChanged("U6BodyGesicherteDiagnoseText3");
            }
        }

        public string U6BodyGesicherteDiagnoseText4 {
            get { return _U6BodyGesicherteDiagnoseText4; }
            set {
                _U6BodyGesicherteDiagnoseText4 = value;
                NotifyChanged("U6BodyGesicherteDiagnoseText4");
            }
        }

        public string U6BodyVerdachtsdiagnoseText1 {
            get { return _U6BodyVerdachtsdiagnoseText1; }
            set {
                _U6BodyVerdachtsdiagnoseText1 = value;
                NotifyChanged("U6BodyVerdachtsdiagnoseText1");
            }
        }

        public string U6BodyVerdachtsdiagnoseText2 {
            get { return _U6BodyVerdachtsdiagnoseText2; }
            set {
                _U6BodyVerdachtsdiagnoseText2 = value;
                NotifyChanged("U6BodyVerdachtsdiagnoseText2");
            }
        }

        public string U6BodyVerdachtsdiagnoseText3 {
            get { return _U6BodyVerdachtsdiagnoseText3; }
            set {
                _U6BodyVerdachtsdiagnoseText3 = value;
                NotifyChanged("U6BodyVerdachtsdiagnoseText3");
            }
        }

        public string U6BodyVerdachtsdiagnoseText4 {
            get { return _U6BodyVerdachtsdiagnoseText4; }
            set {
                _U6BodyVerdachtsdiagnoseText4 = value;
                NotifyChanged("U6BodyVerdachtsdiagnoseText4");
            }
        }

        /// <summary>
        /// Writing this directly leaves the other two status flags untouched; only the
        /// SetU6BOUntersuchungsstatus... methods keep the three exclusive.
        /// </summary>
        public bool U6BOUntersuchungsstatusOffen {
            get { return _U6UntersuchungsstatusOffen; }
            set {
                _U6UntersuchungsstatusOffen = value;
                NotifyChanged("U6BOUntersuchungsstatusOffen");
            }
        }

        public bool U6BOUntersuchungsstatusOhne {
            get { return _U6UntersuchungsstatusOhne; }
            set {
                _U6UntersuchungsstatusOhne = value;
                NotifyChanged("U6BOUntersuchungsstatusOhne");
            }
        }

        public bool U6BOUntersuchungsstatusMit {
            get { return _U6UntersuchungsstatusMit; }
            set {
                _U6UntersuchungsstatusMit = value;
                NotifyChanged("U6BOUntersuchungsstatusMit");
            }
        }

        /// <summary>
        /// Derived from the shared code: true exactly when U6BodyHerzaktionProperty equals
        /// HeartActionSpeeds, so each read replaces whatever the setter stored in the field.
        /// </summary>
        public bool U6BodyHerzaktionBeschleunigt {
            get {
                if (HeartActionSpeeds == U6BodyHerzaktionProperty) {
                    _U6BodyHerzaktionBeschleunigt = true;
                } else {
                    _U6BodyHerzaktionBeschleunigt = false;
                }
                return _U6BodyHerzaktionBeschleunigt;
            }
            // True writes HeartActionSpeeds and displaces any other heart-action code. False
            // blanks the code only when the other two views also read false, so with Verlangsamt
            // stored, setting this false leaves Verlangsamt in place. In that case no property
            // setter runs and no default check follows.
            set {
                _U6BodyHerzaktionBeschleunigt = value;
                if (_U6BodyHerzaktionBeschleunigt) {
                    // Goes through the property setter, which is where CheckU6BOForDefaults runs
                    // for the heart-action views.
                    U6BodyHerzaktionProperty = HeartActionSpeeds;
                } else if (!U6BodyHerzaktionUnregelmaessig && !U6BodyHerzaktionVerlangsamt && !_U6BodyHerzaktionBeschleunigt) {
                    U6BodyHerzaktionProperty = "";
                }
                NotifyChanged("U6BodyHerzaktionBeschleunigt");
                NotifyChanged("U6BodyHerzaktionProperty");
            }
        }

        /// <summary>
        /// True exactly when the stored code equals HeartActionSlowed; a null code reads false.
        /// </summary>
        public bool U6BodyHerzaktionVerlangsamt {
            get {
                if (HeartActionSlowed == U6BodyHerzaktionProperty) {
                    _U6BodyHerzaktionVerlangsamt = true;
                } else {
                    _U6BodyHerzaktionVerlangsamt = false;
                }
                return _U6BodyHerzaktionVerlangsamt;
            }
            // True writes HeartActionSlowed. False clears the code only if neither of the other
            // two views reads true. Example: code Unregelmaessig, setting this false leaves
            // Unregelmaessig.
            set {
                _U6BodyHerzaktionVerlangsamt = value;
                if (_U6BodyHerzaktionVerlangsamt) {
                    U6BodyHerzaktionProperty = HeartActionSlowed;
                } else if (!U6BodyHerzaktionUnregelmaessig && !_U6BodyHerzaktionVerlangsamt && !U6BodyHerzaktionBeschleunigt) {
                    U6BodyHerzaktionProperty = "";
                }
                NotifyChanged("U6BodyHerzaktionVerlangsamt");
                NotifyChanged("U6BodyHerzaktionProperty");
            }
        }

        /// <summary>
        /// Equals on the constant compares string contents like == does above, and returns false
        /// for a null property.
        /// </summary>
        public bool U6BodyHerzaktionUnregelmaessig {
            get {
                if (HeartActionIrregular.Equals(U6BodyHerzaktionProperty)) {
                    _U6BodyHerzaktionUnregelmaessig = true;
                } else {
                    _U6BodyHerzaktionUnregelmaessig = false;
                }
                return _U6BodyHerzaktionUnregelmaessig;
            }
            // True writes HeartActionIrregular. False empties the code only when it is not holding
            // Slowed or Speeds, the same rule the other two views follow.
            set {
                _U6BodyHerzaktionUnregelmaessig = value;
                if (_U6BodyHerzaktionUnregelmaessig) {
                    U6BodyHerzaktionProperty = HeartActionIrregular;
                } else if (!_U6BodyHerzaktionUnregelmaessig && !U6BodyHerzaktionVerlangsamt && !U6BodyHerzaktionBeschleunigt) {
                    U6BodyHerzaktionProperty = "";
                }
                NotifyChanged("U6BodyHerzaktionUnregelmaessig");
                NotifyChanged("U6BodyHerzaktionProperty");
            }
        }

        /// <summary>
        /// Reads the side string: true for R or B, false for L, U, null or anything else.
        /// </summary>
        public bool U6BodyHernieRechts {
            get {
                if (RIGHT.Equals(U6BodyHernieRechtsLinks) || BOTH.Equals(U6BodyHernieRechtsLinks)) {
                    _U6BodyHernieRechts = true;
                } else {
                    _U6BodyHernieRechts = false;
                }
                return _U6BodyHernieRechts;
            }
            // Combines the new right value with the current left reading. Both true gives B,
            // neither gives U, right only gives R, otherwise L. Example: string L and setting
            // true, left reads true, so B. String R and setting false, left reads false, so U.
            set {
                _U6BodyHernieRechts = value;
                if (_U6BodyHernieRechts && U6BodyHernieLinks) {
                    U6BodyHernieRechtsLinks = BOTH;
                } else if (!_U6BodyHernieRechts && !U6BodyHernieLinks) {
                    U6BodyHernieRechtsLinks = UNDEFINED;
                } else if (_U6BodyHernieRechts && !U6BodyHernieLinks) {
                    U6BodyHernieRechtsLinks = RIGHT;
                } else {
                    U6BodyHernieRechtsLinks = LEFT;
                }
                NotifyChanged("U6BodyHernieRechts");
                NotifyChanged("U6BodyHernieRechtsLinks");
            }
        }

        /// <summary>
        /// True for L or B, read fresh from U6BodyHernieRechtsLinks on each access.
        /// </summary>
        public bool U6BodyHernieLinks {
            get {
                if (LEFT.Equals(U6BodyHernieRechtsLinks) || BOTH.Equals(U6BodyHernieRechtsLinks)) {
                    _U6BodyHernieLinks = true;
                } else {
                    _U6BodyHernieLinks = false;
                }
                return _U6BodyHernieLinks;
            }
            // Mirror of the right-side setter. Example: string B and setting false, right still
            // reads true, so the else branch writes R. Every branch assigns the side string, so
            // its setter always reruns the default check.
            set {
                _U6BodyHernieLinks = value;
                if (U6BodyHernieRechts && _U6BodyHernieLinks) {
                    U6BodyHernieRechtsLinks = BOTH;
                } else if (!U6BodyHernieRechts && !_U6BodyHernieLinks) {
                    U6BodyHernieRechtsLinks = UNDEFINED;
                } else if (!U6BodyHernieRechts && _U6BodyHernieLinks) {
                    U6BodyHernieRechtsLinks = LEFT;
                } else {
                    U6BodyHernieRechtsLinks = RIGHT;
                }
                NotifyChanged("U6BodyHernieLinks");
                NotifyChanged("U6BodyHernieRechtsLinks");
            }
        }

        /// <summary>
        /// Same derivation as U6BodyHernieRechts, over U6BodyHodenhochstandRechtsLinks.
        /// </summary>
        public bool U6BodyHodenhochstandRechts {
            get {
                if (RIGHT.Equals(U6BodyHodenhochstandRechtsLinks) || BOTH.Equals(U6BodyHodenhochstandRechtsLinks)) {
                    _U6BodyHodenhochstandRechts = true;
                } else {
                    _U6BodyHodenhochstandRechts = false;
                }
                return _U6BodyHodenhochstandRechts;
            }
            // Same four-way mapping as the hernia pair: both gives B, neither U, right only R,
            // otherwise L.
            set {
                _U6BodyHodenhochstandRechts = value;
                if (_U6BodyHodenhochstandRechts && U6BodyHodenhochstandLinks) {
                    U6BodyHodenhochstandRechtsLinks = BOTH;
                } else if (!_U6BodyHodenhochstandRechts && !U6BodyHodenhochstandLinks) {
                    U6BodyHodenhochstandRechtsLinks = UNDEFINED;
                } else if (_U6BodyHodenhochstandRechts && !U6BodyHodenhochstandLinks) {
                    U6BodyHodenhochstandRechtsLinks = RIGHT;
                } else {
                    U6BodyHodenhochstandRechtsLinks = LEFT;
                }
                NotifyChanged("U6BodyHodenhochstandRechts");
                NotifyChanged("U6BodyHodenhochstandRechtsLinks");
            }
        }

        public bool U6BodyHodenhochstandLinks {
            get {
                if (LEFT.Equals(U6BodyHodenhochstandRechtsLinks) || BOTH.Equals(U6BodyHodenhochstandRechtsLinks)) {
                    _U6BodyHodenhochstandLinks = true;
                } else {
                    _U6BodyHodenhochstandLinks = false;
                }
                return _U6BodyHodenhochstandLinks;
            }
            // Mirror mapping for the left side; from B, setting false leaves R.
            set {
                _U6BodyHodenhochstandLinks = value;
                if (U6BodyHodenhochstandRechts && _U6BodyHodenhochstandLinks) {
                    U6BodyHodenhochstandRechtsLinks = BOTH;
                } else if (!U6BodyHodenhochstandRechts && !_U6BodyHodenhochstandLinks) {
                    U6BodyHodenhochstandRechtsLinks = UNDEFINED;
                } else if (!U6BodyHodenhochstandRechts && _U6BodyHodenhochstandLinks) {
                    U6BodyHodenhochstandRechtsLinks = LEFT;
                } else {
                    U6BodyHodenhochstandRechtsLinks = RIGHT;
                }
                NotifyChanged("U6BodyHodenhochstandLinks");
                NotifyChanged("U6BodyHodenhochstandRechtsLinks");
            }
        }

        public bool U6BodyDysplasieOderLuxationszeichenRechts {
            get {
                if (RIGHT.Equals(U6BodyDysplasieOderLuxationszeichenRechtsLinks) || BOTH.Equals(U6BodyDysplasieOderLuxationszeichenRechtsLinks)) {
                    _U6BodyDysplasieOderLuxationszeichenRechts = true;
                } else {
                    _U6BodyDysplasieOderLuxationszeichenRechts = false;
                }
                return _U6BodyDysplasieOderLuxationszeichenRechts;
            }
            // Same four-way mapping as the hernia pair, over
            // U6BodyDysplasieOderLuxationszeichenRechtsLinks.
            set {
                _U6BodyDysplasieOderLuxationszeichenRechts = value;
                if (_U6BodyDysplasieOderLuxationszeichenRechts && U6BodyDysplasieOderLuxationszeichenLinks) {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = BOTH;
                } else if (!_U6BodyDysplasieOderLuxationszeichenRechts && !U6BodyDysplasieOderLuxationszeichenLinks) {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = UNDEFINED;
                } else if (_U6BodyDysplasieOderLuxationszeichenRechts && !U6BodyDysplasieOderLuxationszeichenLinks) {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = RIGHT;
                } else {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = LEFT;
                }
                NotifyChanged("U6BodyDysplasieOderLuxationszeichenRechts");
                NotifyChanged("U6BodyDysplasieOderLuxationszeichenRechtsLinks");
            }
        }

        public bool U6BodyDysplasieOderLuxationszeichenLinks {
            get {
                if (LEFT.Equals(U6BodyDysplasieOderLuxationszeichenRechtsLinks) || BOTH.Equals(U6BodyDysplasieOderLuxationszeichenRechtsLinks)) {
                    _U6BodyDysplasieOderLuxationszeichenLinks = true;
                } else {
                    _U6BodyDysplasieOderLuxationszeichenLinks = false;
                }
                return _U6BodyDysplasieOderLuxationszeichenLinks;
            }
            // Mirror of the right-side setter; from L, setting false gives U because right also
            // reads false.
            set {
                _U6BodyDysplasieOderLuxationszeichenLinks = value;
                if (U6BodyDysplasieOderLuxationszeichenRechts && _U6BodyDysplasieOderLuxationszeichenLinks) {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = BOTH;
                } else if (!U6BodyDysplasieOderLuxationszeichenRechts && !_U6BodyDysplasieOderLuxationszeichenLinks) {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = UNDEFINED;
                } else if (!U6BodyDysplasieOderLuxationszeichenRechts && _U6BodyDysplasieOderLuxationszeichenLinks) {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = LEFT;
                } else {
                    U6BodyDysplasieOderLuxationszeichenRechtsLinks = RIGHT;
                }
                NotifyChanged("U6BodyDysplasieOderLuxationszeichenLinks");
                NotifyChanged("U6BodyDysplasieOderLuxationszeichenRechtsLinks");
            }
        }

        public bool U6BodySchielenRechts {
            get {
                if (RIGHT.Equals(U6BodySchielenRechtsLinks) || BOTH.Equals(U6BodySchielenRechtsLinks)) {
                    _U6BodySchielenRechts = true;
                } else {
                    _U6BodySchielenRechts = false;
                }
                return _U6BodySchielenRechts;
            }
            // Same four-way mapping as the hernia pair, over U6BodySchielenRechtsLinks.
            set {
                _U6BodySchielenRechts = value;
                if (_U6BodySchielenRechts && U6BodySchielenLinks) {
                    U6BodySchielenRechtsLinks = BOTH;
                } else if (!_U6BodySchielenRechts && !U6BodySchielenLinks) {
                    U6BodySchielenRechtsLinks = UNDEFINED;
                } else if (_U6BodySchielenRechts && !U6BodySchielenLinks) {
                    U6BodySchielenRechtsLinks = RIGHT;
                } else {
                    U6BodySchielenRechtsLinks = LEFT;
                }
                NotifyChanged("U6BodySchielenRechts");
                NotifyChanged("U6BodySchielenRechtsLinks");
            }
        }

        public bool U6BodySchielenLinks {
            get {
                if (LEFT.Equals(U6BodySchielenRechtsLinks) || BOTH.Equals(U6BodySchielenRechtsLinks)) {
                    _U6BodySchielenLinks = true;
                } else {
                    _U6BodySchielenLinks = false;
                }
                return _U6BodySchielenLinks;
            }
            // Mirror mapping for the left eye side; from R, setting true gives B.
            set {
                _U6BodySchielenLinks = value;
                if (U6BodySchielenRechts && _U6BodySchielenLinks) {
                    U6BodySchielenRechtsLinks = BOTH;
                } else if (!U6BodySchielenRechts && !_U6BodySchielenLinks) {
                    U6BodySchielenRechtsLinks = UNDEFINED;
                } else if (!U6BodySchielenRechts && _U6BodySchielenLinks) {
                    U6BodySchielenRechtsLinks = LEFT;
                } else {
                    U6BodySchielenRechtsLinks = RIGHT;
                }
                NotifyChanged("U6BodySchielenLinks");
                NotifyChanged("U6BodySchielenRechtsLinks");
            }
        }

        public bool U6BodyHoerreaktionFehltRechts {
            get {
                if (RIGHT.Equals(U6BodyHoerreaktionFehltRechtsLinks) || BOTH.Equals(U6BodyHoerreaktionFehltRechtsLinks)) {
                    _U6BodyHoerreaktionFehltRechts = true;
                } else {
                    _U6BodyHoerreaktionFehltRechts = false;
                }
                return _U6BodyHoerreaktionFehltRechts;
            }
            // Same four-way mapping as the hernia pair, over U6BodyHoerreaktionFehltRechtsLinks.
            set {
                _U6BodyHoerreaktionFehltRechts = value;
                if (_U6BodyHoerreaktionFehltRechts && U6BodyHoerreaktionFehltLinks) {
                    U6BodyHoerreaktionFehltRechtsLinks = BOTH;
                } else if (!_U6BodyHoerreaktionFehltRechts && !U6BodyHoerreaktionFehltLinks) {
                    U6BodyHoerreaktionFehltRechtsLinks = UNDEFINED;
                } else if (_U6BodyHoerreaktionFehltRechts && !U6BodyHoerreaktionFehltLinks) {
                    U6BodyHoerreaktionFehltRechtsLinks = RIGHT;
                } else {
                    U6BodyHoerreaktionFehltRechtsLinks = LEFT;
                }
                NotifyChanged("U6BodyHoerreaktionFehltRechts");
                NotifyChanged("U6BodyHoerreaktionFehltRechtsLinks");
            }
        }

        public bool U6BodyHoerreaktionFehltLinks {
            get {
                if (LEFT.Equals(U6BodyHoerreaktionFehltRechtsLinks) || BOTH.Equals(U6BodyHoerreaktionFehltRechtsLinks)) {
                    _U6BodyHoerreaktionFehltLinks = true;
                } else {
                    _U6BodyHoerreaktionFehltLinks = false;
                }
                return _U6BodyHoerreaktionFehltLinks;
            }
            // Mirror mapping for the left ear side; every branch writes the side string and so
            // triggers the default check.
            set {
                _U6BodyHoerreaktionFehltLinks = value;
                if (U6BodyHoerreaktionFehltRechts && _U6BodyHoerreaktionFehltLinks) {
                    U6BodyHoerreaktionFehltRechtsLinks = BOTH;
                } else if (!U6BodyHoerreaktionFehltRechts && !_U6BodyHoerreaktionFehltLinks) {
                    U6BodyHoerreaktionFehltRechtsLinks = UNDEFINED;
                } else if (!U6BodyHoerreaktionFehltRechts && _U6BodyHoerreaktionFehltLinks) {
                    U6BodyHoerreaktionFehltRechtsLinks = LEFT;
                } else {
                    U6BodyHoerreaktionFehltRechtsLinks = RIGHT;
                }
                NotifyChanged("U6BodyHoerreaktionFehltLinks");
                NotifyChanged("U6BodyHoerreaktionFehltRechtsLinks");
            }
        }

        /// <summary>
        /// Setting this does not itself run a check. The status reflects current values only after
        /// the next setter that calls CheckU6BOForDefaults, or a direct call to it.
        /// </summary>
        public bool IsCheckActive {
            get {
                return _IsCheckActive;
            }
            set {
                _IsCheckActive = value;
            }
        }

        /// <summary>
        /// True only while the weight code equals UNTERGEWICHT; NORMGEWICHT, UEBERGEWICHT, null and
        /// any other value read false.
        /// </summary>
        public bool U6BodyUntergewicht {
            get {
                if (UNTERGEWICHT.Equals(U6BodyPathologischesKoerpergewicht)) {
                    _U6BodyUntergewicht = true;
                } else {
                    _U6BodyUntergewicht = false;
                }
                return _U6BodyUntergewicht;
            }
            // True stores UNTERGEWICHT and replaces UEBERGEWICHT if it was there. False writes
            // NORMGEWICHT only when overweight also reads false, so clearing underweight while
            // UEBERGEWICHT is coded keeps UEBERGEWICHT.
            set {
                _U6BodyUntergewicht = value;
                if (_U6BodyUntergewicht) {
                    U6BodyPathologischesKoerpergewicht = UNTERGEWICHT;
                } else if (!_U6BodyUntergewicht && !U6BodyUebergewicht) {
                    U6BodyPathologischesKoerpergewicht = NORMGEWICHT;
                }
                NotifyChanged("U6BodyUntergewicht");
                NotifyChanged("U6BodyPathologischesKoerpergewicht");
            }
        }

        public bool U6BodyUebergewicht {
            get {
                if (UEBERGEWICHT.Equals(U6BodyPathologischesKoerpergewicht)) {
                    _U6BodyUebergewicht = true;
                } else {
                    _U6BodyUebergewicht = false;
                }
                return _U6BodyUebergewicht;
            }
            // True stores UEBERGEWICHT. False falls back to NORMGEWICHT only when underweight is
            // not coded either.
            set {
                _U6BodyUebergewicht = value;
                if (_U6BodyUebergewicht) {
                    U6BodyPathologischesKoerpergewicht = UEBERGEWICHT;
                } else if (!U6BodyUntergewicht && !_U6BodyUebergewicht) {
                    U6BodyPathologischesKoerpergewicht = NORMGEWICHT;
                }
                NotifyChanged("U6BodyUebergewicht");
                NotifyChanged("U6BodyPathologischesKoerpergewicht");
            }
        }

        public bool U6BodyBewegungsunruhe {
            get {
                if (BEWEGUNGSUNRUHE.Equals(U6BodyBewegung)) {
                    _U6BodyBewegungsunruhe = true;
                } else {
                    _U6BodyBewegungsunruhe = false;
                }
                return _U6BodyBewegungsunruhe;
            }
            // True stores BEWEGUNGSUNRUHE. False empties the movement code unless BEWEGUNGSARMUT
            // is stored, which is then kept.
            set {
                _U6BodyBewegungsunruhe = value;
                if (_U6BodyBewegungsunruhe) {
                    U6BodyBewegung = BEWEGUNGSUNRUHE;
                } else if (!_U6BodyBewegungsunruhe && !U6BodyBewegungsarmut) {
                    U6BodyBewegung = "";
                }
                NotifyChanged("U6BodyBewegungsunruhe");
                NotifyChanged("U6BodyBewegung");
            }
        }

        public bool U6BodyBewegungsarmut {
            get {
                if (BEWEGUNGSARMUT.Equals(U6BodyBewegung)) {
                    _U6BodyBewegungsarmut = true;
                } else {
                    _U6BodyBewegungsarmut = false;
                }
                return _U6BodyBewegungsarmut;
            }
            // True stores BEWEGUNGSARMUT and displaces BEWEGUNGSUNRUHE; false empties the code
            // only when the other view reads false as well.
            set {
                _U6BodyBewegungsarmut = value;
                if (_U6BodyBewegungsarmut) {
                    U6BodyBewegung = BEWEGUNGSARMUT;
                } else if (!U6BodyBewegungsunruhe && !_U6BodyBewegungsarmut) {
                    U6BodyBewegung = "";
                }
                NotifyChanged("U6BodyBewegungsarmut");
                NotifyChanged("U6BodyBewegung");
            }
        }

        public bool U6BodyHypotonie {
            get {
                if (HYPOTONIE.Equals(U6BodyHyperHypotonie)) {
                    _U6BodyHypotonie = true;
                } else {
                    _U6BodyHypotonie = false;
                }
                return _U6BodyHypotonie;
            }
            // True stores HYPOTONIE. False writes NORMBLUTDRUCK unless HYPERTONIE is stored.
            set {
                _U6BodyHypotonie = value;
                if (_U6BodyHypotonie) {
                    U6BodyHyperHypotonie = HYPOTONIE;
                } else if (!_U6BodyHypotonie && !U6BodyHypertonie) {
                    U6BodyHyperHypotonie = NORMBLUTDRUCK;
                }
                NotifyChanged("U6BodyHypotonie");
                NotifyChanged("U6BodyHyperHypotonie");
            }
        }

        public bool U6BodyHypertonie {
            get {
                if (HYPERTONIE.Equals(U6BodyHyperHypotonie)) {
                    _U6BodyHypertonie = true;
                } else {
                    _U6BodyHypertonie = false;
                }
                return _U6BodyHypertonie;
            }
            // True stores HYPERTONIE and displaces HYPOTONIE; false falls back to NORMBLUTDRUCK
            // only when hypotonia is not coded.
            set {
                _U6BodyHypertonie = value;
                if (_U6BodyHypertonie) {
                    U6BodyHyperHypotonie = HYPERTONIE;
                } else if (!U6BodyHypotonie && !_U6BodyHypertonie) {
                    U6BodyHyperHypotonie = NORMBLUTDRUCK;
                }
                NotifyChanged("U6BodyHypertonie");
                NotifyChanged("U6BodyHyperHypotonie");
            }
        }

        /// <summary>
        /// Each Set...ToDefault assigns through the public property, so it fires the same
        /// notifications, clearing side effects and default check as any other write.
        /// </summary>
        public void SetU6BodyKrampfanfaelleToDefault() {
            U6BodyKrampfanfaelle = GetU6BodyKrampfanfaelleDefault();
        }

        /// <summary>
        /// The Get...Default methods are the reference values CheckU6BOForDefaults compares
        /// against, so changing one changes both what SetU6BODefaults writes and what counts as a
        /// finding.
        /// </summary>
        public bool GetU6BodyKrampfanfaelleDefault() {
            return false;
        }

        public void SetU6BodyTrinkenSchluckstoerungenToDefault() {
            U6BodyTrinkenSchluckstoerungen = GetU6BodyTrinkenSchluckstoerungenDefault();
        }

        public bool GetU6BodyTrinkenSchluckstoerungenDefault() {
            return false;
        }

        public void SetU6BodyAbnormeStuehleToDefault() {
            U6BodyAbnormeStuehle = GetU6BodyAbnormeStuehleDefault();
        }

        public bool GetU6BodyAbnormeStuehleDefault() {
            return false;
        }

        public void SetU6BodyMiktionsstoerungenToDefault() {
            U6BodyMiktionsstoerungen = GetU6BodyMiktionsstoerungenDefault();
        }

        public bool GetU6BodyMiktionsstoerungenDefault() {
            return false;
        }

        public void SetU6BodyGehaeufteInfektionenToDefault() {
            U6BodyGehaeufteInfektionen = GetU6BodyGehaeufteInfektionenDefault();
        }

        public bool GetU6BodyGehaeufteInfektionenDefault() {
            return false;
        }

        public void SetU6BodyBlickkontaktFehltToDefault() {
            U6BodyBlickkontaktFehlt = GetU6BodyBlickkontaktFehltDefault();
        }

        public bool GetU6BodyBlickkontaktFehltDefault() {
            return false;
        }

        public void SetU6BodyVerzoegerteSprachentwicklungToDefault() {
            U6BodyVerzoegerteSprachentwicklung = GetU6BodyVerzoegerteSprachentwicklungDefault();
        }

        public bool GetU6BodyVerzoegerteSprachentwicklungDefault() {
            return false;
        }

        public void SetU6BodyReaktionAufLeiseGeraeuscheFehltToDefault() {
            U6BodyReaktionAufLeiseGeraeuscheFehlt = GetU6BodyReaktionAufLeiseGeraeuscheFehltDefault();
        }

        public bool GetU6BodyReaktionAufLeiseGeraeuscheFehltDefault() {
            return false;
        }

        public void SetU6BodyStereotypienToDefault() {
            U6BodyStereotypien = GetU6BodyStereotypienDefault();
        }

        public bool GetU6BodyStereotypienDefault() {
            return false;
        }

        /// <summary>
        /// Resets through the property setter; with checking active the status is recomputed right
        /// after.
        /// </summary>
        public void SetU6BodyAuffaelligeBlaesseToDefault() {
            U6BodyAuffaelligeBlaesse = GetU6BodyAuffaelligeBlaesseDefault();
        }

        public bool GetU6BodyAuffaelligeBlaesseDefault() {
            return false;
        }

        public void SetU6BodyCyanoseToDefault() {
            U6BodyCyanose = GetU6BodyCyanoseDefault();
        }

        public bool GetU6BodyCyanoseDefault() {
            return false;
        }

        public void SetU6BodyPigmentanomalieToDefault() {
            U6BodyPigmentanomalie = GetU6BodyPigmentanomalieDefault();
        }

        public bool GetU6BodyPigmentanomalieDefault() {
            return false;
        }

        public void SetU6BodyHaematomToDefault() {
            U6BodyHaematom = GetU6BodyHaematomDefault();
        }

        public bool GetU6BodyHaematomDefault() {
            return false;
        }

        public void SetU6BodyErnsteVerletzungsfolgenToDefault() {
            U6BodyErnsteVerletzungsfolgen = GetU6BodyErnsteVerletzungsfolgenDefault();
        }

        public bool GetU6BodyErnsteVerletzungsfolgenDefault() {
            return false;
        }

        public void SetU6BodyChronEntzuendHautveraenderToDefault() {
            U6BodyChronEntzuendHautveraender = GetU6BodyChronEntzuendHautveraenderDefault();
        }

        public bool GetU6BodyChronEntzuendHautveraenderDefault() {
            return false;
        }

        public void SetU6BodyStridorToDefault() {
            U6BodyStridor = GetU6BodyStridorDefault();
        }

        public bool GetU6BodyStridorDefault() {
            return false;
        }

        public void SetU6BodyStrumaToDefault() {
            U6BodyStruma = GetU6BodyStrumaDefault();
        }

        public bool GetU6BodyStrumaDefault() {
            return false;
        }

        /// <summary>
        /// Same reset pattern; its default of false matches the check in CheckU6BOForDefaults.
        /// </summary>
        public void SetU6BodyHerzspitzenstossToDefault() {
            U6BodyHerzspitzenstoss = GetU6BodyHerzspitzenstossDefault();
        }

        public bool GetU6BodyHerzspitzenstossDefault() {
            return false;
        }

        public void SetU6BodyHerzgeraeuschToDefault() {
            U6BodyHerzgeraeusch = GetU6BodyHerzgeraeuschDefault();
        }

        public bool GetU6BodyHerzgeraeuschDefault() {
            return false;
        }

        public void SetU6BodyFemoralispulsFehltToDefault() {
            U6BodyFemoralispulsFehlt = GetU6BodyFemoralispulsFehltDefault();
        }

        public bool GetU6BodyFemoralispulsFehltDefault() {
            return false;
        }

        public void SetU6BodyPathAuskultationsbefundToDefault() {
            U6BodyPathAuskultationsbefund = GetU6BodyPathAuskultationsbefundDefault();
        }

        public bool GetU6BodyPathAuskultationsbefundDefault() {
            return false;
        }

        public void SetU6BodyDyspnoezeichenToDefault() {
            U6BodyDyspnoezeichen = GetU6BodyDyspnoezeichenDefault();
        }

        public bool GetU6BodyDyspnoezeichenDefault() {
            return false;
        }

        public void SetU6BodyLebervergroesserungToDefault() {
            U6BodyLebervergroesserung = GetU6BodyLebervergroesserungDefault();
        }

        public bool GetU6BodyLebervergroesserungDefault() {
            return false;
        }

        public void SetU6BodyMilzvergroesserungToDefault() {
            U6BodyMilzvergroesserung = GetU6BodyMilzvergroesserungDefault();
        }

        public bool GetU6BodyMilzvergroesserungDefault() {
            return false;
        }

        public void SetU6BodyAndererPathBefundToDefault() {
            U6BodyAndererPathBefund = GetU6BodyAndererPathBefundDefault();
        }

        public bool GetU6BodyAndererPathBefundDefault() {
            return false;
        }

        public void SetU6BodyAndereAnomalieToDefault() {
            U6BodyAndereAnomalie = GetU6BodyAndereAnomalieDefault();
        }

        public bool GetU6BodyAndereAnomalieDefault() {
            return false;
        }

        public void SetU6BodyRachitischezeichenToDefault() {
            U6BodyRachitischezeichen = GetU6BodyRachitischezeichenDefault();
        }

        public bool GetU6BodyRachitischezeichenDefault() {
            return false;
        }

        public void SetU6BodyAuffaelligeKopfumfangToDefault() {
            U6BodyAuffaelligeKopfumfang = GetU6BodyAuffaelligeKopfumfangDefault();
        }

        public bool GetU6BodyAuffaelligeKopfumfangDefault() {
            return false;
        }

        public void SetU6BodyAuffaelligeKopfformToDefault() {
            U6BodyAuffaelligeKopfform = GetU6BodyAuffaelligeKopfformDefault();
        }

        public bool GetU6BodyAuffaelligeKopfformDefault() {
            return false;
        }

        public void SetU6BodyBeweglichkeitDerWirbelsaeuleToDefault() {
            U6BodyBeweglichkeitDerWirbelsaeule = GetU6BodyBeweglichkeitDerWirbelsaeuleDefault();
        }

        public bool GetU6BodyBeweglichkeitDerWirbelsaeuleDefault() {
            return false;
        }

        public void SetU6BodyFehlbildungFehlhaltungBrustkorbToDefault() {
            U6BodyFehlbildungFehlhaltungBrustkorb = GetU6BodyFehlbildungFehlhaltungBrustkorbDefault();
        }

        public bool GetU6BodyFehlbildungFehlhaltungBrustkorbDefault() {
            return false;
        }

        public void SetU6BodyFehlbildungFehlhaltungGliedmassenToDefault() {
            U6BodyFehlbildungFehlhaltungGliedmassen = GetU6BodyFehlbildungFehlhaltungGliedmassenDefault();
        }

        public bool GetU6BodyFehlbildungFehlhaltungGliedmassenDefault() {
            return false;
        }

        public void SetU6BodyFixierungBlickverfolgungFehltToDefault() {
            U6BodyFixierungBlickverfolgungFehlt = GetU6BodyFixierungBlickverfolgungFehltDefault();
        }

        public bool GetU6BodyFixierungBlickverfolgungFehltDefault() {
            return false;
        }

        public void SetU6BodyMotilitaetsstoerungToDefault() {
            U6BodyMotilitaetsstoerung = GetU6BodyMotilitaetsstoerungDefault();
        }

        public bool GetU6BodyMotilitaetsstoerungDefault() {
            return false;
        }

        public void SetU6BodyPupillenreflexeFehlenToDefault() {
            U6BodyPupillenreflexeFehlen = GetU6BodyPupillenreflexeFehlenDefault();
        }

        public bool GetU6BodyPupillenreflexeFehlenDefault() {
            return false;
        }

        public void SetU6BodyAnomalieToDefault() {
            U6BodyAnomalie = GetU6BodyAnomalieDefault();
        }

        public bool GetU6BodyAnomalieDefault() {
            return false;
        }

        public void SetU6BodyKoordiniertesKrabbelnToDefault() {
            U6BodyKoordiniertesKrabbeln = GetU6BodyKoordiniertesKrabbelnDefault();
        }

        public bool GetU6BodyKoordiniertesKrabbelnDefault() {
            return false;
        }

        public void SetU6BodyHochziehenZumStehenFehltToDefault() {
            U6BodyHochziehenZumStehenFehlt = GetU6BodyHochziehenZumStehenFehltDefault();
        }

        public bool GetU6BodyHochziehenZumStehenFehltDefault() {
            return false;
        }

        public void SetU6BodyFreierSitzMitGerademRueckenToDefault() {
            U6BodyFreierSitzMitGerademRuecken = GetU6BodyFreierSitzMitGerademRueckenDefault();
        }

        public bool GetU6BodyFreierSitzMitGerademRueckenDefault() {
            return false;
        }

        public void SetU6BodyGezieltesGreifenToDefault() {
            U6BodyGezieltesGreifen = GetU6BodyGezieltesGreifenDefault();
        }

        public bool GetU6BodyGezieltesGreifenDefault() {
            return false;
        }

        public void SetU6BodyKonstanteAsymmetrieToDefault() {
            U6BodyKonstanteAsymmetrie = GetU6BodyKonstanteAsymmetrieDefault();
        }

        public bool GetU6BodyKonstanteAsymmetrieDefault() {
            return false;
        }

        public void SetU6BodyKeineAltersgemErnaehrungToDefault() {
            U6BodyKeineAltersgemErnaehrung = GetU6BodyKeineAltersgemErnaehrungDefault();
        }

        public bool GetU6BodyKeineAltersgemErnaehrungDefault() {
            return false;
        }

        public void SetU6BodyRachitisFluoridprophylaxeToDefault() {
            U6BodyRachitisFluoridprophylaxe = GetU6BodyRachitisFluoridprophylaxeDefault();
        }

        public bool GetU6BodyRachitisFluoridprophylaxeDefault() {
            return false;
        }

        /// <summary>
        /// Resetting the flag to false already empties U6BodyKommentarZuElternUnzufrieden through
        /// the property setter; SetU6BODefaults still resets the comment separately afterwards.
        /// </summary>
        public void SetU6BodyElternUnzufriedenToDefault() {
            U6BodyElternUnzufrieden = GetU6BodyElternUnzufriedenDefault();
        }

        public bool GetU6BodyElternUnzufriedenDefault() {
            return false;
        }

        /// <summary>
        /// Writes string.Empty through the setter, the value the content test in
        /// CheckU6BOForDefaults treats as no comment.
        /// </summary>
        public void SetU6BodyKommentarZuElternUnzufriedenToDefault() {
            U6BodyKommentarZuElternUnzufrieden = GetU6BodyKommentarZuElternUnzufriedenDefault();
        }

        public string GetU6BodyKommentarZuElternUnzufriedenDefault() {
            return string.Empty;
        }

        /// <summary>
        /// Resetting to false also empties U6BodyKommentarZuFrueherkennung through the property
        /// setter.
        /// </summary>
        public void SetU6BodyFrueherkennungsuntersuchungToDefault() {
            U6BodyFrueherkennungsuntersuchung = GetU6BodyFrueherkennungsuntersuchungDefault();
        }

        public bool GetU6BodyFrueherkennungsuntersuchungDefault() {
            return false;
        }

        public void SetU6BodyKommentarZuFrueherkennungToDefault() {
            U6BodyKommentarZuFrueherkennung = GetU6BodyKommentarZuFrueherkennungDefault();
        }

        public string GetU6BodyKommentarZuFrueherkennungDefault() {
            return string.Empty;
        }

        /// <summary>
        /// Assigning false runs the three view clears, so the heart-action code ends empty whatever
        /// it held.
        /// </summary>
        public void SetU6BodyHerzaktionToDefault() {
            U6BodyHerzaktion = GetU6BodyHerzaktionDefault();
        }

        public bool GetU6BodyHerzaktionDefault() {
            return false;
        }

        /// <summary>
        /// Empty string, the value the heart-action views write when all of them read false.
        /// </summary>
        public void SetU6BodyHerzaktionPropertyToDefault() {
            U6BodyHerzaktionProperty = GetU6BodyHerzaktionPropertyDefault();
        }

        public string GetU6BodyHerzaktionPropertyDefault() {
            return string.Empty;
        }

        /// <summary>
        /// Assigning false also resets both side views, which leaves U6BodyHernieRechtsLinks at
        /// UNDEFINED.
        /// </summary>
        public void SetU6BodyHernieToDefault() {
            U6BodyHernie = GetU6BodyHernieDefault();
        }

        public bool GetU6BodyHernieDefault() {
            return false;
        }

        public void SetU6BodyHernieRechtsLinksToDefault() {
            U6BodyHernieRechtsLinks = GetU6BodyHernieRechtsLinksDefault();
        }

        /// <summary>
        /// UNDEFINED rather than empty, matching what the side setters write when both sides are
        /// false, so a parent flag cleared to false leaves its side string at this default.
        /// </summary>
        public string GetU6BodyHernieRechtsLinksDefault() {
            return UNDEFINED;
        }

        public void SetU6BodyHodenhochstandToDefault() {
            U6BodyHodenhochstand = GetU6BodyHodenhochstandDefault();
        }

        public bool GetU6BodyHodenhochstandDefault() {
            return false;
        }

        public void SetU6BodyHodenhochstandRechtsLinksToDefault() {
            U6BodyHodenhochstandRechtsLinks = GetU6BodyHodenhochstandRechtsLinksDefault();
        }

        /// <summary>
        /// UNDEFINED, the code the Hodenhochstand side setters produce when neither side is marked.
        /// </summary>
        public string GetU6BodyHodenhochstandRechtsLinksDefault() {
            return UNDEFINED;
        }

        public void SetU6BodyDysplasieOderLuxationszeichenToDefault() {
            U6BodyDysplasieOderLuxationszeichen = GetU6BodyDysplasieOderLuxationszeichenDefault();
        }

        public bool GetU6BodyDysplasieOderLuxationszeichenDefault() {
            return false;
        }

        public void SetU6BodyDysplasieOderLuxationszeichenRechtsLinksToDefault() {
            U6BodyDysplasieOderLuxationszeichenRechtsLinks = GetU6BodyDysplasieOderLuxationszeichenRechtsLinksDefault();
        }

        /// <summary>
        /// UNDEFINED for the same reason as the other side strings, so a cleared parent flag passes
        /// the check.
        /// </summary>
        public string GetU6BodyDysplasieOderLuxationszeichenRechtsLinksDefault() {
            return UNDEFINED;
        }

        public void SetU6BodySchielenToDefault() {
            U6BodySchielen = GetU6BodySchielenDefault();
        }

        public bool GetU6BodySchielenDefault() {
            return false;
        }

        public void SetU6BodySchielenRechtsLinksToDefault() {
            U6BodySchielenRechtsLinks = GetU6BodySchielenRechtsLinksDefault();
        }

        /// <summary>
        /// UNDEFINED; U6BodySchielen = false produces the same value through its side setters.
        /// </summary>
        public string GetU6BodySchielenRechtsLinksDefault() {
            return UNDEFINED;
        }

        public void SetU6BodyHoerreaktionFehltToDefault() {
            U6BodyHoerreaktionFehlt = GetU6BodyHoerreaktionFehltDefault();
        }

        public bool GetU6BodyHoerreaktionFehltDefault() {
            return false;
        }

        public void SetU6BodyHoerreaktionFehltRechtsLinksToDefault() {
            U6BodyHoerreaktionFehltRechtsLinks = GetU6BodyHoerreaktionFehltRechtsLinksDefault();
        }

        /// <summary>
        /// UNDEFINED, which the check compares against with string equality, so null counts as
        /// different.
        /// </summary>
        public string GetU6BodyHoerreaktionFehltRechtsLinksDefault() {
            return UNDEFINED;
        }

        public void SetU6BodyBewegungToDefault() {
            U6BodyBewegung = GetU6BodyBewegungDefault();
        }

        /// <summary>
        /// Empty string, the same value the movement views write when both are cleared.
        /// </summary>
        public string GetU6BodyBewegungDefault() {
            return string.Empty;
        }

        public void SetU6BodyPathologischesKoerpergewichtToDefault() {
            U6BodyPathologischesKoerpergewicht = GetU6BodyPathologischesKoerpergewichtDefault();
        }

        /// <summary>
        /// NORMGEWICHT, which the weight views also fall back to when both are cleared.
        /// </summary>
        public string GetU6BodyPathologischesKoerpergewichtDefault() {
            return NORMGEWICHT;
        }

        public void SetU6BodyHyperHypotonieToDefault() {
            U6BodyHyperHypotonie = GetU6BodyHyperHypotonieDefault();
        }

        /// <summary>
        /// NORMBLUTDRUCK, which the muscle-tone views also fall back to when both are cleared.
        /// </summary>
        public string GetU6BodyHyperHypotonieDefault() {
            return NORMBLUTDRUCK;
        }

        /// <summary>
        /// Resets every finding that CheckU6BOForDefaults inspects and then forces status Ohne.
        /// With IsCheckActive true, each reset reruns the check, so the status may read Mit
        /// part-way through while later findings are still set. Measurements, diagnoses,
        /// vaccination data, remarks and Gesamteindruck are not touched.
        /// </summary>
        public void SetU6BODefaults() {
            SetU6BodyKrampfanfaelleToDefault();
            SetU6BodyTrinkenSchluckstoerungenToDefault();
            SetU6BodyAbnormeStuehleToDefault();
            SetU6BodyMiktionsstoerungenToDefault();
            SetU6BodyGehaeufteInfektionenToDefault();
            SetU6BodyBlickkontaktFehltToDefault();
            SetU6BodyVerzoegerteSprachentwicklungToDefault();
            SetU6BodyReaktionAufLeiseGeraeuscheFehltToDefault();
            SetU6BodyStereotypienToDefault();
            SetU6BodyAuffaelligeBlaesseToDefault();
            SetU6BodyCyanoseToDefault();
            SetU6BodyPigmentanomalieToDefault();
            SetU6BodyHaematomToDefault();
            SetU6BodyErnsteVerletzungsfolgenToDefault();
            SetU6BodyChronEntzuendHautveraenderToDefault();
            SetU6BodyStridorToDefault();
            SetU6BodyStrumaToDefault();
            SetU6BodyHerzspitzenstossToDefault();
            SetU6BodyHerzgeraeuschToDefault();
            SetU6BodyFemoralispulsFehltToDefault();
            SetU6BodyPathAuskultationsbefundToDefault();
            SetU6BodyDyspnoezeichenToDefault();
            SetU6BodyLebervergroesserungToDefault();
            SetU6BodyMilzvergroesserungToDefault();
            SetU6BodyAndererPathBefundToDefault();
            SetU6BodyAndereAnomalieToDefault();
            SetU6BodyRachitischezeichenToDefault();
            SetU6BodyAuffaelligeKopfumfangToDefault();
            SetU6BodyAuffaelligeKopfformToDefault();
            SetU6BodyBeweglichkeitDerWirbelsaeuleToDefault();
            SetU6BodyFehlbildungFehlhaltungBrustkorbToDefault();
            SetU6BodyFehlbildungFehlhaltungGliedmassenToDefault();
            SetU6BodyFixierungBlickverfolgungFehltToDefault();
            SetU6BodyMotilitaetsstoerungToDefault();
            SetU6BodyPupillenreflexeFehlenToDefault();
            SetU6BodyAnomalieToDefault();
            SetU6BodyKoordiniertesKrabbelnToDefault();
            SetU6BodyHochziehenZumStehenFehltToDefault();
            SetU6BodyFreierSitzMitGerademRueckenToDefault();
            SetU6BodyGezieltesGreifenToDefault();
            SetU6BodyKonstanteAsymmetrieToDefault();
            SetU6BodyKeineAltersgemErnaehrungToDefault();
            SetU6BodyRachitisFluoridprophylaxeToDefault();
            SetU6BodyElternUnzufriedenToDefault();
            SetU6BodyKommentarZuElternUnzufriedenToDefault();
            SetU6BodyFrueherkennungsuntersuchungToDefault();
            SetU6BodyKommentarZuFrueherkennungToDefault();
            // The heart-action code is reset before its parent flag; the later U6BodyHerzaktion =
            // false then finds all three views false and writes the empty code again.
            SetU6BodyHerzaktionPropertyToDefault();
            SetU6BodyHerzaktionToDefault();
            // The side string is set to UNDEFINED first. The following U6BodyHernie = false
            // recomputes it through both side setters and lands on UNDEFINED again; the other side
            // pairs below work the same way.
            SetU6BodyHernieRechtsLinksToDefault();
            SetU6BodyHernieToDefault();
            SetU6BodyHodenhochstandRechtsLinksToDefault();
            SetU6BodyHodenhochstandToDefault();
            SetU6BodyDysplasieOderLuxationszeichenRechtsLinksToDefault();
            SetU6BodyDysplasieOderLuxationszeichenToDefault();
            SetU6BodySchielenRechtsLinksToDefault();
            SetU6BodySchielenToDefault();
            SetU6BodyHoerreaktionFehltRechtsLinksToDefault();
            SetU6BodyHoerreaktionFehltToDefault();
            SetU6BodyBewegungToDefault();
            SetU6BodyPathologischesKoerpergewichtToDefault();
            SetU6BodyHyperHypotonieToDefault();
            // Forced regardless of IsCheckActive, because the resets above only touch the status
            // when checking is active.
            SetU6BOUntersuchungsstatusOhne();
        }

        /// <summary>
        /// Does nothing unless IsCheckActive. Otherwise it walks the findings in a fixed order; at
        /// the first one that differs from its default it sets status Mit and returns, and only if
        /// all match does it set Ohne. It never sets Offen. Strings are compared with !=, which
        /// compares contents, so null differs from every default, string.Empty included.
        /// </summary>
        public void CheckU6BOForDefaults() {
            if (IsCheckActive) {
                // Example: after U6BodyCyanose = true, the flags tested before it match their
                // defaults, the Cyanose test differs and the method stops here with Mit.
                if (U6BodyKrampfanfaelle != GetU6BodyKrampfanfaelleDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyTrinkenSchluckstoerungen != GetU6BodyTrinkenSchluckstoerungenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyAbnormeStuehle != GetU6BodyAbnormeStuehleDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyMiktionsstoerungen != GetU6BodyMiktionsstoerungenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyGehaeufteInfektionen != GetU6BodyGehaeufteInfektionenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyBlickkontaktFehlt != GetU6BodyBlickkontaktFehltDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyVerzoegerteSprachentwicklung != GetU6BodyVerzoegerteSprachentwicklungDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyReaktionAufLeiseGeraeuscheFehlt != GetU6BodyReaktionAufLeiseGeraeuscheFehltDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyStereotypien != GetU6BodyStereotypienDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // Any bool finding tested from here on stops the walk the same way; the later
                // tests are skipped once one differs.
                if (U6BodyAuffaelligeBlaesse != GetU6BodyAuffaelligeBlaesseDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyCyanose != GetU6BodyCyanoseDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyPigmentanomalie != GetU6BodyPigmentanomalieDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHaematom != GetU6BodyHaematomDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyErnsteVerletzungsfolgen != GetU6BodyErnsteVerletzungsfolgenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyChronEntzuendHautveraender != GetU6BodyChronEntzuendHautveraenderDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyStridor != GetU6BodyStridorDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyStruma != GetU6BodyStrumaDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // Tested in this position, between Struma and Herzgeraeusch, whatever order the
                // property setters appear in.
                if (U6BodyHerzspitzenstoss != GetU6BodyHerzspitzenstossDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHerzgeraeusch != GetU6BodyHerzgeraeuschDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyFemoralispulsFehlt != GetU6BodyFemoralispulsFehltDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyPathAuskultationsbefund != GetU6BodyPathAuskultationsbefundDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyDyspnoezeichen != GetU6BodyDyspnoezeichenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyLebervergroesserung != GetU6BodyLebervergroesserungDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyMilzvergroesserung != GetU6BodyMilzvergroesserungDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyAndererPathBefund != GetU6BodyAndererPathBefundDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyAndereAnomalie != GetU6BodyAndereAnomalieDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyRachitischezeichen != GetU6BodyRachitischezeichenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyAuffaelligeKopfumfang != GetU6BodyAuffaelligeKopfumfangDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyAuffaelligeKopfform != GetU6BodyAuffaelligeKopfformDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyBeweglichkeitDerWirbelsaeule != GetU6BodyBeweglichkeitDerWirbelsaeuleDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyFehlbildungFehlhaltungBrustkorb != GetU6BodyFehlbildungFehlhaltungBrustkorbDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyFehlbildungFehlhaltungGliedmassen != GetU6BodyFehlbildungFehlhaltungGliedmassenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyFixierungBlickverfolgungFehlt != GetU6BodyFixierungBlickverfolgungFehltDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyMotilitaetsstoerung != GetU6BodyMotilitaetsstoerungDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyPupillenreflexeFehlen != GetU6BodyPupillenreflexeFehlenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyAnomalie != GetU6BodyAnomalieDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyKoordiniertesKrabbeln != GetU6BodyKoordiniertesKrabbelnDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHochziehenZumStehenFehlt != GetU6BodyHochziehenZumStehenFehltDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyFreierSitzMitGerademRuecken != GetU6BodyFreierSitzMitGerademRueckenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyGezieltesGreifen != GetU6BodyGezieltesGreifenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyKonstanteAsymmetrie != GetU6BodyKonstanteAsymmetrieDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyKeineAltersgemErnaehrung != GetU6BodyKeineAltersgemErnaehrungDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyRachitisFluoridprophylaxe != GetU6BodyRachitisFluoridprophylaxeDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // The flag and its comment are tested separately, so a leftover comment alone can
                // still produce Mit.
                if (U6BodyElternUnzufrieden != GetU6BodyElternUnzufriedenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // The two comments are tested for content rather than against their Get...Default
                // value, so null and empty both count as unchanged here.
                if (U6BodyKommentarZuElternUnzufrieden != null && !string.Empty.Equals(U6BodyKommentarZuElternUnzufrieden)) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyFrueherkennungsuntersuchung != GetU6BodyFrueherkennungsuntersuchungDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyKommentarZuFrueherkennung != null && !string.Empty.Equals(U6BodyKommentarZuFrueherkennung)) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // Parent flag tested before its code, so with U6BodyHerzaktion true the method
                // returns before looking at U6BodyHerzaktionProperty.
                if (U6BodyHerzaktion != GetU6BodyHerzaktionDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // A null code differs from string.Empty here. A new object whose heart-action code
                // was never assigned therefore reports Mit on its first active check unless
                // SetU6BODefaults or a view setter wrote the code before.
                if (U6BodyHerzaktionProperty != GetU6BodyHerzaktionPropertyDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHernie != GetU6BodyHernieDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // Compared with UNDEFINED, not empty, so a side string left at null or empty
                // counts as a finding.
                if (U6BodyHernieRechtsLinks != GetU6BodyHernieRechtsLinksDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHodenhochstand != GetU6BodyHodenhochstandDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHodenhochstandRechtsLinks != GetU6BodyHodenhochstandRechtsLinksDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // Same parent-then-side order as the hernia pair; a marked side keeps the result
                // at Mit even if the parent flag were true already.
                if (U6BodyDysplasieOderLuxationszeichen != GetU6BodyDysplasieOderLuxationszeichenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyDysplasieOderLuxationszeichenRechtsLinks != GetU6BodyDysplasieOderLuxationszeichenRechtsLinksDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodySchielen != GetU6BodySchielenDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodySchielenRechtsLinks != GetU6BodySchielenRechtsLinksDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHoerreaktionFehlt != GetU6BodyHoerreaktionFehltDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHoerreaktionFehltRechtsLinks != GetU6BodyHoerreaktionFehltRechtsLinksDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // An empty movement code is the default, so only BEWEGUNGSARMUT, BEWEGUNGSUNRUHE,
                // null or another value leads to Mit.
                if (U6BodyBewegung != GetU6BodyBewegungDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // Weight and muscle-tone codes default to NORMGEWICHT and NORMBLUTDRUCK, so either
                // bool view set true, or a code left at null, yields Mit.
                if (U6BodyPathologischesKoerpergewicht != GetU6BodyPathologischesKoerpergewichtDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                if (U6BodyHyperHypotonie != GetU6BodyHyperHypotonieDefault()) {
                    SetU6BOUntersuchungsstatusMit();
                    return;
                }
                // Reached only when every inspected value equals its default.
                SetU6BOUntersuchungsstatusOhne();
            }
        }

        /// <summary>
        /// Each of these three methods writes all three status flags so that exactly one ends true;
        /// each write notifies under its own property name.
        /// </summary>
        public void SetU6BOUntersuchungsstatusOffen() {
            this.U6BOUntersuchungsstatusOffen = true;
            this.U6BOUntersuchungsstatusMit = false;
            this.U6BOUntersuchungsstatusOhne = false;
        }

        /// <summary>
        /// Called by CheckU6BOForDefaults at the first finding that differs from its default.
        /// </summary>
        public void SetU6BOUntersuchungsstatusMit() {
            this.U6BOUntersuchungsstatusOffen = false;
            this.U6BOUntersuchungsstatusMit = true;
            this.U6BOUntersuchungsstatusOhne = false;
        }

        /// <summary>
        /// Called at the end of a check with no differences and at the end of SetU6BODefaults.
        /// </summary>
        public void SetU6BOUntersuchungsstatusOhne() {
            this.U6BOUntersuchungsstatusOffen = false;
            this.U6BOUntersuchungsstatusMit = false;
            this.U6BOUntersuchungsstatusOhne = true;
        }

        /// <summary>
        /// Builds a new list on each call, with two date conditions keyed by property name; nameof
        /// keeps each key in step with the property it names.
        /// </summary>
        protected override System.Collections.Generic.List<Rule> CreateRules() {
            System.Collections.Generic.List<Rule> list = new System.Collections.Generic.List<Rule>();
            // The condition is true when Date is today or earlier. DateTime.Today is midnight, so
            // a Date carrying a time later today compares as greater and makes the condition
            // false.
            list.Add(new SimpleRule(nameof(Date), SR.DateCheck_Future, () => DateTime.Today >= Date));

            // True when the appointment lies after today or is still DateTime.MinValue, the
            // unassigned default. Today itself gives false, as does any earlier date.
            list.Add(new SimpleRule(nameof(U6BodyNaechsterImpftermin), SR.DateCheck_Past, () => DateTime.Today < U6BodyNaechsterImpftermin || DateTime.MinValue.Equals(U6BodyNaechsterImpftermin)));

            return list;
        }
    }
}
