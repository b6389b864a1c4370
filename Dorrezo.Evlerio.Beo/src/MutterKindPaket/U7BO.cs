/*
 * Holds the findings of one U7 examination as a view-bound business object. Setters store a field,
 * raise NotifyChanged for it and for properties derived from it, and most finding setters then
 * call CheckU7BOForDefaults. Side findings keep one code string (L, R, B or U), and pairs of bool
 * pseudo-properties read and write that string as right and left flags; heart action, weight,
 * blood pressure, movement and height use the same pattern with their own codes. Once
 * IsCheckActive is true, CheckU7BOForDefaults sets the status to Mit at the first finding off its
 * default, otherwise to Ohne. SetU7BODefaults resets the findings and ends on Ohne; CreateRules
 * adds two date checks.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Derives from UntersuchungBO, which supplies the NotifyChanged, CDA, LocalData and Date
    /// members used here and the CreateRules hook overridden at the end; all state of this class
    /// lives in private fields behind public properties.
    /// </summary>
    public class U7BO : UntersuchungBO
    {
        #region Constants

        /// <summary>
        /// Side codes kept in the ...RechtsLinks strings. The Rechts getters treat RIGHT or BOTH as
        /// set and the Links getters treat LEFT or BOTH as set, and the side setters write
        /// UNDEFINED when neither side is set.
        /// </summary>
        private const string LEFT = "L";
        private const string RIGHT = "R";
        private const string BOTH = "B";
        /// <summary>
        /// UNDEFINED is also what the RechtsLinks default getters return, so the status check
        /// treats only this exact value as unchanged; a null code string does not count as
        /// UNDEFINED.
        /// </summary>
        private const string UNDEFINED = "U";

        /// <summary>
        /// Values U7BodyHerzaktionProperty may hold. Each one matches one of the three Herzaktion
        /// bool pseudo-properties, and an empty string means none of them is selected, which is
        /// also the default.
        /// </summary>
        private const string HeartActionSlowed = "Verlangsamt";
        private const string HeartActionSpeeds = "Beschleunigt";
        private const string HeartActionIrregular = "Unregelmaessig";
        /// <summary>
        /// Codes for U7BodyPathologischesKoerpergewicht. The two off-norm codes back
        /// U7BodyUntergewicht and U7BodyUebergewicht, and NORMGEWICHT is written when both are
        /// cleared; it is also the value the default handling compares against.
        /// </summary>
        private const string UEBERGEWICHT = "OVRWGT";
        private const string UNTERGEWICHT = "UNDWGT";
        private const string NORMGEWICHT = "NRMWGT";
        /// <summary>
        /// Codes for U7BodyHyperHypotonie, used like the weight codes: HYPOTONIE and HYPERTONIE
        /// back the two bool pseudo-properties, and NORMBLUTDRUCK is both the cleared state and the
        /// default.
        /// </summary>
        private const string HYPOTONIE = "HYPOTN";
        private const string HYPERTONIE = "HYPETN";
        private const string NORMBLUTDRUCK = "NRMBPR";
        /// <summary>
        /// Only non-empty value that U7BodyBewegung receives through U7BodyBewegungsunruhe;
        /// clearing that flag writes an empty string, which is the default.
        /// </summary>
        private const string BEWEGUNGSUNRUHE = "AKATHS";
        /// <summary>
        /// U7BodyPathologischeKoerpergroesse toggles between these two codes through
        /// U7BodyMinderwuchs, and NORMWUCHS is the default.
        /// </summary>
        private const string MINDERWUCHS = "DWARFM";
        private const string NORMWUCHS = "EXPGRO";

        #endregion

        #region private properties

        /// <summary>
        /// Master flag for heart action. When it is set to false, its setter also clears the three
        /// Herzaktion sub-flags, and that empties _U7BodyHerzaktionProperty.
        /// </summary>
        private bool _U7BodyHerzaktion;
        /// <summary>
        /// Holds one of the heart action constants or an empty string; the three Herzaktion bool
        /// getters are computed from it on every read.
        /// </summary>
        private string _U7BodyHerzaktionProperty;
        private bool _U7BodyHernie;
        /// <summary>
        /// Code string (LEFT, RIGHT, BOTH or UNDEFINED) behind U7BodyHernieRechts and
        /// U7BodyHernieLinks. The other ...RechtsLinks fields below follow the same scheme for
        /// their own finding.
        /// </summary>
        private string _U7BodyHernieRechtsLinks;
        private bool _U7BodyHodenhochstand;
        private string _U7BodyHodenhochstandRechtsLinks;
        /// <summary>
        /// The finding flags from here through _U7BodyElternUnzufrieden all default to false.
        /// CheckU7BOForDefaults tests every one of them, and a true value in any of them selects
        /// Mit.
        /// </summary>
        private bool _U7BodyKrampfanfaelle;
        private bool _U7BodyTrinkenSchluckstoerungen;
        private bool _U7BodyAbnormeStuehle;
        private bool _U7BodyMiktionsstoerungen;
        private bool _U7BodyGehaeufteInfektionen;
        private bool _U7BodyAltersgemaesseSpracheFehlt;
        private bool _U7BodySprachverstaendnisFehlt;
        private bool _U7BodyVerhaltensauffaelligkeiten;
        private bool _U7BodyErsteSchritteNach15Lebensmonat;
        private bool _U7BodyTreppensteigen;
        private bool _U7BodyDisproportion;
        private bool _U7BodyAuffaelligeBlaesse;
        private bool _U7BodyCyanose;
        private bool _U7BodyPigmentanomalie;
        private bool _U7BodyHaematom;
        private bool _U7BodyErnsteVerletzungsfolge;
        private bool _U7BodyHautveraenderung;
        private bool _U7BodyStruma;
        private bool _U7BodyLageunabhaengigeHerzgeraeusch;
        private bool _U7BodySchutzimpfung;
        private bool _U7BodyHerzspitzenstoss;
        private bool _U7BodyFemoralispulsFehlt;
        private bool _U7BodyPathAuskultationsbefund;
        private bool _U7BodyDyspnoezeichenBeiBelastung;
        private bool _U7BodyRachitischeZeichen;
        private bool _U7BodyLebervergroesserung;
        private bool _U7BodyMilzvergroesserung;
        private bool _U7BodyAndererPathBefund;
        private bool _U7BodyAndereAnomalie;
        private bool _U7BodyAbnormalerKopfumfang;
        private bool _U7BodyFehlbildungOderFehlhaltung;
        private bool _U7BodyAuffaelligeKopfhaltung;
        private bool _U7BodyXBeineOderOBeine;
        private bool _U7BodyKaries;
        private bool _U7BodyBehinderteNasenatmung;
        private bool _U7BodyFreiesGehen;
        private bool _U7BodyFreiesBuecken;
        private bool _U7BodyGezieltesGreifenMitDaumen;
        private bool _U7BodyKonstanteAsymmetrie;
        private bool _U7BodyFluoridprophylNichtFortgefuehrt;
        private bool _U7BodyElternUnzufrieden;
        /// <summary>
        /// Free text tied to _U7BodyElternUnzufrieden. Clearing that flag empties it, and a
        /// non-empty value on its own makes the status Mit.
        /// </summary>
        private string _U7BodyKommentarZuElternUnzufrieden;
        private bool _U7BodyFrueherkennungsuntersuchung;
        private string _U7BodyKommentarZuFrueherkennung;
        /// <summary>
        /// Measurements are nullable, so an unset value stays distinct from zero. Their setters do
        /// not call CheckU7BOForDefaults, and the check does not read them.
        /// </summary>
        private short? _U7BodyKoerperlaengeCm;
        private double? _U7BodyKoerpergewichtG;
        private short? _U7BodyKopfumfangCm;
        /// <summary>
        /// Has no default method and is not examined by the status check.
        /// </summary>
        private bool _U7BodyGesamteindruck;
        /// <summary>
        /// Diagnosis code slots 1 to 4, each paired with a text field of the same number. Setting a
        /// code to exactly string.Empty also empties its text.
        /// </summary>
        private string _U7BodyGesicherteDiagnose1;
        private string _U7BodyGesicherteDiagnose2;
        private string _U7BodyGesicherteDiagnose3;
        private string _U7BodyGesicherteDiagnose4;
        /// <summary>
        /// Suspected-diagnosis slots. Emptying one clears both its Verdachtsdiagnose text and its
        /// Abzuklaerende text of the same number.
        /// </summary>
        private string _U7BodyVerdachtsdiagnose1;
        private string _U7BodyVerdachtsdiagnose2;
        private string _U7BodyVerdachtsdiagnose3;
        private string _U7BodyVerdachtsdiagnose4;
        /// <summary>
        /// The vaccination flags, the next vaccination date and _U7BodyBemerkungen are outside the
        /// default handling and the status check.
        /// </summary>
        private bool _U7BodyAufklaerungUeberImpfungenErfolgt;
        private bool _U7BodyImpfungenErfolgt;
        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue. The U7BodyNaechsterImpftermin rule
        /// in CreateRules accepts that value as "no appointment entered".
        /// </summary>
        private DateTime _U7BodyNaechsterImpftermin;
        private string _U7BodyBemerkungen;
        private bool _U7BodySchielen;
        private string _U7BodySchielenRechtsLinks;
        private bool _U7BodySehschwaecheOderBlindheit;
        private string _U7BodySehschwaecheOderBlindheitRechtsLinks;
        private bool _U7BodyHoerreaktionFehlt;
        private string _U7BodyHoerreaktionFehltRechtsLinks;
        /// <summary>
        /// String codes behind the radio-style bool pseudo-properties in the dynamically added
        /// region. Default handling and the status check compare these strings, not the bools.
        /// </summary>
        private string _U7BodyHyperHypotonie;
        private string _U7BodyPathologischesKoerpergewicht;
        private string _U7BodyBewegung;
        private string _U7BodyPathologischeKoerpergroesse;
        /// <summary>
        /// Texts for the confirmed diagnoses. Their own setters only notify, and
        /// U7BodyGesicherteDiagnose1 to 4 empty them when the matching code becomes an empty
        /// string.
        /// </summary>
        private string _U7BodyGesicherteDiagnoseText1;
        private string _U7BodyGesicherteDiagnoseText2;
        private string _U7BodyGesicherteDiagnoseText3;
        private string _U7BodyGesicherteDiagnoseText4;
        private string _U7BodyVerdachtsdiagnoseText1;
        private string _U7BodyVerdachtsdiagnoseText2;
        private string _U7BodyVerdachtsdiagnoseText3;
        private string _U7BodyVerdachtsdiagnoseText4;
        /// <summary>
        /// Texts cleared together with the Verdachtsdiagnose text of the same number when that
        /// suspected-diagnosis code is emptied.
        /// </summary>
        private string _U7BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private string _U7BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private string _U7BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private string _U7BodyAbzuklaerendeVerdachtsdiagnoseText4;

        /// <summary>
        /// Status flags. SetU7BOUntersuchungsstatusOffen, ...Mit and ...Ohne leave exactly one of
        /// them true, while the individual property setters assign only their own flag.
        /// </summary>
        private bool _U7UntersuchungsstatusOffen;
        private bool _U7UntersuchungsstatusOhne;
        private bool _U7UntersuchungsstatusMit;

        /// <summary>
        /// Backing fields for the three Herzaktion pseudo-properties. Each getter overwrites its
        /// field from U7BodyHerzaktionProperty before returning it, so a value stored by a setter
        /// lasts only until the next read.
        /// </summary>
        private bool _U7BodyHerzaktionUnregelmaessig;
        private bool _U7BodyHerzaktionBeschleunigt;
        private bool _U7BodyHerzaktionVerlangsamt;
        /// <summary>
        /// Backing fields for the side pseudo-properties. Their getters set the field to true when
        /// the code string names that side or BOTH, and otherwise return whatever the field last
        /// held, whether a setter or an earlier read wrote it.
        /// </summary>
        private bool _U7BodyHernieRechts;
        private bool _U7BodyHernieLinks;
        private bool _U7BodyHodenhochstandRechts;
        private bool _U7BodyHodenhochstandLinks;
        private bool _U7BodySchielenRechts;
        private bool _U7BodySchielenLinks;
        private bool _U7BodySehschwaecheOderBlindheitRechts;
        private bool _U7BodySehschwaecheOderBlindheitLinks;
        private bool _U7BodyHoerreaktionFehltRechts;
        private bool _U7BodyHoerreaktionFehltLinks;

        /// <summary>
        /// Backing fields for the radio-style pseudo-properties; as with the Herzaktion fields,
        /// their getters recompute them from the matching code string on each read.
        /// </summary>
        private bool _U7BodyHypotonie;
        private bool _U7BodyHypertonie;
        private bool _U7BodyUntergewicht;
        private bool _U7BodyUebergewicht;
        private bool _U7BodyBewegungsunruhe;
        private bool _U7BodyMinderwuchs;

        #endregion

        /// <summary>
        /// Dont delete. Needed for default business objekt handling.
        /// </summary>
        public U7BO()
        {
            //  Don't delete. Needed for default business objekt handling.
        }

        /// <summary>
        /// CDA handling
        /// </summary>
        /// <param name="pCDA"></param>
        /// <param name="pLocalData"></param>
        public U7BO(XmlDocument pCDA, XmlDocument pLocalData)
        {
            // Stores the two XML documents on the inherited CDA and LocalData properties. No
            // defaults are applied here, so the string findings stay null until set, and
            // CheckU7BOForDefaults would treat them as differing from their defaults.
            CDA = pCDA;
            LocalData = pLocalData;
        }

        #region Properties

        #region View Binding Properties / No Business Logic

        public string U7BodyBewegung
        {
            get
            {
                return _U7BodyBewegung;
            }
            set
            {
                // Written directly or through U7BodyBewegungsunruhe. The status check compares it
                // with an empty string, so null also counts as a deviation and yields Mit.
                _U7BodyBewegung = value;
                NotifyChanged("U7BodyBewegung");
                // Re-evaluates the examination status after the change; CheckU7BOForDefaults does
                // nothing while IsCheckActive is false.
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyPathologischeKoerpergroesse
        {
            get
            {
                return _U7BodyPathologischeKoerpergroesse;
            }
            set
            {
                // Written by U7BodyMinderwuchs or directly. Anything other than NORMWUCHS,
                // including null, makes the status check choose Mit.
                _U7BodyPathologischeKoerpergroesse = value;
                NotifyChanged("U7BodyPathologischeKoerpergroesse");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyPathologischesKoerpergewicht
        {
            get
            {
                return _U7BodyPathologischesKoerpergewicht;
            }
            set
            {
                // Written by U7BodyUntergewicht and U7BodyUebergewicht. The status check treats
                // any value other than NORMGEWICHT as a finding.
                _U7BodyPathologischesKoerpergewicht = value;
                NotifyChanged("U7BodyPathologischesKoerpergewicht");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyAuffaelligeBlaesse
        {
            get
            {
                return _U7BodyAuffaelligeBlaesse;
            }
            set
            {
                // Simple finding flag: true differs from its default of false, so once
                // IsCheckActive is set, the check that follows switches the status to Mit.
                _U7BodyAuffaelligeBlaesse = value;
                NotifyChanged("U7BodyAuffaelligeBlaesse");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyCyanose
        {
            get
            {
                return _U7BodyCyanose;
            }
            set
            {
                _U7BodyCyanose = value;
                NotifyChanged("U7BodyCyanose");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyPigmentanomalie
        {
            get
            {
                return _U7BodyPigmentanomalie;
            }
            set
            {
                _U7BodyPigmentanomalie = value;
                NotifyChanged("U7BodyPigmentanomalie");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyHaematom
        {
            get
            {
                return _U7BodyHaematom;
            }
            set
            {
                _U7BodyHaematom = value;
                NotifyChanged("U7BodyHaematom");
                CheckU7BOForDefaults();
            }
        }


        public bool U7BodyErnsteVerletzungsfolge
        {
            get
            {
                return _U7BodyErnsteVerletzungsfolge;
            }
            set
            {
                _U7BodyErnsteVerletzungsfolge = value;
                NotifyChanged("U7BodyErnsteVerletzungsfolge");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyHautveraenderung
        {
            get
            {
                return _U7BodyHautveraenderung;
            }
            set
            {
                _U7BodyHautveraenderung = value;
                NotifyChanged("U7BodyHautveraenderung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyStruma
        {
            get
            {
                return _U7BodyStruma;
            }
            set
            {
                _U7BodyStruma = value;
                NotifyChanged("U7BodyStruma");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyHerzaktion
        {
            get
            {
                return _U7BodyHerzaktion;
            }
            set
            {
                _U7BodyHerzaktion = value;

                // Clearing the master flag clears each sub-flag through its setter, which empties
                // U7BodyHerzaktionProperty. Example: with the property at Verlangsamt, setting
                // Beschleunigt false leaves it alone because Verlangsamt still reads true; setting
                // Verlangsamt false writes an empty string; setting Unregelmaessig false keeps it
                // empty. Setting the master to true leaves the sub-flags and the property as they
                // were.
                if (!_U7BodyHerzaktion)
                {
                    U7BodyHerzaktionBeschleunigt = false;
                    U7BodyHerzaktionVerlangsamt = false;
                    U7BodyHerzaktionUnregelmaessig = false;
                }

                // Raises changes for the three sub-flags even when they were not touched, so bound
                // controls re-read the getters that derive from U7BodyHerzaktionProperty.
                NotifyChanged("U7BodyHerzaktion");
                NotifyChanged("U7BodyHerzaktionBeschleunigt");
                NotifyChanged("U7BodyHerzaktionVerlangsamt");
                NotifyChanged("U7BodyHerzaktionUnregelmaessig");
                // Runs after the sub-flags have settled. Their setters reach the check indirectly
                // by assigning U7BodyHerzaktionProperty, so one change can evaluate the status
                // several times.
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyHerzaktionProperty
        {
            get
            {
                return _U7BodyHerzaktionProperty;
            }
            set
            {
                // Assigned by the three Herzaktion pseudo-properties. This setter is where their
                // changes reach CheckU7BOForDefaults, because the pseudo-properties do not call it
                // themselves.
                _U7BodyHerzaktionProperty = value;
                NotifyChanged("U7BodyHerzaktionProperty");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyFemoralispulsFehlt
        {
            get
            {
                return _U7BodyFemoralispulsFehlt;
            }
            set
            {
                _U7BodyFemoralispulsFehlt = value;
                NotifyChanged("U7BodyFemoralispulsFehlt");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyPathAuskultationsbefund
        {
            get
            {
                return _U7BodyPathAuskultationsbefund;
            }
            set
            {
                _U7BodyPathAuskultationsbefund = value;
                NotifyChanged("U7BodyPathAuskultationsbefund");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyHernie
        {
            get
            {
                return _U7BodyHernie;
            }
            set
            {
                _U7BodyHernie = value;

                // Clearing the finding clears both side flags and leaves U7BodyHernieRechtsLinks
                // at UNDEFINED. Example with code BOTH: setting HernieRechts false reads
                // HernieLinks as true and writes LEFT. Setting HernieLinks false then reads
                // HernieRechts as false, because LEFT is neither RIGHT nor BOTH and its field was
                // just set false, and writes UNDEFINED. Setting the finding to true selects no
                // side.
                if (!_U7BodyHernie)
                {
                    U7BodyHernieRechts = false;
                    U7BodyHernieLinks = false;
                }

                // Notifies the side flags so bound controls re-read them from the updated code
                // string.
                NotifyChanged("U7BodyHernie");
                NotifyChanged("U7BodyHernieRechts");
                NotifyChanged("U7BodyHernieLinks");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyHernieRechtsLinks
        {
            get
            {
                return _U7BodyHernieRechtsLinks;
            }
            set
            {
                // Assigned by the two side pseudo-properties and by the default handling. Any
                // value other than UNDEFINED makes the status check pick Mit, even while
                // U7BodyHernie is false.
                _U7BodyHernieRechtsLinks = value;
                NotifyChanged("U7BodyHernieRechtsLinks");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyLebervergroesserung
        {
            get
            {
                return _U7BodyLebervergroesserung;
            }
            set
            {
                _U7BodyLebervergroesserung = value;
                NotifyChanged("U7BodyLebervergroesserung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyMilzvergroesserung
        {
            get
            {
                return _U7BodyMilzvergroesserung;
            }
            set
            {
                _U7BodyMilzvergroesserung = value;
                NotifyChanged("U7BodyMilzvergroesserung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyAndererPathBefund
        {
            get
            {
                return _U7BodyAndererPathBefund;
            }
            set
            {
                _U7BodyAndererPathBefund = value;
                NotifyChanged("U7BodyAndererPathBefund");
                CheckU7BOForDefaults();
            }
        }


        public bool U7BodyHodenhochstand
        {
            get
            {
                return _U7BodyHodenhochstand;
            }
            set
            {
                _U7BodyHodenhochstand = value;
                // Same reset as U7BodyHernie: both side flags are cleared in turn, and
                // U7BodyHodenhochstandRechtsLinks ends at UNDEFINED whichever code it held before.
                if (!_U7BodyHodenhochstand)

                {
                    U7BodyHodenhochstandRechts = false;
                    U7BodyHodenhochstandLinks = false;
                }

                NotifyChanged("U7BodyHodenhochstand");
                NotifyChanged("U7BodyHodenhochstandRechts");
                NotifyChanged("U7BodyHodenhochstandLinks");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyHodenhochstandRechtsLinks
        {
            get
            {
                return _U7BodyHodenhochstandRechtsLinks;
            }
            set
            {
                // Code string for the two side flags. Its default is UNDEFINED, which
                // SetU7BODefaults writes explicitly as its last hernia-related step.
                _U7BodyHodenhochstandRechtsLinks = value;
                NotifyChanged("U7BodyHodenhochstandRechtsLinks");
                CheckU7BOForDefaults();
            }
        }


        public bool U7BodyAndereAnomalie
        {
            get
            {
                return _U7BodyAndereAnomalie;
            }
            set
            {
                _U7BodyAndereAnomalie = value;
                NotifyChanged("U7BodyAndereAnomalie");
                CheckU7BOForDefaults();
            }
        }


        public bool U7BodyElternUnzufrieden
        {
            get
            {
                return _U7BodyElternUnzufrieden;
            }
            set
            {
                _U7BodyElternUnzufrieden = value;

                // Unchecking empties the comment through its setter, and that setter runs its own
                // status check with the flag already false; the check at the end then runs again
                // on the same state. Checking the flag leaves any existing comment as it is.
                if (!_U7BodyElternUnzufrieden)
                {
                    U7BodyKommentarZuElternUnzufrieden = string.Empty;
                }

                NotifyChanged("U7BodyElternUnzufrieden");
                // Notifies the comment even when it was not changed, so the bound text refreshes
                // together with the flag.
                NotifyChanged("U7BodyKommentarZuElternUnzufrieden");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyKommentarZuElternUnzufrieden
        {
            get
            {
                return _U7BodyKommentarZuElternUnzufrieden;
            }
            set
            {
                // A non-null, non-empty comment counts as a finding in the status check even while
                // U7BodyElternUnzufrieden is false.
                _U7BodyKommentarZuElternUnzufrieden = value;
                NotifyChanged("U7BodyKommentarZuElternUnzufrieden");
                CheckU7BOForDefaults();
            }
        }

        public short? U7BodyKoerperlaengeCm
        {
            get
            {
                return _U7BodyKoerperlaengeCm;
            }
            set
            {
                // Measurement setters only notify. CheckU7BOForDefaults ignores these values, so
                // entering a length does not move the status to Mit.
                _U7BodyKoerperlaengeCm = value;
                NotifyChanged("U7BodyKoerperlaengeCm");
            }
        }

        public double? U7BodyKoerpergewichtG
        {
            get
            {
                return _U7BodyKoerpergewichtG;
            }
            set
            {
                _U7BodyKoerpergewichtG = value;
                NotifyChanged("U7BodyKoerpergewichtG");
            }
        }

        public short? U7BodyKopfumfangCm
        {
            get
            {
                return _U7BodyKopfumfangCm;
            }
            set
            {
                _U7BodyKopfumfangCm = value;
                NotifyChanged("U7BodyKopfumfangCm");
            }
        }

        public bool U7BodyGesamteindruck
        {
            get
            {
                return _U7BodyGesamteindruck;
            }
            set
            {
                // Not part of the default handling or the status check; it only notifies.
                _U7BodyGesamteindruck = value;
                NotifyChanged("U7BodyGesamteindruck");
            }
        }

        public string U7BodyGesicherteDiagnose1
        {
            get
            {
                return _U7BodyGesicherteDiagnose1;
            }
            set
            {
                _U7BodyGesicherteDiagnose1 = value;
                // Only an exact empty string clears the text. string.Empty.Equals(null) is false,
                // so assigning null keeps the old U7BodyGesicherteDiagnoseText1. The diagnosis
                // setters do not call CheckU7BOForDefaults.
                if (string.Empty.Equals(_U7BodyGesicherteDiagnose1))
                {
                    U7BodyGesicherteDiagnoseText1 = string.Empty;
                }
                NotifyChanged("U7BodyGesicherteDiagnose1");
                // Raised whether or not the text was cleared, so the bound text refreshes together
                // with the code.
                NotifyChanged("U7BodyGesicherteDiagnoseText1");
            }
        }

        public string U7BodyGesicherteDiagnose2
        {
            get
            {
                return _U7BodyGesicherteDiagnose2;
            }
            set
            {
                _U7BodyGesicherteDiagnose2 = value;
                // Same rule as slot 1: an empty string clears text 2, and null leaves it.
                if (string.Empty.Equals(_U7BodyGesicherteDiagnose2))
                {
                    U7BodyGesicherteDiagnoseText2 = string.Empty;
                }
                NotifyChanged("U7BodyGesicherteDiagnose2");
                NotifyChanged("U7BodyGesicherteDiagnoseText2");
            }
        }

        public string U7BodyGesicherteDiagnose3
        {
            get
            {
                return _U7BodyGesicherteDiagnose3;
            }
            set
            {
                _U7BodyGesicherteDiagnose3 = value;
                if (string.Empty.Equals(_U7BodyGesicherteDiagnose3))
                {
                    U7BodyGesicherteDiagnoseText3 = string.Empty;
                }
                NotifyChanged("U7BodyGesicherteDiagnose3");
                NotifyChanged("U7BodyGesicherteDiagnoseText3");
            }
        }

        public string U7BodyGesicherteDiagnose4
        {
            get
            {
                return _U7BodyGesicherteDiagnose4;
            }
            set
            {
                _U7BodyGesicherteDiagnose4 = value;
                if (string.Empty.Equals(_U7BodyGesicherteDiagnose4))
                {
                    U7BodyGesicherteDiagnoseText4 = string.Empty;
                }
                NotifyChanged("U7BodyGesicherteDiagnose4");
                NotifyChanged("U7BodyGesicherteDiagnoseText4");
            }
        }

        public string U7BodyVerdachtsdiagnose1
        {
            get
            {
                return _U7BodyVerdachtsdiagnose1;
            }
            set
            {
                _U7BodyVerdachtsdiagnose1 = value;
                // Emptying a suspected diagnosis clears both texts of slot 1. A null code leaves
                // them, because the comparison is with string.Empty only.
                if (string.Empty.Equals(_U7BodyVerdachtsdiagnose1))
                {
                    U7BodyVerdachtsdiagnoseText1 = string.Empty;
                    U7BodyAbzuklaerendeVerdachtsdiagnoseText1 = string.Empty;
                }
                NotifyChanged("U7BodyVerdachtsdiagnose1");
                NotifyChanged("U7BodyVerdachtsdiagnoseText1");
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText1");
            }
        }

        public string U7BodyVerdachtsdiagnose2
        {
            get
            {
                return _U7BodyVerdachtsdiagnose2;
            }
            set
            {
                _U7BodyVerdachtsdiagnose2 = value;
                // Same two-text clearing as slot 1, applied to slot 2.
                if (string.Empty.Equals(_U7BodyVerdachtsdiagnose2))
                {
                    U7BodyVerdachtsdiagnoseText2 = string.Empty;
                    U7BodyAbzuklaerendeVerdachtsdiagnoseText2 = string.Empty;
                }
                NotifyChanged("U7BodyVerdachtsdiagnose2");
                NotifyChanged("U7BodyVerdachtsdiagnoseText2");
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }

        public string U7BodyVerdachtsdiagnose3
        {
            get
            {
                return _U7BodyVerdachtsdiagnose3;
            }
            set
            {
                _U7BodyVerdachtsdiagnose3 = value;
                if (string.Empty.Equals(_U7BodyVerdachtsdiagnose3))
                {
                    U7BodyVerdachtsdiagnoseText3 = string.Empty;
                    U7BodyAbzuklaerendeVerdachtsdiagnoseText3 = string.Empty;
                }
                NotifyChanged("U7BodyVerdachtsdiagnose3");
                NotifyChanged("U7BodyVerdachtsdiagnoseText3");
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        public string U7BodyVerdachtsdiagnose4
        {
            get
            {
                return _U7BodyVerdachtsdiagnose4;
            }
            set
            {
                _U7BodyVerdachtsdiagnose4 = value;
                if (string.Empty.Equals(_U7BodyVerdachtsdiagnose4))
                {
                    U7BodyVerdachtsdiagnoseText4 = string.Empty;
                    U7BodyAbzuklaerendeVerdachtsdiagnoseText4 = string.Empty;
                }
                NotifyChanged("U7BodyVerdachtsdiagnose4");
                NotifyChanged("U7BodyVerdachtsdiagnoseText4");
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        public string U7BodyAbzuklaerendeVerdachtsdiagnoseText1
        {
            get
            {
                return _U7BodyAbzuklaerendeVerdachtsdiagnoseText1;
            }
            set
            {
                // Free text for slot 1. It is cleared only when U7BodyVerdachtsdiagnose1 is set to
                // an empty string; otherwise it is kept as entered.
                _U7BodyAbzuklaerendeVerdachtsdiagnoseText1 = value;
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText1");
            }
        }

        public string U7BodyAbzuklaerendeVerdachtsdiagnoseText2
        {
            get
            {
                return _U7BodyAbzuklaerendeVerdachtsdiagnoseText2;
            }
            set
            {
                _U7BodyAbzuklaerendeVerdachtsdiagnoseText2 = value;
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }

        public string U7BodyAbzuklaerendeVerdachtsdiagnoseText3
        {
            get
            {
                return _U7BodyAbzuklaerendeVerdachtsdiagnoseText3;
            }
            set
            {
                _U7BodyAbzuklaerendeVerdachtsdiagnoseText3 = value;
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        public string U7BodyAbzuklaerendeVerdachtsdiagnoseText4
        {
            get
            {
                return _U7BodyAbzuklaerendeVerdachtsdiagnoseText4;
            }
            set
            {
                _U7BodyAbzuklaerendeVerdachtsdiagnoseText4 = value;
                NotifyChanged("U7BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        public bool U7BodyAufklaerungUeberImpfungenErfolgt
        {
            get
            {
                return _U7BodyAufklaerungUeberImpfungenErfolgt;
            }
            set
            {
                // Vaccination fields are outside the default handling and the status check; they
                // only notify.
                _U7BodyAufklaerungUeberImpfungenErfolgt = value;
                NotifyChanged("U7BodyAufklaerungUeberImpfungenErfolgt");
            }
        }

        public bool U7BodyImpfungenErfolgt
        {
            get
            {
                return _U7BodyImpfungenErfolgt;
            }
            set
            {
                _U7BodyImpfungenErfolgt = value;
                NotifyChanged("U7BodyImpfungenErfolgt");
            }
        }

        public DateTime U7BodyNaechsterImpftermin
        {
            get
            {
                return _U7BodyNaechsterImpftermin;
            }
            set
            {
                // Checked by the U7BodyNaechsterImpftermin rule in CreateRules rather than by
                // CheckU7BOForDefaults. DateTime.MinValue means no appointment.
                _U7BodyNaechsterImpftermin = value;
                NotifyChanged("U7BodyNaechsterImpftermin");
            }
        }

        public string U7BodyBemerkungen
        {
            get
            {
                return _U7BodyBemerkungen;
            }
            set
            {
                // Free remarks, not compared by the status check and not reset by SetU7BODefaults.
                _U7BodyBemerkungen = value;
                NotifyChanged("U7BodyBemerkungen");
            }
        }

        public bool U7BodyKrampfanfaelle
        {
            get
            {
                return _U7BodyKrampfanfaelle;
            }
            set
            {
                // First entry of the status check's chain. If this is true, the later findings are
                // not examined before the status becomes Mit.
                _U7BodyKrampfanfaelle = value;
                NotifyChanged("U7BodyKrampfanfaelle");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyTrinkenSchluckstoerungen
        {
            get
            {
                return _U7BodyTrinkenSchluckstoerungen;
            }
            set
            {
                // The finding flags in this block share one pattern: store, notify, re-evaluate
                // the status. Each has a Set...ToDefault and Get...Default pair under Default
                // Handling.
                _U7BodyTrinkenSchluckstoerungen = value;
                NotifyChanged("U7BodyTrinkenSchluckstoerungen");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyAbnormeStuehle
        {
            get
            {
                return _U7BodyAbnormeStuehle;
            }
            set
            {
                _U7BodyAbnormeStuehle = value;
                NotifyChanged("U7BodyAbnormeStuehle");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyMiktionsstoerungen
        {
            get
            {
                return _U7BodyMiktionsstoerungen;
            }
            set
            {
                _U7BodyMiktionsstoerungen = value;
                NotifyChanged("U7BodyMiktionsstoerungen");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyGehaeufteInfektionen
        {
            get
            {
                return _U7BodyGehaeufteInfektionen;
            }
            set
            {
                _U7BodyGehaeufteInfektionen = value;
                NotifyChanged("U7BodyGehaeufteInfektionen");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyAltersgemaesseSpracheFehlt
        {
            get
            {
                return _U7BodyAltersgemaesseSpracheFehlt;
            }
            set
            {
                _U7BodyAltersgemaesseSpracheFehlt = value;
                NotifyChanged("U7BodyAltersgemaesseSpracheFehlt");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodySprachverstaendnisFehlt
        {
            get
            {
                return _U7BodySprachverstaendnisFehlt;
            }
            set
            {
                _U7BodySprachverstaendnisFehlt = value;
                NotifyChanged("U7BodySprachverstaendnisFehlt");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyVerhaltensauffaelligkeiten
        {
            get
            {
                return _U7BodyVerhaltensauffaelligkeiten;
            }
            set
            {
                _U7BodyVerhaltensauffaelligkeiten = value;
                NotifyChanged("U7BodyVerhaltensauffaelligkeiten");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyErsteSchritteNach15Lebensmonat
        {
            get
            {
                return _U7BodyErsteSchritteNach15Lebensmonat;
            }
            set
            {
                _U7BodyErsteSchritteNach15Lebensmonat = value;
                NotifyChanged("U7BodyErsteSchritteNach15Lebensmonat");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyTreppensteigen
        {
            get
            {
                return _U7BodyTreppensteigen;
            }
            set
            {
                _U7BodyTreppensteigen = value;
                NotifyChanged("U7BodyTreppensteigen");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyDisproportion
        {
            get
            {
                return _U7BodyDisproportion;
            }
            set
            {
                _U7BodyDisproportion = value;
                NotifyChanged("U7BodyDisproportion");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyLageunabhaengigeHerzgeraeusch
        {
            get
            {
                return _U7BodyLageunabhaengigeHerzgeraeusch;
            }
            set
            {
                _U7BodyLageunabhaengigeHerzgeraeusch = value;
                NotifyChanged("U7BodyLageunabhaengigeHerzgeraeusch");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodySchutzimpfung
        {
            get
            {
                return _U7BodySchutzimpfung;
            }
            set
            {
                // Part of the status check like the other findings, unlike U7BodyImpfungenErfolgt
                // and U7BodyAufklaerungUeberImpfungenErfolgt.
                _U7BodySchutzimpfung = value;
                NotifyChanged("U7BodySchutzimpfung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyHerzspitzenstoss
        {
            get
            {
                return _U7BodyHerzspitzenstoss;
            }
            set
            {
                _U7BodyHerzspitzenstoss = value;
                NotifyChanged("U7BodyHerzspitzenstoss");
                CheckU7BOForDefaults();
            }
        }


        public bool U7BodyDyspnoezeichenBeiBelastung
        {
            get
            {
                return _U7BodyDyspnoezeichenBeiBelastung;
            }
            set
            {
                _U7BodyDyspnoezeichenBeiBelastung = value;
                NotifyChanged("U7BodyDyspnoezeichenBeiBelastung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyRachitischeZeichen
        {
            get
            {
                return _U7BodyRachitischeZeichen;
            }
            set
            {
                _U7BodyRachitischeZeichen = value;
                NotifyChanged("U7BodyRachitischeZeichen");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyAbnormalerKopfumfang
        {
            get
            {
                return _U7BodyAbnormalerKopfumfang;
            }
            set
            {
                _U7BodyAbnormalerKopfumfang = value;
                NotifyChanged("U7BodyAbnormalerKopfumfang");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyFehlbildungOderFehlhaltung
        {
            get
            {
                return _U7BodyFehlbildungOderFehlhaltung;
            }
            set
            {
                _U7BodyFehlbildungOderFehlhaltung = value;
                NotifyChanged("U7BodyFehlbildungOderFehlhaltung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyAuffaelligeKopfhaltung
        {
            get
            {
                return _U7BodyAuffaelligeKopfhaltung;
            }
            set
            {
                _U7BodyAuffaelligeKopfhaltung = value;
                NotifyChanged("U7BodyAuffaelligeKopfhaltung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyXBeineOderOBeine
        {
            get
            {
                return _U7BodyXBeineOderOBeine;
            }
            set
            {
                _U7BodyXBeineOderOBeine = value;
                NotifyChanged("U7BodyXBeineOderOBeine");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyKaries
        {
            get
            {
                return _U7BodyKaries;
            }
            set
            {
                _U7BodyKaries = value;
                NotifyChanged("U7BodyKaries");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyBehinderteNasenatmung
        {
            get
            {
                return _U7BodyBehinderteNasenatmung;
            }
            set
            {
                _U7BodyBehinderteNasenatmung = value;
                NotifyChanged("U7BodyBehinderteNasenatmung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyFreiesGehen
        {
            get
            {
                return _U7BodyFreiesGehen;
            }
            set
            {
                // The default is false, as for every other bool finding, so the status check
                // counts a true value here as a deviation.
                _U7BodyFreiesGehen = value;
                NotifyChanged("U7BodyFreiesGehen");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyFreiesBuecken
        {
            get
            {
                return _U7BodyFreiesBuecken;
            }
            set
            {
                _U7BodyFreiesBuecken = value;
                NotifyChanged("U7BodyFreiesBuecken");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyGezieltesGreifenMitDaumen
        {
            get
            {
                return _U7BodyGezieltesGreifenMitDaumen;
            }
            set
            {
                _U7BodyGezieltesGreifenMitDaumen = value;
                NotifyChanged("U7BodyGezieltesGreifenMitDaumen");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyKonstanteAsymmetrie
        {
            get
            {
                return _U7BodyKonstanteAsymmetrie;
            }
            set
            {
                _U7BodyKonstanteAsymmetrie = value;
                NotifyChanged("U7BodyKonstanteAsymmetrie");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyHyperHypotonie
        {
            get
            {
                return _U7BodyHyperHypotonie;
            }
            set
            {
                // Written by U7BodyHypotonie and U7BodyHypertonie. NORMBLUTDRUCK is the default,
                // and any other value, null included, makes the status Mit.
                _U7BodyHyperHypotonie = value;
                NotifyChanged("U7BodyHyperHypotonie");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyFluoridprophylNichtFortgefuehrt
        {
            get
            {
                return _U7BodyFluoridprophylNichtFortgefuehrt;
            }
            set
            {
                _U7BodyFluoridprophylNichtFortgefuehrt = value;
                NotifyChanged("U7BodyFluoridprophylNichtFortgefuehrt");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyFrueherkennungsuntersuchung
        {
            get
            {
                return _U7BodyFrueherkennungsuntersuchung;
            }
            set
            {
                _U7BodyFrueherkennungsuntersuchung = value;

                // Unchecking empties U7BodyKommentarZuFrueherkennung in the same way
                // U7BodyElternUnzufrieden empties its comment. A non-empty comment alone still
                // counts as a finding in the status check.
                if (!_U7BodyFrueherkennungsuntersuchung)
                {
                    U7BodyKommentarZuFrueherkennung = string.Empty;
                }

                NotifyChanged("U7BodyFrueherkennungsuntersuchung");
                NotifyChanged("U7BodyKommentarZuFrueherkennung");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyKommentarZuFrueherkennung
        {
            get
            {
                return _U7BodyKommentarZuFrueherkennung;
            }
            set
            {
                _U7BodyKommentarZuFrueherkennung = value;
                NotifyChanged("U7BodyKommentarZuFrueherkennung");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodySchielen
        {
            get
            {
                return _U7BodySchielen;
            }
            set
            {
                _U7BodySchielen = value;
                // Clearing the finding resets both side flags and leaves U7BodySchielenRechtsLinks
                // at UNDEFINED, as traced for U7BodyHernie; setting it to true selects no side.
                if (!_U7BodySchielen)
                {
                    U7BodySchielenRechts = false;
                    U7BodySchielenLinks = false;
                }
                NotifyChanged("U7BodySchielen");
                NotifyChanged("U7BodySchielenRechts");
                NotifyChanged("U7BodySchielenLinks");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodySchielenRechtsLinks
        {
            get
            {
                return _U7BodySchielenRechtsLinks;
            }
            set
            {
                // Compared with UNDEFINED by the status check, so a side code written directly
                // while U7BodySchielen is false still counts as a finding.
                _U7BodySchielenRechtsLinks = value;
                NotifyChanged("U7BodySchielenRechtsLinks");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodySehschwaecheOderBlindheit
        {
            get
            {
                return _U7BodySehschwaecheOderBlindheit;
            }
            set
            {
                _U7BodySehschwaecheOderBlindheit = value;

                // Same side reset as U7BodySchielen, ending with
                // U7BodySehschwaecheOderBlindheitRechtsLinks at UNDEFINED.
                if (!_U7BodySehschwaecheOderBlindheit)
                {
                    U7BodySehschwaecheOderBlindheitRechts = false;
                    U7BodySehschwaecheOderBlindheitLinks = false;
                }

                NotifyChanged("U7BodySehschwaecheOderBlindheit");
                NotifyChanged("U7BodySehschwaecheOderBlindheitRechts");
                NotifyChanged("U7BodySehschwaecheOderBlindheitLinks");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodySehschwaecheOderBlindheitRechtsLinks
        {
            get
            {
                return _U7BodySehschwaecheOderBlindheitRechtsLinks;
            }
            set
            {
                _U7BodySehschwaecheOderBlindheitRechtsLinks = value;
                NotifyChanged("U7BodySehschwaecheOderBlindheitRechtsLinks");
                CheckU7BOForDefaults();
            }
        }

        public bool U7BodyHoerreaktionFehlt
        {
            get
            {
                return _U7BodyHoerreaktionFehlt;
            }
            set
            {
                _U7BodyHoerreaktionFehlt = value;

                // Same side reset again, ending with U7BodyHoerreaktionFehltRechtsLinks at
                // UNDEFINED.
                if (!_U7BodyHoerreaktionFehlt)
                {
                    U7BodyHoerreaktionFehltRechts = false;
                    U7BodyHoerreaktionFehltLinks = false;
                }

                NotifyChanged("U7BodyHoerreaktionFehlt");
                NotifyChanged("U7BodyHoerreaktionFehltRechts");
                NotifyChanged("U7BodyHoerreaktionFehltLinks");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyHoerreaktionFehltRechtsLinks
        {
            get
            {
                return _U7BodyHoerreaktionFehltRechtsLinks;
            }
            set
            {
                _U7BodyHoerreaktionFehltRechtsLinks = value;
                NotifyChanged("U7BodyHoerreaktionFehltRechtsLinks");
                CheckU7BOForDefaults();
            }
        }

        public string U7BodyGesicherteDiagnoseText1
        {
            get
            {
                return _U7BodyGesicherteDiagnoseText1;
            }
            set
            {
                // Set independently of the code. U7BodyGesicherteDiagnose1 empties it when the
                // code becomes an empty string.
                _U7BodyGesicherteDiagnoseText1 = value;
                NotifyChanged("U7BodyGesicherteDiagnoseText1");
            }
        }

        public string U7BodyGesicherteDiagnoseText2
        {
            get
            {
                return _U7BodyGesicherteDiagnoseText2;
            }
            set
            {
                _U7BodyGesicherteDiagnoseText2 = value;
                NotifyChanged("U7BodyGesicherteDiagnoseText2");
            }
        }

        public string U7BodyGesicherteDiagnoseText3
        {
            get
            {
                return _U7BodyGesicherteDiagnoseText3;
            }
            set
            {
                _U7BodyGesicherteDiagnoseText3 = value;
                NotifyChanged("U7BodyGesicherteDiagnoseText3");
            }
        }

        public string U7BodyGesicherteDiagnoseText4
        {
            get
            {
                return _U7BodyGesicherteDiagnoseText4;
            }
            set
            {
                _U7BodyGesicherteDiagnoseText4 = value;
                NotifyChanged("U7BodyGesicherteDiagnoseText4");
            }
        }

        public string U7BodyVerdachtsdiagnoseText1
        {
            get
            {
                return _U7BodyVerdachtsdiagnoseText1;
            }
            set
            {
                // Set independently of the code. U7BodyVerdachtsdiagnose1 empties it, together
                // with the Abzuklaerende text 1, when the code becomes an empty string.
                _U7BodyVerdachtsdiagnoseText1 = value;
                NotifyChanged("U7BodyVerdachtsdiagnoseText1");
            }
        }

        public string U7BodyVerdachtsdiagnoseText2
        {
            get
            {
                return _U7BodyVerdachtsdiagnoseText2;
            }
            set
            {
                _U7BodyVerdachtsdiagnoseText2 = value;
                NotifyChanged("U7BodyVerdachtsdiagnoseText2");
            }
        }

        public string U7BodyVerdachtsdiagnoseText3
        {
            get
            {
                return _U7BodyVerdachtsdiagnoseText3;
            }
            set
            {
                _U7BodyVerdachtsdiagnoseText3 = value;
                NotifyChanged("U7BodyVerdachtsdiagnoseText3");
            }
        }

        public string U7BodyVerdachtsdiagnoseText4
        {
            get
            {
                return _U7BodyVerdachtsdiagnoseText4;
            }
            set
            {
                _U7BodyVerdachtsdiagnoseText4 = value;
                NotifyChanged("U7BodyVerdachtsdiagnoseText4");
            }
        }

        #endregion

        #region Pseudo U7BO properties / No CDA mapping / No BO default mapping / No notifications for MVVM

        public bool U7BOUntersuchungsstatusOffen
        {
            get
            {
                return _U7UntersuchungsstatusOffen;
            }
            set
            {
                // These status setters assign only their own flag and do not call
                // CheckU7BOForDefaults. The SetU7BOUntersuchungsstatus... methods are what keep
                // exactly one flag true.
                _U7UntersuchungsstatusOffen = value;
                NotifyChanged("U7BOUntersuchungsstatusOffen");
            }
        }

        public bool U7BOUntersuchungsstatusOhne
        {
            get
            {
                return _U7UntersuchungsstatusOhne;
            }
            set
            {
                _U7UntersuchungsstatusOhne = value;
                NotifyChanged("U7BOUntersuchungsstatusOhne");
            }
        }

        public bool U7BOUntersuchungsstatusMit
        {
            get
            {
                return _U7UntersuchungsstatusMit;
            }
            set
            {
                _U7UntersuchungsstatusMit = value;
                NotifyChanged("U7BOUntersuchungsstatusMit");
            }
        }

        #endregion

        #region Pseudo U7BO properties / with CDA mapping / with BO default mapping / with notifications for MVVM

        public bool U7BodyHerzaktionBeschleunigt
        {
            get
            {
                // Derived on every read: true only while U7BodyHerzaktionProperty equals
                // HeartActionSpeeds, so the field written by the setter is overwritten here.
                if (HeartActionSpeeds == U7BodyHerzaktionProperty)
                {
                    _U7BodyHerzaktionBeschleunigt = true;
                }
                else
                {
                    _U7BodyHerzaktionBeschleunigt = false;
                }

                return _U7BodyHerzaktionBeschleunigt;
            }
            set
            {
                // True writes HeartActionSpeeds and replaces any other heart action code, so the
                // three flags act as one radio group. False empties the property only when the
                // other two getters, which read the current property, are also false. Example:
                // with the property at Verlangsamt, setting this false changes nothing because
                // Verlangsamt reads true; with the property at Beschleunigt, setting it false
                // makes the property empty.
                _U7BodyHerzaktionBeschleunigt = value;

                if (_U7BodyHerzaktionBeschleunigt)
                {
                    // The assignment goes through the property setter, which notifies and triggers
                    // CheckU7BOForDefaults.
                    U7BodyHerzaktionProperty = HeartActionSpeeds;
                }
                else if (U7BodyHerzaktionUnregelmaessig == false
                      && U7BodyHerzaktionVerlangsamt == false
                      && _U7BodyHerzaktionBeschleunigt == false)
                {
                    U7BodyHerzaktionProperty = string.Empty;
                }
                NotifyChanged("U7BodyHerzaktionBeschleunigt");
                // Raises the property change a second time; its setter already raised it once when
                // the value was assigned.
                NotifyChanged("U7BodyHerzaktionProperty");
            }
        }

        public bool U7BodyHerzaktionVerlangsamt
        {
            get
            {
                // Read from the property each time, like the other two heart action flags.
                if (HeartActionSlowed == U7BodyHerzaktionProperty)
                {
                    _U7BodyHerzaktionVerlangsamt = true;
                }
                else
                {
                    _U7BodyHerzaktionVerlangsamt = false;
                }

                return _U7BodyHerzaktionVerlangsamt;
            }
            set
            {
                // Mirror of U7BodyHerzaktionBeschleunigt using HeartActionSlowed. The condition
                // reads the other two flags through their getters and this flag through the field
                // just assigned.
                _U7BodyHerzaktionVerlangsamt = value;

                if (_U7BodyHerzaktionVerlangsamt)
                {
                    U7BodyHerzaktionProperty = HeartActionSlowed;
                }
                else if (U7BodyHerzaktionUnregelmaessig == false
                      && _U7BodyHerzaktionVerlangsamt == false
                      && U7BodyHerzaktionBeschleunigt == false)
                {
                    U7BodyHerzaktionProperty = string.Empty;
                }
                NotifyChanged("U7BodyHerzaktionVerlangsamt");
                NotifyChanged("U7BodyHerzaktionProperty");
            }
        }

        public bool U7BodyHerzaktionUnregelmaessig
        {
            get
            {
                if (HeartActionIrregular == U7BodyHerzaktionProperty)
                {
                    _U7BodyHerzaktionUnregelmaessig = true;
                }
                else
                {
                    _U7BodyHerzaktionUnregelmaessig = false;
                }

                return _U7BodyHerzaktionUnregelmaessig;
            }
            set
            {
                // Mirror again, using HeartActionIrregular. Example: with the property at
                // Unregelmaessig, setting U7BodyHerzaktionVerlangsamt true writes Verlangsamt,
                // after which this getter reads false.
                _U7BodyHerzaktionUnregelmaessig = value;

                if (_U7BodyHerzaktionUnregelmaessig)
                {
                    U7BodyHerzaktionProperty = HeartActionIrregular;
                }
                else if (_U7BodyHerzaktionUnregelmaessig == false
                      && U7BodyHerzaktionVerlangsamt == false
                      && U7BodyHerzaktionBeschleunigt == false)
                {
                    U7BodyHerzaktionProperty = string.Empty;
                }
                NotifyChanged("U7BodyHerzaktionUnregelmaessig");
                NotifyChanged("U7BodyHerzaktionProperty");
            }
        }

        public bool U7BodyHernieRechts
        {
            get
            {
                // Reads true when the code is RIGHT or BOTH and stores that value. For any other
                // code, the field keeps its last value, which the setter below or an earlier read
                // left there.
                if (RIGHT == U7BodyHernieRechtsLinks
                    || BOTH == U7BodyHernieRechtsLinks)
                {
                    _U7BodyHernieRechts = true;
                }
                return _U7BodyHernieRechts;
            }
            set
            {
                // Rebuilds the code from this new value and the left flag as read through its
                // getter: both set gives BOTH, neither gives UNDEFINED, only right gives RIGHT,
                // only left gives LEFT. Example: code LEFT, set true; left reads true, so the code
                // becomes BOTH.
                _U7BodyHernieRechts = value;
                if (_U7BodyHernieRechts == true && U7BodyHernieLinks == true)
                {
                    U7BodyHernieRechtsLinks = BOTH;
                }
                else if (_U7BodyHernieRechts == false && U7BodyHernieLinks == false)
                {
                    U7BodyHernieRechtsLinks = UNDEFINED;
                }
                else if (_U7BodyHernieRechts == true && U7BodyHernieLinks == false)
                {
                    U7BodyHernieRechtsLinks = RIGHT;
                }
                else
                {
                    U7BodyHernieRechtsLinks = LEFT;
                }
                NotifyChanged("U7BodyHernieRechts");
                NotifyChanged("U7BodyHernieRechtsLinks");
            }
        }

        public bool U7BodyHernieLinks
        {
            get
            {
                // Left counterpart: LEFT or BOTH sets the field; any other code returns the stored
                // field.
                if (LEFT == U7BodyHernieRechtsLinks
                    || BOTH == U7BodyHernieRechtsLinks)
                {
                    _U7BodyHernieLinks = true;
                }
                return _U7BodyHernieLinks;
            }
            set
            {
                // Same table seen from the left side. Example: code BOTH, set false; right reads
                // true, so the final branch writes RIGHT.
                _U7BodyHernieLinks = value;
                if (U7BodyHernieRechts == true && _U7BodyHernieLinks == true)
                {
                    U7BodyHernieRechtsLinks = BOTH;
                }
                else if (U7BodyHernieRechts == false && _U7BodyHernieLinks == false)
                {
                    U7BodyHernieRechtsLinks = UNDEFINED;
                }
                else if (U7BodyHernieRechts == false && _U7BodyHernieLinks == true)
                {
                    U7BodyHernieRechtsLinks = LEFT;
                }
                else
                {
                    U7BodyHernieRechtsLinks = RIGHT;
                }
                NotifyChanged("U7BodyHernieLinks");
                NotifyChanged("U7BodyHernieRechtsLinks");
            }
        }


        public bool U7BodyHodenhochstandRechts
        {
            get
            {
                // Same side logic as U7BodyHernieRechts, applied to
                // U7BodyHodenhochstandRechtsLinks.
                if (RIGHT == U7BodyHodenhochstandRechtsLinks
                    || BOTH == U7BodyHodenhochstandRechtsLinks)
                {
                    _U7BodyHodenhochstandRechts = true;
                }
                return _U7BodyHodenhochstandRechts;
            }
            set
            {
                // Example: code RIGHT, set false. The left getter sees RIGHT, which is neither
                // LEFT nor BOTH, so it returns its stored field; if that field is false, the code
                // becomes UNDEFINED.
                _U7BodyHodenhochstandRechts = value;
                if (_U7BodyHodenhochstandRechts == true && U7BodyHodenhochstandLinks == true)
                {
                    U7BodyHodenhochstandRechtsLinks = BOTH;
                }
                else if (_U7BodyHodenhochstandRechts == false && U7BodyHodenhochstandLinks == false)
                {
                    U7BodyHodenhochstandRechtsLinks = UNDEFINED;
                }
                else if (_U7BodyHodenhochstandRechts == true && U7BodyHodenhochstandLinks == false)
                {
                    U7BodyHodenhochstandRechtsLinks = RIGHT;
                }
                else
                {
                    U7BodyHodenhochstandRechtsLinks = LEFT;
                }
                NotifyChanged("U7BodyHodenhochstandRechts");
                NotifyChanged("U7BodyHodenhochstandRechtsLinks");
            }
        }

        public bool U7BodyHodenhochstandLinks
        {
            get
            {
                if (LEFT == U7BodyHodenhochstandRechtsLinks
                    || BOTH == U7BodyHodenhochstandRechtsLinks)
                {
                    _U7BodyHodenhochstandLinks = true;
                }
                return _U7BodyHodenhochstandLinks;
            }
            set
            {
                // Example: code UNDEFINED with the right field false, set true. Right reads false,
                // so the third branch writes LEFT.
                _U7BodyHodenhochstandLinks = value;
                if (U7BodyHodenhochstandRechts == true && _U7BodyHodenhochstandLinks == true)
                {
                    U7BodyHodenhochstandRechtsLinks = BOTH;
                }
                else if (U7BodyHodenhochstandRechts == false && _U7BodyHodenhochstandLinks == false)
                {
                    U7BodyHodenhochstandRechtsLinks = UNDEFINED;
                }
                else if (U7BodyHodenhochstandRechts == false && _U7BodyHodenhochstandLinks == true)
                {
                    U7BodyHodenhochstandRechtsLinks = LEFT;
                }
                else
                {
                    U7BodyHodenhochstandRechtsLinks = RIGHT;
                }
                NotifyChanged("U7BodyHodenhochstandLinks");
                NotifyChanged("U7BodyHodenhochstandRechtsLinks");
            }
        }

        public bool U7BodySchielenRechts
        {
            get
            {
                // Side logic as for U7BodyHernieRechts, on U7BodySchielenRechtsLinks.
                if (RIGHT == U7BodySchielenRechtsLinks
                    || BOTH == U7BodySchielenRechtsLinks)
                {
                    _U7BodySchielenRechts = true;
                }
                return _U7BodySchielenRechts;
            }
            set
            {
                // Example: code BOTH, set false. The left getter reads true, so the final branch
                // writes LEFT.
                _U7BodySchielenRechts = value;
                if (_U7BodySchielenRechts == true && U7BodySchielenLinks == true)
                {
                    U7BodySchielenRechtsLinks = BOTH;
                }
                else if (_U7BodySchielenRechts == false && U7BodySchielenLinks == false)
                {
                    U7BodySchielenRechtsLinks = UNDEFINED;
                }
                else if (_U7BodySchielenRechts == true && U7BodySchielenLinks == false)
                {
                    U7BodySchielenRechtsLinks = RIGHT;
                }
                else
                {
                    U7BodySchielenRechtsLinks = LEFT;
                }
                NotifyChanged("U7BodySchielenRechts");
                NotifyChanged("U7BodySchielenRechtsLinks");
            }
        }

        public bool U7BodySchielenLinks
        {
            get
            {
                if (LEFT == U7BodySchielenRechtsLinks
                    || BOTH == U7BodySchielenRechtsLinks)
                {
                    _U7BodySchielenLinks = true;
                }
                return _U7BodySchielenLinks;
            }
            set
            {
                // Left counterpart for squinting. Setting it true while right reads true writes
                // BOTH.
                _U7BodySchielenLinks = value;
                if (U7BodySchielenRechts == true && _U7BodySchielenLinks == true)
                {
                    U7BodySchielenRechtsLinks = BOTH;
                }
                else if (U7BodySchielenRechts == false && _U7BodySchielenLinks == false)
                {
                    U7BodySchielenRechtsLinks = UNDEFINED;
                }
                else if (U7BodySchielenRechts == false && _U7BodySchielenLinks == true)
                {
                    U7BodySchielenRechtsLinks = LEFT;
                }
                else
                {
                    U7BodySchielenRechtsLinks = RIGHT;
                }
                NotifyChanged("U7BodySchielenLinks");
                NotifyChanged("U7BodySchielenRechtsLinks");
            }
        }

        public bool U7BodySehschwaecheOderBlindheitRechts
        {
            get
            {
                if (RIGHT == U7BodySehschwaecheOderBlindheitRechtsLinks
                    || BOTH == U7BodySehschwaecheOderBlindheitRechtsLinks)
                {
                    _U7BodySehschwaecheOderBlindheitRechts = true;
                }
                return _U7BodySehschwaecheOderBlindheitRechts;
            }
            set
            {
                // Side logic as for U7BodyHernieRechts, on
                // U7BodySehschwaecheOderBlindheitRechtsLinks; every branch writes one of the four
                // side codes.
                _U7BodySehschwaecheOderBlindheitRechts = value;
                if (_U7BodySehschwaecheOderBlindheitRechts == true && U7BodySehschwaecheOderBlindheitLinks == true)
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = BOTH;
                }
                else if (_U7BodySehschwaecheOderBlindheitRechts == false && U7BodySehschwaecheOderBlindheitLinks == false)
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = UNDEFINED;
                }
                else if (_U7BodySehschwaecheOderBlindheitRechts == true && U7BodySehschwaecheOderBlindheitLinks == false)
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = RIGHT;
                }
                else
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = LEFT;
                }
                NotifyChanged("U7BodySehschwaecheOderBlindheitRechts");
                NotifyChanged("U7BodySehschwaecheOderBlindheitRechtsLinks");
            }
        }

        public bool U7BodySehschwaecheOderBlindheitLinks
        {
            get
            {
                if (LEFT == U7BodySehschwaecheOderBlindheitRechtsLinks
                    || BOTH == U7BodySehschwaecheOderBlindheitRechtsLinks)
                {
                    _U7BodySehschwaecheOderBlindheitLinks = true;
                }
                return _U7BodySehschwaecheOderBlindheitLinks;
            }
            set
            {
                // Left counterpart for vision; with right reading false and this set false, the
                // code becomes UNDEFINED.
                _U7BodySehschwaecheOderBlindheitLinks = value;
                if (U7BodySehschwaecheOderBlindheitRechts == true && _U7BodySehschwaecheOderBlindheitLinks == true)
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = BOTH;
                }
                else if (U7BodySehschwaecheOderBlindheitRechts == false && _U7BodySehschwaecheOderBlindheitLinks == false)
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = UNDEFINED;
                }
                else if (U7BodySehschwaecheOderBlindheitRechts == false && _U7BodySehschwaecheOderBlindheitLinks == true)
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = LEFT;
                }
                else
                {
                    U7BodySehschwaecheOderBlindheitRechtsLinks = RIGHT;
                }
                NotifyChanged("U7BodySehschwaecheOderBlindheitLinks");
                NotifyChanged("U7BodySehschwaecheOderBlindheitRechtsLinks");
            }
        }

        public bool U7BodyHoerreaktionFehltRechts
        {
            get
            {
                if (RIGHT == U7BodyHoerreaktionFehltRechtsLinks
                    || BOTH == U7BodyHoerreaktionFehltRechtsLinks)
                {
                    _U7BodyHoerreaktionFehltRechts = true;
                }
                return _U7BodyHoerreaktionFehltRechts;
            }
            set
            {
                // Side logic as for U7BodyHernieRechts, on U7BodyHoerreaktionFehltRechtsLinks.
                _U7BodyHoerreaktionFehltRechts = value;
                if (_U7BodyHoerreaktionFehltRechts == true && U7BodyHoerreaktionFehltLinks == true)
                {
                    U7BodyHoerreaktionFehltRechtsLinks = BOTH;
                }
                else if (_U7BodyHoerreaktionFehltRechts == false && U7BodyHoerreaktionFehltLinks == false)
                {
                    U7BodyHoerreaktionFehltRechtsLinks = UNDEFINED;
                }
                else if (_U7BodyHoerreaktionFehltRechts == true && U7BodyHoerreaktionFehltLinks == false)
                {
                    U7BodyHoerreaktionFehltRechtsLinks = RIGHT;
                }
                else
                {
                    U7BodyHoerreaktionFehltRechtsLinks = LEFT;
                }
                NotifyChanged("U7BodyHoerreaktionFehltRechts");
                NotifyChanged("U7BodyHoerreaktionFehltRechtsLinks");
            }
        }

        public bool U7BodyHoerreaktionFehltLinks
        {
            get
            {
                if (LEFT == U7BodyHoerreaktionFehltRechtsLinks
                    || BOTH == U7BodyHoerreaktionFehltRechtsLinks)
                {
                    _U7BodyHoerreaktionFehltLinks = true;
                }
                return _U7BodyHoerreaktionFehltLinks;
            }
            set
            {
                // Left counterpart for hearing. Example: code RIGHT, set true; right reads true,
                // so the code becomes BOTH.
                _U7BodyHoerreaktionFehltLinks = value;
                if (U7BodyHoerreaktionFehltRechts == true && _U7BodyHoerreaktionFehltLinks == true)
                {
                    U7BodyHoerreaktionFehltRechtsLinks = BOTH;
                }
                else if (U7BodyHoerreaktionFehltRechts == false && _U7BodyHoerreaktionFehltLinks == false)
                {
                    U7BodyHoerreaktionFehltRechtsLinks = UNDEFINED;
                }
                else if (U7BodyHoerreaktionFehltRechts == false && _U7BodyHoerreaktionFehltLinks == true)
                {
                    U7BodyHoerreaktionFehltRechtsLinks = LEFT;
                }
                else
                {
                    U7BodyHoerreaktionFehltRechtsLinks = RIGHT;
                }
                NotifyChanged("U7BodyHoerreaktionFehltLinks");
                NotifyChanged("U7BodyHoerreaktionFehltRechtsLinks");
            }
        }

        #endregion

        #region Dynamically added AB U7 controls

        #region Properties

        /// <summary>
        /// Dynamic properties are never mapped, used for visibility switching in MVVM
        /// </summary>
        public bool IsCheckActive
        {
            // Gate for CheckU7BOForDefaults. The setter only stores the value, so switching it on
            // does not re-evaluate the status until the next finding changes or the check is
            // called directly.
            get
            {
                return _IsCheckActive;
            }
            set
            {
                _IsCheckActive = value;
            }
        }

        /// <summary>
        /// Dynamic properties are never written to XML, used only for MVVM RadioButton binding
        /// </summary>
        public bool U7BodyUntergewicht
        {
            get
            {
                // Recomputed from the weight code on every read.
                if (UNTERGEWICHT == U7BodyPathologischesKoerpergewicht)
                {
                    _U7BodyUntergewicht = true;
                }
                else
                {
                    _U7BodyUntergewicht = false;
                }

                return _U7BodyUntergewicht;
            }
            set
            {
                // True writes UNTERGEWICHT and replaces UEBERGEWICHT. False writes NORMGEWICHT
                // only if U7BodyUebergewicht, read from the code, is false. Example: code
                // UEBERGEWICHT, set this false; Uebergewicht reads true, so the code stays.
                _U7BodyUntergewicht = value;

                if (_U7BodyUntergewicht)
                {
                    U7BodyPathologischesKoerpergewicht = UNTERGEWICHT;
                }
                else if (_U7BodyUntergewicht == false
                      && U7BodyUebergewicht == false)
                {
                    U7BodyPathologischesKoerpergewicht = NORMGEWICHT;
                }
                NotifyChanged("U7BodyUntergewicht");
                NotifyChanged("U7BodyPathologischesKoerpergewicht");
            }
        }

        /// <summary>
        /// Dynamic properties are never written to XML, used only for MVVM RadioButton binding
        /// </summary>
        public bool U7BodyUebergewicht
        {
            get
            {
                if (UEBERGEWICHT == U7BodyPathologischesKoerpergewicht)
                {
                    _U7BodyUebergewicht = true;
                }
                else
                {
                    _U7BodyUebergewicht = false;
                }

                return _U7BodyUebergewicht;
            }
            set
            {
                // Mirror using UEBERGEWICHT. Example: code UNTERGEWICHT, set this true; the code
                // becomes UEBERGEWICHT, and U7BodyUntergewicht then reads false.
                _U7BodyUebergewicht = value;

                if (_U7BodyUebergewicht)
                {
                    U7BodyPathologischesKoerpergewicht = UEBERGEWICHT;
                }
                else if (U7BodyUntergewicht == false
                      && _U7BodyUebergewicht == false)
                {
                    U7BodyPathologischesKoerpergewicht = NORMGEWICHT;
                }
                NotifyChanged("U7BodyUebergewicht");
                NotifyChanged("U7BodyPathologischesKoerpergewicht");
            }
        }

        /// <summary>
        /// Dynamic properties are never written to XML, used only for MVVM RadioButton binding
        /// </summary>
        public bool U7BodyHypotonie
        {
            get
            {
                // True only while the blood pressure code is HYPOTONIE.
                if (HYPOTONIE == U7BodyHyperHypotonie)
                {
                    _U7BodyHypotonie = true;
                }
                else
                {
                    _U7BodyHypotonie = false;
                }

                return _U7BodyHypotonie;
            }
            set
            {
                // True writes HYPOTONIE. False writes NORMBLUTDRUCK unless U7BodyHypertonie reads
                // true. Example: code HYPERTONIE, set this false; the code stays HYPERTONIE.
                _U7BodyHypotonie = value;

                if (_U7BodyHypotonie)
                {
                    U7BodyHyperHypotonie = HYPOTONIE;
                }
                else if (_U7BodyHypotonie == false
                      && U7BodyHypertonie == false)
                {
                    U7BodyHyperHypotonie = NORMBLUTDRUCK;
                }
                NotifyChanged("U7BodyHypotonie");
                NotifyChanged("U7BodyHyperHypotonie");
            }
        }

        /// <summary>
        /// Dynamic properties are never written to XML, used only for MVVM RadioButton binding
        /// </summary>
        public bool U7BodyHypertonie
        {
            get
            {
                if (HYPERTONIE == U7BodyHyperHypotonie)
                {
                    _U7BodyHypertonie = true;
                }
                else
                {
                    _U7BodyHypertonie = false;
                }

                return _U7BodyHypertonie;
            }
            set
            {
                // Mirror using HYPERTONIE; clearing it while the code is HYPOTONIE leaves that
                // code in place.
                _U7BodyHypertonie = value;

                if (_U7BodyHypertonie)
                {
                    U7BodyHyperHypotonie = HYPERTONIE;
                }
                else if (U7BodyHypotonie == false
                      && _U7BodyHypertonie == false)
                {
                    U7BodyHyperHypotonie = NORMBLUTDRUCK;
                }
                NotifyChanged("U7BodyHypertonie");
                NotifyChanged("U7BodyHyperHypotonie");
            }
        }

        /// <summary>
        /// Dynamic properties are never written to XML, used only for MVVM RadioButton binding
        /// </summary>
        public bool U7BodyBewegungsunruhe
        {
            get
            {
                if (BEWEGUNGSUNRUHE == U7BodyBewegung)
                {
                    _U7BodyBewegungsunruhe = true;
                }
                else
                {
                    _U7BodyBewegungsunruhe = false;
                }

                return _U7BodyBewegungsunruhe;
            }
            set
            {
                // Two states only: true writes BEWEGUNGSUNRUHE, and false writes an empty string
                // whatever the previous code was, which equals the default.
                _U7BodyBewegungsunruhe = value;

                if (_U7BodyBewegungsunruhe)
                {
                    U7BodyBewegung = BEWEGUNGSUNRUHE;
                }
                else
                {
                    U7BodyBewegung = string.Empty;
                }
                NotifyChanged("U7BodyBewegungsunruhe");
                NotifyChanged("U7BodyBewegung");
            }
        }

        /// <summary>
        /// Dynamic properties are never written to XML, used only for MVVM RadioButton binding
        /// </summary>
        public bool U7BodyMinderwuchs
        {
            get
            {
                if (MINDERWUCHS == U7BodyPathologischeKoerpergroesse)
                {
                    _U7BodyMinderwuchs = true;
                }
                else
                {
                    _U7BodyMinderwuchs = false;
                }

                return _U7BodyMinderwuchs;
            }
            set
            {
                // True writes MINDERWUCHS. False writes NORMWUCHS unconditionally, so clearing it
                // returns the code to its default.
                _U7BodyMinderwuchs = value;

                if (_U7BodyMinderwuchs)
                {
                    U7BodyPathologischeKoerpergroesse = MINDERWUCHS;
                }
                else
                {
                    U7BodyPathologischeKoerpergroesse = NORMWUCHS;
                }
                NotifyChanged("U7BodyMinderwuchs");
                NotifyChanged("U7BodyPathologischeKoerpergroesse");
            }
        }

        #endregion

        #region Default Handling

        /// <summary>
        /// Starts false, so CheckU7BOForDefaults does nothing until IsCheckActive is set; default
        /// handling and property changes made before that leave the status flags alone.
        /// </summary>
        private bool _IsCheckActive = false;

        /// <summary>
        /// Each Set...ToDefault assigns through the public property, so the value is notified and,
        /// with IsCheckActive on, the status is re-evaluated. The matching Get...Default supplies
        /// the same value CheckU7BOForDefaults compares with.
        /// </summary>
        public void SetU7BodyKrampfanfaelleToDefault()
        {
            U7BodyKrampfanfaelle = GetU7BodyKrampfanfaelleDefault();
        }

        /// <summary>
        /// Bool findings default to false. Changing a value returned here changes both the reset
        /// value and what the status check counts as a deviation.
        /// </summary>
        public bool GetU7BodyKrampfanfaelleDefault()
        {
            return false;
        }

        public void SetU7BodyTrinkenSchluckstoerungenToDefault()
        {
            U7BodyTrinkenSchluckstoerungen = GetU7BodyTrinkenSchluckstoerungenDefault();
        }

        public bool GetU7BodyTrinkenSchluckstoerungenDefault()
        {
            return false;
        }

        public void SetU7BodyAbnormeStuehleToDefault()
        {
            U7BodyAbnormeStuehle = GetU7BodyAbnormeStuehleDefault();
        }

        public bool GetU7BodyAbnormeStuehleDefault()
        {
            return false;
        }
        
        public void SetU7BodyMiktionsstoerungenToDefault()
        {
            U7BodyMiktionsstoerungen = GetU7BodyMiktionsstoerungenDefault();
        }

        public bool GetU7BodyMiktionsstoerungenDefault()
        {
            return false;
        }
       
        public void SetU7BodyGehaeufteInfektionenToDefault()
        {
            U7BodyGehaeufteInfektionen = GetU7BodyGehaeufteInfektionenDefault();
        }

        public bool GetU7BodyGehaeufteInfektionenDefault()
        {
            return false;
        }
        
        public void SetU7BodyAltersgemaesseSpracheFehltToDefault()
        {
            U7BodyAltersgemaesseSpracheFehlt = GetU7BodyAltersgemaesseSpracheFehltDefault();
        }

        public bool GetU7BodyAltersgemaesseSpracheFehltDefault()
        {
            return false;
        }
        
        public void SetU7BodySprachverstaendnisFehltToDefault()
        {
            U7BodySprachverstaendnisFehlt = GetU7BodySprachverstaendnisFehltDefault();
        }

        public bool GetU7BodySprachverstaendnisFehltDefault()
        {
            return false;
        }
        
        public void SetU7BodyVerhaltensauffaelligkeitenToDefault()
        {
            U7BodyVerhaltensauffaelligkeiten = GetU7BodyVerhaltensauffaelligkeitenDefault();
        }

        public bool GetU7BodyVerhaltensauffaelligkeitenDefault()
        {
            return false;
        }
        
        public void SetU7BodyErsteSchritteNach15LebensmonatToDefault()
        {
            U7BodyErsteSchritteNach15Lebensmonat = GetU7BodyErsteSchritteNach15LebensmonatDefault();
        }

        public bool GetU7BodyErsteSchritteNach15LebensmonatDefault()
        {
            return false;
        }
        
        public void SetU7BodyTreppensteigenToDefault()
        {
            U7BodyTreppensteigen = GetU7BodyTreppensteigenDefault();
        }

        public bool GetU7BodyTreppensteigenDefault()
        {
            return false;
        }
       
        public void SetU7BodyDisproportionToDefault()
        {
            U7BodyDisproportion = GetU7BodyDisproportionDefault();
        }

        public bool GetU7BodyDisproportionDefault()
        {
            return false;
        }
        
        public void SetU7BodyAuffaelligeBlaesseToDefault()
        {
            U7BodyAuffaelligeBlaesse = GetU7BodyAuffaelligeBlaesseDefault();
        }

        public bool GetU7BodyAuffaelligeBlaesseDefault()
        {
            return false;
        }
        
        public void SetU7BodyCyanoseToDefault()
        {
            U7BodyCyanose = GetU7BodyCyanoseDefault();
        }

        public bool GetU7BodyCyanoseDefault()
        {
            return false;
        }
        
        public void SetU7BodyPigmentanomalieToDefault()
        {
            U7BodyPigmentanomalie = GetU7BodyPigmentanomalieDefault();
        }

        public bool GetU7BodyPigmentanomalieDefault()
        {
            return false;
        }
        
        public void SetU7BodyHaematomToDefault()
        {
            U7BodyHaematom = GetU7BodyHaematomDefault();
        }

        public bool GetU7BodyHaematomDefault()
        {
            return false;
        }
        
        public void SetU7BodyErnsteVerletzungsfolgeToDefault()
        {
            U7BodyErnsteVerletzungsfolge = GetU7BodyErnsteVerletzungsfolgeDefault();
        }

        public bool GetU7BodyErnsteVerletzungsfolgeDefault()
        {
            return false;
        }
        
        public void SetU7BodyHautveraenderungToDefault()
        {
            U7BodyHautveraenderung = GetU7BodyHautveraenderungDefault();
        }

        public bool GetU7BodyHautveraenderungDefault()
        {
            return false;
        }
        
        public void SetU7BodyStrumaToDefault()
        {
            U7BodyStruma = GetU7BodyStrumaDefault();
        }

        public bool GetU7BodyStrumaDefault()
        {
            return false;
        }
        
        public void SetU7BodyLageunabhaengigeHerzgeraeuschToDefault()
        {
            U7BodyLageunabhaengigeHerzgeraeusch = GetU7BodyLageunabhaengigeHerzgeraeuschDefault();
        }

        public bool GetU7BodyLageunabhaengigeHerzgeraeuschDefault()
        {
            return false;
        }
        
        public void SetU7BodySchutzimpfungToDefault()
        {
            U7BodySchutzimpfung = GetU7BodySchutzimpfungDefault();
        }

        public bool GetU7BodySchutzimpfungDefault()
        {
            return false;
        }
        
        public void SetU7BodyHerzspitzenstossToDefault()
        {
            U7BodyHerzspitzenstoss = GetU7BodyHerzspitzenstossDefault();
        }

        public bool GetU7BodyHerzspitzenstossDefault()
        {
            return false;
        }
        
        public void SetU7BodyFemoralispulsFehltToDefault()
        {
            U7BodyFemoralispulsFehlt = GetU7BodyFemoralispulsFehltDefault();
        }

        public bool GetU7BodyFemoralispulsFehltDefault()
        {
            return false;
        }
        
        public void SetU7BodyPathAuskultationsbefundToDefault()
        {
            U7BodyPathAuskultationsbefund = GetU7BodyPathAuskultationsbefundDefault();
        }

        public bool GetU7BodyPathAuskultationsbefundDefault()
        {
            return false;
        }
        
        public void SetU7BodyDyspnoezeichenBeiBelastungToDefault()
        {
            U7BodyDyspnoezeichenBeiBelastung = GetU7BodyDyspnoezeichenBeiBelastungDefault();
        }

        public bool GetU7BodyDyspnoezeichenBeiBelastungDefault()
        {
            return false;
        }
        
        public void SetU7BodyRachitischeZeichenToDefault()
        {
            U7BodyRachitischeZeichen = GetU7BodyRachitischeZeichenDefault();
        }

        public bool GetU7BodyRachitischeZeichenDefault()
        {
            return false;
        }
        
        public void SetU7BodyLebervergroesserungToDefault()
        {
            U7BodyLebervergroesserung = GetU7BodyLebervergroesserungDefault();
        }

        public bool GetU7BodyLebervergroesserungDefault()
        {
            return false;
        }
        
        public void SetU7BodyMilzvergroesserungToDefault()
        {
            U7BodyMilzvergroesserung = GetU7BodyMilzvergroesserungDefault();
        }

        public bool GetU7BodyMilzvergroesserungDefault()
        {
            return false;
        }
        
        public void SetU7BodyAndererPathBefundToDefault()
        {
            U7BodyAndererPathBefund = GetU7BodyAndererPathBefundDefault();
        }

        public bool GetU7BodyAndererPathBefundDefault()
        {
            return false;
        }
        
        public void SetU7BodyAndereAnomalieToDefault()
        {
            U7BodyAndereAnomalie = GetU7BodyAndereAnomalieDefault();
        }

        public bool GetU7BodyAndereAnomalieDefault()
        {
            return false;
        }
        
        public void SetU7BodyAbnormalerKopfumfangToDefault()
        {
            U7BodyAbnormalerKopfumfang = GetU7BodyAbnormalerKopfumfangDefault();
        }

        public bool GetU7BodyAbnormalerKopfumfangDefault()
        {
            return false;
        }
        
        public void SetU7BodyFehlbildungOderFehlhaltungToDefault()
        {
            U7BodyFehlbildungOderFehlhaltung = GetU7BodyFehlbildungOderFehlhaltungDefault();
        }

        public bool GetU7BodyFehlbildungOderFehlhaltungDefault()
        {
            return false;
        }
        
        public void SetU7BodyAuffaelligeKopfhaltungToDefault()
        {
            U7BodyAuffaelligeKopfhaltung = GetU7BodyAuffaelligeKopfhaltungDefault();
        }

        public bool GetU7BodyAuffaelligeKopfhaltungDefault()
        {
            return false;
        }
        
        public void SetU7BodyXBeineOderOBeineToDefault()
        {
            U7BodyXBeineOderOBeine = GetU7BodyXBeineOderOBeineDefault();
        }

        public bool GetU7BodyXBeineOderOBeineDefault()
        {
            return false;
        }

        public void SetU7BodyKariesToDefault()
        {
            U7BodyKaries = GetU7BodyKariesDefault();
        }

        public bool GetU7BodyKariesDefault()
        {
            return false;
        }
       
        public void SetU7BodyBehinderteNasenatmungToDefault()
        {
            U7BodyBehinderteNasenatmung = GetU7BodyBehinderteNasenatmungDefault();
        }

        public bool GetU7BodyBehinderteNasenatmungDefault()
        {
            return false;
        }
        
        public void SetU7BodyFreiesGehenToDefault()
        {
            U7BodyFreiesGehen = GetU7BodyFreiesGehenDefault();
        }

        public bool GetU7BodyFreiesGehenDefault()
        {
            return false;
        }
        
        public void SetU7BodyFreiesBueckenToDefault()
        {
            U7BodyFreiesBuecken = GetU7BodyFreiesBueckenDefault();
        }

        public bool GetU7BodyFreiesBueckenDefault()
        {
            return false;
        }
        
        public void SetU7BodyGezieltesGreifenMitDaumenToDefault()
        {
            U7BodyGezieltesGreifenMitDaumen = GetU7BodyGezieltesGreifenMitDaumenDefault();
        }

        public bool GetU7BodyGezieltesGreifenMitDaumenDefault()
        {
            return false;
        }
        
        public void SetU7BodyKonstanteAsymmetrieToDefault()
        {
            U7BodyKonstanteAsymmetrie = GetU7BodyKonstanteAsymmetrieDefault();
        }

        public bool GetU7BodyKonstanteAsymmetrieDefault()
        {
            return false;
        }
        
        public void SetU7BodyFluoridprophylNichtFortgefuehrtToDefault()
        {
            U7BodyFluoridprophylNichtFortgefuehrt = GetU7BodyFluoridprophylNichtFortgefuehrtDefault();
        }

        public bool GetU7BodyFluoridprophylNichtFortgefuehrtDefault()
        {
            return false;
        }
        
        public void SetU7BodyElternUnzufriedenToDefault()
        {
            U7BodyElternUnzufrieden = GetU7BodyElternUnzufriedenDefault();
        }

        public bool GetU7BodyElternUnzufriedenDefault()
        {
            return false;
        }
        
        /// <summary>
        /// Has no Get counterpart: the status check tests this comment for null or empty directly
        /// instead of comparing it with a default.
        /// </summary>
        public void SetU7BodyKommentarZuElternUnzufriedenToDefault()
        {
            U7BodyKommentarZuElternUnzufrieden = string.Empty;
        }

        public void SetU7BodyFrueherkennungsuntersuchungToDefault()
        {
            U7BodyFrueherkennungsuntersuchung = GetU7BodyFrueherkennungsuntersuchungDefault();
        }

        public bool GetU7BodyFrueherkennungsuntersuchungDefault()
        {
            return false;
        }
        
        /// <summary>
        /// Also without a Get counterpart, tested for null or empty in the status check like the
        /// parents' comment.
        /// </summary>
        public void SetU7BodyKommentarZuFrueherkennungToDefault()
        {
            U7BodyKommentarZuFrueherkennung = string.Empty;
        }

        public void SetU7BodySchielenToDefault()
        {
            U7BodySchielen = GetU7BodySchielenDefault();
        }

        public bool GetU7BodySchielenDefault()
        {
            return false;
        }
        
        public void SetU7BodySchielenRechtsLinksToDefault()
        {
            U7BodySchielenRechtsLinks = GetU7BodySchielenRechtsLinksDefault();
        }

        /// <summary>
        /// Side strings default to UNDEFINED, the code the side pseudo-properties write when
        /// neither side is set.
        /// </summary>
        public string GetU7BodySchielenRechtsLinksDefault()
        {
            return UNDEFINED;
        }
        
        public void SetU7BodySehschwaecheOderBlindheitToDefault()
        {
            U7BodySehschwaecheOderBlindheit = GetU7BodySehschwaecheOderBlindheitDefault();
        }

        public bool GetU7BodySehschwaecheOderBlindheitDefault()
        {
            return false;
        }
        
        public void SetU7BodySehschwaecheOderBlindheitRechtsLinksToDefault()
        {
            U7BodySehschwaecheOderBlindheitRechtsLinks = GetU7BodySehschwaecheOderBlindheitRechtsLinksDefault();
        }

        public string GetU7BodySehschwaecheOderBlindheitRechtsLinksDefault()
        {
            return UNDEFINED;
        }
        
        public void SetU7BodyHoerreaktionFehltToDefault()
        {
            U7BodyHoerreaktionFehlt = GetU7BodyHoerreaktionFehltDefault();
        }

        public bool GetU7BodyHoerreaktionFehltDefault()
        {
            return false;
        }
        
        public void SetU7BodyHoerreaktionFehltRechtsLinksToDefault()
        {
            U7BodyHoerreaktionFehltRechtsLinks = GetU7BodyHoerreaktionFehltRechtsLinksDefault();
        }

        public string GetU7BodyHoerreaktionFehltRechtsLinksDefault()
        {
            return UNDEFINED;
        }
        
        public void SetU7BodyHyperHypotonieToDefault()
        {
            U7BodyHyperHypotonie = GetU7BodyHyperHypotonieDefault();
        }

        /// <summary>
        /// Default blood pressure code, and also the code written when both blood pressure
        /// pseudo-properties are cleared.
        /// </summary>
        public string GetU7BodyHyperHypotonieDefault()
        {
            return NORMBLUTDRUCK;
        }
        
        public void SetU7BodyPathologischesKoerpergewichtToDefault()
        {
            U7BodyPathologischesKoerpergewicht = GetU7BodyPathologischesKoerpergewichtDefault();
        }

        /// <summary>
        /// Default weight code, matching what the weight pseudo-properties write when both are
        /// cleared.
        /// </summary>
        public string GetU7BodyPathologischesKoerpergewichtDefault()
        {
            return NORMGEWICHT;
        }
        
        public void SetU7BodyBewegungToDefault()
        {
            U7BodyBewegung = GetU7BodyBewegungDefault();
        }

        /// <summary>
        /// An empty string is both the default movement code and what clearing
        /// U7BodyBewegungsunruhe writes.
        /// </summary>
        public string GetU7BodyBewegungDefault()
        {
            return string.Empty;
        }
        
        public void SetU7BodyPathologischeKoerpergroesseToDefault()
        {
            U7BodyPathologischeKoerpergroesse = GetU7BodyPathologischeKoerpergroesseDefault();
        }

        /// <summary>
        /// Default height code, matching the value U7BodyMinderwuchs writes when cleared.
        /// </summary>
        public string GetU7BodyPathologischeKoerpergroesseDefault()
        {
            return NORMWUCHS;
        }
        
        public void SetU7BodyHernieToDefault()
        {
            U7BodyHernie = GetU7BodyHernieDefault();
        }

        public bool GetU7BodyHernieDefault()
        {
            return false;
        }
       
        public void SetU7BodyHernieRechtsLinksToDefault()
        {
            U7BodyHernieRechtsLinks = GetU7BodyHernieRechtsLinksDefault();
        }

        public string GetU7BodyHernieRechtsLinksDefault()
        {
            return UNDEFINED;
        }
        
        public void SetU7BodyHodenhochstandToDefault()
        {
            U7BodyHodenhochstand = GetU7BodyHodenhochstandDefault();
        }

        public bool GetU7BodyHodenhochstandDefault()
        {
            return false;
        }
        
        public void SetU7BodyHodenhochstandRechtsLinksToDefault()
        {
            U7BodyHodenhochstandRechtsLinks = GetU7BodyHodenhochstandRechtsLinksDefault();
        }

        public string GetU7BodyHodenhochstandRechtsLinksDefault()
        {
            return UNDEFINED;
        }
        
        public void SetU7BodyHerzaktionToDefault()
        {
            U7BodyHerzaktion = GetU7BodyHerzaktionDefault();
        }

        public bool GetU7BodyHerzaktionDefault()
        {
            return false;
        }
        
        public void SetU7BodyHerzaktionPropertyToDefault()
        {
            U7BodyHerzaktionProperty = GetU7BodyHerzaktionPropertyDefault();
        }

        /// <summary>
        /// An empty string means no heart action is selected; all three Herzaktion getters read
        /// false for it.
        /// </summary>
        public string GetU7BodyHerzaktionPropertyDefault()
        {
            return string.Empty;
        }
        

        /// <summary>
        /// Sets offen status
        /// </summary>
        public void SetU7BOUntersuchungsstatusOffen()
        {
            // The flags are assigned one by one through their setters, so for a moment two may be
            // true or none; the final state has only Offen set.
            U7BOUntersuchungsstatusOffen = true;
            U7BOUntersuchungsstatusMit = false;
            U7BOUntersuchungsstatusOhne = false;
        }

        /// <summary>
        /// Sets mit status
        /// </summary>
        public void SetU7BOUntersuchungsstatusMit()
        {
            // Used by CheckU7BOForDefaults whenever any finding deviates. Offen is cleared here as
            // well.
            U7BOUntersuchungsstatusOffen = false;
            U7BOUntersuchungsstatusMit = true;
            U7BOUntersuchungsstatusOhne = false;
        }

        /// <summary>
        /// Sets ohne status
        /// </summary>
        public void SetU7BOUntersuchungsstatusOhne()
        {
            // Called by CheckU7BOForDefaults when nothing deviates, and by SetU7BODefaults as its
            // final step.
            U7BOUntersuchungsstatusOffen = false;
            U7BOUntersuchungsstatusMit = false;
            U7BOUntersuchungsstatusOhne = true;
        }

        public void SetU7BODefaults()
        {
            // Resets the findings through their setters. With IsCheckActive on, each setter
            // re-runs the status check, so the status may switch to Mit and back along the way.
            // Measurements, diagnoses, vaccination fields and remarks are not reset.
            SetU7BodyKrampfanfaelleToDefault();
            SetU7BodyTrinkenSchluckstoerungenToDefault();
            SetU7BodyAbnormeStuehleToDefault();
            SetU7BodyMiktionsstoerungenToDefault();
            SetU7BodyGehaeufteInfektionenToDefault();
            SetU7BodyAltersgemaesseSpracheFehltToDefault();
            SetU7BodySprachverstaendnisFehltToDefault();
            SetU7BodyVerhaltensauffaelligkeitenToDefault();
            SetU7BodyErsteSchritteNach15LebensmonatToDefault();
            SetU7BodyTreppensteigenToDefault();
            SetU7BodyDisproportionToDefault();
            SetU7BodyAuffaelligeBlaesseToDefault();
            SetU7BodyCyanoseToDefault();
            SetU7BodyPigmentanomalieToDefault();
            SetU7BodyHaematomToDefault();
            SetU7BodyErnsteVerletzungsfolgeToDefault();
            SetU7BodyHautveraenderungToDefault();
            SetU7BodyStrumaToDefault();
            SetU7BodyLageunabhaengigeHerzgeraeuschToDefault();
            SetU7BodySchutzimpfungToDefault();
            SetU7BodyHerzspitzenstossToDefault();
            SetU7BodyFemoralispulsFehltToDefault();
            SetU7BodyPathAuskultationsbefundToDefault();
            SetU7BodyDyspnoezeichenBeiBelastungToDefault();
            SetU7BodyRachitischeZeichenToDefault();
            SetU7BodyLebervergroesserungToDefault();
            SetU7BodyMilzvergroesserungToDefault();
            SetU7BodyAndererPathBefundToDefault();
            SetU7BodyAndereAnomalieToDefault();
            SetU7BodyAbnormalerKopfumfangToDefault();
            SetU7BodyFehlbildungOderFehlhaltungToDefault();
            SetU7BodyAuffaelligeKopfhaltungToDefault();
            SetU7BodyXBeineOderOBeineToDefault();
            SetU7BodyKariesToDefault();
            SetU7BodyBehinderteNasenatmungToDefault();
            SetU7BodyFreiesGehenToDefault();
            SetU7BodyFreiesBueckenToDefault();
            SetU7BodyGezieltesGreifenMitDaumenToDefault();
            SetU7BodyKonstanteAsymmetrieToDefault();
            SetU7BodyFluoridprophylNichtFortgefuehrtToDefault();
            SetU7BodyElternUnzufriedenToDefault();
            SetU7BodyKommentarZuElternUnzufriedenToDefault();
            SetU7BodyFrueherkennungsuntersuchungToDefault();
            SetU7BodyKommentarZuFrueherkennungToDefault();
            // The side code is reset before its finding. Clearing the finding then runs both side
            // setters, which rewrite UNDEFINED, so the code ends at UNDEFINED either way.
            SetU7BodySchielenRechtsLinksToDefault();
            SetU7BodySchielenToDefault();
            SetU7BodySehschwaecheOderBlindheitRechtsLinksToDefault();
            SetU7BodySehschwaecheOderBlindheitToDefault();
            SetU7BodyHoerreaktionFehltRechtsLinksToDefault();
            SetU7BodyHoerreaktionFehltToDefault();
            // These codes are reset through their string setters only. The radio-style
            // pseudo-properties are not assigned, and their getters will read false from the
            // default codes.
            SetU7BodyHyperHypotonieToDefault();
            SetU7BodyPathologischeKoerpergroesseToDefault();
            SetU7BodyPathologischesKoerpergewichtToDefault();
            SetU7BodyBewegungToDefault();
            // The heart action code is emptied first and the master flag cleared after it; the
            // sub-flag setters then find all three getters false and write the empty string again.
            SetU7BodyHerzaktionPropertyToDefault();
            SetU7BodyHerzaktionToDefault();
            // Hernia follows the same order as the other side findings: code to UNDEFINED, then
            // the finding cleared.
            SetU7BodyHernieRechtsLinksToDefault();
            SetU7BodyHernieToDefault();
            // Here the finding is reset before its side code, and the side code is then set to
            // UNDEFINED explicitly, so the result matches the other side findings.
            SetU7BodyHodenhochstandToDefault();
            SetU7BodyHodenhochstandRechtsLinksToDefault();

            // Forces Ohne last and overrides any status the nested checks left; this happens even
            // when IsCheckActive is false.
            SetU7BOUntersuchungsstatusOhne();
        }


        /// <summary>
        /// Checks all BO properties and decides if default or with status is seleceted.
        /// Is controlled, because the FormLoaded request is fired right after the MVVM XAML controls are loaded.
        /// This is done, because events like FormLoaded are processed before all controls are visible or static.
        /// So the intialization is done if all controls on the XAML screen have been visibly loaded.
        /// </summary>
        public void CheckU7BOForDefaults()
        {
            // While IsCheckActive is false, the status flags keep whatever was set before and no
            // finding is read.
            if(IsCheckActive)
            {
                // An else-if chain: the first value that differs from its default selects Mit and
                // the rest are skipped; Ohne is chosen only if none differ. Measurements,
                // diagnoses and their texts, vaccination fields, remarks and U7BodyGesamteindruck
                // are not examined, so they do not affect the status.
                if ((U7BodyKrampfanfaelle != GetU7BodyKrampfanfaelleDefault()))
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyTrinkenSchluckstoerungen != GetU7BodyTrinkenSchluckstoerungenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyAbnormeStuehle != GetU7BodyAbnormeStuehleDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyMiktionsstoerungen != GetU7BodyMiktionsstoerungenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyGehaeufteInfektionen != GetU7BodyGehaeufteInfektionenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyAltersgemaesseSpracheFehlt != GetU7BodyAltersgemaesseSpracheFehltDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodySprachverstaendnisFehlt != GetU7BodySprachverstaendnisFehltDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyVerhaltensauffaelligkeiten != GetU7BodyVerhaltensauffaelligkeitenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyErsteSchritteNach15Lebensmonat != GetU7BodyErsteSchritteNach15LebensmonatDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyTreppensteigen != GetU7BodyTreppensteigenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyDisproportion != GetU7BodyDisproportionDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyAuffaelligeBlaesse != GetU7BodyAuffaelligeBlaesseDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyCyanose != GetU7BodyCyanoseDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyPigmentanomalie != GetU7BodyPigmentanomalieDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHaematom != GetU7BodyHaematomDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyErnsteVerletzungsfolge != GetU7BodyErnsteVerletzungsfolgeDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHautveraenderung != GetU7BodyHautveraenderungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyStruma != GetU7BodyStrumaDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyLageunabhaengigeHerzgeraeusch != GetU7BodyLageunabhaengigeHerzgeraeuschDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodySchutzimpfung != GetU7BodySchutzimpfungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHerzspitzenstoss != GetU7BodyHerzspitzenstossDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyFemoralispulsFehlt != GetU7BodyFemoralispulsFehltDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyPathAuskultationsbefund != GetU7BodyPathAuskultationsbefundDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyDyspnoezeichenBeiBelastung != GetU7BodyDyspnoezeichenBeiBelastungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyRachitischeZeichen != GetU7BodyRachitischeZeichenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyLebervergroesserung != GetU7BodyLebervergroesserungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyMilzvergroesserung != GetU7BodyMilzvergroesserungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyAndererPathBefund != GetU7BodyAndererPathBefundDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyAndereAnomalie != GetU7BodyAndereAnomalieDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyAbnormalerKopfumfang != GetU7BodyAbnormalerKopfumfangDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyFehlbildungOderFehlhaltung != GetU7BodyFehlbildungOderFehlhaltungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyAuffaelligeKopfhaltung != GetU7BodyAuffaelligeKopfhaltungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyXBeineOderOBeine != GetU7BodyXBeineOderOBeineDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyKaries != GetU7BodyKariesDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyBehinderteNasenatmung != GetU7BodyBehinderteNasenatmungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyFreiesGehen != GetU7BodyFreiesGehenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyFreiesBuecken != GetU7BodyFreiesBueckenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyGezieltesGreifenMitDaumen != GetU7BodyGezieltesGreifenMitDaumenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyKonstanteAsymmetrie != GetU7BodyKonstanteAsymmetrieDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyFluoridprophylNichtFortgefuehrt != GetU7BodyFluoridprophylNichtFortgefuehrtDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyElternUnzufrieden != GetU7BodyElternUnzufriedenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyKommentarZuElternUnzufrieden != null && ! string.Empty.Equals(U7BodyKommentarZuElternUnzufrieden))
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyFrueherkennungsuntersuchung != GetU7BodyFrueherkennungsuntersuchungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyKommentarZuFrueherkennung != null && ! string.Empty.Equals(U7BodyKommentarZuFrueherkennung))
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodySchielen != GetU7BodySchielenDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodySchielenRechtsLinks != GetU7BodySchielenRechtsLinksDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodySehschwaecheOderBlindheit != GetU7BodySehschwaecheOderBlindheitDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodySehschwaecheOderBlindheitRechtsLinks != GetU7BodySehschwaecheOderBlindheitRechtsLinksDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHoerreaktionFehlt != GetU7BodyHoerreaktionFehltDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHoerreaktionFehltRechtsLinks != GetU7BodyHoerreaktionFehltRechtsLinksDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHyperHypotonie != GetU7BodyHyperHypotonieDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyPathologischesKoerpergewicht != GetU7BodyPathologischesKoerpergewichtDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyBewegung != GetU7BodyBewegungDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyPathologischeKoerpergroesse != GetU7BodyPathologischeKoerpergroesseDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHerzaktionProperty != GetU7BodyHerzaktionPropertyDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHerzaktion != GetU7BodyHerzaktionDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHodenhochstand!= GetU7BodyHodenhochstandDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHodenhochstandRechtsLinks != GetU7BodyHodenhochstandRechtsLinksDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHernie != GetU7BodyHernieDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else if (U7BodyHernieRechtsLinks != GetU7BodyHernieRechtsLinksDefault())
                {
                    SetU7BOUntersuchungsstatusMit();
                }
                else 
                    SetU7BOUntersuchungsstatusOhne();
            }
        }

        #endregion

        #endregion

        #endregion // Properties

        #region BO Rules

        /// <summary>
        /// Builds the validation rules for this object: one for the inherited Date and one for the
        /// next vaccination date. The messages DateCheck_Future and DateCheck_Past name the cases
        /// in which the delegates return false.
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            List<Rule> rtn = new List<Rule>();

            rtn.Add(new SimpleRule("Date",
                SR.DateCheck_Future,
                delegate ()
                {
                    //Datum muss heute oder in der Vergangenheit liegen
                    bool returnvalue = false;
                    // DateTime.Today is midnight of the current day, so the comparison accepts a
                    // Date at or before that instant. A Date later than midnight today, or on any
                    // future day, returns false.
                    DateTime today = DateTime.Today;

                    // A null Date returns false, so an examination without a date does not pass
                    // this rule.
                    if (Date != null && today >= (DateTime)Date)
                    {
                        returnvalue = true;
                    }

                    return returnvalue;
                }));

            rtn.Add(new SimpleRule("U7BodyNaechsterImpftermin",
                SR.DateCheck_Past,
                delegate ()
                {
                    bool returnValue = false;

                    // Accepts values strictly after midnight today, or DateTime.MinValue, the
                    // value of an unset field. Example: a value of tomorrow returns true, a value
                    // of yesterday returns false, and a value exactly at midnight today also
                    // returns false.
                    if ((DateTime.Today < U7BodyNaechsterImpftermin) ||
                        DateTime.MinValue.Equals(U7BodyNaechsterImpftermin))
                    {
                        returnValue = true;
                    }

                    return returnValue;
                }));
            return rtn;
        }

        #endregion
    }
}
