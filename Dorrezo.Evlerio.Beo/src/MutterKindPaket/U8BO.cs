/*
 * Holds the findings of one U8 examination as properties and derives a three-way examination
 * status from them. Most finding setters store the value, call NotifyChanged and then
 * CheckU8BOForDefaults. While IsCheckActive is true, that check compares the listed findings with
 * their Get...Default values and sets status Mit at the first difference, or Ohne when all match.
 * Side-specific findings keep right/left flags in step with one code string, and the weight and
 * height flags are derived from code strings. SetU8BODefaults resets the findings through the same
 * setters and then forces Ohne.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Business Objekt zur Bearbeitung einer U8-Untersuchung
    /// </summary>
    public class U8BO : UntersuchungBO
    {
        #region Elements of U8BO

        /// <summary>
        /// Untersuchungsstatus
        /// </summary>
        private bool _U8UntersuchungsstatusOffen;
        /// <summary>
        /// One of three status flags. Its setter does not clear the other two, so
        /// SetU8BOUntersuchungsstatusOffen, SetU8BOUntersuchungsstatusMit or
        /// SetU8BOUntersuchungsstatusOhne should be used; each assigns all three so that exactly
        /// one ends true. None of the three status setters calls CheckU8BOForDefaults, so the check
        /// can set a status without re-entering itself.
        /// </summary>
        public bool U8UntersuchungsstatusOffen
        {
            get { return _U8UntersuchungsstatusOffen; }
            set
            {
                _U8UntersuchungsstatusOffen = value;
                NotifyChanged("U8UntersuchungsstatusOffen");
            }
        }
        private bool _U8UntersuchungsstatusOhne;
        /// <summary>
        /// Becomes true through SetU8BOUntersuchungsstatusOhne. CheckU8BOForDefaults calls that
        /// when every compared finding equals its default, and SetU8BODefaults calls it as its
        /// final step.
        /// </summary>
        public bool U8UntersuchungsstatusOhne
        {
            get { return _U8UntersuchungsstatusOhne; }
            set
            {
                _U8UntersuchungsstatusOhne = value;
                NotifyChanged("U8UntersuchungsstatusOhne");
            }
        }
        private bool _U8UntersuchungsstatusMit;
        /// <summary>
        /// Becomes true through SetU8BOUntersuchungsstatusMit. CheckU8BOForDefaults calls that as
        /// soon as one compared finding differs from its default, and then returns without reading
        /// the rest.
        /// </summary>
        public bool U8UntersuchungsstatusMit
        {
            get { return _U8UntersuchungsstatusMit; }
            set 
            {
                _U8UntersuchungsstatusMit = value;
                NotifyChanged("U8UntersuchungsstatusMit");
            }
        }

        /// <summary>
        /// Body
        /// </summary>
        private string _U8BodyPathologischeKoerpergroesse;
        /// <summary>
        /// Height code string. Its default is NORMWUCHS, and U8BodyMinderwuchs writes either
        /// MINDERWUCHS or NORMWUCHS here. Any other value, including the null held before the first
        /// assignment, differs from the default, so an active check chooses Mit.
        /// </summary>
        public string U8BodyPathologischeKoerpergroesse
        {
            get { return _U8BodyPathologischeKoerpergroesse; }
            set
            {
                _U8BodyPathologischeKoerpergroesse = value;
                NotifyChanged("U8BodyPathologischeKoerpergroesse");
                // Runs after NotifyChanged, so listeners see the new value before the status flags
                // may change. When IsCheckActive is false, the call returns at once.
                CheckU8BOForDefaults();
            }
        }

        private string _U8BodyPathologischesKoerpergewicht;
        /// <summary>
        /// Weight code string shared by U8BodyUntergewicht and U8BodyUebergewicht, whose getters
        /// compare it against UNTERGEWICHT and UEBERGEWICHT. Only NORMGEWICHT counts as default. A
        /// never-assigned null therefore makes an active check choose Mit.
        /// </summary>
        public string U8BodyPathologischesKoerpergewicht
        {
            get { return _U8BodyPathologischesKoerpergewicht; }
            set
            {
                _U8BodyPathologischesKoerpergewicht = value;
                NotifyChanged("U8BodyPathologischesKoerpergewicht");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAuffaelligeBlaesse;
        /// <summary>
        /// Plain yes/no finding with default false; true makes an active check choose Mit. Most
        /// bool findings below use the same three steps: store, NotifyChanged,
        /// CheckU8BOForDefaults.
        /// </summary>
        public bool U8BodyAuffaelligeBlaesse
        {
            get { return _U8BodyAuffaelligeBlaesse; }
            set
            {
                _U8BodyAuffaelligeBlaesse = value;
                NotifyChanged("U8BodyAuffaelligeBlaesse");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyCyanose;
        /// <summary>
        /// Compared with GetU8BodyCyanoseDefault (false) in the check. SetU8BODefaults resets it
        /// through this setter, so the reset also reruns the check.
        /// </summary>
        public bool U8BodyCyanose
        {
            get { return _U8BodyCyanose; }
            set
            {
                _U8BodyCyanose = value;
                NotifyChanged("U8BodyCyanose");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyPigmentanomalie;
        /// <summary>
        /// The check reads this only if all earlier comparisons matched. The outcome is the same
        /// whatever the order, because any single difference leads to Mit.
        /// </summary>
        public bool U8BodyPigmentanomalie
        {
            get { return _U8BodyPigmentanomalie; }
            set
            {
                _U8BodyPigmentanomalie = value;
                NotifyChanged("U8BodyPigmentanomalie");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyHaematom;
        /// <summary>
        /// Same store, notify and check steps. Setting it to true while the check is active
        /// immediately makes U8UntersuchungsstatusMit true.
        /// </summary>
        public bool U8BodyHaematom
        {
            get { return _U8BodyHaematom; }
            set
            {
                _U8BodyHaematom = value;
                NotifyChanged("U8BodyHaematom");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyErnsteVerletzungsfolge;
        /// <summary>
        /// Default false; set back to false by SetU8BODefaults through
        /// SetU8BodyErnsteVerletzungsfolgeToDefault.
        /// </summary>
        public bool U8BodyErnsteVerletzungsfolge
        {
            get { return _U8BodyErnsteVerletzungsfolge; }
            set
            {
                _U8BodyErnsteVerletzungsfolge = value;
                NotifyChanged("U8BodyErnsteVerletzungsfolge");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyHautveraenderung;
        /// <summary>
        /// Default false. A true value here is enough to keep the status at Mit until it is cleared
        /// or another setter reruns the check after it was cleared.
        /// </summary>
        public bool U8BodyHautveraenderung
        {
            get { return _U8BodyHautveraenderung; }
            set
            {
                _U8BodyHautveraenderung = value;
                NotifyChanged("U8BodyHautveraenderung");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyStruma;
        /// <summary>
        /// Same pattern as the other bool findings. The check compares it right before the hernia
        /// parent flag.
        /// </summary>
        public bool U8BodyStruma
        {
            get { return _U8BodyStruma; }
            set
            {
                _U8BodyStruma = value;
                NotifyChanged("U8BodyStruma");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyPathAuskultationsbefund;
        /// <summary>
        /// Compared in the check after U8BodyPulsdifferenz. Its default comes from
        /// GetU8BodyPathAuskultationsbefundDefault, which returns false.
        /// </summary>
        public bool U8BodyPathAuskultationsbefund
        {
            get { return _U8BodyPathAuskultationsbefund; }
            set
            {
                _U8BodyPathAuskultationsbefund = value;
                NotifyChanged("U8BodyPathAuskultationsbefund");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyHernie;
        /// <summary>
        /// Parent flag of the side-specific hernia finding. Setting it to false clears
        /// U8BodyHernieRechts and then U8BodyHernieLinks, and each of those setters rebuilds
        /// U8BodyHernieRechtsLinks. Example with code "B": clearing right makes the left getter
        /// report true, giving "L"; clearing left then yields "U". Setting it to true leaves both
        /// sides as they are.
        /// </summary>
        public bool U8BodyHernie
        {
            get { return _U8BodyHernie; }
            set
            {
                _U8BodyHernie = value;
                // The backing field is already assigned, so the checks run from the side setters'
                // code assignment see the parent as false.
                if (!_U8BodyHernie)
                {
                    U8BodyHernieRechts = false;
                    U8BodyHernieLinks = false;
                }
                // Both side properties are announced on every change of the parent, whether or not
                // they were cleared.
                NotifyChanged("U8BodyHernie");
                NotifyChanged("U8BodyHernieRechts");
                NotifyChanged("U8BodyHernieLinks");
                // The code setter has already run the check once per cleared side. This last call
                // evaluates the final state with both parent and code settled.
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyLebervergroesserung;
        /// <summary>
        /// Default false; compared after U8BodyDyspnoezeichen in the check.
        /// </summary>
        public bool U8BodyLebervergroesserung
        {
            get { return _U8BodyLebervergroesserung; }
            set
            {
                _U8BodyLebervergroesserung = value;
                NotifyChanged("U8BodyLebervergroesserung");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyMilzvergroesserung;
        /// <summary>
        /// Same three steps as the other bool findings; its default from
        /// GetU8BodyMilzvergroesserungDefault is false.
        /// </summary>
        public bool U8BodyMilzvergroesserung
        {
            get { return _U8BodyMilzvergroesserung; }
            set
            {
                _U8BodyMilzvergroesserung = value;
                NotifyChanged("U8BodyMilzvergroesserung");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAndererPathBefund;
        /// <summary>
        /// Catch-all bool finding with default false; true makes an active check choose Mit.
        /// </summary>
        public bool U8BodyAndererPathBefund
        {
            get { return _U8BodyAndererPathBefund; }
            set
            {
                _U8BodyAndererPathBefund = value;
                NotifyChanged("U8BodyAndererPathBefund");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyHodenhochstand;
        /// <summary>
        /// Parent flag of the side-specific Hodenhochstand finding. Switching it off clears the
        /// right flag and then the left flag, and each clear rebuilds
        /// U8BodyHodenhochstandRechtsLinks, so the code ends at UNDEFINED. Switching it on leaves
        /// the sides and the code unchanged.
        /// </summary>
        public bool U8BodyHodenhochstand
        {
            get { return _U8BodyHodenhochstand; }
            set
            {
                _U8BodyHodenhochstand = value;
                // Only false triggers the clearing. A repeated assignment of false clears again
                // and recomputes the code, which stays UNDEFINED.
                if (!_U8BodyHodenhochstand)
                {
                    U8BodyHodenhochstandRechts = false;
                    U8BodyHodenhochstandLinks = false;
                }
                NotifyChanged("U8BodyHodenhochstand");
                NotifyChanged("U8BodyHodenhochstandRechts");
                NotifyChanged("U8BodyHodenhochstandLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyElternUnzufrieden;
        /// <summary>
        /// Yes/no question with a dependent comment. Turning it off empties the comment through its
        /// setter, which also runs the check. Turning it on keeps any existing comment. The comment
        /// is announced either way.
        /// </summary>
        public bool U8BodyElternUnzufrieden
        {
            get { return _U8BodyElternUnzufrieden; }
            set
            {
                _U8BodyElternUnzufrieden = value;
                // string.Empty is assigned rather than null; the check treats both as default.
                if (!_U8BodyElternUnzufrieden)
                {
                    U8BodyKommentarZuElternUnzufrieden = string.Empty;
                }
                NotifyChanged("U8BodyElternUnzufrieden");
                NotifyChanged("U8BodyKommentarZuElternUnzufrieden");
                CheckU8BOForDefaults();
            }
        }

        private string _U8BodyKommentarZuElternUnzufrieden;
        /// <summary>
        /// Free text without a Get...Default method. CheckU8BOForDefaults counts null and the empty
        /// string as default and any other text, even a single space, as a difference.
        /// </summary>
        public string U8BodyKommentarZuElternUnzufrieden
        {
            get { return _U8BodyKommentarZuElternUnzufrieden; }
            set
            {
                _U8BodyKommentarZuElternUnzufrieden = value;
                NotifyChanged("U8BodyKommentarZuElternUnzufrieden");
                CheckU8BOForDefaults();
            }
        }

        private short? _U8BodyKoerperlaengeCm;
        /// <summary>
        /// Measured value; null is allowed and there is no range check. It does not call
        /// CheckU8BOForDefaults, so changing it never changes the status.
        /// </summary>
        public short? U8BodyKoerperlaengeCm
        {
            get { return _U8BodyKoerperlaengeCm; }
            set
            {
                _U8BodyKoerperlaengeCm = value;
                NotifyChanged("U8BodyKoerperlaengeCm");
            }
        }

        private double? _U8BodyKoerpergewichtG;
        /// <summary>
        /// Nullable double with no validation. Like the other measured values, it is neither
        /// compared in the check nor reset by SetU8BODefaults.
        /// </summary>
        public double? U8BodyKoerpergewichtG
        {
            get { return _U8BodyKoerpergewichtG; }
            set
            {
                _U8BodyKoerpergewichtG = value;
                NotifyChanged("U8BodyKoerpergewichtG");
            }
        }

        private short? _U8BodyKopfumfangCm;
        /// <summary>
        /// Nullable measured value outside the default comparison. The check reads only the
        /// U8BodyAbnormalerKopfumfang flag, never this number.
        /// </summary>
        public short? U8BodyKopfumfangCm
        {
            get { return _U8BodyKopfumfangCm; }
            set
            {
                _U8BodyKopfumfangCm = value;
                NotifyChanged("U8BodyKopfumfangCm");
            }
        }

        private bool _U8BodyGesamteindruck;
        /// <summary>
        /// Not part of the default comparison; its setter only notifies.
        /// </summary>
        public bool U8BodyGesamteindruck
        {
            get { return _U8BodyGesamteindruck; }
            set
            {
                _U8BodyGesamteindruck = value;
                NotifyChanged("U8BodyGesamteindruck");
            }
        }

        private string _U8BodyGesicherteDiagnose1;
        /// <summary>
        /// Diagnosis code slot 1 of 4. Only the exact empty string clears
        /// U8BodyGesicherteDiagnoseText1. Assigning null leaves the text as it was, because
        /// string.Empty.Equals(null) is false.
        /// </summary>
        public string U8BodyGesicherteDiagnose1
        {
            get { return _U8BodyGesicherteDiagnose1; }
            set
            {
                _U8BodyGesicherteDiagnose1 = value;
                // The clearing goes through the text property's setter, so the text is announced
                // from there as well as by the notification below.
                if (string.Empty.Equals(_U8BodyGesicherteDiagnose1))
                {
                    U8BodyGesicherteDiagnoseText1 = string.Empty;
                }
                NotifyChanged("U8BodyGesicherteDiagnose1");
                NotifyChanged("U8BodyGesicherteDiagnoseText1");
            }
        }

        private string _U8BodyGesicherteDiagnose2;
        /// <summary>
        /// Same rule as slot 1: an empty code clears U8BodyGesicherteDiagnoseText2, while null or
        /// any other code keeps the text.
        /// </summary>
        public string U8BodyGesicherteDiagnose2
        {
            get { return _U8BodyGesicherteDiagnose2; }
            set
            {
                _U8BodyGesicherteDiagnose2 = value;
                if (string.Empty.Equals(_U8BodyGesicherteDiagnose2))
                {
                    U8BodyGesicherteDiagnoseText2 = string.Empty;
                }
                NotifyChanged("U8BodyGesicherteDiagnose2");
                NotifyChanged("U8BodyGesicherteDiagnoseText2");
            }
        }

        private string _U8BodyGesicherteDiagnose3;
        /// <summary>
        /// Slot 3. Codes and texts are not part of CheckU8BOForDefaults, so none of these setters
        /// affects the status.
        /// </summary>
        public string U8BodyGesicherteDiagnose3
        {
            get { return _U8BodyGesicherteDiagnose3; }
            set
            {
                _U8BodyGesicherteDiagnose3 = value;
                if (string.Empty.Equals(_U8BodyGesicherteDiagnose3))
                {
                    U8BodyGesicherteDiagnoseText3 = string.Empty;
                }
                NotifyChanged("U8BodyGesicherteDiagnose3");
                NotifyChanged("U8BodyGesicherteDiagnoseText3");
            }
        }

        private string _U8BodyGesicherteDiagnose4;
        /// <summary>
        /// Slot 4. The text is announced on every change of the code, even when it was not cleared.
        /// </summary>
        public string U8BodyGesicherteDiagnose4
        {
            get { return _U8BodyGesicherteDiagnose4; }
            set
            {
                _U8BodyGesicherteDiagnose4 = value;
                if (string.Empty.Equals(_U8BodyGesicherteDiagnose4))
                {
                    U8BodyGesicherteDiagnoseText4 = string.Empty;
                }
                NotifyChanged("U8BodyGesicherteDiagnose4");
                NotifyChanged("U8BodyGesicherteDiagnoseText4");
            }
        }

        private string _U8BodyVerdachtsdiagnose1;
        /// <summary>
        /// Suspected-diagnosis code slot 1. Emptying it clears two dependent texts:
        /// U8BodyVerdachtsdiagnoseText1 and U8BodyAbzuklaerendeVerdachtsdiagnoseText1. Assigning
        /// null leaves both.
        /// </summary>
        public string U8BodyVerdachtsdiagnose1
        {
            get { return _U8BodyVerdachtsdiagnose1; }
            set
            {
                _U8BodyVerdachtsdiagnose1 = value;
                // Both texts are cleared before the three notifications are sent, so listeners
                // read the final values.
                if (string.Empty.Equals(_U8BodyVerdachtsdiagnose1))
                {
                    U8BodyVerdachtsdiagnoseText1 = string.Empty;
                    U8BodyAbzuklaerendeVerdachtsdiagnoseText1 = string.Empty;
                }
                NotifyChanged("U8BodyVerdachtsdiagnose1");
                NotifyChanged("U8BodyVerdachtsdiagnoseText1");
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText1");
            }
        }

        private string _U8BodyVerdachtsdiagnose2;
        /// <summary>
        /// Slot 2; the same empty-string rule clears its two texts.
        /// </summary>
        public string U8BodyVerdachtsdiagnose2
        {
            get { return _U8BodyVerdachtsdiagnose2; }
            set
            {
                _U8BodyVerdachtsdiagnose2 = value;
                if (string.Empty.Equals(_U8BodyVerdachtsdiagnose2))
                {
                    U8BodyVerdachtsdiagnoseText2 = string.Empty;
                    U8BodyAbzuklaerendeVerdachtsdiagnoseText2 = string.Empty;
                }
                NotifyChanged("U8BodyVerdachtsdiagnose2");
                NotifyChanged("U8BodyVerdachtsdiagnoseText2");
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }

        private string _U8BodyVerdachtsdiagnose3;
        /// <summary>
        /// Slot 3; not compared by the status check and not reset by SetU8BODefaults.
        /// </summary>
        public string U8BodyVerdachtsdiagnose3
        {
            get { return _U8BodyVerdachtsdiagnose3; }
            set
            {
                _U8BodyVerdachtsdiagnose3 = value;
                if (string.Empty.Equals(_U8BodyVerdachtsdiagnose3))
                {
                    U8BodyVerdachtsdiagnoseText3 = string.Empty;
                    U8BodyAbzuklaerendeVerdachtsdiagnoseText3 = string.Empty;
                }
                NotifyChanged("U8BodyVerdachtsdiagnose3");
                NotifyChanged("U8BodyVerdachtsdiagnoseText3");
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        private string _U8BodyVerdachtsdiagnose4;
        /// <summary>
        /// Slot 4; the last of the suspected-diagnosis codes with the same clearing rule.
        /// </summary>
        public string U8BodyVerdachtsdiagnose4
        {
            get { return _U8BodyVerdachtsdiagnose4; }
            set
            {
                _U8BodyVerdachtsdiagnose4 = value;
                if (string.Empty.Equals(_U8BodyVerdachtsdiagnose4))
                {
                    U8BodyVerdachtsdiagnoseText4 = string.Empty;
                    U8BodyAbzuklaerendeVerdachtsdiagnoseText4 = string.Empty;
                }
                NotifyChanged("U8BodyVerdachtsdiagnose4");
                NotifyChanged("U8BodyVerdachtsdiagnoseText4");
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        private string _U8BodyAbzuklaerendeVerdachtsdiagnoseText1;
        /// <summary>
        /// Can be written directly, or emptied by U8BodyVerdachtsdiagnose1 when that code becomes
        /// empty. It takes no part in the default check.
        /// </summary>
        public string U8BodyAbzuklaerendeVerdachtsdiagnoseText1
        {
            get { return _U8BodyAbzuklaerendeVerdachtsdiagnoseText1; }
            set
            {
                _U8BodyAbzuklaerendeVerdachtsdiagnoseText1 = value;
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText1");
            }
        }

        private string _U8BodyAbzuklaerendeVerdachtsdiagnoseText2;
        /// <summary>
        /// Partner text of U8BodyVerdachtsdiagnose2; only that code's setter clears it.
        /// </summary>
        public string U8BodyAbzuklaerendeVerdachtsdiagnoseText2
        {
            get { return _U8BodyAbzuklaerendeVerdachtsdiagnoseText2; }
            set
            {
                _U8BodyAbzuklaerendeVerdachtsdiagnoseText2 = value;
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }

        private string _U8BodyAbzuklaerendeVerdachtsdiagnoseText3;
        /// <summary>
        /// Partner text of U8BodyVerdachtsdiagnose3, with the same clearing rule.
        /// </summary>
        public string U8BodyAbzuklaerendeVerdachtsdiagnoseText3
        {
            get { return _U8BodyAbzuklaerendeVerdachtsdiagnoseText3; }
            set
            {
                _U8BodyAbzuklaerendeVerdachtsdiagnoseText3 = value;
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        private string _U8BodyAbzuklaerendeVerdachtsdiagnoseText4;
        /// <summary>
        /// Partner text of U8BodyVerdachtsdiagnose4, with the same clearing rule.
        /// </summary>
        public string U8BodyAbzuklaerendeVerdachtsdiagnoseText4
        {
            get { return _U8BodyAbzuklaerendeVerdachtsdiagnoseText4; }
            set
            {
                _U8BodyAbzuklaerendeVerdachtsdiagnoseText4 = value;
                NotifyChanged("U8BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        private bool _U8BodyAufklaerungUeberImpfungenErfolgt;
        /// <summary>
        /// Yes/no field outside the default comparison; its setter only notifies.
        /// </summary>
        public bool U8BodyAufklaerungUeberImpfungenErfolgt
        {
            get { return _U8BodyAufklaerungUeberImpfungenErfolgt; }
            set
            {
                _U8BodyAufklaerungUeberImpfungenErfolgt = value;
                NotifyChanged("U8BodyAufklaerungUeberImpfungenErfolgt");
            }
        }

        private bool _U8BodyImpfungenErfolgt;
        /// <summary>
        /// Also outside the comparison and not reset by SetU8BODefaults.
        /// </summary>
        public bool U8BodyImpfungenErfolgt
        {
            get { return _U8BodyImpfungenErfolgt; }
            set
            {
                _U8BodyImpfungenErfolgt = value;
                NotifyChanged("U8BodyImpfungenErfolgt");
            }
        }

        private DateTime _U8BodyNaechsterImpftermin;
        /// <summary>
        /// Non-nullable DateTime. Until it is assigned, it holds DateTime.MinValue, which the rule
        /// in CreateRules accepts. Any other value passes that rule only if it lies after today.
        /// </summary>
        public DateTime U8BodyNaechsterImpftermin
        {
            get { return _U8BodyNaechsterImpftermin; }
            set
            {
                _U8BodyNaechsterImpftermin = value;
                NotifyChanged("U8BodyNaechsterImpftermin");
            }
        }

        private string _U8BodyBemerkungen;
        /// <summary>
        /// Free remarks; not compared by the check and not reset by SetU8BODefaults.
        /// </summary>
        public string U8BodyBemerkungen
        {
            get { return _U8BodyBemerkungen; }
            set
            {
                _U8BodyBemerkungen = value;
                NotifyChanged("U8BodyBemerkungen");
            }
        }

        private bool _U8BodyKrampfanfaelle;
        /// <summary>
        /// The first finding reset in SetU8BODefaults. While IsCheckActive is true, each reset call
        /// there reruns the full check.
        /// </summary>
        public bool U8BodyKrampfanfaelle
        {
            get { return _U8BodyKrampfanfaelle; }
            set
            {
                _U8BodyKrampfanfaelle = value;
                NotifyChanged("U8BodyKrampfanfaelle");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyMiktionsstoerungen;
        /// <summary>
        /// Default false; compared right after U8BodyKrampfanfaelle in the check.
        /// </summary>
        public bool U8BodyMiktionsstoerungen
        {
            get { return _U8BodyMiktionsstoerungen; }
            set
            {
                _U8BodyMiktionsstoerungen = value;
                NotifyChanged("U8BodyMiktionsstoerungen");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyGehaeufteInfektionen;
        /// <summary>
        /// Same store, notify and check steps as the other bool findings.
        /// </summary>
        public bool U8BodyGehaeufteInfektionen
        {
            get { return _U8BodyGehaeufteInfektionen; }
            set
            {
                _U8BodyGehaeufteInfektionen = value;
                NotifyChanged("U8BodyGehaeufteInfektionen");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAltersgemaesseSpracheFehlt;
        /// <summary>
        /// Default false; true makes an active check choose Mit.
        /// </summary>
        public bool U8BodyAltersgemaesseSpracheFehlt
        {
            get { return _U8BodyAltersgemaesseSpracheFehlt; }
            set
            {
                _U8BodyAltersgemaesseSpracheFehlt = value;
                NotifyChanged("U8BodyAltersgemaesseSpracheFehlt");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAussprachestoerungen;
        /// <summary>
        /// Bool finding reset through SetU8BodyAussprachestoerungenToDefault.
        /// </summary>
        public bool U8BodyAussprachestoerungen
        {
            get { return _U8BodyAussprachestoerungen; }
            set
            {
                _U8BodyAussprachestoerungen = value;
                NotifyChanged("U8BodyAussprachestoerungen");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyVerhaltensauffaelligkeiten;
        /// <summary>
        /// Same pattern; compared after U8BodyAussprachestoerungen.
        /// </summary>
        public bool U8BodyVerhaltensauffaelligkeiten
        {
            get { return _U8BodyVerhaltensauffaelligkeiten; }
            set
            {
                _U8BodyVerhaltensauffaelligkeiten = value;
                NotifyChanged("U8BodyVerhaltensauffaelligkeiten");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyUngeschicklichkeit;
        /// <summary>
        /// Default false; part of the status comparison.
        /// </summary>
        public bool U8BodyUngeschicklichkeit
        {
            get { return _U8BodyUngeschicklichkeit; }
            set
            {
                _U8BodyUngeschicklichkeit = value;
                NotifyChanged("U8BodyUngeschicklichkeit");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyDisproportion;
        /// <summary>
        /// Default false; reset in SetU8BODefaults right before the skin and colour findings.
        /// </summary>
        public bool U8BodyDisproportion
        {
            get { return _U8BodyDisproportion; }
            set
            {
                _U8BodyDisproportion = value;
                NotifyChanged("U8BodyDisproportion");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyHerzgeraeusch;
        /// <summary>
        /// Heart findings follow the same three steps; each has a Get...Default returning false.
        /// </summary>
        public bool U8BodyHerzgeraeusch
        {
            get { return _U8BodyHerzgeraeusch; }
            set
            {
                _U8BodyHerzgeraeusch = value;
                NotifyChanged("U8BodyHerzgeraeusch");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyRhythmusstoerungen;
        /// <summary>
        /// Default false; compared after U8BodyHerzgeraeusch.
        /// </summary>
        public bool U8BodyRhythmusstoerungen
        {
            get { return _U8BodyRhythmusstoerungen; }
            set
            {
                _U8BodyRhythmusstoerungen = value;
                NotifyChanged("U8BodyRhythmusstoerungen");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyHerzspitzenstoss;
        /// <summary>
        /// Default false; true makes an active check choose Mit.
        /// </summary>
        public bool U8BodyHerzspitzenstoss
        {
            get { return _U8BodyHerzspitzenstoss; }
            set
            {
                _U8BodyHerzspitzenstoss = value;
                NotifyChanged("U8BodyHerzspitzenstoss");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyPulsdifferenz;
        /// <summary>
        /// Same pattern; compared before U8BodyPathAuskultationsbefund.
        /// </summary>
        public bool U8BodyPulsdifferenz
        {
            get { return _U8BodyPulsdifferenz; }
            set
            {
                _U8BodyPulsdifferenz = value;
                NotifyChanged("U8BodyPulsdifferenz");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyDyspnoezeichen;
        /// <summary>
        /// Default false; reset through SetU8BodyDyspnoezeichenToDefault.
        /// </summary>
        public bool U8BodyDyspnoezeichen
        {
            get { return _U8BodyDyspnoezeichen; }
            set
            {
                _U8BodyDyspnoezeichen = value;
                NotifyChanged("U8BodyDyspnoezeichen");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyPhimose;
        /// <summary>
        /// Bool finding with default false; compared after U8BodyDisproportion.
        /// </summary>
        public bool U8BodyPhimose
        {
            get { return _U8BodyPhimose; }
            set
            {
                _U8BodyPhimose = value;
                NotifyChanged("U8BodyPhimose");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAndereAnomalie;
        /// <summary>
        /// Catch-all anomaly flag with the same three steps.
        /// </summary>
        public bool U8BodyAndereAnomalie
        {
            get { return _U8BodyAndereAnomalie; }
            set
            {
                _U8BodyAndereAnomalie = value;
                NotifyChanged("U8BodyAndereAnomalie");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAuffaelligerHarnbefund;
        /// <summary>
        /// Default false; part of the status comparison.
        /// </summary>
        public bool U8BodyAuffaelligerHarnbefund
        {
            get { return _U8BodyAuffaelligerHarnbefund; }
            set
            {
                _U8BodyAuffaelligerHarnbefund = value;
                NotifyChanged("U8BodyAuffaelligerHarnbefund");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAbnormalerKopfumfang;
        /// <summary>
        /// Flag only. The measured value U8BodyKopfumfangCm is not used to derive it.
        /// </summary>
        public bool U8BodyAbnormalerKopfumfang
        {
            get { return _U8BodyAbnormalerKopfumfang; }
            set
            {
                _U8BodyAbnormalerKopfumfang = value;
                NotifyChanged("U8BodyAbnormalerKopfumfang");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyFehlbildungOderFehlhaltung;
        /// <summary>
        /// Default false; same three steps.
        /// </summary>
        public bool U8BodyFehlbildungOderFehlhaltung
        {
            get { return _U8BodyFehlbildungOderFehlhaltung; }
            set
            {
                _U8BodyFehlbildungOderFehlhaltung = value;
                NotifyChanged("U8BodyFehlbildungOderFehlhaltung");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyXBeineOderOBeine;
        /// <summary>
        /// Default false; compared after U8BodyFehlbildungOderFehlhaltung.
        /// </summary>
        public bool U8BodyXBeineOderOBeine
        {
            get { return _U8BodyXBeineOderOBeine; }
            set
            {
                _U8BodyXBeineOderOBeine = value;
                NotifyChanged("U8BodyXBeineOderOBeine");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyAuffaelligeKopfhaltung;
        /// <summary>
        /// Same pattern as the neighbouring posture findings.
        /// </summary>
        public bool U8BodyAuffaelligeKopfhaltung
        {
            get { return _U8BodyAuffaelligeKopfhaltung; }
            set
            {
                _U8BodyAuffaelligeKopfhaltung = value;
                NotifyChanged("U8BodyAuffaelligeKopfhaltung");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyKaries;
        /// <summary>
        /// Default false; reset through SetU8BodyKariesToDefault.
        /// </summary>
        public bool U8BodyKaries
        {
            get { return _U8BodyKaries; }
            set
            {
                _U8BodyKaries = value;
                NotifyChanged("U8BodyKaries");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyKieferUndOderZahlstellungsanomalie;
        /// <summary>
        /// Default false; true makes an active check choose Mit.
        /// </summary>
        public bool U8BodyKieferUndOderZahlstellungsanomalie
        {
            get { return _U8BodyKieferUndOderZahlstellungsanomalie; }
            set
            {
                _U8BodyKieferUndOderZahlstellungsanomalie = value;
                NotifyChanged("U8BodyKieferUndOderZahlstellungsanomalie");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyBehinderteNasenatmung;
        /// <summary>
        /// Same three steps; compared after the jaw and tooth finding.
        /// </summary>
        public bool U8BodyBehinderteNasenatmung
        {
            get { return _U8BodyBehinderteNasenatmung; }
            set
            {
                _U8BodyBehinderteNasenatmung = value;
                NotifyChanged("U8BodyBehinderteNasenatmung");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyGangasymmetrie;
        /// <summary>
        /// Default false; part of the motor findings compared near the end of the check.
        /// </summary>
        public bool U8BodyGangasymmetrie
        {
            get { return _U8BodyGangasymmetrie; }
            set
            {
                _U8BodyGangasymmetrie = value;
                NotifyChanged("U8BodyGangasymmetrie");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyUnsicheresGleichgewicht;
        /// <summary>
        /// Same pattern; compared after U8BodyGangasymmetrie.
        /// </summary>
        public bool U8BodyUnsicheresGleichgewicht
        {
            get { return _U8BodyUnsicheresGleichgewicht; }
            set
            {
                _U8BodyUnsicheresGleichgewicht = value;
                NotifyChanged("U8BodyUnsicheresGleichgewicht");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyKonstanteAsymmetrie;
        /// <summary>
        /// Default false; reset in SetU8BODefaults after U8BodyUnsicheresGleichgewicht.
        /// </summary>
        public bool U8BodyKonstanteAsymmetrie
        {
            get { return _U8BodyKonstanteAsymmetrie; }
            set
            {
                _U8BodyKonstanteAsymmetrie = value;
                NotifyChanged("U8BodyKonstanteAsymmetrie");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyMuskelschwaeche;
        /// <summary>
        /// Default false; same three steps.
        /// </summary>
        public bool U8BodyMuskelschwaeche
        {
            get { return _U8BodyMuskelschwaeche; }
            set
            {
                _U8BodyMuskelschwaeche = value;
                NotifyChanged("U8BodyMuskelschwaeche");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyFluoridprophylNichtFortgefuehrt;
        /// <summary>
        /// Default false; the last plain bool before the question/comment pairs in the check.
        /// </summary>
        public bool U8BodyFluoridprophylNichtFortgefuehrt
        {
            get { return _U8BodyFluoridprophylNichtFortgefuehrt; }
            set
            {
                _U8BodyFluoridprophylNichtFortgefuehrt = value;
                NotifyChanged("U8BodyFluoridprophylNichtFortgefuehrt");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyFrueherkennungsuntersuchung;
        /// <summary>
        /// Yes/no question with a dependent comment, handled like U8BodyElternUnzufrieden. False
        /// empties U8BodyKommentarZuFrueherkennung through its setter; true keeps the comment.
        /// </summary>
        public bool U8BodyFrueherkennungsuntersuchung
        {
            get { return _U8BodyFrueherkennungsuntersuchung; }
            set
            {
                _U8BodyFrueherkennungsuntersuchung = value;
                // Clearing goes through the property, so the comment setter runs its own check
                // before this setter's final check.
                if (!_U8BodyFrueherkennungsuntersuchung)
                {
                    U8BodyKommentarZuFrueherkennung = string.Empty;
                }
                NotifyChanged("U8BodyFrueherkennungsuntersuchung");
                NotifyChanged("U8BodyKommentarZuFrueherkennung");
                CheckU8BOForDefaults();
            }
        }

        private string _U8BodyKommentarZuFrueherkennung;
        /// <summary>
        /// Free text. The check counts null and empty as default and any other text as a
        /// difference.
        /// </summary>
        public string U8BodyKommentarZuFrueherkennung
        {
            get { return _U8BodyKommentarZuFrueherkennung; }
            set
            {
                _U8BodyKommentarZuFrueherkennung = value;
                NotifyChanged("U8BodyKommentarZuFrueherkennung");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodySchielen;
        /// <summary>
        /// Parent flag of the side-specific Schielen finding. False clears the right flag and then
        /// the left flag, and each clear rebuilds U8BodySchielenRechtsLinks. True leaves the sides
        /// alone.
        /// </summary>
        public bool U8BodySchielen
        {
            get { return _U8BodySchielen; }
            set
            {
                _U8BodySchielen = value;
                // The left clear runs after the right one has already rewritten the code, so its
                // recomputation reads the updated code.
                if (!_U8BodySchielen)
                {
                    U8BodySchielenRechts = false;
                    U8BodySchielenLinks = false;
                }
                NotifyChanged("U8BodySchielen");
                NotifyChanged("U8BodySchielenRechts");
                NotifyChanged("U8BodySchielenLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodySehschwaeche;
        /// <summary>
        /// Parent flag for Sehschwaeche with the same clear-on-false rule for both sides.
        /// </summary>
        public bool U8BodySehschwaeche
        {
            get { return _U8BodySehschwaeche; }
            set
            {
                _U8BodySehschwaeche = value;
                if (!_U8BodySehschwaeche)
                {
                    U8BodySehschwaecheRechts = false;
                    U8BodySehschwaecheLinks = false;
                }
                NotifyChanged("U8BodySehschwaeche");
                NotifyChanged("U8BodySehschwaecheRechts");
                NotifyChanged("U8BodySehschwaecheLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyBeeintraechtigesHoervermoegen;
        /// <summary>
        /// Parent flag for Hoervermoegen. Clearing it drives
        /// U8BodyBeeintraechtigesHoervermoegenRechtsLinks back to UNDEFINED through the two side
        /// setters.
        /// </summary>
        public bool U8BodyBeeintraechtigesHoervermoegen
        {
            get { return _U8BodyBeeintraechtigesHoervermoegen; }
            set
            {
                _U8BodyBeeintraechtigesHoervermoegen = value;
                if (!_U8BodyBeeintraechtigesHoervermoegen)
                {
                    U8BodyBeeintraechtigesHoervermoegenRechts = false;
                    U8BodyBeeintraechtigesHoervermoegenLinks = false;
                }
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegen");
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegenRechts");
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegenLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyEinbeinstandWenigerAls3Sek;
        /// <summary>
        /// Parent flag for Einbeinstand, with the same side clearing and final status check.
        /// </summary>
        public bool U8BodyEinbeinstandWenigerAls3Sek
        {
            get { return _U8BodyEinbeinstandWenigerAls3Sek; }
            set
            {
                _U8BodyEinbeinstandWenigerAls3Sek = value;
                if (!_U8BodyEinbeinstandWenigerAls3Sek)
                {
                    U8BodyEinbeinstandWenigerAls3SekRechts = false;
                    U8BodyEinbeinstandWenigerAls3SekLinks = false;
                }
                NotifyChanged("U8BodyEinbeinstandWenigerAls3Sek");
                NotifyChanged("U8BodyEinbeinstandWenigerAls3SekRechts");
                NotifyChanged("U8BodyEinbeinstandWenigerAls3SekLinks");
                CheckU8BOForDefaults();
            }
        }

        private string _U8BodyGesicherteDiagnoseText1;
        /// <summary>
        /// Text paired with code slot 1. It is written freely and cleared only when
        /// U8BodyGesicherteDiagnose1 becomes the empty string.
        /// </summary>
        public string U8BodyGesicherteDiagnoseText1
        {
            get { return _U8BodyGesicherteDiagnoseText1; }
            set
            {
                _U8BodyGesicherteDiagnoseText1 = value;
                NotifyChanged("U8BodyGesicherteDiagnoseText1");
            }
        }

        private string _U8BodyGesicherteDiagnoseText2;
        /// <summary>
        /// Partner text of code slot 2; no check and no default reset.
        /// </summary>
        public string U8BodyGesicherteDiagnoseText2
        {
            get { return _U8BodyGesicherteDiagnoseText2; }
            set
            {
                _U8BodyGesicherteDiagnoseText2 = value;
                NotifyChanged("U8BodyGesicherteDiagnoseText2");
            }
        }

        private string _U8BodyGesicherteDiagnoseText3;
        public string U8BodyGesicherteDiagnoseText3
        {
            get { return _U8BodyGesicherteDiagnoseText3; }
            set
            {
                _U8BodyGesicherteDiagnoseText3 = value;
                NotifyChanged("U8BodyGesicherteDiagnoseText3");
            }
        }

        private string _U8BodyGesicherteDiagnoseText4;
        public string U8BodyGesicherteDiagnoseText4
        {
            get { return _U8BodyGesicherteDiagnoseText4; }
            set
            {
                _U8BodyGesicherteDiagnoseText4 = value;
                NotifyChanged("U8BodyGesicherteDiagnoseText4");
            }
        }

        private string _U8BodyVerdachtsdiagnoseText1;
        /// <summary>
        /// Partner text of U8BodyVerdachtsdiagnose1; cleared together with the
        /// pending-clarification text.
        /// </summary>
        public string U8BodyVerdachtsdiagnoseText1
        {
            get { return _U8BodyVerdachtsdiagnoseText1; }
            set
            {
                _U8BodyVerdachtsdiagnoseText1 = value;
                NotifyChanged("U8BodyVerdachtsdiagnoseText1");
            }
        }

        private string _U8BodyVerdachtsdiagnoseText2;
        public string U8BodyVerdachtsdiagnoseText2
        {
            get { return _U8BodyVerdachtsdiagnoseText2; }
            set
            {
                _U8BodyVerdachtsdiagnoseText2 = value;
                NotifyChanged("U8BodyVerdachtsdiagnoseText2");
            }
        }

        private string _U8BodyVerdachtsdiagnoseText3;
        public string U8BodyVerdachtsdiagnoseText3
        {
            get { return _U8BodyVerdachtsdiagnoseText3; }
            set
            {
                _U8BodyVerdachtsdiagnoseText3 = value;
                NotifyChanged("U8BodyVerdachtsdiagnoseText3");
            }
        }

        private string _U8BodyVerdachtsdiagnoseText4;
        /// <summary>
        /// Partner text of suspected-diagnosis slot 4.
        /// </summary>
        public string U8BodyVerdachtsdiagnoseText4
        {
            get { return _U8BodyVerdachtsdiagnoseText4; }
            set
            {
                _U8BodyVerdachtsdiagnoseText4 = value;
                NotifyChanged("U8BodyVerdachtsdiagnoseText4");
            }
        }

        private bool _U8BodyHernieRechts;
        /// <summary>
        /// Right-side hernia flag kept in step with U8BodyHernieRechtsLinks. Only the code setter,
        /// reached through this setter, runs the status check.
        /// </summary>
        public bool U8BodyHernieRechts
        {
            get
            {
                // A code of "R" or "B" forces the backing field to true. Any other code leaves the
                // field as last stored, so this getter never turns it false; only the setter does.
                if (RIGHT == U8BodyHernieRechtsLinks || BOTH == U8BodyHernieRechtsLinks)
                {
                    _U8BodyHernieRechts = true;
                }
                return _U8BodyHernieRechts;
            }
            set
            {
                // The setter stores the new right value and rebuilds the code from it and the left
                // getter: both true gives BOTH, neither gives UNDEFINED, right only gives RIGHT,
                // and left only gives LEFT. Example: code "R", stored left false, set right false,
                // and the code becomes "U".
                _U8BodyHernieRechts = value;
                if (_U8BodyHernieRechts && U8BodyHernieLinks)
                {
                    U8BodyHernieRechtsLinks = BOTH;
                }
                else if (!_U8BodyHernieRechts && !U8BodyHernieLinks)
                {
                    U8BodyHernieRechtsLinks = UNDEFINED;
                }
                else if (_U8BodyHernieRechts && !U8BodyHernieLinks)
                {
                    U8BodyHernieRechtsLinks = RIGHT;
                }
                else
                {
                    U8BodyHernieRechtsLinks = LEFT;
                }
                // Assigning the code already notified it and ran the check; this second
                // notification of the code is sent again after the right flag's own notification.
                NotifyChanged("U8BodyHernieRechts");
                NotifyChanged("U8BodyHernieRechtsLinks");
            }
        }

        private bool _U8BodyHernieLinks;
        /// <summary>
        /// Mirror of U8BodyHernieRechts with the sides swapped. "L" or "B" forces the field true.
        /// The setter reads the right getter, which may latch its own field to true from the
        /// current code before the new code is chosen.
        /// </summary>
        public bool U8BodyHernieLinks
        {
            get
            {
                // Reads the code each time. A code of "R" or "U" returns the stored value
                // unchanged.
                if (LEFT == U8BodyHernieRechtsLinks ||  BOTH == U8BodyHernieRechtsLinks)
                {
                    _U8BodyHernieLinks = true;
                }
                return _U8BodyHernieLinks;
            }
            set
            {
                // Example: code "B", set left false. The right getter latches true, so the result
                // is RIGHT.
                _U8BodyHernieLinks = value;
                if (U8BodyHernieRechts && _U8BodyHernieLinks)
                {
                    U8BodyHernieRechtsLinks = BOTH;
                }
                else if (!U8BodyHernieRechts && !_U8BodyHernieLinks)
                {
                    U8BodyHernieRechtsLinks = UNDEFINED;
                }
                else if (!U8BodyHernieRechts && _U8BodyHernieLinks)
                {
                    U8BodyHernieRechtsLinks = LEFT;
                }
                else
                {
                    U8BodyHernieRechtsLinks = RIGHT;
                }
                NotifyChanged("U8BodyHernieLinks");
                NotifyChanged("U8BodyHernieRechtsLinks");
            }
        }

        private string _U8BodyHernieRechtsLinks;
        /// <summary>
        /// Single code for both sides: "L", "R", "B" or "U", with UNDEFINED as default. Assigning
        /// it directly does not clear the side flags' backing fields; their getters only latch to
        /// true when the code names their side.
        /// </summary>
        public string U8BodyHernieRechtsLinks
        {
            get { return _U8BodyHernieRechtsLinks; }
            set 
            { 
                _U8BodyHernieRechtsLinks = value;
                NotifyChanged("U8BodyHernieRechtsLinks");
                // Every side-setter change reaches the check through here, so the status follows
                // each side change while IsCheckActive is true.
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyHodenhochstandRechts;
        /// <summary>
        /// Right-side Hodenhochstand flag, built exactly like the hernia pair around
        /// U8BodyHodenhochstandRechtsLinks.
        /// </summary>
        public bool U8BodyHodenhochstandRechts
        {
            get
            {
                // "R" or "B" latches the field to true; "L", "U" or null return the stored value.
                if (RIGHT == U8BodyHodenhochstandRechtsLinks || BOTH == U8BodyHodenhochstandRechtsLinks)
                {
                    _U8BodyHodenhochstandRechts = true;
                }
                return _U8BodyHodenhochstandRechts;
            }
            set
            {
                // The code is rebuilt from this value and the left getter, using the same four-way
                // choice as the hernia pair.
                _U8BodyHodenhochstandRechts = value;
                if (_U8BodyHodenhochstandRechts && U8BodyHodenhochstandLinks)
                {
                    U8BodyHodenhochstandRechtsLinks = BOTH;
                }
                else if (!_U8BodyHodenhochstandRechts && !U8BodyHodenhochstandLinks)
                {
                    U8BodyHodenhochstandRechtsLinks = UNDEFINED;
                }
                else if (_U8BodyHodenhochstandRechts && !U8BodyHodenhochstandLinks)
                {
                    U8BodyHodenhochstandRechtsLinks = RIGHT;
                }
                else
                {
                    U8BodyHodenhochstandRechtsLinks = LEFT;
                }
                NotifyChanged("U8BodyHodenhochstandRechts");
                NotifyChanged("U8BodyHodenhochstandRechtsLinks");
            }
        }

        private bool _U8BodyHodenhochstandLinks;
        /// <summary>
        /// Left counterpart; its setter consults the right getter before choosing the code.
        /// </summary>
        public bool U8BodyHodenhochstandLinks
        {
            get
            {
                if (LEFT == U8BodyHodenhochstandRechtsLinks || BOTH == U8BodyHodenhochstandRechtsLinks)
                {
                    _U8BodyHodenhochstandLinks = true;
                }
                return _U8BodyHodenhochstandLinks;
            }
            set
            {
                // Example: code "U", stored right false, set left true, and the code becomes "L".
                _U8BodyHodenhochstandLinks = value;
                if (U8BodyHodenhochstandRechts && _U8BodyHodenhochstandLinks)
                {
                    U8BodyHodenhochstandRechtsLinks = BOTH;
                }
                else if (!U8BodyHodenhochstandRechts && !_U8BodyHodenhochstandLinks)
                {
                    U8BodyHodenhochstandRechtsLinks = UNDEFINED;
                }
                else if (!U8BodyHodenhochstandRechts && _U8BodyHodenhochstandLinks)
                {
                    U8BodyHodenhochstandRechtsLinks = LEFT;
                }
                else
                {
                    U8BodyHodenhochstandRechtsLinks = RIGHT;
                }
                NotifyChanged("U8BodyHodenhochstandLinks");
                NotifyChanged("U8BodyHodenhochstandRechtsLinks");
            }
        }

        private string _U8BodyHodenhochstandRechtsLinks;
        /// <summary>
        /// Code for both sides with default UNDEFINED; its setter runs CheckU8BOForDefaults.
        /// </summary>
        public string U8BodyHodenhochstandRechtsLinks
        {
            get { return _U8BodyHodenhochstandRechtsLinks; }
            set 
            { 
                _U8BodyHodenhochstandRechtsLinks = value;
                NotifyChanged("U8BodyHodenhochstandRechtsLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodySchielenRechts;
        /// <summary>
        /// Right-side Schielen flag tied to U8BodySchielenRechtsLinks.
        /// </summary>
        public bool U8BodySchielenRechts
        {
            get
            {
                if (RIGHT == U8BodySchielenRechtsLinks || BOTH == U8BodySchielenRechtsLinks)
                {
                    _U8BodySchielenRechts = true;
                }
                return _U8BodySchielenRechts;
            }
            set
            {
                // Both true gives "B", neither gives "U", right only gives "R", and the remaining
                // case gives "L".
                _U8BodySchielenRechts = value;
                if (_U8BodySchielenRechts && U8BodySchielenLinks)
                {
                    U8BodySchielenRechtsLinks = BOTH;
                }
                else if (!_U8BodySchielenRechts && !U8BodySchielenLinks)
                {
                    U8BodySchielenRechtsLinks = UNDEFINED;
                }
                else if (_U8BodySchielenRechts && !U8BodySchielenLinks)
                {
                    U8BodySchielenRechtsLinks = RIGHT;
                }
                else
                {
                    U8BodySchielenRechtsLinks = LEFT;
                }
                NotifyChanged("U8BodySchielenRechts");
                NotifyChanged("U8BodySchielenRechtsLinks");
            }
        }

        private bool _U8BodySchielenLinks;
        /// <summary>
        /// Left-side Schielen flag. It is the mirror of the right flag, including the latching
        /// getter.
        /// </summary>
        public bool U8BodySchielenLinks
        {
            get
            {
                if (LEFT == U8BodySchielenRechtsLinks || BOTH == U8BodySchielenRechtsLinks)
                {
                    _U8BodySchielenLinks = true;
                }
                return _U8BodySchielenLinks;
            }
            set
            {
                // Reads the right getter first, so the code can latch that field to true before
                // this choice is made.
                _U8BodySchielenLinks = value;
                if (U8BodySchielenRechts && _U8BodySchielenLinks)
                {
                    U8BodySchielenRechtsLinks = BOTH;
                }
                else if (!U8BodySchielenRechts && !_U8BodySchielenLinks)
                {
                    U8BodySchielenRechtsLinks = UNDEFINED;
                }
                else if (!U8BodySchielenRechts && _U8BodySchielenLinks)
                {
                    U8BodySchielenRechtsLinks = LEFT;
                }
                else
                {
                    U8BodySchielenRechtsLinks = RIGHT;
                }
                NotifyChanged("U8BodySchielenLinks");
                NotifyChanged("U8BodySchielenRechtsLinks");
            }
        }

        private string _U8BodySchielenRechtsLinks;
        /// <summary>
        /// Shared side code; compared with GetU8BodySchielenRechtsLinksDefault right after the
        /// parent flag in the check.
        /// </summary>
        public string U8BodySchielenRechtsLinks
        {
            get { return _U8BodySchielenRechtsLinks; }
            set 
            { 
                _U8BodySchielenRechtsLinks = value;
                NotifyChanged("U8BodySchielenRechtsLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodySehschwaecheRechts;
        /// <summary>
        /// Right-side Sehschwaeche flag tied to U8BodySehschwaecheRechtsLinks.
        /// </summary>
        public bool U8BodySehschwaecheRechts
        {
            get
            {
                if (RIGHT == U8BodySehschwaecheRechtsLinks || BOTH == U8BodySehschwaecheRechtsLinks)
                {
                    _U8BodySehschwaecheRechts = true;
                }
                return _U8BodySehschwaecheRechts;
            }
            set
            {
                // Example: stored left true, set right true, and the code becomes "B".
                _U8BodySehschwaecheRechts = value;
                if (_U8BodySehschwaecheRechts && U8BodySehschwaecheLinks)
                {
                    U8BodySehschwaecheRechtsLinks = BOTH;
                }
                else if (!_U8BodySehschwaecheRechts && !U8BodySehschwaecheLinks)
                {
                    U8BodySehschwaecheRechtsLinks = UNDEFINED;
                }
                else if (_U8BodySehschwaecheRechts && !U8BodySehschwaecheLinks)
                {
                    U8BodySehschwaecheRechtsLinks = RIGHT;
                }
                else       
                {
                    U8BodySehschwaecheRechtsLinks = LEFT;
                }
                NotifyChanged("U8BodySehschwaecheRechts");
                NotifyChanged("U8BodySehschwaecheRechtsLinks");
            }
        }

        private bool _U8BodySehschwaecheLinks;
        /// <summary>
        /// Left-side Sehschwaeche flag with the same latching getter and code rebuild.
        /// </summary>
        public bool U8BodySehschwaecheLinks
        {
            get
            {
                if (LEFT == U8BodySehschwaecheRechtsLinks || BOTH == U8BodySehschwaecheRechtsLinks)
                {
                    _U8BodySehschwaecheLinks = true;
                }
                return _U8BodySehschwaecheLinks;
            }
            set
            {
                _U8BodySehschwaecheLinks = value;
                if (U8BodySehschwaecheRechts && _U8BodySehschwaecheLinks)
                {
                    U8BodySehschwaecheRechtsLinks = BOTH;
                }
                else if (!U8BodySehschwaecheRechts && !_U8BodySehschwaecheLinks)
                {
                    U8BodySehschwaecheRechtsLinks = UNDEFINED;
                }
                else if (!U8BodySehschwaecheRechts && _U8BodySehschwaecheLinks)
                {
                    U8BodySehschwaecheRechtsLinks = LEFT;
                }
                else
                {
                    U8BodySehschwaecheRechtsLinks = RIGHT;
                }
                NotifyChanged("U8BodySehschwaecheLinks");
                NotifyChanged("U8BodySehschwaecheRechtsLinks");
            }
        }

        private string _U8BodySehschwaecheRechtsLinks;
        /// <summary>
        /// Side code for Sehschwaeche; default UNDEFINED; its setter runs the check.
        /// </summary>
        public string U8BodySehschwaecheRechtsLinks
        {
            get { return _U8BodySehschwaecheRechtsLinks; }
            set 
            { 
                _U8BodySehschwaecheRechtsLinks = value;
                NotifyChanged("U8BodySehschwaecheRechtsLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyBeeintraechtigesHoervermoegenRechts;
        /// <summary>
        /// Right-side Hoervermoegen flag tied to U8BodyBeeintraechtigesHoervermoegenRechtsLinks.
        /// </summary>
        public bool U8BodyBeeintraechtigesHoervermoegenRechts
        {
            get
            {
                if (RIGHT == U8BodyBeeintraechtigesHoervermoegenRechtsLinks || BOTH == U8BodyBeeintraechtigesHoervermoegenRechtsLinks)
                {
                    _U8BodyBeeintraechtigesHoervermoegenRechts = true;
                }
                return _U8BodyBeeintraechtigesHoervermoegenRechts;
            }
            set
            {
                // Same four-way rebuild of the shared code as the other right-side setters.
                _U8BodyBeeintraechtigesHoervermoegenRechts = value;
                if (_U8BodyBeeintraechtigesHoervermoegenRechts && U8BodyBeeintraechtigesHoervermoegenLinks)
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = BOTH;
                }
                else if (!_U8BodyBeeintraechtigesHoervermoegenRechts && !U8BodyBeeintraechtigesHoervermoegenLinks)
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = UNDEFINED;
                }
                else if (_U8BodyBeeintraechtigesHoervermoegenRechts && !U8BodyBeeintraechtigesHoervermoegenLinks)
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = RIGHT;
                }
                else       
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = LEFT;
                }
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegenRechts");
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegenRechtsLinks");
            }
        }

        private bool _U8BodyBeeintraechtigesHoervermoegenLinks;
        /// <summary>
        /// Left-side Hoervermoegen flag, the mirror of the right one.
        /// </summary>
        public bool U8BodyBeeintraechtigesHoervermoegenLinks
        {
            get
            {
                if (LEFT == U8BodyBeeintraechtigesHoervermoegenRechtsLinks ||  BOTH == U8BodyBeeintraechtigesHoervermoegenRechtsLinks)
                {
                    _U8BodyBeeintraechtigesHoervermoegenLinks = true;
                }
                return _U8BodyBeeintraechtigesHoervermoegenLinks;
            }
            set
            {
                _U8BodyBeeintraechtigesHoervermoegenLinks = value;
                if (U8BodyBeeintraechtigesHoervermoegenRechts && _U8BodyBeeintraechtigesHoervermoegenLinks)
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = BOTH;
                }
                else if (!U8BodyBeeintraechtigesHoervermoegenRechts && !_U8BodyBeeintraechtigesHoervermoegenLinks)
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = UNDEFINED;
                }
                else if (!U8BodyBeeintraechtigesHoervermoegenRechts && _U8BodyBeeintraechtigesHoervermoegenLinks)
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = LEFT;
                }
                else
                {
                    U8BodyBeeintraechtigesHoervermoegenRechtsLinks = RIGHT;
                }
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegenLinks");
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegenRechtsLinks");
            }
        }

        private string _U8BodyBeeintraechtigesHoervermoegenRechtsLinks;
        /// <summary>
        /// Side code for Hoervermoegen; default UNDEFINED.
        /// </summary>
        public string U8BodyBeeintraechtigesHoervermoegenRechtsLinks
        {
            get { return _U8BodyBeeintraechtigesHoervermoegenRechtsLinks; }
            set 
            { 
                _U8BodyBeeintraechtigesHoervermoegenRechtsLinks = value;
                NotifyChanged("U8BodyBeeintraechtigesHoervermoegenRechtsLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyEinbeinstandWenigerAls3SekRechts;
        /// <summary>
        /// Right-side Einbeinstand flag tied to U8BodyEinbeinstandWenigerAls3SekRechtsLinks.
        /// </summary>
        public bool U8BodyEinbeinstandWenigerAls3SekRechts
        {
            get
            {
                if (RIGHT == U8BodyEinbeinstandWenigerAls3SekRechtsLinks || BOTH == U8BodyEinbeinstandWenigerAls3SekRechtsLinks)
                {
                    _U8BodyEinbeinstandWenigerAls3SekRechts = true;
                }
                return _U8BodyEinbeinstandWenigerAls3SekRechts;
            }
            set
            {
                // Example: code "B", set right false. The left getter latches true, so the result
                // is LEFT.
                _U8BodyEinbeinstandWenigerAls3SekRechts = value;
                if (_U8BodyEinbeinstandWenigerAls3SekRechts && U8BodyEinbeinstandWenigerAls3SekLinks)
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = BOTH;
                }
                else if (!_U8BodyEinbeinstandWenigerAls3SekRechts && !U8BodyEinbeinstandWenigerAls3SekLinks)
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = UNDEFINED;
                }
                else if (_U8BodyEinbeinstandWenigerAls3SekRechts && !U8BodyEinbeinstandWenigerAls3SekLinks)
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = RIGHT;
                }
                else
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = LEFT;
                }
                NotifyChanged("U8BodyEinbeinstandWenigerAls3SekRechts");
                NotifyChanged("U8BodyEinbeinstandWenigerAls3SekRechtsLinks");
            }
        }

        private bool _U8BodyEinbeinstandWenigerAls3SekLinks;
        /// <summary>
        /// Left-side Einbeinstand flag; the last of the side pairs.
        /// </summary>
        public bool U8BodyEinbeinstandWenigerAls3SekLinks
        {
            get
            {
                if (LEFT == U8BodyEinbeinstandWenigerAls3SekRechtsLinks || BOTH == U8BodyEinbeinstandWenigerAls3SekRechtsLinks)
                {
                    _U8BodyEinbeinstandWenigerAls3SekLinks = true;
                }
                return _U8BodyEinbeinstandWenigerAls3SekLinks;
            }
            set
            {
                _U8BodyEinbeinstandWenigerAls3SekLinks = value;
                if (U8BodyEinbeinstandWenigerAls3SekRechts && _U8BodyEinbeinstandWenigerAls3SekLinks)
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = BOTH;
                }
                else if (!U8BodyEinbeinstandWenigerAls3SekRechts && !_U8BodyEinbeinstandWenigerAls3SekLinks)
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = UNDEFINED;
                }
                else if (!U8BodyEinbeinstandWenigerAls3SekRechts && _U8BodyEinbeinstandWenigerAls3SekLinks)
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = LEFT;
                }
                else
                {
                    U8BodyEinbeinstandWenigerAls3SekRechtsLinks = RIGHT;
                }
                NotifyChanged("U8BodyEinbeinstandWenigerAls3SekLinks");
                NotifyChanged("U8BodyEinbeinstandWenigerAls3SekRechtsLinks");
            }
        }

        private string _U8BodyEinbeinstandWenigerAls3SekRechtsLinks;
        /// <summary>
        /// Side code for Einbeinstand; it is the final comparison in CheckU8BOForDefaults before
        /// Ohne is chosen.
        /// </summary>
        public string U8BodyEinbeinstandWenigerAls3SekRechtsLinks
        {
            get { return _U8BodyEinbeinstandWenigerAls3SekRechtsLinks; }
            set 
            { 
                _U8BodyEinbeinstandWenigerAls3SekRechtsLinks = value;
                NotifyChanged("U8BodyEinbeinstandWenigerAls3SekRechtsLinks");
                CheckU8BOForDefaults();
            }
        }

        private bool _U8BodyUntergewicht;
        /// <summary>
        /// Underweight flag derived from U8BodyPathologischesKoerpergewicht rather than stored
        /// independently.
        /// </summary>
        public bool U8BodyUntergewicht
        {
            get 
            {
                // Recomputed on every read: true only when the weight code equals UNTERGEWICHT.
                // Any other code, including null, gives false.
                if (UNTERGEWICHT == U8BodyPathologischesKoerpergewicht) 
                {
                    _U8BodyUntergewicht = true; 
                }
                else
                {
                    _U8BodyUntergewicht = false;
                }
                return _U8BodyUntergewicht;
            }
            set 
            { 
                // True writes UNTERGEWICHT, replacing an overweight code, so U8BodyUebergewicht
                // then reads false. False writes NORMGEWICHT only if U8BodyUebergewicht is also
                // false. Example: code OVRWGT, set this false, and the code stays OVRWGT.
                _U8BodyUntergewicht = value;
                if (_U8BodyUntergewicht)
                {
                    U8BodyPathologischesKoerpergewicht = UNTERGEWICHT;
                }
                else if (!_U8BodyUntergewicht && !U8BodyUebergewicht)
                {
                    U8BodyPathologischesKoerpergewicht = NORMGEWICHT;
                }
                NotifyChanged("U8BodyUntergewicht");
                NotifyChanged("U8BodyPathologischesKoerpergewicht");
            }
        }

        private bool _U8BodyUebergewicht;
        /// <summary>
        /// Overweight flag, the mirror of U8BodyUntergewicht on the same code.
        /// </summary>
        public bool U8BodyUebergewicht
        {
            get 
            {
                // True only for the code UEBERGEWICHT; the field is rewritten on each read.
                if (UEBERGEWICHT == U8BodyPathologischesKoerpergewicht)
                {
                    _U8BodyUebergewicht = true; 
                }
                else
                {
                    _U8BodyUebergewicht = false;
                }
                return _U8BodyUebergewicht;
            }
            set 
            { 
                // Writing the weight code goes through its setter, which runs
                // CheckU8BOForDefaults; this setter has no check call of its own.
                _U8BodyUebergewicht = value;
                if (_U8BodyUebergewicht)
                {
                    U8BodyPathologischesKoerpergewicht = UEBERGEWICHT;
                }
                else if (!U8BodyUntergewicht && !_U8BodyUebergewicht)
                {
                    U8BodyPathologischesKoerpergewicht = NORMGEWICHT;
                }
                NotifyChanged("U8BodyUebergewicht");
                NotifyChanged("U8BodyPathologischesKoerpergewicht");
            }
        }

        private bool _U8BodyMinderwuchs;
        /// <summary>
        /// Short-stature flag derived from U8BodyPathologischeKoerpergroesse.
        /// </summary>
        public bool U8BodyMinderwuchs
        {
            get 
            {
                // Recomputed on every read: true only for the code MINDERWUCHS.
                if (MINDERWUCHS == U8BodyPathologischeKoerpergroesse)
                {
                    _U8BodyMinderwuchs = true; 
                }
                else
                {
                    _U8BodyMinderwuchs = false;
                }
                return _U8BodyMinderwuchs;
            }
            set
            { 
                // Unlike the weight flags, false always writes NORMWUCHS, replacing whatever
                // height code was set before.
                _U8BodyMinderwuchs = value;
                if (_U8BodyMinderwuchs)
                {
                    U8BodyPathologischeKoerpergroesse = MINDERWUCHS;
                }
                else
                {
                    U8BodyPathologischeKoerpergroesse = NORMWUCHS;
                }
                NotifyChanged("U8BodyMinderwuchs");
                NotifyChanged("U8BodyPathologischeKoerpergroesse");
            }   
        }

        /// <summary>
        /// ist dieser Wert zugewiesen, wird geprüft, ob der BO einen Default-Wert enthält
        /// </summary>
        private bool _IsCheckActive = false;
        /// <summary>
        /// Gate for CheckU8BOForDefaults. While it is false, which is its initial value, setters
        /// change findings without touching the status flags. Setting it to true runs no check by
        /// itself; the status updates on the next setter that calls the check or on an explicit
        /// call.
        /// </summary>
        public bool IsCheckActive
        {
            get { return _IsCheckActive; }
            set { _IsCheckActive = value; }
        }

        #endregion

        // Konstanten
        private const string LEFT = "L";
        /// <summary>
        /// Side codes stored in the ...RechtsLinks properties. Side getters compare them with ==,
        /// which compares string values.
        /// </summary>
        private const string RIGHT = "R";
        private const string BOTH = "B";
        private const string UNDEFINED = "U";
        /// <summary>
        /// Weight codes written by U8BodyUntergewicht and U8BodyUebergewicht; NORMGEWICHT is the
        /// default.
        /// </summary>
        private const string UEBERGEWICHT = "OVRWGT";
        private const string UNTERGEWICHT = "UNDWGT";
        private const string NORMGEWICHT = "NRMWGT";
        /// <summary>
        /// Height codes written by U8BodyMinderwuchs; NORMWUCHS is the default.
        /// </summary>
        private const string MINDERWUCHS = "DWARFM";
        private const string NORMWUCHS = "EXPGRO";

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public U8BO()
        {
        }

        /// <summary>
        /// Stores the two XML documents in CDA and LocalData. IsCheckActive stays false, so no
        /// status check runs while the object is set up.
        /// </summary>
        public U8BO(XmlDocument pCDA, XmlDocument pLocalData)
        {
            this.CDA = pCDA;
            this.LocalData = pLocalData;
        }

        /// <summary>
        /// Regelerstellung
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            // Builds a fresh list on each call. Each SimpleRule receives a property name, a
            // message from SR and a delegate that is only evaluated later.
            List<Rule> rules = new List<Rule>();

            // The delegate captures this instance, so it reads Date and today's date when it is
            // invoked, not when the list is built.
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future, delegate() 
            {
                // Returns false for a null Date and for a Date later than today. It returns true
                // for any Date on or before today.
                return Date == null ? false : DateTime.Today >= Date;
            }));

            // Covers U8BodyNaechsterImpftermin. It is the only finding with a rule; all other
            // findings are handled only by the default check.
            rules.Add(new SimpleRule("U8BodyNaechsterImpftermin", SR.DateCheck_Past, delegate() 
            {
                // True when the date lies strictly after today, or is still DateTime.MinValue. A
                // date of today or earlier returns false. Example: with today as day D, D+1 passes
                // and D fails.
                return DateTime.Today < U8BodyNaechsterImpftermin || DateTime.MinValue.Equals(U8BodyNaechsterImpftermin);
            }));

            // Returns only these two rules; no other property is validated here.
            return rules;
        }

        #region CheckDefaults

        /// <summary>
        /// Aufrufbare Methoden für setzen des Default-Wertes
        /// </summary>
        public void SetU8BodyPathologischeKoerpergroesseToDefault()
        {
            // Each Set...ToDefault assigns through the public property, so the same side effects
            // follow as for a user edit: NotifyChanged, dependent clearing and, while active, the
            // status check.
            U8BodyPathologischeKoerpergroesse = GetU8BodyPathologischeKoerpergroesseDefault();
        }

        public void SetU8BodyPathologischesKoerpergewichtToDefault()
        {
            U8BodyPathologischesKoerpergewicht = GetU8BodyPathologischesKoerpergewichtDefault();
        }

        public void SetU8BodyAuffaelligeBlaesseToDefault()
        {
            U8BodyAuffaelligeBlaesse = GetU8BodyAuffaelligeBlaesseDefault();
        }

        public void SetU8BodyCyanoseToDefault()
        {
            U8BodyCyanose = GetU8BodyCyanoseDefault();
        }

        public void SetU8BodyPigmentanomalieToDefault()
        {
            U8BodyPigmentanomalie = GetU8BodyPigmentanomalieDefault();
        }

        public void SetU8BodyHaematomToDefault()
        {
            U8BodyHaematom = GetU8BodyHaematomDefault();
        }

        public void SetU8BodyErnsteVerletzungsfolgeToDefault()
        {
            U8BodyErnsteVerletzungsfolge = GetU8BodyErnsteVerletzungsfolgeDefault();
        }

        public void SetU8BodyHautveraenderungToDefault()
        {
            U8BodyHautveraenderung = GetU8BodyHautveraenderungDefault();
        }

        public void SetU8BodyStrumaToDefault()
        {
            U8BodyStruma = GetU8BodyStrumaDefault();                
        }

        public void SetU8BodyHernieToDefault()
        {
            // Setting the parent to false also clears both side flags, which returns
            // U8BodyHernieRechtsLinks to UNDEFINED.
            U8BodyHernie = GetU8BodyHernieDefault();
        }

        public void SetU8BodyHernieRechtsLinksToDefault()
        {
            // Writes the code directly. The side flags' backing fields keep their values, but the
            // parent reset clears them.
            U8BodyHernieRechtsLinks = GetU8BodyHernieRechtsLinksDefault();
        }

        public void SetU8BodyHerzgeraeuschToDefault()
        {
            U8BodyHerzgeraeusch = GetU8BodyHerzgeraeuschDefault();
        }

        public void SetU8BodyRhythmusstoerungenToDefault()
        {
            U8BodyRhythmusstoerungen = GetU8BodyRhythmusstoerungenDefault();
        }

        public void SetU8BodyHerzspitzenstossToDefault()
        {
            U8BodyHerzspitzenstoss = GetU8BodyHerzspitzenstossDefault();
        }

        public void SetU8BodyPulsdifferenzToDefault()
        {
            U8BodyPulsdifferenz = GetU8BodyPulsdifferenzDefault();
        }

        public void SetU8BodyPathAuskultationsbefundToDefault()
        {
            U8BodyPathAuskultationsbefund = GetU8BodyPathAuskultationsbefundDefault();
        }

        public void SetU8BodyDyspnoezeichenToDefault()
        {
            U8BodyDyspnoezeichen = GetU8BodyDyspnoezeichenDefault();
        }

        public void SetU8BodyLebervergroesserungToDefault()
        {
            U8BodyLebervergroesserung = GetU8BodyLebervergroesserungDefault();
        }

        public void SetU8BodyMilzvergroesserungToDefault()
        {
            U8BodyMilzvergroesserung = GetU8BodyMilzvergroesserungDefault();
        }

        public void SetU8BodyAndererPathBefundToDefault()
        {
            U8BodyAndererPathBefund = GetU8BodyAndererPathBefundDefault();
        }

        public void SetU8BodyHodenhochstandToDefault()
        {
            // Parent reset; with the default false, both side flags are cleared through their
            // setters.
            U8BodyHodenhochstand = GetU8BodyHodenhochstandDefault();
        }

        public void SetU8BodyHodenhochstandRechtsLinksToDefault()
        {
            // Runs after the parent reset in SetU8BODefaults, so the code is already UNDEFINED and
            // is written again with the same value.
            U8BodyHodenhochstandRechtsLinks = GetU8BodyHodenhochstandRechtsLinksDefault();
        }

        public void SetU8BodyKrampfanfaelleToDefault()
        {
            U8BodyKrampfanfaelle = GetU8BodyKrampfanfaelleDefault();
        }

        public void SetU8BodyMiktionsstoerungenToDefault()
        {
            U8BodyMiktionsstoerungen = GetU8BodyMiktionsstoerungenDefault();
        }

        public void SetU8BodyGehaeufteInfektionenToDefault()
        {
            U8BodyGehaeufteInfektionen = GetU8BodyGehaeufteInfektionenDefault();
        }

        public void SetU8BodyAltersgemaesseSpracheFehltToDefault()
        {
            U8BodyAltersgemaesseSpracheFehlt = GetU8BodyAltersgemaesseSpracheFehltDefault();
        }

        public void SetU8BodyAussprachestoerungenToDefault()
        {
            U8BodyAussprachestoerungen = GetU8BodyAussprachestoerungenDefault();
        }

        public void SetU8BodyVerhaltensauffaelligkeitenToDefault()
        {
            U8BodyVerhaltensauffaelligkeiten = GetU8BodyVerhaltensauffaelligkeitenDefault();
        }

        public void SetU8BodyUngeschicklichkeitToDefault()
        {
            U8BodyUngeschicklichkeit = GetU8BodyUngeschicklichkeitDefault();
        }

        public void SetU8BodyDisproportionToDefault()
        {
            U8BodyDisproportion = GetU8BodyDisproportionDefault();
        }

        public void SetU8BodyPhimoseToDefault()
        {
            U8BodyPhimose = GetU8BodyPhimoseDefault();
        }

        public void SetU8BodyAndereAnomalieToDefault()
        {
            U8BodyAndereAnomalie = GetU8BodyAndereAnomalieDefault();
        }

        public void SetU8BodyAuffaelligerHarnbefundToDefault()
        {
            U8BodyAuffaelligerHarnbefund = GetU8BodyAuffaelligerHarnbefundDefault();
        }

        public void SetU8BodyAbnormalerKopfumfangToDefault()
        {
            U8BodyAbnormalerKopfumfang = GetU8BodyAbnormalerKopfumfangDefault();
        }

        public void SetU8BodyFehlbildungOderFehlhaltungToDefault()
        {
            U8BodyFehlbildungOderFehlhaltung = GetU8BodyFehlbildungOderFehlhaltungDefault();
        }

        public void SetU8BodyXBeineOderOBeineToDefault()
        {
            U8BodyXBeineOderOBeine = GetU8BodyXBeineOderOBeineDefault();
        }

        public void SetU8BodyAuffaelligeKopfhaltungToDefault()
        {
            U8BodyAuffaelligeKopfhaltung = GetU8BodyAuffaelligeKopfhaltungDefault();
        }

        public void SetU8BodyKariesToDefault()
        {
            U8BodyKaries = GetU8BodyKariesDefault();
        }

        public void SetU8BodyKieferUndOderZahlstellungsanomalieToDefault()
        {
            U8BodyKieferUndOderZahlstellungsanomalie = GetU8BodyKieferUndOderZahlstellungsanomalieDefault();
        }

        public void SetU8BodyBehinderteNasenatmungToDefault()
        {
            U8BodyBehinderteNasenatmung = GetU8BodyBehinderteNasenatmungDefault();
        }

        public void SetU8BodyGangasymmetrieToDefault()
        {
            U8BodyGangasymmetrie = GetU8BodyGangasymmetrieDefault();
        }

        public void SetU8BodyUnsicheresGleichgewichtToDefault()
        {
            U8BodyUnsicheresGleichgewicht = GetU8BodyUnsicheresGleichgewichtDefault();
        }

        public void SetU8BodyKonstanteAsymmetrieToDefault()
        {
            U8BodyKonstanteAsymmetrie = GetU8BodyKonstanteAsymmetrieDefault();
        }

        public void SetU8BodyMuskelschwaecheToDefault()
        {
            U8BodyMuskelschwaeche = GetU8BodyMuskelschwaecheDefault();
        }

        public void SetU8BodyFluoridprophylNichtFortgefuehrtToDefault()
        {
            U8BodyFluoridprophylNichtFortgefuehrt = GetU8BodyFluoridprophylNichtFortgefuehrtDefault();
        }

        public void SetU8BodyElternUnzufriedenToDefault()
        {
            U8BodyElternUnzufrieden = GetU8BodyElternUnzufriedenDefault();
        }

        public void SetU8BodyKommentarZuElternUnzufriedenToDefault()
        {
            // Writes string.Empty directly, because the comment has no Get...Default method.
            U8BodyKommentarZuElternUnzufrieden = string.Empty;
        }

        public void SetU8BodyFrueherkennungsuntersuchungToDefault()
        {
            U8BodyFrueherkennungsuntersuchung = GetU8BodyFrueherkennungsuntersuchungDefault();
        }

        public void SetU8BodyKommentarZuFrueherkennungToDefault()
        {
            // Same as the other comment: the empty string counts as default in the check.
            U8BodyKommentarZuFrueherkennung = string.Empty;
        }

        public void SetU8BodySchielenRechtsLinksToDefault()
        {
            // Resets the code before the parent flag. The parent's clearing of the sides then
            // rewrites the code from the side fields, and it still ends at UNDEFINED.
            U8BodySchielenRechtsLinks = GetU8BodySchielenRechtsLinksDefault();
        }

        public void SetU8BodySchielenToDefault()
        {
            // The false default clears both side flags. The first clear may pass through "L" or
            // "R", and the second settles on "U".
            U8BodySchielen = GetU8BodySchielenDefault();
        }

        public void SetU8BodySehschwaecheRechtsLinksToDefault()
        {
            U8BodySehschwaecheRechtsLinks = GetU8BodySehschwaecheRechtsLinksDefault();
        }

        public void SetU8BodySehschwaecheToDefault()
        {
            U8BodySehschwaeche = GetU8BodySehschwaecheDefault();
        }

        public void SetU8BodyBeeintraechtigesHoervermoegenRechtsLinksToDefault()
        {
            U8BodyBeeintraechtigesHoervermoegenRechtsLinks = GetU8BodyBeeintraechtigesHoervermoegenRechtsLinksDefault();
        }

        public void SetU8BodyBeeintraechtigesHoervermoegenToDefault()
        {
            U8BodyBeeintraechtigesHoervermoegen = GetU8BodyBeeintraechtigesHoervermoegenDefault();
        }

        public void SetU8BodyEinbeinstandWenigerAls3SekRechtsLinksToDefault()
        {
            U8BodyEinbeinstandWenigerAls3SekRechtsLinks = GetU8BodyEinbeinstandWenigerAls3SekRechtsLinksDefault();
        }

        public void SetU8BodyEinbeinstandWenigerAls3SekToDefault()
        {
            U8BodyEinbeinstandWenigerAls3Sek = GetU8BodyEinbeinstandWenigerAls3SekDefault();
        }

        /// <summary>
        /// Mit dieser Funktion koennen alle MZ-Entwicklungsparameter
        /// mit ihrem jeweiligen Defaultwert belegt werden.
        /// </summary>
        public void SetU8BODefaults()
        {
            // Each call goes through a setter that, while IsCheckActive is true, reruns the full
            // check. The status may therefore flip to Mit while later findings are still
            // non-default; the last line forces Ohne regardless.
            SetU8BodyKrampfanfaelleToDefault();
            SetU8BodyMiktionsstoerungenToDefault();
            SetU8BodyGehaeufteInfektionenToDefault();
            SetU8BodyAltersgemaesseSpracheFehltToDefault();
            SetU8BodyAussprachestoerungenToDefault();
            SetU8BodyVerhaltensauffaelligkeitenToDefault();
            SetU8BodyUngeschicklichkeitToDefault();
            SetU8BodyDisproportionToDefault();
            // Not every findings property is reset here: diagnoses, measured values, vaccination
            // fields and remarks keep their values.
            SetU8BodyAuffaelligeBlaesseToDefault();
            SetU8BodyCyanoseToDefault();
            SetU8BodyPigmentanomalieToDefault();            
            SetU8BodyHaematomToDefault();
            SetU8BodyErnsteVerletzungsfolgeToDefault();
            SetU8BodyHautveraenderungToDefault();
            SetU8BodyStrumaToDefault();
            SetU8BodyHerzgeraeuschToDefault();
            SetU8BodyRhythmusstoerungenToDefault();
            SetU8BodyHerzspitzenstossToDefault();
            SetU8BodyPulsdifferenzToDefault();
            SetU8BodyPathAuskultationsbefundToDefault();
            SetU8BodyDyspnoezeichenToDefault();
            SetU8BodyLebervergroesserungToDefault();
            SetU8BodyMilzvergroesserungToDefault();
            SetU8BodyAndererPathBefundToDefault();
            SetU8BodyPhimoseToDefault();
            SetU8BodyAndereAnomalieToDefault();
            SetU8BodyAuffaelligerHarnbefundToDefault();
            SetU8BodyAbnormalerKopfumfangToDefault();
            SetU8BodyFehlbildungOderFehlhaltungToDefault();
            SetU8BodyXBeineOderOBeineToDefault();
            SetU8BodyAuffaelligeKopfhaltungToDefault();
            SetU8BodyKariesToDefault();
            SetU8BodyKieferUndOderZahlstellungsanomalieToDefault();
            SetU8BodyBehinderteNasenatmungToDefault();
            SetU8BodyGangasymmetrieToDefault();
            SetU8BodyUnsicheresGleichgewichtToDefault();
            SetU8BodyKonstanteAsymmetrieToDefault();
            SetU8BodyMuskelschwaecheToDefault();
            SetU8BodyFluoridprophylNichtFortgefuehrtToDefault();
            SetU8BodyElternUnzufriedenToDefault();
            // The comment is reset separately, because U8BodyElternUnzufrieden = false already
            // empties it and this call writes string.Empty again.
            SetU8BodyKommentarZuElternUnzufriedenToDefault();
            SetU8BodyFrueherkennungsuntersuchungToDefault();
            SetU8BodyKommentarZuFrueherkennungToDefault();
            // Each side group is reset as code then parent, except Hodenhochstand, which is reset
            // as parent then code. Both orders end at UNDEFINED.
            SetU8BodySchielenRechtsLinksToDefault();
            SetU8BodySchielenToDefault();
            SetU8BodySehschwaecheRechtsLinksToDefault();
            SetU8BodySehschwaecheToDefault();
            SetU8BodyBeeintraechtigesHoervermoegenRechtsLinksToDefault();
            SetU8BodyBeeintraechtigesHoervermoegenToDefault();
            SetU8BodyEinbeinstandWenigerAls3SekRechtsLinksToDefault();
            SetU8BodyEinbeinstandWenigerAls3SekToDefault();
            // CheckU8BOForDefaults compares the height code first. While it is non-default, every
            // check run earlier in this method lands on Mit.
            SetU8BodyPathologischeKoerpergroesseToDefault();
            SetU8BodyPathologischesKoerpergewichtToDefault();
            // The hernia code is reset before its parent, like the Schielen group.
            SetU8BodyHernieRechtsLinksToDefault();
            SetU8BodyHernieToDefault();
            // Hodenhochstand is reset parent first; the code reset on the next line repeats
            // UNDEFINED.
            SetU8BodyHodenhochstandToDefault();
            SetU8BodyHodenhochstandRechtsLinksToDefault();
            // Sets Ohne unconditionally, even when IsCheckActive is false, so the status after
            // this method does not depend on the check.
            SetU8BOUntersuchungsstatusOhne();
        }

        /// <summary>
        /// Check auf Defaults von Status "Body" setzen
        /// </summary>
        public void CheckU8BOForDefaults()
        {
            // With IsCheckActive false, the method returns without touching any status flag.
            if (IsCheckActive)
            {
                // String codes are compared with !=, which compares values. A null code differs
                // from its default, so an unset code yields Mit.
                if (U8BodyPathologischeKoerpergroesse != GetU8BodyPathologischeKoerpergroesseDefault())
                {
                    // Sets Mit and returns at the first difference. Later comparisons are skipped,
                    // so fewer getters are read, including side getters that can latch their
                    // fields to true.
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyPathologischesKoerpergewicht != GetU8BodyPathologischesKoerpergewichtDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAuffaelligeBlaesse != GetU8BodyAuffaelligeBlaesseDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyCyanose != GetU8BodyCyanoseDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyPigmentanomalie != GetU8BodyPigmentanomalieDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHaematom != GetU8BodyHaematomDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyErnsteVerletzungsfolge != GetU8BodyErnsteVerletzungsfolgeDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHautveraenderung != GetU8BodyHautveraenderungDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyStruma != GetU8BodyStrumaDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHernie != GetU8BodyHernieDefault())
                {
                    // Reached when the hernia parent flag differs. The next test compares only the
                    // side code, never the side bool properties themselves.
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHernieRechtsLinks != GetU8BodyHernieRechtsLinksDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHerzgeraeusch != GetU8BodyHerzgeraeuschDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyRhythmusstoerungen != GetU8BodyRhythmusstoerungenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHerzspitzenstoss != GetU8BodyHerzspitzenstossDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyPulsdifferenz != GetU8BodyPulsdifferenzDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyPathAuskultationsbefund != GetU8BodyPathAuskultationsbefundDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyDyspnoezeichen != GetU8BodyDyspnoezeichenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyLebervergroesserung != GetU8BodyLebervergroesserungDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyMilzvergroesserung != GetU8BodyMilzvergroesserungDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAndererPathBefund != GetU8BodyAndererPathBefundDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHodenhochstand != GetU8BodyHodenhochstandDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyHodenhochstandRechtsLinks != GetU8BodyHodenhochstandRechtsLinksDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyKrampfanfaelle != GetU8BodyKrampfanfaelleDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyMiktionsstoerungen != GetU8BodyMiktionsstoerungenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyGehaeufteInfektionen != GetU8BodyGehaeufteInfektionenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAltersgemaesseSpracheFehlt != GetU8BodyAltersgemaesseSpracheFehltDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAussprachestoerungen != GetU8BodyAussprachestoerungenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyVerhaltensauffaelligkeiten != GetU8BodyVerhaltensauffaelligkeitenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyUngeschicklichkeit != GetU8BodyUngeschicklichkeitDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyDisproportion != GetU8BodyDisproportionDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyPhimose != GetU8BodyPhimoseDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAndereAnomalie != GetU8BodyAndereAnomalieDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAuffaelligerHarnbefund != GetU8BodyAuffaelligerHarnbefundDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAbnormalerKopfumfang != GetU8BodyAbnormalerKopfumfangDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyFehlbildungOderFehlhaltung != GetU8BodyFehlbildungOderFehlhaltungDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyXBeineOderOBeine != GetU8BodyXBeineOderOBeineDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyAuffaelligeKopfhaltung != GetU8BodyAuffaelligeKopfhaltungDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyKaries != GetU8BodyKariesDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyKieferUndOderZahlstellungsanomalie != GetU8BodyKieferUndOderZahlstellungsanomalieDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyBehinderteNasenatmung != GetU8BodyBehinderteNasenatmungDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyGangasymmetrie != GetU8BodyGangasymmetrieDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyUnsicheresGleichgewicht != GetU8BodyUnsicheresGleichgewichtDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyKonstanteAsymmetrie != GetU8BodyKonstanteAsymmetrieDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyMuskelschwaeche != GetU8BodyMuskelschwaecheDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyFluoridprophylNichtFortgefuehrt != GetU8BodyFluoridprophylNichtFortgefuehrtDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyElternUnzufrieden != GetU8BodyElternUnzufriedenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyKommentarZuElternUnzufrieden != null && (!string.Empty.Equals(U8BodyKommentarZuElternUnzufrieden)))
                {
                    // The comments have no Get...Default method: null or empty counts as default,
                    // and any other text counts as a difference.
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyFrueherkennungsuntersuchung != GetU8BodyFrueherkennungsuntersuchungDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyKommentarZuFrueherkennung != null && (!string.Empty.Equals(U8BodyKommentarZuFrueherkennung)))
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodySchielen != GetU8BodySchielenDefault())
                {
                    // From here on, each side-specific group is compared as parent flag first and
                    // then its code.
                    SetU8BOUntersuchungsstatusMit(); return;
                }                
                else if (U8BodySchielenRechtsLinks != GetU8BodySchielenRechtsLinksDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodySehschwaeche != GetU8BodySehschwaecheDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodySehschwaecheRechtsLinks != GetU8BodySehschwaecheRechtsLinksDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyBeeintraechtigesHoervermoegen != GetU8BodyBeeintraechtigesHoervermoegenDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyBeeintraechtigesHoervermoegenRechtsLinks != GetU8BodyBeeintraechtigesHoervermoegenRechtsLinksDefault())
                {
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyEinbeinstandWenigerAls3Sek != GetU8BodyEinbeinstandWenigerAls3SekDefault())
                {                    
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else if (U8BodyEinbeinstandWenigerAls3SekRechtsLinks != GetU8BodyEinbeinstandWenigerAls3SekRechtsLinksDefault())
                {
                    // Falling through to the else means every comparison matched.
                    // U8BodyGesamteindruck, measured values, diagnoses, vaccination fields and
                    // remarks are not compared, so they never prevent Ohne.
                    SetU8BOUntersuchungsstatusMit(); return;
                }
                else
                { SetU8BOUntersuchungsstatusOhne(); }
            }
        }

        /// <summary>
        /// Default-Wert abfragen
        /// </summary>
        public string GetU8BodyPathologischeKoerpergroesseDefault()
        {
            // Defaults are fixed values. The same methods feed both the Set...ToDefault methods
            // and the comparison, so changing a value here changes both the reset and the check.
            return NORMWUCHS;
        }

        public string GetU8BodyPathologischesKoerpergewichtDefault()
        {
            // The weight default; U8BodyUntergewicht and U8BodyUebergewicht also write this code
            // when both are false.
            return NORMGEWICHT;
        }

        public bool GetU8BodyAuffaelligeBlaesseDefault()
        {
            // Bool findings default to false; true marks an abnormal finding and leads to Mit.
            return false;
        }

        public bool GetU8BodyCyanoseDefault()
        {
            return false;
        }

        public bool GetU8BodyPigmentanomalieDefault()
        {
            return false;
        }

        public bool GetU8BodyHaematomDefault()
        {
            return false;
        }

        public bool GetU8BodyErnsteVerletzungsfolgeDefault()
        {
            return false;
        }

        public bool GetU8BodyHautveraenderungDefault()
        {
            return false;
        }

        public bool GetU8BodyStrumaDefault()
        {
            return false;
        }

        public bool GetU8BodyHernieDefault()
        {
            // Parent-flag default. Resetting to it also clears the side flags through the parent
            // setter.
            return false;
        }

        public string GetU8BodyHernieRechtsLinksDefault()
        {
            // Side codes default to UNDEFINED rather than null, so a null code counts as a
            // difference in the check.
            return UNDEFINED;
        }

        public bool GetU8BodyHerzgeraeuschDefault()
        {
            return false;
        }

        public bool GetU8BodyRhythmusstoerungenDefault()
        {
            return false;
        }

        public bool GetU8BodyHerzspitzenstossDefault()
        {
            return false;
        }

        public bool GetU8BodyPulsdifferenzDefault()
        {
            return false;
        }

        public bool GetU8BodyPathAuskultationsbefundDefault()
        {
            return false;
        }

        public bool GetU8BodyDyspnoezeichenDefault()
        {
            return false;
        }

        public bool GetU8BodyLebervergroesserungDefault()
        {
            return false;
        }

        public bool GetU8BodyMilzvergroesserungDefault()
        {
            return false;
        }

        public bool GetU8BodyAndererPathBefundDefault()
        {
            return false;
        }

        public bool GetU8BodyHodenhochstandDefault()
        {
            return false;
        }

        public string GetU8BodyHodenhochstandRechtsLinksDefault()
        {
            // Default code for the Hodenhochstand sides, the same UNDEFINED as every other side
            // group.
            return UNDEFINED;
        }

        public bool GetU8BodyKrampfanfaelleDefault()
        {
            return false;
        }

        public bool GetU8BodyMiktionsstoerungenDefault()
        {
            return false;
        }

        public bool GetU8BodyGehaeufteInfektionenDefault()
        {
            return false;
        }

        public bool GetU8BodyAltersgemaesseSpracheFehltDefault()
        {
            return false;
        }

        public bool GetU8BodyAussprachestoerungenDefault()
        {
            return false;
        }

        public bool GetU8BodyVerhaltensauffaelligkeitenDefault()
        {
            return false;
        }

        public bool GetU8BodyUngeschicklichkeitDefault()
        {
            return false;
        }

        public bool GetU8BodyDisproportionDefault()
        {
            return false;
        }

        public bool GetU8BodyPhimoseDefault()
        {
            return false;
        }

        public bool GetU8BodyAndereAnomalieDefault()
        {
            return false;
        }

        public bool GetU8BodyAuffaelligerHarnbefundDefault()
        {
            return false;
        }

        public bool GetU8BodyAbnormalerKopfumfangDefault()
        {
            return false;
        }

        public bool GetU8BodyFehlbildungOderFehlhaltungDefault()
        {
            return false;
        }

        public bool GetU8BodyXBeineOderOBeineDefault()
        {
            return false;
        }

        public bool GetU8BodyAuffaelligeKopfhaltungDefault()
        {
            return false;
        }

        public bool GetU8BodyKariesDefault()
        {
            return false;
        }

        public bool GetU8BodyKieferUndOderZahlstellungsanomalieDefault()
        {
            return false;
        }

        public bool GetU8BodyBehinderteNasenatmungDefault()
        {
            return false;
        }

        public bool GetU8BodyGangasymmetrieDefault()
        {
            return false;
        }

        public bool GetU8BodyUnsicheresGleichgewichtDefault()
        {
            return false;
        }

        public bool GetU8BodyKonstanteAsymmetrieDefault()
        {
            return false;
        }

        public bool GetU8BodyMuskelschwaecheDefault()
        {
            return false;
        }

        public bool GetU8BodyFluoridprophylNichtFortgefuehrtDefault()
        {
            return false;
        }

        public bool GetU8BodyElternUnzufriedenDefault()
        {
            // Default of the question whose false value also empties its comment.
            return false;
        }

        public bool GetU8BodyFrueherkennungsuntersuchungDefault()
        {
            // Default false; the paired comment is compared separately as non-empty text.
            return false;
        }

        public bool GetU8BodySchielenDefault()
        {
            return false;
        }

        public string GetU8BodySchielenRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        public bool GetU8BodySehschwaecheDefault()
        {
            return false;
        }

        public string GetU8BodySehschwaecheRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        public bool GetU8BodyBeeintraechtigesHoervermoegenDefault()
        {
            return false;
        }

        public string GetU8BodyBeeintraechtigesHoervermoegenRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        public bool GetU8BodyEinbeinstandWenigerAls3SekDefault()
        {
            return false;
        }

        public string GetU8BodyEinbeinstandWenigerAls3SekRechtsLinksDefault()
        {
            // Default of the last side code; it is the final comparison before Ohne is chosen.
            return UNDEFINED;
        }

        #endregion

        /// <summary>
        /// Funktion zum direkten Setzen des Untersuchungsstatus 
        /// entgegenkommend und nötig 
        /// [Zustand: OFFEN]
        /// </summary>        
        public void SetU8BOUntersuchungsstatusOffen()
        {
            // Assigns the three flags through their setters, so three notifications are sent and
            // exactly one flag ends true. Within this class it is never called:
            // CheckU8BOForDefaults only chooses Mit or Ohne.
            U8UntersuchungsstatusOffen = true;
            U8UntersuchungsstatusMit = false;
            U8UntersuchungsstatusOhne = false;
        }

        /// <summary>
        /// Funktion zum direkten Setzen des Untersuchungsstatus 
        /// entgegenkommend und nötig 
        /// [Zustand: MIT]
        /// </summary>        
        public void SetU8BOUntersuchungsstatusMit()
        {
            // Called by CheckU8BOForDefaults at the first differing finding. Between the second
            // and third assignment, Mit and a previous Ohne can both read true, so listeners of
            // single notifications may briefly see two flags set.
            U8UntersuchungsstatusOffen = false;
            U8UntersuchungsstatusMit = true;
            U8UntersuchungsstatusOhne = false;
        }

        /// <summary>
        /// Funktion zum direkten Setzen des Untersuchungsstatus 
        /// entgegenkommend und nötig 
        /// [Zustand: OHNE]
        /// </summary>        
        public void SetU8BOUntersuchungsstatusOhne()
        {
            // Called when all compared findings match and at the end of SetU8BODefaults. Offen and
            // Mit are cleared before Ohne is set.
            U8UntersuchungsstatusOffen = false;
            U8UntersuchungsstatusMit = false;
            U8UntersuchungsstatusOhne = true;
        }
    }
}
