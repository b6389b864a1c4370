/*
 * Keeps a record of findings as change-notifying properties, together with a three-way status
 * (Offen, Mit, Ohne) that tracks whether any checked finding differs from its default. Most
 * findings are plain flags. Several are stored as a single code string, with boolean views whose
 * getters derive their value from that code and whose setters rewrite it, so the string is the
 * state both views share. Setters of checked findings end by calling CheckU2BOForDefaults. That
 * method does nothing while IsCheckActive is false; otherwise it sets Mit at the first value that
 * differs from its default, or Ohne when none does. SetU2BODefaults puts every checked finding at
 * its default and ends in Ohne; until it has run, a null code string counts as a difference from
 * its default.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Derives from UntersuchungBO and uses members not declared here: NotifyChanged, CDA,
    /// LocalData, Date, Rule and the CreateRules hook. Fields hold the raw values. Public
    /// properties add notification, cross-updates between paired views and, for checked findings, a
    /// call to CheckU2BOForDefaults. Because getters of the derived views read other properties, a
    /// single public write can fan out into several nested setter calls, each of which may notify
    /// and run the check again.
    /// </summary>
    public class U2BO : UntersuchungBO
    {
        /// <summary>
        /// Side codes stored in each ...RechtsLinks string: L, R, B when both sides are marked, and
        /// U when neither is. U is also the value every GetU2Body...RechtsLinksDefault method
        /// returns, so a pair with no side marked compares equal to its default in
        /// CheckU2BOForDefaults. The side setters only ever write these four values, but the code
        /// properties accept any string, and a value outside L, R and B is read as no side by the
        /// getters.
        /// </summary>
        private const string LEFT = "L";
        private const string RIGHT = "R";
        private const string BOTH = "B";
        private const string UNDEFINED = "U"; 
		/// <summary>
		/// Codes stored in U2BodyHerzaktionProperty and U2BodyAtemfrequenzstoerungProperty. Each
		/// property holds only one code, so at most one heart-action view and at most one breathing
		/// view can read true at a time. An empty string means none is set and is the default that
		/// CheckU2BOForDefaults compares against; null is not equal to it.
		/// </summary>
		private const string HeartActionSlowed		    = "Verlangsamt";
        private const string HeartActionSpeeds		    = "Beschleunigt";
        private const string HeartActionIrregular	    = "Unregelmaessig";
        private const string BreathingFrequenz50Min	    = ">50/Min";
        private const string BreathingFrequenz30Min	    = "<30/Min";

        /// <summary>
        /// Codes for U2BodyVerhalten, written by U2BodyApathie and U2BodyUebererregbarkeit.
        /// NORMVERHALTEN is the default, so any other value, null included, makes
        /// CheckU2BOForDefaults report Mit for this property.
        /// </summary>
        private const string APATHIE = "APATHY";            // Antriebsschwach
        private const string UEBERERREGBAR = "SUPAGT";      // übererregbar
        private const string NORMVERHALTEN = "NONE";

        /// <summary>
        /// Codes for U2BodyPathologischesKoerpergewicht, written by the U2BodyUntergewicht and
        /// U2BodyUebergewicht setters. NORMGEWICHT is the default, and it is written when whichever
        /// flag is being cleared finds the other flag also false.
        /// </summary>
        private const string UEBERGEWICHT = "OVRWGT";
        private const string UNTERGEWICHT = "UNDWGT";
        private const string NORMGEWICHT = "NRMWGT";

        /// <summary>
        /// Codes for U2BodyHyperHypotonie, kept by U2BodyHypotonie and U2BodyHypertonie in the same
        /// way as the weight codes. NORMBLUTDRUCK is the default and the value written once both
        /// views read false.
        /// </summary>
        private const string HYPOTONIE = "HYPOTN";
        private const string HYPERTONIE = "HYPETN";
        private const string NORMBLUTDRUCK = "NRMBPR";

        /// <summary>
        /// Codes for U2BodyPathologischeSchaedelgroesse, kept by U2BodyMikrocephalie and
        /// U2BodyMakrocephalie. NORMCEPHALIE is the value
        /// GetU2BodyPathologischeSchaedelgroesseDefault returns and the value written when both
        /// views are cleared.
        /// </summary>
        private const string MICROCEPHALIE = "MICRCE";
        private const string MACROCEPHALIE = "MACRCE";
        private const string NORMCEPHALIE = "EPCRGR";

        /// <summary>
        /// Backing fields for the three status properties. The SetU2BOUntersuchungsstatus methods
        /// write all three together, so exactly one is true after any of them. Writing one of the
        /// public status properties alone changes only that flag and leaves the other two as they
        /// were.
        /// </summary>
        bool _U2UntersuchungsstatusOffen;
        bool _U2UntersuchungsstatusOhne;
        bool _U2UntersuchungsstatusMit;

        /// <summary>
        /// Backing fields of U2BodyUntergewicht and U2BodyUebergewicht. Their getters overwrite
        /// them from U2BodyPathologischesKoerpergewicht on every read, so a value stored by a
        /// setter lasts only until the next read.
        /// </summary>
        bool _U2BodyUntergewicht;
        bool _U2BodyUebergewicht;

        /// <summary>
        /// Side fields for the Rechts/Links pairs that follow, each mirrored by a ...RechtsLinks
        /// code. Getters set a side field to true when the code names that side or B. Only
        /// U2BodyHernieRechts also resets its field to false for other codes; the other side
        /// getters return the value last stored.
        /// </summary>
        bool _U2BodyHernieRechts;
        bool _U2BodyHernieLinks;

        bool _U2BodyHodenhochstandRechts;
        bool _U2BodyHodenhochstandLinks;

        bool _U2BodySchluesselbeinbruchRechts;
        bool _U2BodySchluesselbeinbruchLinks;

        /// <summary>
        /// Fields behind the three heart-action views. Each getter recomputes its field from
        /// U2BodyHerzaktionProperty on every read, so the field matters only between a setter's
        /// store and the next read.
        /// </summary>
        bool _U2BodyHerzaktionUnregelmaessig;
        bool _U2BodyHerzaktionBeschleunigt;
        bool _U2BodyHerzaktionVerlangsamt;

        /// <summary>
        /// Fields behind the two breathing views, recomputed from
        /// U2BodyAtemfrequenzstoerungProperty on every read in the same way as the heart-action
        /// fields.
        /// </summary>
        bool _U2BodyAtemfrequenzstoerung30Min;
        bool _U2BodyAtemfrequenzstoerung50Min;

        bool _U2BodyOrtolaniZeichPosRechts;
        bool _U2BodyOrtolaniZeichPosLinks;

        bool _U2BodyAndereDysplasiezeichRechts;
        bool _U2BodyAndereDysplasiezeichLinks;

        bool _U2BodyNaseUndurchgaengigRechts;
        bool _U2BodyNaseUndurchgaengigLinks;

        /// <summary>
        /// Fields behind the paired views over U2BodyHyperHypotonie, U2BodyVerhalten and
        /// U2BodyPathologischeSchaedelgroesse. Each getter overwrites its field by comparing the
        /// shared code with one constant on every read.
        /// </summary>
        bool _U2BodyHypotonie;
        bool _U2BodyHypertonie;
        
        bool _U2BodyApathie;
        bool _U2BodyUebererregbarkeit;

        bool _U2BodyMikrocephalie;
        bool _U2BodyMakrocephalie;

        /// <summary>
        /// Plain flags with no derived views. Each has a default of false in its
        /// GetU2Body...Default method, and each is compared in CheckU2BOForDefaults, so setting any
        /// one of them true while checking is active yields Mit.
        /// </summary>
        bool _U2BodyAtemstillstandKraempfe;
        bool _U2BodyTrinkenSchluckstoerungen;
        bool _U2BodyDisproportion;
        bool _U2BodyAuffaellGesichtsausdruck;
        bool _U2BodyAuffaelligeBlaesse;
        bool _U2BodyCyanose;
        bool _U2BodyVerstaerkterOderVerlaengerterIkterus;
        bool _U2BodyHaemangiom;
        bool _U2BodyPigmentanomalie;
        bool _U2BodyOedem;
        bool _U2BodyExsikkose;
        bool _U2BodyFistelDermalsinus;
        bool _U2BodyHautverletzung;
        bool _U2BodyKephalhaematom;
        bool _U2BodyStridor;
        bool _U2BodyStruma;
        bool _U2BodyHerzgeraeusch;
        bool _U2BodyFemoralispulsFehlt;
        bool _U2BodyPathAuskultationsbefund;
        bool _U2BodyDyspnoezeichen;
        bool _U2BodyMeteorismus;
        bool _U2BodyNabelveraenderung;
        bool _U2BodyLebervergroesserung;
        bool _U2BodyMilzvergroesserung;
        bool _U2BodyAnusAbnorm;
        bool _U2BodyAndererPathBefund;
        bool _U2BodyAndereAnomalien;
        bool _U2BodyAuffaelligeKopfform;
        bool _U2BodyFontanelle;
        bool _U2BodyFehlhaltung;
        bool _U2BodyDeformierung;
        bool _U2BodySpaltbildung;
        bool _U2BodyAbnGelenkbeweglichkeit;
        bool _U2BodyFehlbildung;
        bool _U2BodyFehlhaltOderDeformierung;
        bool _U2BodyFraktur;
        bool _U2BodyMotilitaetsstoerung;
        bool _U2BodyAnomalie;
        bool _U2BodyLippenKieferGaumenspalte;
        bool _U2BodyGrosseZunge;
        bool _U2BodyFehlbildungDesOhres;
        bool _U2BodyKonstAsymmetrie;
        bool _U2BodyPeriphereLaehmung;
        bool _U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt;
        bool _U2BodyRachitisFluoridprophylBespr;
        
        /// <summary>
        /// Measurements are nullable, so a value that was never recorded stays null rather than
        /// reading as zero. Their setters do not call CheckU2BOForDefaults, so measurements never
        /// move the status.
        /// </summary>
        Nullable<Int16> _U2BodyKoerperlaengeCm;
        Nullable<Double> _U2BodyKoerpergewichtG;
        Nullable<Int16> _U2BodyKopfumfangCm;

        /// <summary>
        /// CheckU2BOForDefaults never reads U2BodyGesamteindruck, the diagnosis strings or the
        /// remarks, and SetU2BODefaults never resets them. U2BodyPathologischesKoerpergewicht,
        /// U2BodyUnreifezeichen and U2BodyUebertragungszeichen in this group are checked.
        /// </summary>
        bool _U2BodyGesamteindruck;
        String _U2BodyGesicherteDiagnose1;
        String _U2BodyGesicherteDiagnose2;
        String _U2BodyGesicherteDiagnose3;
        String _U2BodyGesicherteDiagnose4;
        String _U2BodyVerdachtsdiagnose1;
        String _U2BodyVerdachtsdiagnose2;
        String _U2BodyVerdachtsdiagnose3;
        String _U2BodyVerdachtsdiagnose4;
        String _U2BodyBemerkungen;
        String _U2BodyPathologischesKoerpergewicht;
        bool _U2BodyUnreifezeichen;
        bool _U2BodyUebertragungszeichen;

        /// <summary>
        /// Each parent flag below is paired with a ...RechtsLinks or ...Property code. Clearing the
        /// parent sets its side or kind views to false, and those setters rewrite the code. Setting
        /// the parent true changes neither the views nor the code.
        /// </summary>
        bool _U2BodyHernie;
        String _U2BodyHernieRechtsLinks;

        bool _U2BodyHodenhochstand;
        String _U2BodyHodenhochstandRechtsLinks;

        bool _U2BodySchluesselbeinbruch;
        String _U2BodySchluesselbeinbruchRechtsLinks;

        bool _U2BodyHerzaktion;
        String _U2BodyHerzaktionProperty;

        bool _U2BodyAtemfrequenzstoerung;
        String _U2BodyAtemfrequenzstoerungProperty;

        bool _U2BodyOrtolaniZeichPos;
        String _U2BodyOrtolaniZeichPosRechtsLinks;

        bool _U2BodyAndereDysplasiezeich;
        String _U2BodyAndereDysplasiezeichRechtsLinks;

        bool _U2BodyNaseUndurchgaengig;
        String _U2BodyNaseUndurchgaengigRechtsLinks;

        /// <summary>
        /// Single code strings read and written by the paired boolean views further down. Each
        /// starts as null until SetU2BODefaults or a view's setter assigns it.
        /// </summary>
        String _U2BodyHyperHypotonie;

        String _U2BodyVerhalten;

        String _U2BodyPathologischeSchaedelgroesse;

        /// <summary>
        /// Free texts tied to diagnosis slots 1 to 4. The matching U2BodyGesicherteDiagnose setter
        /// blanks them when that slot is set to an empty string.
        /// </summary>
        String _U2BodyGesicherteDiagnoseText1;
        String _U2BodyGesicherteDiagnoseText2;
        String _U2BodyGesicherteDiagnoseText3;
        String _U2BodyGesicherteDiagnoseText4;

        /// <summary>
        /// Texts tied to the U2BodyVerdachtsdiagnose slots. The matching setter blanks each one,
        /// together with the U2BodyAbzuklaerendeVerdachtsdiagnoseText of the same number, when the
        /// slot is set to an empty string.
        /// </summary>
        String _U2BodyVerdachtsdiagnoseText1;
        String _U2BodyVerdachtsdiagnoseText2;
        String _U2BodyVerdachtsdiagnoseText3;
        String _U2BodyVerdachtsdiagnoseText4;

        String _U2BodyAbzuklaerendeVerdachtsdiagnoseText1;
        String _U2BodyAbzuklaerendeVerdachtsdiagnoseText2;
        String _U2BodyAbzuklaerendeVerdachtsdiagnoseText3;
        String _U2BodyAbzuklaerendeVerdachtsdiagnoseText4;

        /// <summary>
        /// Starts false, so CheckU2BOForDefaults leaves the status untouched, however many setters
        /// run, until a caller switches it on.
        /// </summary>
        bool _IsCheckActive = false;


        /// <summary>
        /// Calls only the base constructor. All code strings and texts start null, and every flag
        /// starts false, until SetU2BODefaults or a setter assigns them.
        /// </summary>
        public U2BO() : base() { }

    
        /// <summary>
        /// Chains to the parameterless constructor first, then stores both XML documents in CDA and
        /// LocalData. Nothing in this class reads either document.
        /// </summary>
        public U2BO(System.Xml.XmlDocument pCDA, System.Xml.XmlDocument pLocalData) : this()
        {
            this.CDA = pCDA;
            this.LocalData = pLocalData;
        }
        #region Properties

        #region IsSomethingChange

        /// <summary>
        /// Pattern for the checked flags in this region: store the value, call NotifyChanged with
        /// the property name, then call CheckU2BOForDefaults so the status reflects the new value.
        /// Setting a flag to the value it already holds still notifies and rechecks.
        /// </summary>
        public bool U2BodyAtemstillstandKraempfe
        {
            get
            {
                return _U2BodyAtemstillstandKraempfe;
            }
            set
            {
                _U2BodyAtemstillstandKraempfe = value;
                NotifyChanged("U2BodyAtemstillstandKraempfe");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyTrinkenSchluckstoerungen
        {
            get
            {
                return _U2BodyTrinkenSchluckstoerungen;
            }
            set
            {
                _U2BodyTrinkenSchluckstoerungen = value;
                NotifyChanged("U2BodyTrinkenSchluckstoerungen");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyDisproportion
        {
            get
            {
                return _U2BodyDisproportion;
            }
            set
            {
                _U2BodyDisproportion = value;
                NotifyChanged("U2BodyDisproportion");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyAuffaellGesichtsausdruck
        {
            get
            {
                return _U2BodyAuffaellGesichtsausdruck;
            }
            set
            {
                _U2BodyAuffaellGesichtsausdruck = value;
                NotifyChanged("U2BodyAuffaellGesichtsausdruck");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyUnreifezeichen
        {
            get
            {
                return _U2BodyUnreifezeichen;
            }
            set
            {
                _U2BodyUnreifezeichen = value;
                NotifyChanged("U2BodyUnreifezeichen");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyUebertragungszeichen
        {
            get
            {
                return _U2BodyUebertragungszeichen;
            }
            set
            {
                _U2BodyUebertragungszeichen = value;
                NotifyChanged("U2BodyUebertragungszeichen");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyAuffaelligeBlaesse
        {
            get
            {
                return _U2BodyAuffaelligeBlaesse;
            }
            set
            {
                _U2BodyAuffaelligeBlaesse = value;
                NotifyChanged("U2BodyAuffaelligeBlaesse");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyCyanose
        {
            get
            {
                return _U2BodyCyanose;
            }
            set
            {
                _U2BodyCyanose = value;
                NotifyChanged("U2BodyCyanose");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyVerstaerkterOderVerlaengerterIkterus
        {
            get
            {
                return _U2BodyVerstaerkterOderVerlaengerterIkterus;
            }
            set
            {
                _U2BodyVerstaerkterOderVerlaengerterIkterus = value;
                NotifyChanged("U2BodyVerstaerkterOderVerlaengerterIkterus");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyHaemangiom
        {
            get
            {
                return _U2BodyHaemangiom;
            }
            set
            {
                _U2BodyHaemangiom = value;
                NotifyChanged("U2BodyHaemangiom");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyPigmentanomalie
        {
            get
            {
                return _U2BodyPigmentanomalie;
            }
            set
            {
                _U2BodyPigmentanomalie = value;
                NotifyChanged("U2BodyPigmentanomalie");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyOedem
        {
            get
            {
                return _U2BodyOedem;
            }
            set
            {
                _U2BodyOedem = value;
                NotifyChanged("U2BodyOedem");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyExsikkose
        {
            get
            {
                return _U2BodyExsikkose;
            }
            set
            {
                _U2BodyExsikkose = value;
                NotifyChanged("U2BodyExsikkose");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyFistelDermalsinus
        {
            get
            {
                return _U2BodyFistelDermalsinus;
            }
            set
            {
                _U2BodyFistelDermalsinus = value;
                NotifyChanged("U2BodyFistelDermalsinus");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyHautverletzung
        {
            get
            {
                return _U2BodyHautverletzung;
            }
            set
            {
                _U2BodyHautverletzung = value;
                NotifyChanged("U2BodyHautverletzung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyKephalhaematom
        {
            get
            {
                return _U2BodyKephalhaematom;
            }
            set
            {
                _U2BodyKephalhaematom = value;
                NotifyChanged("U2BodyKephalhaematom");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyStridor
        {
            get
            {
                return _U2BodyStridor;
            }
            set
            {
                _U2BodyStridor = value;
                NotifyChanged("U2BodyStridor");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyStruma
        {
            get
            {
                return _U2BodyStruma;
            }
            set
            {
                _U2BodyStruma = value;
                NotifyChanged("U2BodyStruma");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyHerzgeraeusch
        {
            get
            {
                return _U2BodyHerzgeraeusch;
            }
            set
            {
                _U2BodyHerzgeraeusch = value;
                NotifyChanged("U2BodyHerzgeraeusch");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyFemoralispulsFehlt
        {
            get
            {
                return _U2BodyFemoralispulsFehlt;
            }
            set
            {
                _U2BodyFemoralispulsFehlt = value;
                NotifyChanged("U2BodyFemoralispulsFehlt");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyPathAuskultationsbefund
        {
            get
            {
                return _U2BodyPathAuskultationsbefund;
            }
            set
            {
                _U2BodyPathAuskultationsbefund = value;
                NotifyChanged("U2BodyPathAuskultationsbefund");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyDyspnoezeichen
        {
            get
            {
                return _U2BodyDyspnoezeichen;
            }
            set
            {
                _U2BodyDyspnoezeichen = value;
                NotifyChanged("U2BodyDyspnoezeichen");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyMeteorismus
        {
            get
            {
                return _U2BodyMeteorismus;
            }
            set
            {
                _U2BodyMeteorismus = value;
                NotifyChanged("U2BodyMeteorismus");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyNabelveraenderung
        {
            get
            {
                return _U2BodyNabelveraenderung;
            }
            set
            {
                _U2BodyNabelveraenderung = value;
                NotifyChanged("U2BodyNabelveraenderung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyLebervergroesserung
        {
            get
            {
                return _U2BodyLebervergroesserung;
            }
            set
            {
                _U2BodyLebervergroesserung = value;
                NotifyChanged("U2BodyLebervergroesserung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyMilzvergroesserung
        {
            get
            {
                return _U2BodyMilzvergroesserung;
            }
            set
            {
                _U2BodyMilzvergroesserung = value;
                NotifyChanged("U2BodyMilzvergroesserung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyAnusAbnorm
        {
            get
            {
                return _U2BodyAnusAbnorm;
            }
            set
            {
                _U2BodyAnusAbnorm = value;
                NotifyChanged("U2BodyAnusAbnorm");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyAndererPathBefund
        {
            get
            {
                return _U2BodyAndererPathBefund;
            }
            set
            {
               _U2BodyAndererPathBefund = value;
                NotifyChanged("U2BodyAndererPathBefund");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyAndereAnomalien
        {
            get
            {
                return _U2BodyAndereAnomalien;
            }
            set
            {
                _U2BodyAndereAnomalien = value;
                NotifyChanged("U2BodyAndereAnomalien");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// String code shared with U2BodyMikrocephalie and U2BodyMakrocephalie. Those getters
        /// compare against this value on their next read, so a direct write here changes what they
        /// return. A write of anything other than NORMCEPHALIE, null included, counts as a
        /// difference in the check.
        /// </summary>
        public String U2BodyPathologischeSchaedelgroesse
        {
            get
            {
                return _U2BodyPathologischeSchaedelgroesse;
            }

            set
            {
                _U2BodyPathologischeSchaedelgroesse = value;
                NotifyChanged("U2BodyPathologischeSchaedelgroesse");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyAuffaelligeKopfform
        {
            get
            {
                return _U2BodyAuffaelligeKopfform;
            }
            set
            {
                _U2BodyAuffaelligeKopfform = value;
                NotifyChanged("U2BodyAuffaelligeKopfform");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyFontanelle
        {
            get
            {
                return _U2BodyFontanelle;
            }
            set
            {
                _U2BodyFontanelle = value;
                NotifyChanged("U2BodyFontanelle");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyFehlhaltung
        {
            get
            {
                return _U2BodyFehlhaltung;
            }
            set
            {
                _U2BodyFehlhaltung = value;
                NotifyChanged("U2BodyFehlhaltung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyDeformierung
        {
            get
            {
                return _U2BodyDeformierung;
            }
            set
            {
                _U2BodyDeformierung = value;
                NotifyChanged("U2BodyDeformierung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodySpaltbildung
        {
            get
            {
                return _U2BodySpaltbildung;
            }
            set
            {
                _U2BodySpaltbildung = value;
                NotifyChanged("U2BodySpaltbildung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyAbnGelenkbeweglichkeit
        {
            get
            {
                return _U2BodyAbnGelenkbeweglichkeit;
            }
            set
            {
                _U2BodyAbnGelenkbeweglichkeit = value;
                NotifyChanged("U2BodyAbnGelenkbeweglichkeit");
                CheckU2BOForDefaults();
            }
        }
        public bool U2BodyFehlbildung
        {
            get
            {
                return _U2BodyFehlbildung;
            }
            set
            {
                _U2BodyFehlbildung = value;
                NotifyChanged("U2BodyFehlbildung");
                CheckU2BOForDefaults();
            }
        }
        public bool U2BodyFehlhaltOderDeformierung
        {
            get
            {
                return _U2BodyFehlhaltOderDeformierung;
            }
            set
            {
                _U2BodyFehlhaltOderDeformierung = value;
                NotifyChanged("U2BodyFehlhaltOderDeformierung");
                CheckU2BOForDefaults();
            }
        }
        public bool U2BodyFraktur
        {
            get
            {
                return _U2BodyFraktur;
            }
            set
            {
                _U2BodyFraktur = value;
                NotifyChanged("U2BodyFraktur");
                CheckU2BOForDefaults();
            }
        }
        public bool U2BodyMotilitaetsstoerung
        {
            get
            {
                return _U2BodyMotilitaetsstoerung;
            }
            set
            {
                _U2BodyMotilitaetsstoerung = value;
                NotifyChanged("U2BodyMotilitaetsstoerung");
                CheckU2BOForDefaults();
            }
        }
        public bool U2BodyAnomalie
        {
            get
            {
                return _U2BodyAnomalie;
            }
            set
            {
                _U2BodyAnomalie = value;
                NotifyChanged("U2BodyAnomalie");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyLippenKieferGaumenspalte
        {
            get
            {
                return _U2BodyLippenKieferGaumenspalte;
            }
            set
            {
                _U2BodyLippenKieferGaumenspalte = value;
                NotifyChanged("U2BodyLippenKieferGaumenspalte");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyGrosseZunge
        {
            get
            {
                return _U2BodyGrosseZunge;
            }
            set
            {
                _U2BodyGrosseZunge = value;
                NotifyChanged("U2BodyGrosseZunge");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyFehlbildungDesOhres
        {
            get
            {
                return _U2BodyFehlbildungDesOhres;
            }
            set
            {
                _U2BodyFehlbildungDesOhres = value;
                NotifyChanged("U2BodyFehlbildungDesOhres");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Code shared with U2BodyHypotonie and U2BodyHypertonie. Writing HYPOTONIE here makes
        /// U2BodyHypotonie read true and U2BodyHypertonie read false, with no further action
        /// needed.
        /// </summary>
        public String U2BodyHyperHypotonie
        {
            get
            {
                return _U2BodyHyperHypotonie;
            }
            set
            {
                _U2BodyHyperHypotonie = value;
                NotifyChanged("U2BodyHyperHypotonie");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Code shared with U2BodyApathie and U2BodyUebererregbarkeit. Only APATHIE and
        /// UEBERERREGBAR turn a view on; NORMVERHALTEN or any other string leaves both reading
        /// false.
        /// </summary>
        public String U2BodyVerhalten
        {
            get
            {
                return _U2BodyVerhalten;
            }
            set
            {
                _U2BodyVerhalten = value;
                NotifyChanged("U2BodyVerhalten");
                CheckU2BOForDefaults();
            }
        }


        public bool U2BodyKonstAsymmetrie
        {
            get
            {
                return _U2BodyKonstAsymmetrie;
            }
            set
            {
                _U2BodyKonstAsymmetrie = value;
                NotifyChanged("U2BodyKonstAsymmetrie");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyPeriphereLaehmung
        {
            get
            {
                return _U2BodyPeriphereLaehmung;
            }
            set
            {
                _U2BodyPeriphereLaehmung = value;
                NotifyChanged("U2BodyPeriphereLaehmung");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt
        {
            get
            {
                return _U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt;
            }
            set
            {
                _U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt = value;
                NotifyChanged("U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt");
                CheckU2BOForDefaults();
            }
        }

        public bool U2BodyRachitisFluoridprophylBespr
        {
            get
            {
                return _U2BodyRachitisFluoridprophylBespr;
            }
            set
            {
                _U2BodyRachitisFluoridprophylBespr = value;
                NotifyChanged("U2BodyRachitisFluoridprophylBespr");
                CheckU2BOForDefaults();
            }
        }

        #endregion

        #region NoCheck

        /// <summary>
        /// Measurements notify but skip CheckU2BOForDefaults. No range is enforced, so any Int16
        /// value or null is stored as given.
        /// </summary>
        public Nullable<Int16> U2BodyKoerperlaengeCm
        {
            get
            {
                return _U2BodyKoerperlaengeCm;
            }
            set
            {
                _U2BodyKoerperlaengeCm = value;
                NotifyChanged("U2BodyKoerperlaengeCm");
            }
        }

        /// <summary>
        /// Stored as a nullable double and, like the other measurements, neither checked nor
        /// range-tested here.
        /// </summary>
        public Nullable<double> U2BodyKoerpergewichtG
        {
            get
            {
                return _U2BodyKoerpergewichtG;
            }
            set
            {
                _U2BodyKoerpergewichtG = value;
                NotifyChanged("U2BodyKoerpergewichtG");
            }
        }

        public Nullable<Int16> U2BodyKopfumfangCm
        {
            get
            {
                return _U2BodyKopfumfangCm;
            }
            set
            {
                _U2BodyKopfumfangCm = value;
                NotifyChanged("U2BodyKopfumfangCm");
            }
        }

        /// <summary>
        /// Notifies only. Not part of the default check, so it never affects the status.
        /// </summary>
        public bool U2BodyGesamteindruck
        {
            get
            {
                return _U2BodyGesamteindruck;
            }
            set
            {
                _U2BodyGesamteindruck = value;
                NotifyChanged("U2BodyGesamteindruck");
            }
        }

        /// <summary>
        /// Setting an empty string blanks the linked text through its property. A null value does
        /// not, because String.Empty.Equals(null) is false. Both names are notified afterwards even
        /// when the text did not change; when it was cleared, the text name is notified twice, once
        /// by its own setter.
        /// </summary>
        public String U2BodyGesicherteDiagnose1
        {
            get
            {
                return _U2BodyGesicherteDiagnose1;
            }
            set
            {
                _U2BodyGesicherteDiagnose1 = value;

                if (String.Empty.Equals(_U2BodyGesicherteDiagnose1))
                {
                    U2BodyGesicherteDiagnoseText1 = String.Empty;
                }

                NotifyChanged("U2BodyGesicherteDiagnose1");
                NotifyChanged("U2BodyGesicherteDiagnoseText1");
            }
        }

        public String U2BodyGesicherteDiagnose2
        {
            get
            {
                return _U2BodyGesicherteDiagnose2;
            }
            set
            {
                _U2BodyGesicherteDiagnose2 = value;

                if (String.Empty.Equals(_U2BodyGesicherteDiagnose2))
                {
                    U2BodyGesicherteDiagnoseText2 = String.Empty;
                }

                NotifyChanged("U2BodyGesicherteDiagnose2");
                NotifyChanged("U2BodyGesicherteDiagnoseText2");
            }
        }
        public String U2BodyGesicherteDiagnose3
        {
            get
            {
                return _U2BodyGesicherteDiagnose3;
            }
            set
            {
                _U2BodyGesicherteDiagnose3 = value;

                if (String.Empty.Equals(_U2BodyGesicherteDiagnose3))
                {
                    U2BodyGesicherteDiagnoseText3 = String.Empty;
                }

                NotifyChanged("U2BodyGesicherteDiagnose3");
                NotifyChanged("U2BodyGesicherteDiagnoseText3");
            }
        }

        public String U2BodyGesicherteDiagnose4
        {
            get
            {
                return _U2BodyGesicherteDiagnose4;
            }
            set
            {
                _U2BodyGesicherteDiagnose4 = value;

                if (String.Empty.Equals(_U2BodyGesicherteDiagnose4))
                {
                    U2BodyGesicherteDiagnoseText4 = String.Empty;
                }

                NotifyChanged("U2BodyGesicherteDiagnose4");
                NotifyChanged("U2BodyGesicherteDiagnoseText4");
            }
        }

        /// <summary>
        /// Same clearing rule as the U2BodyGesicherteDiagnose slots, but an empty value blanks two
        /// texts, U2BodyVerdachtsdiagnoseText1 and U2BodyAbzuklaerendeVerdachtsdiagnoseText1, and
        /// all three names are notified whether or not anything was cleared.
        /// </summary>
        public String U2BodyVerdachtsdiagnose1
        {
            get
            {
                return _U2BodyVerdachtsdiagnose1;
            }
            set
            {
                _U2BodyVerdachtsdiagnose1 = value;

                if (String.Empty.Equals(_U2BodyVerdachtsdiagnose1))
                {
                    U2BodyVerdachtsdiagnoseText1 = String.Empty;
                    U2BodyAbzuklaerendeVerdachtsdiagnoseText1 = String.Empty;
                }

                NotifyChanged("U2BodyVerdachtsdiagnose1");
                NotifyChanged("U2BodyVerdachtsdiagnoseText1");
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText1");
            }
        }

        public String U2BodyVerdachtsdiagnose2
        {
            get
            {
                return _U2BodyVerdachtsdiagnose2;
            }
            set
            {
                _U2BodyVerdachtsdiagnose2 = value;

                // Reads the value back through the property getter rather than the field. The
                // getter returns the field just assigned, so the test gives the same result as in
                // the other slots.
                if (String.Empty.Equals(U2BodyVerdachtsdiagnose2))
                {
                    U2BodyVerdachtsdiagnoseText2 = String.Empty;
                    U2BodyAbzuklaerendeVerdachtsdiagnoseText2 = String.Empty;
                }

                NotifyChanged("U2BodyVerdachtsdiagnose2");
                NotifyChanged("U2BodyVerdachtsdiagnoseText2");
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }
        public String U2BodyVerdachtsdiagnose3
        {
            get
            {
                return _U2BodyVerdachtsdiagnose3;
            }
            set
            {
                _U2BodyVerdachtsdiagnose3 = value;

                if (String.Empty.Equals(_U2BodyVerdachtsdiagnose3))
                {
                    U2BodyVerdachtsdiagnoseText3 = String.Empty;
                    U2BodyAbzuklaerendeVerdachtsdiagnoseText3 = String.Empty;
                }

                NotifyChanged("U2BodyVerdachtsdiagnose3");
                NotifyChanged("U2BodyVerdachtsdiagnoseText3");
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        public String U2BodyVerdachtsdiagnose4
        {
            get
            {
                return _U2BodyVerdachtsdiagnose4;
            }
            set
            {
                _U2BodyVerdachtsdiagnose4 = value;

                if (String.Empty.Equals(_U2BodyVerdachtsdiagnose4))
                {
                    U2BodyVerdachtsdiagnoseText4 = String.Empty;
                    U2BodyAbzuklaerendeVerdachtsdiagnoseText4 = String.Empty;
                }

                NotifyChanged("U2BodyVerdachtsdiagnose4");
                NotifyChanged("U2BodyVerdachtsdiagnoseText4");
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        /// <summary>
        /// Plain text slot with no check. It is cleared only by the matching
        /// U2BodyVerdachtsdiagnose setter when that slot is set to an empty value.
        /// </summary>
        public String U2BodyAbzuklaerendeVerdachtsdiagnoseText1 // NoCheck
        {
            get
            {
                return _U2BodyAbzuklaerendeVerdachtsdiagnoseText1;
            }
            set
            {
                _U2BodyAbzuklaerendeVerdachtsdiagnoseText1 = value;
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText1");
            }
        }

        public String U2BodyAbzuklaerendeVerdachtsdiagnoseText2
        {
            get
            {
                return _U2BodyAbzuklaerendeVerdachtsdiagnoseText2;
            }
            set
            {
                _U2BodyAbzuklaerendeVerdachtsdiagnoseText2 = value;
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText2");
            }
        }

        public String U2BodyAbzuklaerendeVerdachtsdiagnoseText3
        {
            get
            {
                return _U2BodyAbzuklaerendeVerdachtsdiagnoseText3;
            }
            set
            {
                _U2BodyAbzuklaerendeVerdachtsdiagnoseText3 = value;
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText3");
            }
        }

        public String U2BodyAbzuklaerendeVerdachtsdiagnoseText4
        {
            get
            {
                return _U2BodyAbzuklaerendeVerdachtsdiagnoseText4;
            }
            set
            {
                _U2BodyAbzuklaerendeVerdachtsdiagnoseText4 = value;
                NotifyChanged("U2BodyAbzuklaerendeVerdachtsdiagnoseText4");
            }
        }

        /// <summary>
        /// Free remark text. It notifies only, and neither the check nor SetU2BODefaults touches
        /// it.
        /// </summary>
        public String U2BodyBemerkungen
        {
            get
            {
                return _U2BodyBemerkungen;
            }
            set
            {
                _U2BodyBemerkungen = value;
                NotifyChanged("U2BodyBemerkungen");
            }
        }

        /// <summary>
        /// Parent flag over the Hernie side pair. Clearing it sets both side views to false, which
        /// drives U2BodyHernieRechtsLinks to U from any starting code, because the right-side
        /// getter resets itself for codes other than R or B. Setting it true leaves the sides as
        /// they are.
        /// </summary>
        public bool U2BodyHernie
        {
            get
            {
                return _U2BodyHernie;
            }
            set
            {
                _U2BodyHernie = value;

                // Trace from code B: U2BodyHernieLinks = false reads the right side as true from B
                // and writes R. U2BodyHernieRechts = false then reads the left side as false, its
                // field having just been stored, and writes U, the default.
                if (!_U2BodyHernie)
                {
                    U2BodyHernieLinks = false;
                    U2BodyHernieRechts = false;
                }

                NotifyChanged("U2BodyHernie");
                NotifyChanged("U2BodyHernieLinks");
                NotifyChanged("U2BodyHernieRechts");
                // Each side write above already ran the check through the code setter. This final
                // call decides the status from the settled values.
                CheckU2BOForDefaults();
            }
        }
        /// <summary>
        /// The code for the Hernie pair. Every side-setter write flows through here, so this setter
        /// is where notification of the code and the check happen. Any string is accepted; the side
        /// getters recognise only L, R and B.
        /// </summary>
        public String U2BodyHernieRechtsLinks
        {
            get
            {
                return _U2BodyHernieRechtsLinks;
            }
            set
            {
                _U2BodyHernieRechtsLinks = value;

                NotifyChanged("U2BodyHernieRechtsLinks");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Same pattern as U2BodyHernie for the Hodenhochstand pair. Clearing it sets the left side
        /// false, then the right side false, and the code settles at U after the second write.
        /// </summary>
        public bool U2BodyHodenhochstand
        {
            get
            {
                return _U2BodyHodenhochstand;
            }
            set
            {
                _U2BodyHodenhochstand = value;


                if (!_U2BodyHodenhochstand)
                {
                    U2BodyHodenhochstandLinks = false;
                    U2BodyHodenhochstandRechts = false;
                }


                NotifyChanged("U2BodyHodenhochstand");
                NotifyChanged("U2BodyHodenhochstandLinks");
                NotifyChanged("U2BodyHodenhochstandRechts");
                CheckU2BOForDefaults();
            }
        }
        public String U2BodyHodenhochstandRechtsLinks
        {
            get
            {
                return _U2BodyHodenhochstandRechtsLinks;
            }
            set
            {
                _U2BodyHodenhochstandRechtsLinks = value;

                NotifyChanged("U2BodyHodenhochstandRechtsLinks");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Same parent pattern over the Schluesselbeinbruch side pair; clearing ends with
        /// U2BodySchluesselbeinbruchRechtsLinks at U.
        /// </summary>
        public bool U2BodySchluesselbeinbruch
        {
            get
            {
                return _U2BodySchluesselbeinbruch;
            }
            set
            {
                _U2BodySchluesselbeinbruch = value;


                if (!_U2BodySchluesselbeinbruch)
                {
                    U2BodySchluesselbeinbruchLinks = false;
                    U2BodySchluesselbeinbruchRechts = false;
                }

                NotifyChanged("U2BodySchluesselbeinbruch");
                NotifyChanged("U2BodySchluesselbeinbruchLinks");
                NotifyChanged("U2BodySchluesselbeinbruchRechts");
                CheckU2BOForDefaults();
            }
        }
        public String U2BodySchluesselbeinbruchRechtsLinks
        {
            get
            {
                return _U2BodySchluesselbeinbruchRechtsLinks;
            }
            set
            {
                _U2BodySchluesselbeinbruchRechtsLinks = value;

                NotifyChanged("U2BodySchluesselbeinbruchRechtsLinks");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Clearing this flag clears all three kind views. Each of those setters writes an empty
        /// U2BodyHerzaktionProperty once none of the three reads true, so the code ends at its
        /// empty default.
        /// </summary>
        public bool U2BodyHerzaktion
        {
            get
            {
                return _U2BodyHerzaktion;
            }
            set
            {
                _U2BodyHerzaktion = value;


                // From code HeartActionSpeeds: clearing Beschleunigt finds Unregelmaessig and
                // Verlangsamt false, since the code names neither, and writes the empty string.
                // The other two clears then find nothing set and write the empty string again,
                // each time notifying and rechecking.
                if (!_U2BodyHerzaktion)
                {
                    U2BodyHerzaktionBeschleunigt = false;
                    U2BodyHerzaktionUnregelmaessig = false;
                    U2BodyHerzaktionVerlangsamt = false;
                }

                NotifyChanged("U2BodyHerzaktion");
                NotifyChanged("U2BodyHerzaktionBeschleunigt");
                NotifyChanged("U2BodyHerzaktionUnregelmaessig");
                NotifyChanged("U2BodyHerzaktionVerlangsamt");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Holds one of the three heart-action codes or an empty string. The three kind getters
        /// compare against it by value, so at most one of them reads true at a time.
        /// </summary>
        public String U2BodyHerzaktionProperty
        {
            get
            {
                return _U2BodyHerzaktionProperty;
            }
            set
            {
                _U2BodyHerzaktionProperty = value;
                NotifyChanged("U2BodyHerzaktionProperty");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Clearing this flag clears both breathing views. The first of them to be cleared while
        /// the other reads false empties U2BodyAtemfrequenzstoerungProperty.
        /// </summary>
        public bool U2BodyAtemfrequenzstoerung
        {
            get
            {
                return _U2BodyAtemfrequenzstoerung;
            }
            set
            {
                _U2BodyAtemfrequenzstoerung = value;


                if (!_U2BodyAtemfrequenzstoerung)
                {
                    U2BodyAtemfrequenzstoerung30Min = false;
                    U2BodyAtemfrequenzstoerung50Min = false;
                }

                NotifyChanged("U2BodyAtemfrequenzstoerung");
                NotifyChanged("U2BodyAtemfrequenzstoerung30Min");
                NotifyChanged("U2BodyAtemfrequenzstoerung50Min");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Holds BreathingFrequenz30Min, BreathingFrequenz50Min or an empty string. The two
        /// breathing getters compare against it, and the check treats anything except the empty
        /// string as a difference.
        /// </summary>
        public String U2BodyAtemfrequenzstoerungProperty
        {
            get
            {
                return _U2BodyAtemfrequenzstoerungProperty;
            }
            set
            {
                _U2BodyAtemfrequenzstoerungProperty = value;
                NotifyChanged("U2BodyAtemfrequenzstoerungProperty");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Same parent pattern over the OrtolaniZeichPos side pair, ending with
        /// U2BodyOrtolaniZeichPosRechtsLinks at U when cleared.
        /// </summary>
        public bool U2BodyOrtolaniZeichPos
        {
            get
            {
                return _U2BodyOrtolaniZeichPos;
            }
            set
            {
                _U2BodyOrtolaniZeichPos = value;


                if (!_U2BodyOrtolaniZeichPos)
                {
                    U2BodyOrtolaniZeichPosLinks = false;
                    U2BodyOrtolaniZeichPosRechts = false;
                }
                NotifyChanged("U2BodyOrtolaniZeichPos");
                NotifyChanged("U2BodyOrtolaniZeichPosLinks");
                NotifyChanged("U2BodyOrtolaniZeichPosRechts");
                CheckU2BOForDefaults();
            }
        }
        public String U2BodyOrtolaniZeichPosRechtsLinks
        {
            get
            {
                return _U2BodyOrtolaniZeichPosRechtsLinks;
            }
            set
            {
                _U2BodyOrtolaniZeichPosRechtsLinks = value;

                NotifyChanged("U2BodyOrtolaniZeichPosRechtsLinks");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Same parent pattern over the AndereDysplasiezeich side pair.
        /// </summary>
        public bool U2BodyAndereDysplasiezeich
        {
            get
            {
                return _U2BodyAndereDysplasiezeich;
            }
            set
            {
                _U2BodyAndereDysplasiezeich = value;


                if (!_U2BodyAndereDysplasiezeich)
                {
                    U2BodyAndereDysplasiezeichLinks = false;
                    U2BodyAndereDysplasiezeichRechts = false;
                }

                NotifyChanged("U2BodyAndereDysplasiezeich");
                NotifyChanged("U2BodyAndereDysplasiezeichLinks");
                NotifyChanged("U2BodyAndereDysplasiezeichRechts");
                CheckU2BOForDefaults();
            }
        }
        public String U2BodyAndereDysplasiezeichRechtsLinks
        {
            get
            {
                return _U2BodyAndereDysplasiezeichRechtsLinks;
            }
            set
            {
                _U2BodyAndereDysplasiezeichRechtsLinks = value;
                NotifyChanged("U2BodyAndereDysplasiezeichRechtsLinks");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Same parent pattern over the NaseUndurchgaengig side pair.
        /// </summary>
        public bool U2BodyNaseUndurchgaengig
        {
            get
            {
                return _U2BodyNaseUndurchgaengig;
            }
            set
            {
                _U2BodyNaseUndurchgaengig = value;


                if (!_U2BodyNaseUndurchgaengig)
                {
                    U2BodyNaseUndurchgaengigLinks = false;
                    U2BodyNaseUndurchgaengigRechts = false;
                }

                NotifyChanged("U2BodyNaseUndurchgaengig");
                NotifyChanged("U2BodyNaseUndurchgaengigLinks");
                NotifyChanged("U2BodyNaseUndurchgaengigRechts");
                CheckU2BOForDefaults();
            }
        }
        public String U2BodyNaseUndurchgaengigRechtsLinks
        {
            get
            {
                return _U2BodyNaseUndurchgaengigRechtsLinks;
            }
            set
            {
                _U2BodyNaseUndurchgaengigRechtsLinks = value;
                NotifyChanged("U2BodyNaseUndurchgaengigRechtsLinks");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Weight code written by the two weight views. The check compares it with NORMGEWICHT, so
        /// any other value, including null, yields Mit.
        /// </summary>
        public String U2BodyPathologischesKoerpergewicht
        {
            get
            {
                return _U2BodyPathologischesKoerpergewicht;
            }
            set
            {
               _U2BodyPathologischesKoerpergewicht = value;
                NotifyChanged("U2BodyPathologischesKoerpergewicht");
                CheckU2BOForDefaults();
            }
        }

        /// <summary>
        /// Text slots notify only; each is blanked by the matching U2BodyGesicherteDiagnose setter
        /// on an empty value.
        /// </summary>
        public String U2BodyGesicherteDiagnoseText1
        {
            get
            {
                return _U2BodyGesicherteDiagnoseText1;
            }
            set
            {
                _U2BodyGesicherteDiagnoseText1 = value;
                NotifyChanged("U2BodyGesicherteDiagnoseText1");
            }
        }

        public String U2BodyGesicherteDiagnoseText2
        {
            get
            {
                return _U2BodyGesicherteDiagnoseText2;
            }
            set
            {
                _U2BodyGesicherteDiagnoseText2 = value;
                NotifyChanged("U2BodyGesicherteDiagnoseText2");
            }
        }

        public String U2BodyGesicherteDiagnoseText3
        {
            get
            {
                return _U2BodyGesicherteDiagnoseText3;
            }
            set
            {
                _U2BodyGesicherteDiagnoseText3 = value;
                NotifyChanged("U2BodyGesicherteDiagnoseText3");
            }
        }

        public String U2BodyGesicherteDiagnoseText4
        {
            get
            {
                return _U2BodyGesicherteDiagnoseText4;
            }
            set
            {
                _U2BodyGesicherteDiagnoseText4 = value;
                NotifyChanged("U2BodyGesicherteDiagnoseText4");
            }
        }

        /// <summary>
        /// Text slots notify only; each is blanked by the matching U2BodyVerdachtsdiagnose setter
        /// on an empty value.
        /// </summary>
        public String U2BodyVerdachtsdiagnoseText1
        {
            get
            {
                return _U2BodyVerdachtsdiagnoseText1;
            }
            set
            {
                _U2BodyVerdachtsdiagnoseText1 = value;
                NotifyChanged("U2BodyVerdachtsdiagnoseText1");
            }
        }

        public String U2BodyVerdachtsdiagnoseText2
        {
            get
            {
                return _U2BodyVerdachtsdiagnoseText2;
            }
            set
            {
                _U2BodyVerdachtsdiagnoseText2 = value;
                NotifyChanged("U2BodyVerdachtsdiagnoseText2");
            }
        }

        public String U2BodyVerdachtsdiagnoseText3
        {
            get
            {
                return _U2BodyVerdachtsdiagnoseText3;
            }
            set
            {
                _U2BodyVerdachtsdiagnoseText3 = value;
                NotifyChanged("U2BodyVerdachtsdiagnoseText3");
            }
        }

        public String U2BodyVerdachtsdiagnoseText4
        {
            get
            {
                return _U2BodyVerdachtsdiagnoseText4;
            }
            set
            {
                _U2BodyVerdachtsdiagnoseText4 = value;
                NotifyChanged("U2BodyVerdachtsdiagnoseText4");
            }
        }

        /// <summary>
        /// Status flags notify but do not adjust each other. The SetU2BOUntersuchungsstatus methods
        /// are what keep exactly one of them set.
        /// </summary>
        public bool U2BOUntersuchungsstatusOffen
        {
            get
            {
                return _U2UntersuchungsstatusOffen;
            }
            set
            {
                _U2UntersuchungsstatusOffen = value;
                NotifyChanged("U2BOUntersuchungsstatusOffen");
            }
        }
        public bool U2BOUntersuchungsstatusOhne
        {
            get
            {
                return _U2UntersuchungsstatusOhne;
            }
            set
            {
                _U2UntersuchungsstatusOhne = value;
                NotifyChanged("U2BOUntersuchungsstatusOhne");
            }
        }
        public bool U2BOUntersuchungsstatusMit
        {
            get
            {
                return _U2UntersuchungsstatusMit;
            }
            set
            {
                _U2UntersuchungsstatusMit = value;
                NotifyChanged("U2BOUntersuchungsstatusMit");
            }
        }

        /// <summary>
        /// Getter: true exactly when the weight code is UNTERGEWICHT, with the field overwritten on
        /// each read. Setter: true writes that code; false writes NORMGEWICHT only when
        /// U2BodyUebergewicht also reads false, so clearing the flag that is not active leaves the
        /// code alone.
        /// </summary>
        public bool U2BodyUntergewicht
        {
            get
            {
                if (UNTERGEWICHT == U2BodyPathologischesKoerpergewicht)
                {
                    _U2BodyUntergewicht = true;
                }
                else
                {
                    _U2BodyUntergewicht = false;
                }

                return _U2BodyUntergewicht;
            }
            set
            {
                _U2BodyUntergewicht = value;

                if (_U2BodyUntergewicht)
                {
                    U2BodyPathologischesKoerpergewicht = UNTERGEWICHT;
                }
                else
                {
                    // With the code at UEBERGEWICHT, setting U2BodyUntergewicht to false finds
                    // U2BodyUebergewicht true and leaves the code in place. With the code at
                    // UNTERGEWICHT, the same write finds it false and writes NORMGEWICHT.
                    if (!(_U2BodyUntergewicht) && !(U2BodyUebergewicht))
                    {
                        U2BodyPathologischesKoerpergewicht = NORMGEWICHT;
                    }
                }

                // The code setter already notified and rechecked. These calls notify both names
                // again, even on the path where the code was not written.
                NotifyChanged("U2BodyUntergewicht");
                NotifyChanged("U2BodyPathologischesKoerpergewicht");
            }
        }

        /// <summary>
        /// Mirror of U2BodyUntergewicht with UEBERGEWICHT. Because both views read one code,
        /// setting this one true makes U2BodyUntergewicht read false on its next read.
        /// </summary>
        public bool U2BodyUebergewicht
        {
            get
            {
                if (UEBERGEWICHT == U2BodyPathologischesKoerpergewicht)
                {
                    _U2BodyUebergewicht = true;
                }
                else
                {
                    _U2BodyUebergewicht = false;
                }

                return _U2BodyUebergewicht;
            }
            set
            {
                _U2BodyUebergewicht = value;

                if (_U2BodyUebergewicht)
                {
                    U2BodyPathologischesKoerpergewicht = UEBERGEWICHT;
                }
                else
                {
                    if (!(U2BodyUntergewicht) && !(_U2BodyUebergewicht))
                    {
                        U2BodyPathologischesKoerpergewicht = NORMGEWICHT;
                    }
                }

                NotifyChanged("U2BodyUebergewicht");
                NotifyChanged("U2BodyPathologischesKoerpergewicht");
            }
        }

        /// <summary>
        /// The getter sets the stored side to true when the code is R or B, and to false for any
        /// other code.
        /// </summary>
        public bool U2BodyHernieRechts
        {
            get
            {
                if (RIGHT == U2BodyHernieRechtsLinks || BOTH == U2BodyHernieRechtsLinks)
                {
                    _U2BodyHernieRechts = true;
                }
                else
                {
                    _U2BodyHernieRechts = false;
                }

                return _U2BodyHernieRechts;
            }
            // The setter stores the new side, reads the other side through its getter, which
            // checks the current code, and writes one of four codes: B for both, U for neither, R
            // or L for one side. The code write notifies and runs the check.
            set
            {
                _U2BodyHernieRechts = value;

                // Example: with code L, setting this side true reads the left side as true from L,
                // so the code becomes B.
                if (_U2BodyHernieRechts && U2BodyHernieLinks)
                {
                    U2BodyHernieRechtsLinks = BOTH;
                }
                else if (!_U2BodyHernieRechts && !U2BodyHernieLinks)
                {
                    U2BodyHernieRechtsLinks = UNDEFINED;
                }
                else if (_U2BodyHernieRechts && !U2BodyHernieLinks)
                {
                    U2BodyHernieRechtsLinks = RIGHT;
                }
                else
                {
                    U2BodyHernieRechtsLinks = LEFT;
                }

                NotifyChanged("U2BodyHernieRechts");
                NotifyChanged("U2BodyHernieRechtsLinks");
            }
        }
        
        public bool U2BodyHernieLinks
        {
            // Sets the field to true for L or B. For any other code it returns the value stored by
            // the last write, without resetting it.
            get
            {
                if (LEFT == U2BodyHernieRechtsLinks || BOTH == U2BodyHernieRechtsLinks)
                {
                    _U2BodyHernieLinks = true;
                }

                return _U2BodyHernieLinks;
            }
            // Mirrors the right-side setter. It reads U2BodyHernieRechts, which is recomputed from
            // the code, before choosing B, U, L or R. Example: with code B, setting this side
            // false reads the right side as true, so the code becomes R.
            set
            {
                _U2BodyHernieLinks = value;

                if (U2BodyHernieRechts && _U2BodyHernieLinks)
                {
                    U2BodyHernieRechtsLinks = BOTH;
                }
                else if (!U2BodyHernieRechts && !_U2BodyHernieLinks)
                {
                    U2BodyHernieRechtsLinks = UNDEFINED;
                }
                else if (!U2BodyHernieRechts && _U2BodyHernieLinks)
                {
                    U2BodyHernieRechtsLinks = LEFT;
                }
                else
                {
                    U2BodyHernieRechtsLinks = RIGHT;
                }

                NotifyChanged("U2BodyHernieLinks");
                NotifyChanged("U2BodyHernieRechtsLinks");
            }
        }

        /// <summary>
        /// True for R or B. For any other code the stored field is returned unchanged, as it is for
        /// the left side of this pair.
        /// </summary>
        public bool U2BodyHodenhochstandRechts
        {
            get
            {
                if (RIGHT == U2BodyHodenhochstandRechtsLinks || BOTH == U2BodyHodenhochstandRechtsLinks)
                {
                    _U2BodyHodenhochstandRechts = true;
                }

                return _U2BodyHodenhochstandRechts;
            }
            // Example: with code B, clearing this side reads the left side as true from B and
            // writes L. With code U and the left field false, setting it true writes R.
            set
            {
                _U2BodyHodenhochstandRechts = value;

                if (_U2BodyHodenhochstandRechts && U2BodyHodenhochstandLinks)
                {
                    U2BodyHodenhochstandRechtsLinks = BOTH;
                }
                else if (!_U2BodyHodenhochstandRechts && !U2BodyHodenhochstandLinks)
                {
                    U2BodyHodenhochstandRechtsLinks = UNDEFINED;
                }
                else if (_U2BodyHodenhochstandRechts && !U2BodyHodenhochstandLinks)
                {
                    U2BodyHodenhochstandRechtsLinks = RIGHT;
                }
                else
                {
                    U2BodyHodenhochstandRechtsLinks = LEFT;
                }

                NotifyChanged("U2BodyHodenhochstandRechts");
                NotifyChanged("U2BodyHodenhochstandRechtsLinks");
            }
        }

        /// <summary>
        /// True for L or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodyHodenhochstandLinks
        {
            get
            {
                if (LEFT == U2BodyHodenhochstandRechtsLinks || BOTH == U2BodyHodenhochstandRechtsLinks)
                {
                    _U2BodyHodenhochstandLinks = true;
                }

                return _U2BodyHodenhochstandLinks;
            }
            // Example: with code B, clearing this side reads the right side as true and writes R.
            set
            {
                _U2BodyHodenhochstandLinks = value;

                if (U2BodyHodenhochstandRechts && _U2BodyHodenhochstandLinks)
                {
                    U2BodyHodenhochstandRechtsLinks = BOTH;
                }
                else if (!U2BodyHodenhochstandRechts && !_U2BodyHodenhochstandLinks)
                {
                    U2BodyHodenhochstandRechtsLinks = UNDEFINED;
                }
                else if (!U2BodyHodenhochstandRechts && _U2BodyHodenhochstandLinks)
                {
                    U2BodyHodenhochstandRechtsLinks = LEFT;
                }
                else
                {
                    U2BodyHodenhochstandRechtsLinks = RIGHT;
                }

                NotifyChanged("U2BodyHodenhochstandLinks");
                NotifyChanged("U2BodyHodenhochstandRechtsLinks");
            }
        }

        /// <summary>
        /// True for R or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodySchluesselbeinbruchRechts
        {
            get
            {
                if (RIGHT == U2BodySchluesselbeinbruchRechtsLinks || BOTH == U2BodySchluesselbeinbruchRechtsLinks)
                {
                    _U2BodySchluesselbeinbruchRechts = true;
                }

                return _U2BodySchluesselbeinbruchRechts;
            }
            // Same four-way choice as the other side setters. With code B, clearing this side
            // writes L.
            set
            {
                _U2BodySchluesselbeinbruchRechts = value;

                if (_U2BodySchluesselbeinbruchRechts && U2BodySchluesselbeinbruchLinks)
                {
                    U2BodySchluesselbeinbruchRechtsLinks = BOTH;
                }
                else if (!_U2BodySchluesselbeinbruchRechts && !U2BodySchluesselbeinbruchLinks)
                {
                    U2BodySchluesselbeinbruchRechtsLinks = UNDEFINED;
                }
                else if (_U2BodySchluesselbeinbruchRechts && !U2BodySchluesselbeinbruchLinks)
                {
                    U2BodySchluesselbeinbruchRechtsLinks = RIGHT;
                }
                else
                {
                    U2BodySchluesselbeinbruchRechtsLinks = LEFT;
                }

                NotifyChanged("U2BodySchluesselbeinbruchRechts");
                NotifyChanged("U2BodySchluesselbeinbruchRechtsLinks");
            }
        }

        /// <summary>
        /// True for L or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodySchluesselbeinbruchLinks
        {
            get
            {
                if (LEFT == U2BodySchluesselbeinbruchRechtsLinks || BOTH == U2BodySchluesselbeinbruchRechtsLinks)
                {
                    _U2BodySchluesselbeinbruchLinks = true;
                }

                return _U2BodySchluesselbeinbruchLinks;
            }
            // With code B, clearing this side finds the right side true and writes R; with both
            // reading false it writes U.
            set
            {
                _U2BodySchluesselbeinbruchLinks = value;

                if (U2BodySchluesselbeinbruchRechts && _U2BodySchluesselbeinbruchLinks)
                {
                    U2BodySchluesselbeinbruchRechtsLinks = BOTH;
                }
                else if (!U2BodySchluesselbeinbruchRechts && !_U2BodySchluesselbeinbruchLinks)
                {
                    U2BodySchluesselbeinbruchRechtsLinks = UNDEFINED;
                }
                else if (!U2BodySchluesselbeinbruchRechts && _U2BodySchluesselbeinbruchLinks)
                {
                    U2BodySchluesselbeinbruchRechtsLinks = LEFT;
                }
                else
                {
                    U2BodySchluesselbeinbruchRechtsLinks = RIGHT;
                }

                NotifyChanged("U2BodySchluesselbeinbruchLinks");
                NotifyChanged("U2BodySchluesselbeinbruchRechtsLinks");
            }
        }

        /// <summary>
        /// Getter is true only when the heart-action code equals HeartActionSpeeds. Setting it true
        /// overwrites the code, which makes the other two views read false. Setting it false
        /// empties the code only when none of the three views reads true.
        /// </summary>
        public bool U2BodyHerzaktionBeschleunigt
        {
            get
            {
                if (HeartActionSpeeds == U2BodyHerzaktionProperty)
                {
                    _U2BodyHerzaktionBeschleunigt = true;
                }
                else
                {
                    _U2BodyHerzaktionBeschleunigt = false;
                }

                return _U2BodyHerzaktionBeschleunigt;
            }
            set
            {
                _U2BodyHerzaktionBeschleunigt = value;

                // Example: with code HeartActionSlowed, setting this view false finds
                // U2BodyHerzaktionVerlangsamt true and leaves the code as it is.
                if (_U2BodyHerzaktionBeschleunigt)
                {
                    U2BodyHerzaktionProperty = HeartActionSpeeds;
                }
                else if (!U2BodyHerzaktionUnregelmaessig && !U2BodyHerzaktionVerlangsamt && !_U2BodyHerzaktionBeschleunigt)
                {
                    U2BodyHerzaktionProperty = String.Empty;
                }

                NotifyChanged("U2BodyHerzaktionBeschleunigt");
                NotifyChanged("U2BodyHerzaktionProperty");
            }
        }

        /// <summary>
        /// Same single-code rule with HeartActionSlowed. Setting it true replaces any other
        /// heart-action code.
        /// </summary>
        public bool U2BodyHerzaktionVerlangsamt
        {
            get
            {
                if (HeartActionSlowed == U2BodyHerzaktionProperty)
                {
                    _U2BodyHerzaktionVerlangsamt = true;
                }
                else
                {
                    _U2BodyHerzaktionVerlangsamt = false;
                }

                return _U2BodyHerzaktionVerlangsamt;
            }
            set
            {
                _U2BodyHerzaktionVerlangsamt = value;

                if (_U2BodyHerzaktionVerlangsamt)
                {
                    U2BodyHerzaktionProperty = HeartActionSlowed;
                }
                else if (!U2BodyHerzaktionUnregelmaessig && !_U2BodyHerzaktionVerlangsamt && !U2BodyHerzaktionBeschleunigt)
                {
                    U2BodyHerzaktionProperty = String.Empty;
                }

                NotifyChanged("U2BodyHerzaktionVerlangsamt");
                NotifyChanged("U2BodyHerzaktionProperty");
            }
        }

        /// <summary>
        /// Same single-code rule with HeartActionIrregular.
        /// </summary>
        public bool U2BodyHerzaktionUnregelmaessig
        {
            get
            {
                if (HeartActionIrregular == U2BodyHerzaktionProperty)
                {
                    _U2BodyHerzaktionUnregelmaessig = true;
                }
                else
                {
                    _U2BodyHerzaktionUnregelmaessig = false;
                }

                return _U2BodyHerzaktionUnregelmaessig;
            }
            set
            {
                _U2BodyHerzaktionUnregelmaessig = value;

                if (_U2BodyHerzaktionUnregelmaessig)
                {
                    U2BodyHerzaktionProperty = HeartActionIrregular;
                }
                else if (!_U2BodyHerzaktionUnregelmaessig && !U2BodyHerzaktionVerlangsamt && !U2BodyHerzaktionBeschleunigt)
                {
                    U2BodyHerzaktionProperty = String.Empty;
                }

                NotifyChanged("U2BodyHerzaktionUnregelmaessig");
                NotifyChanged("U2BodyHerzaktionProperty");
            }
        }

        /// <summary>
        /// True only when the breathing code equals BreathingFrequenz30Min. Setting it true
        /// replaces the other breathing code; setting it false empties the code only when the other
        /// view also reads false.
        /// </summary>
        public bool U2BodyAtemfrequenzstoerung30Min
        {
            get
            {
                if (BreathingFrequenz30Min == U2BodyAtemfrequenzstoerungProperty)
                {
                    _U2BodyAtemfrequenzstoerung30Min = true;
                }
                else
                {
                    _U2BodyAtemfrequenzstoerung30Min = false;
                }

                return _U2BodyAtemfrequenzstoerung30Min;
            }
            set
            {
                _U2BodyAtemfrequenzstoerung30Min = value;

                if (_U2BodyAtemfrequenzstoerung30Min)
                {
                    U2BodyAtemfrequenzstoerungProperty = BreathingFrequenz30Min;
                }
                else if (!U2BodyAtemfrequenzstoerung50Min && !_U2BodyAtemfrequenzstoerung30Min)
                {
                    U2BodyAtemfrequenzstoerungProperty = String.Empty;
                }

                NotifyChanged("U2BodyAtemfrequenzstoerung30Min");
                NotifyChanged("U2BodyAtemfrequenzstoerungProperty");
            }
        }

        /// <summary>
        /// Mirror of the other breathing view with BreathingFrequenz50Min. Example: with the code
        /// at BreathingFrequenz30Min, clearing this view leaves that code in place.
        /// </summary>
        public bool U2BodyAtemfrequenzstoerung50Min
        {
            get
            {
                if (BreathingFrequenz50Min == U2BodyAtemfrequenzstoerungProperty)
                {
                    _U2BodyAtemfrequenzstoerung50Min = true;
                }
                else
                {
                    _U2BodyAtemfrequenzstoerung50Min = false;
                }

                return _U2BodyAtemfrequenzstoerung50Min;
            }
            set
            {
                _U2BodyAtemfrequenzstoerung50Min = value;

                if (_U2BodyAtemfrequenzstoerung50Min)
                {
                    U2BodyAtemfrequenzstoerungProperty = BreathingFrequenz50Min;
                }
                else if (!U2BodyAtemfrequenzstoerung30Min && !_U2BodyAtemfrequenzstoerung50Min)
                {
                    U2BodyAtemfrequenzstoerungProperty = String.Empty;
                }

                NotifyChanged("U2BodyAtemfrequenzstoerung50Min");
                NotifyChanged("U2BodyAtemfrequenzstoerungProperty");
            }
        }

        /// <summary>
        /// True for R or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodyOrtolaniZeichPosRechts
        {
            get
            {
                if (RIGHT == U2BodyOrtolaniZeichPosRechtsLinks || BOTH == U2BodyOrtolaniZeichPosRechtsLinks)
                {
                    _U2BodyOrtolaniZeichPosRechts = true;
                }

                return _U2BodyOrtolaniZeichPosRechts;
            }
            // Example: with code B, clearing this side reads the left side as true and writes L.
            set
            {
                _U2BodyOrtolaniZeichPosRechts = value;

                if (_U2BodyOrtolaniZeichPosRechts && U2BodyOrtolaniZeichPosLinks)
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = BOTH;
                }
                else if (!_U2BodyOrtolaniZeichPosRechts && !U2BodyOrtolaniZeichPosLinks)
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = UNDEFINED;
                }
                else if (_U2BodyOrtolaniZeichPosRechts && !U2BodyOrtolaniZeichPosLinks)
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = RIGHT;
                }
                else
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = LEFT;
                }

                NotifyChanged("U2BodyOrtolaniZeichPosRechts");
                NotifyChanged("U2BodyOrtolaniZeichPosRechtsLinks");
            }
        }

        /// <summary>
        /// True for L or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodyOrtolaniZeichPosLinks
        {
            get
            {
                if (LEFT == U2BodyOrtolaniZeichPosRechtsLinks || BOTH == U2BodyOrtolaniZeichPosRechtsLinks)
                {
                    _U2BodyOrtolaniZeichPosLinks = true;
                }

                return _U2BodyOrtolaniZeichPosLinks;
            }
            // Example: with code B, clearing this side writes R. When both sides read false the
            // code becomes U.
            set
            {
                _U2BodyOrtolaniZeichPosLinks = value;

                if (U2BodyOrtolaniZeichPosRechts && _U2BodyOrtolaniZeichPosLinks)
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = BOTH;
                }
                else if (!U2BodyOrtolaniZeichPosRechts && !_U2BodyOrtolaniZeichPosLinks)
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = UNDEFINED;
                }
                else if (!U2BodyOrtolaniZeichPosRechts && _U2BodyOrtolaniZeichPosLinks)
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = LEFT;
                }
                else
                {
                    U2BodyOrtolaniZeichPosRechtsLinks = RIGHT;
                }

                NotifyChanged("U2BodyOrtolaniZeichPosLinks");
                NotifyChanged("U2BodyOrtolaniZeichPosRechtsLinks");
            }
        }

        /// <summary>
        /// True for R or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodyAndereDysplasiezeichRechts
        {
            get
            {
                if (RIGHT == U2BodyAndereDysplasiezeichRechtsLinks || BOTH == U2BodyAndereDysplasiezeichRechtsLinks)
                {
                    _U2BodyAndereDysplasiezeichRechts = true;
                }

                return _U2BodyAndereDysplasiezeichRechts;
            }
            // Same four-way choice; with code L, setting this side true writes B.
            set
            {
                _U2BodyAndereDysplasiezeichRechts = value;

                if (_U2BodyAndereDysplasiezeichRechts && U2BodyAndereDysplasiezeichLinks)
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = BOTH;
                }
                else if (!_U2BodyAndereDysplasiezeichRechts && !U2BodyAndereDysplasiezeichLinks)
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = UNDEFINED;
                }
                else if (_U2BodyAndereDysplasiezeichRechts && !U2BodyAndereDysplasiezeichLinks)
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = RIGHT;
                }
                else
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = LEFT;
                }

                NotifyChanged("U2BodyAndereDysplasiezeichRechts");
                NotifyChanged("U2BodyAndereDysplasiezeichRechtsLinks");
            }
        }

        /// <summary>
        /// True for L or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodyAndereDysplasiezeichLinks
        {
            get
            {
                if (LEFT == U2BodyAndereDysplasiezeichRechtsLinks || BOTH == U2BodyAndereDysplasiezeichRechtsLinks)
                {
                    _U2BodyAndereDysplasiezeichLinks = true;
                }

                return _U2BodyAndereDysplasiezeichLinks;
            }

            // Same four-way choice; with code R, setting this side true writes B.
            set
            {
                _U2BodyAndereDysplasiezeichLinks = value;

                if (U2BodyAndereDysplasiezeichRechts && _U2BodyAndereDysplasiezeichLinks)
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = BOTH;
                }
                else if (!U2BodyAndereDysplasiezeichRechts && !_U2BodyAndereDysplasiezeichLinks)
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = UNDEFINED;
                }
                else if (!U2BodyAndereDysplasiezeichRechts && _U2BodyAndereDysplasiezeichLinks)
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = LEFT;
                }
                else
                {
                    U2BodyAndereDysplasiezeichRechtsLinks = RIGHT;
                }

                NotifyChanged("U2BodyAndereDysplasiezeichLinks");
                NotifyChanged("U2BodyAndereDysplasiezeichRechtsLinks");
            }
        }

        /// <summary>
        /// True for R or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodyNaseUndurchgaengigRechts
        {
            get
            {
                if (RIGHT == U2BodyNaseUndurchgaengigRechtsLinks || BOTH == U2BodyNaseUndurchgaengigRechtsLinks)
                {
                    _U2BodyNaseUndurchgaengigRechts = true;
                }

                return _U2BodyNaseUndurchgaengigRechts;
            }
            // Same four-way choice; with code B, clearing this side writes L.
            set
            {
                _U2BodyNaseUndurchgaengigRechts = value;

                if(_U2BodyNaseUndurchgaengigRechts && U2BodyNaseUndurchgaengigLinks)
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = BOTH;
                }
                else if(!_U2BodyNaseUndurchgaengigRechts && !U2BodyNaseUndurchgaengigLinks)
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = UNDEFINED;
                }
                else if(_U2BodyNaseUndurchgaengigRechts && !U2BodyNaseUndurchgaengigLinks)
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = RIGHT;
                }
                else
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = LEFT;
                }

                NotifyChanged("U2BodyNaseUndurchgaengigRechts");
                NotifyChanged("U2BodyNaseUndurchgaengigRechtsLinks");
            }
        }

        /// <summary>
        /// True for L or B; otherwise returns the stored field.
        /// </summary>
        public bool U2BodyNaseUndurchgaengigLinks
        {
            get
            {
                if (LEFT == U2BodyNaseUndurchgaengigRechtsLinks || BOTH == U2BodyNaseUndurchgaengigRechtsLinks)
                {
                    _U2BodyNaseUndurchgaengigLinks = true;
                }

                return _U2BodyNaseUndurchgaengigLinks;
            }
            // Same four-way choice; with code B, clearing this side writes R.
            set
            {
                _U2BodyNaseUndurchgaengigLinks = value;

                if (U2BodyNaseUndurchgaengigRechts && _U2BodyNaseUndurchgaengigLinks)
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = BOTH;
                }
                else if (!U2BodyNaseUndurchgaengigRechts && !_U2BodyNaseUndurchgaengigLinks)
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = UNDEFINED;
                }
                else if (!U2BodyNaseUndurchgaengigRechts && _U2BodyNaseUndurchgaengigLinks)
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = LEFT;
                }
                else
                {
                    U2BodyNaseUndurchgaengigRechtsLinks = RIGHT;
                }

                NotifyChanged("U2BodyNaseUndurchgaengigLinks");
                NotifyChanged("U2BodyNaseUndurchgaengigRechtsLinks");
            }
        }

        /// <summary>
        /// Gate for CheckU2BOForDefaults. Setting it neither notifies nor runs a check, so the
        /// status stays as it was until the next checked setter runs.
        /// </summary>
        public bool IsCheckActive
        {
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
        /// True only when the code equals HYPOTONIE. Setting it true writes that code. Setting it
        /// false writes NORMBLUTDRUCK only when U2BodyHypertonie also reads false, so clearing it
        /// while the code is HYPERTONIE changes nothing.
        /// </summary>
        public bool U2BodyHypotonie
        {
            get
            {
                if (HYPOTONIE == U2BodyHyperHypotonie)
                {
                    _U2BodyHypotonie = true;
                }
                else
                {
                    _U2BodyHypotonie = false;
                }
                return _U2BodyHypotonie;
            }
            set
            {
                _U2BodyHypotonie = value;
                if (_U2BodyHypotonie)
                {
                    U2BodyHyperHypotonie = HYPOTONIE;
                }
                else if (!_U2BodyHypotonie && !U2BodyHypertonie)
                {
                    U2BodyHyperHypotonie = NORMBLUTDRUCK;
                }
                NotifyChanged("U2BodyHypotonie");
                NotifyChanged("U2BodyHyperHypotonie");
            }
        }

        /// <summary>
        /// Mirror of U2BodyHypotonie with HYPERTONIE; both views read the same code, so they cannot
        /// both read true.
        /// </summary>
        public bool U2BodyHypertonie
        {
            get
            {
                if (HYPERTONIE == U2BodyHyperHypotonie)
                {
                    _U2BodyHypertonie = true;
                }
                else
                {
                    _U2BodyHypertonie = false;
                }
                return _U2BodyHypertonie;
            }
            set
            {
                _U2BodyHypertonie = value;
                if (_U2BodyHypertonie)
                {
                    U2BodyHyperHypotonie = HYPERTONIE;
                }
                else if (!U2BodyHypotonie && !_U2BodyHypertonie)
                {
                    U2BodyHyperHypotonie = NORMBLUTDRUCK;
                }
                NotifyChanged("U2BodyHypertonie");
                NotifyChanged("U2BodyHyperHypotonie");
            }
        }

        /// <summary>
        /// True only when the code equals APATHIE. Unlike the weight and blood-pressure views, the
        /// false branch writes the other code when the other view reads true.
        /// </summary>
        public bool U2BodyApathie
        {
            get
            {
                if (APATHIE == U2BodyVerhalten)
                {
                    _U2BodyApathie = true;
                }
                else
                {
                    _U2BodyApathie = false;
                }
                return _U2BodyApathie;
            }
            set
            {
                _U2BodyApathie = value;
                if (_U2BodyApathie)
                {
                    U2BodyVerhalten = APATHIE;
                }
                else if (!_U2BodyApathie && !U2BodyUebererregbarkeit)
                {
                    U2BodyVerhalten = NORMVERHALTEN;
                }
                else
                {
                    // Reached when clearing this view while the code is UEBERERREGBAR. It writes
                    // the same code back, which leaves the value unchanged but still notifies and
                    // runs the check.
                    U2BodyVerhalten = UEBERERREGBAR;
                }
                NotifyChanged("U2BodyApathie");
                NotifyChanged("U2BodyVerhalten");
            }
        }

        /// <summary>
        /// Mirror of U2BodyApathie with UEBERERREGBAR; clearing it while the code is APATHIE
        /// rewrites APATHIE.
        /// </summary>
        public bool U2BodyUebererregbarkeit
        {
            get
            {
                if (UEBERERREGBAR == U2BodyVerhalten)
                {
                    _U2BodyUebererregbarkeit = true;
                }
                else
                {
                    _U2BodyUebererregbarkeit = false;
                }
                return _U2BodyUebererregbarkeit;
            }
            set
            {
                _U2BodyUebererregbarkeit = value;
                if (_U2BodyUebererregbarkeit)
                {
                    U2BodyVerhalten = UEBERERREGBAR;
                }
                else if (!U2BodyApathie && !_U2BodyUebererregbarkeit)
                {
                    U2BodyVerhalten = NORMVERHALTEN;
                }
                else
                {
                    U2BodyVerhalten = APATHIE;
                }
                NotifyChanged("U2BodyUebererregbarkeit");
                NotifyChanged("U2BodyVerhalten");
            }
        }

        /// <summary>
        /// True only when the head-size code equals MICROCEPHALIE. Clearing it writes NORMCEPHALIE
        /// when U2BodyMakrocephalie reads false; otherwise it rewrites MACROCEPHALIE.
        /// </summary>
        public bool U2BodyMikrocephalie
        {
            get
            {
                if (MICROCEPHALIE == U2BodyPathologischeSchaedelgroesse)
                {
                    _U2BodyMikrocephalie = true;
                }
                else
                {
                    _U2BodyMikrocephalie = false;
                }
                return _U2BodyMikrocephalie;
            }
            set
            {
                _U2BodyMikrocephalie = value;
                if (_U2BodyMikrocephalie)
                {
                    U2BodyPathologischeSchaedelgroesse = MICROCEPHALIE;
                }
                else if (!_U2BodyMikrocephalie && !U2BodyMakrocephalie)
                {
                    U2BodyPathologischeSchaedelgroesse = NORMCEPHALIE;
                }
                else
                {
                    U2BodyPathologischeSchaedelgroesse = MACROCEPHALIE;
                }
                NotifyChanged("U2BodyMikrocephalie");
                NotifyChanged("U2BodyPathologischeSchaedelgroesse");
            }
        }

        /// <summary>
        /// Mirror of U2BodyMikrocephalie with MACROCEPHALIE; clearing it while the code is
        /// MICROCEPHALIE rewrites that code.
        /// </summary>
        public bool U2BodyMakrocephalie
        {
            get
            {
                if (MACROCEPHALIE == U2BodyPathologischeSchaedelgroesse)
                {
                    _U2BodyMakrocephalie = true;
                }
                else
                {
                    _U2BodyMakrocephalie = false;
                }
                return _U2BodyMakrocephalie;
            }
            set
            {
                _U2BodyMakrocephalie = value;
                if (_U2BodyMakrocephalie)
                {
                    U2BodyPathologischeSchaedelgroesse = MACROCEPHALIE;
                }
                else if (!U2BodyMikrocephalie && !_U2BodyMakrocephalie)
                {
                    U2BodyPathologischeSchaedelgroesse = NORMCEPHALIE;
                }
                else
                {
                    U2BodyPathologischeSchaedelgroesse = MICROCEPHALIE;
                }
                NotifyChanged("U2BodyMakrocephalie");
                NotifyChanged("U2BodyPathologischeSchaedelgroesse");
            }
        }

        #endregion

        #endregion
        #region SetToDefault / GetDefault


        /// <summary>
        /// Each SetXToDefault writes the matching GetXDefault value through the public property, so
        /// notification and the check run as for any other write. Each Get method is the single
        /// source of the default that CheckU2BOForDefaults compares against, so changing a default
        /// here changes both the reset and the check.
        /// </summary>
        public void SetU2BodyAtemstillstandKraempfeToDefault()
        {
            U2BodyAtemstillstandKraempfe = GetU2BodyAtemstillstandKraempfeDefault();
        }

        public bool GetU2BodyAtemstillstandKraempfeDefault()
        {
            return false;
        }

        public void SetU2BodyTrinkenSchluckstoerungenToDefault()
        {
            U2BodyTrinkenSchluckstoerungen = GetU2BodyTrinkenSchluckstoerungenDefault();
        }

        public bool GetU2BodyTrinkenSchluckstoerungenDefault()
        {
            return false;
        }

        /// <summary>
        /// The weight default is NORMGEWICHT, not null, so on an object that never ran
        /// SetU2BODefaults the weight code differs from its default.
        /// </summary>
        public void SetU2BodyPathologischesKoerpergewichtToDefault()
        {
            U2BodyPathologischesKoerpergewicht = GetU2BodyPathologischesKoerpergewichtDefault();
        }
        public String GetU2BodyPathologischesKoerpergewichtDefault()
        {
            return NORMGEWICHT;
        }

        public void SetU2BodyDisproportionToDefault()
        {
            U2BodyDisproportion = GetU2BodyDisproportionDefault();
        }

        public bool GetU2BodyDisproportionDefault()
        {
            return false;
        }

        public void SetU2BodyAuffaellGesichtsausdruckToDefault()
        {
            U2BodyAuffaellGesichtsausdruck = GetU2BodyAuffaellGesichtsausdruckDefault();
        }

        public bool GetU2BodyAuffaellGesichtsausdruckDefault()
        {
            return false;
        }

        public void SetU2BodyUnreifezeichenToDefault()
        {
            U2BodyUnreifezeichen = GetU2BodyUnreifezeichenDefault();
        }

        public bool GetU2BodyUnreifezeichenDefault()
        {
            return false;
        }

        public void SetU2BodyUebertragungszeichenToDefault()
        {
            U2BodyUebertragungszeichen = GetU2BodyUebertragungszeichenDefault();
        }

        public bool GetU2BodyUebertragungszeichenDefault()
        {
            return false;
        }

        public void SetU2BodyAuffaelligeBlaesseToDefault()
        {
            U2BodyAuffaelligeBlaesse = GetU2BodyAuffaelligeBlaesseDefault();
        }

        public bool GetU2BodyAuffaelligeBlaesseDefault()
        {
            return false;
        }

        public void SetU2BodyCyanoseToDefault()
        {
            U2BodyCyanose = GetU2BodyCyanoseDefault();
        }

        public bool GetU2BodyCyanoseDefault()
        {
            return false;
        }

        public void SetU2BodyVerstaerkterOderVerlaengerterIkterusToDefault()
        {
            U2BodyVerstaerkterOderVerlaengerterIkterus = GetU2BodyVerstaerkterOderVerlaengerterIkterusDefault();
        }

        public bool GetU2BodyVerstaerkterOderVerlaengerterIkterusDefault()
        {
            return false;
        }

        public void SetU2BodyHaemangiomToDefault()
        {
            U2BodyHaemangiom = GetU2BodyHaemangiomDefault();
        }

        public bool GetU2BodyHaemangiomDefault()
        {
            return false;
        }

        public void SetU2BodyPigmentanomalieToDefault()
        {
            U2BodyPigmentanomalie = GetU2BodyPigmentanomalieDefault();
        }

        public bool GetU2BodyPigmentanomalieDefault()
        {
            return false;
        }

        public void SetU2BodyOedemToDefault()
        {
            U2BodyOedem = GetU2BodyOedemDefault();
        }

        public bool GetU2BodyOedemDefault()
        {
            return false;
        }

        public void SetU2BodyExsikkoseToDefault()
        {
            U2BodyExsikkose = GetU2BodyExsikkoseDefault();
        }

        public bool GetU2BodyExsikkoseDefault()
        {
            return false;
        }

        public void SetU2BodyFistelDermalsinusToDefault()
        {
            U2BodyFistelDermalsinus = GetU2BodyFistelDermalsinusDefault();
        }

        public bool GetU2BodyFistelDermalsinusDefault()
        {
            return false;
        }

        public void SetU2BodyHautverletzungToDefault()
        {
            U2BodyHautverletzung = GetU2BodyHautverletzungDefault();
        }

        public bool GetU2BodyHautverletzungDefault()
        {
            return false;
        }

        public void SetU2BodyKephalhaematomToDefault()
        {
            U2BodyKephalhaematom = GetU2BodyKephalhaematomDefault();
        }

        public bool GetU2BodyKephalhaematomDefault()
        {
            return false;
        }

        public void SetU2BodyStridorToDefault()
        {
            U2BodyStridor = GetU2BodyStridorDefault();
        }

        public bool GetU2BodyStridorDefault()
        {
            return false;
        }

        public void SetU2BodyStrumaToDefault()
        {
            U2BodyStruma = GetU2BodyStrumaDefault();
        }

        public bool GetU2BodyStrumaDefault()
        {
            return false;
        }

        public void SetU2BodyHerzgeraeuschToDefault()
        {
            U2BodyHerzgeraeusch = GetU2BodyHerzgeraeuschDefault();
        }

        public bool GetU2BodyHerzgeraeuschDefault()
        {
            return false;
        }

        public void SetU2BodyFemoralispulsFehltToDefault()
        {
            U2BodyFemoralispulsFehlt = GetU2BodyFemoralispulsFehltDefault();
        }

        public bool GetU2BodyFemoralispulsFehltDefault()
        {
            return false;
        }

        public void SetU2BodyPathAuskultationsbefundToDefault()
        {
            U2BodyPathAuskultationsbefund = GetU2BodyPathAuskultationsbefundDefault();
        }

        public bool GetU2BodyPathAuskultationsbefundDefault()
        {
            return false;
        }

        public void SetU2BodyDyspnoezeichenToDefault()
        {
            U2BodyDyspnoezeichen = GetU2BodyDyspnoezeichenDefault();
        }

        public bool GetU2BodyDyspnoezeichenDefault()
        {
            return false;
        }

        public void SetU2BodyMeteorismusToDefault()
        {
            U2BodyMeteorismus = GetU2BodyMeteorismusDefault();
        }

        public bool GetU2BodyMeteorismusDefault()
        {
            return false;
        }

        public void SetU2BodyNabelveraenderungToDefault()
        {
            U2BodyNabelveraenderung = GetU2BodyNabelveraenderungDefault();
        }

        public bool GetU2BodyNabelveraenderungDefault()
        {
            return false;
        }

        public void SetU2BodyLebervergroesserungToDefault()
        {
            U2BodyLebervergroesserung = GetU2BodyLebervergroesserungDefault();
        }

        public bool GetU2BodyLebervergroesserungDefault()
        {
            return false;
        }

        public void SetU2BodyMilzvergroesserungToDefault()
        {
            U2BodyMilzvergroesserung = GetU2BodyMilzvergroesserungDefault();
        }

        public bool GetU2BodyMilzvergroesserungDefault()
        {
            return false;
        }

        public void SetU2BodyAnusAbnormToDefault()
        {
            U2BodyAnusAbnorm = GetU2BodyAnusAbnormDefault();
        }

        public bool GetU2BodyAnusAbnormDefault()
        {
            return false;
        }

        public void SetU2BodyAndererPathBefundToDefault()
        {
            U2BodyAndererPathBefund = GetU2BodyAndererPathBefundDefault();
        }

        public bool GetU2BodyAndererPathBefundDefault()
        {
            return false;
        }

        public void SetU2BodyAndereAnomalienToDefault()
        {
            U2BodyAndereAnomalien = GetU2BodyAndereAnomalienDefault();
        }

        public bool GetU2BodyAndereAnomalienDefault()
        {
            return false;
        }
        
        /// <summary>
        /// The head-size default is NORMCEPHALIE; writing it makes both head-size views read false.
        /// </summary>
        public void SetU2BodyPathologischeSchaedelgroesseToDefault()
        {
            U2BodyPathologischeSchaedelgroesse = GetU2BodyPathologischeSchaedelgroesseDefault();
        }

        public String GetU2BodyPathologischeSchaedelgroesseDefault()
        {
            return NORMCEPHALIE;
        }

        public void SetU2BodyAuffaelligeKopfformToDefault()
        {
            U2BodyAuffaelligeKopfform = GetU2BodyAuffaelligeKopfformDefault();
        }

        public bool GetU2BodyAuffaelligeKopfformDefault()
        {
            return false;
        }

        public void SetU2BodyFontanelleToDefault()
        {
            U2BodyFontanelle = GetU2BodyFontanelleDefault();
        }

        public bool GetU2BodyFontanelleDefault()
        {
            return false;
        }

        public void SetU2BodyFehlhaltungToDefault()
        {
            U2BodyFehlhaltung = GetU2BodyFehlhaltungDefault();
        }

        public bool GetU2BodyFehlhaltungDefault()
        {
            return false;
        }

        public void SetU2BodyDeformierungToDefault()
        {
            U2BodyDeformierung = GetU2BodyDeformierungDefault();
        }

        public bool GetU2BodyDeformierungDefault()
        {
            return false;
        }

        public void SetU2BodySpaltbildungToDefault()
        {
            U2BodySpaltbildung = GetU2BodySpaltbildungDefault();
        }

        public bool GetU2BodySpaltbildungDefault()
        {
            return false;
        }

        public void SetU2BodyAbnGelenkbeweglichkeitToDefault()
        {
            U2BodyAbnGelenkbeweglichkeit = GetU2BodyAbnGelenkbeweglichkeitDefault();
        }

        public bool GetU2BodyAbnGelenkbeweglichkeitDefault()
        {
            return false;
        }

        public void SetU2BodyFehlbildungToDefault()
        {
            U2BodyFehlbildung = GetU2BodyFehlbildungDefault();
        }

        public bool GetU2BodyFehlbildungDefault()
        {
            return false;
        }

        public void SetU2BodyFehlhaltOderDeformierungToDefault()
        {
            U2BodyFehlhaltOderDeformierung = GetU2BodyFehlhaltOderDeformierungDefault();
        }

        public bool GetU2BodyFehlhaltOderDeformierungDefault()
        {
            return false;
        }

        public void SetU2BodyFrakturToDefault()
        {
            U2BodyFraktur = GetU2BodyFrakturDefault();
        }

        public bool GetU2BodyFrakturDefault()
        {
            return false;
        }

        public void SetU2BodyMotilitaetsstoerungToDefault()
        {
            U2BodyMotilitaetsstoerung = GetU2BodyMotilitaetsstoerungDefault();
        }

        public bool GetU2BodyMotilitaetsstoerungDefault()
        {
            return false;
        }

        public void SetU2BodyAnomalieToDefault()
        {
            U2BodyAnomalie = GetU2BodyAnomalieDefault();
        }

        public bool GetU2BodyAnomalieDefault()
        {
            return false;
        }

        public void SetU2BodyLippenKieferGaumenspalteToDefault()
        {
            U2BodyLippenKieferGaumenspalte = GetU2BodyLippenKieferGaumenspalteDefault();
        }

        public bool GetU2BodyLippenKieferGaumenspalteDefault()
        {
            return false;
        }

        public void SetU2BodyGrosseZungeToDefault()
        {
            U2BodyGrosseZunge = GetU2BodyGrosseZungeDefault();
        }

        public bool GetU2BodyGrosseZungeDefault()
        {
            return false;
        }

        public void SetU2BodyNaseUndurchgaengigToDefault()
        {
            U2BodyNaseUndurchgaengig = GetU2BodyNaseUndurchgaengigDefault();
        }

        public bool GetU2BodyNaseUndurchgaengigDefault()
        {
            return false;
        }

        public void SetU2BodyFehlbildungDesOhresToDefault()
        {
            U2BodyFehlbildungDesOhres = GetU2BodyFehlbildungDesOhresDefault();
        }

        public bool GetU2BodyFehlbildungDesOhresDefault()
        {
            return false;
        }

        /// <summary>
        /// The blood-pressure default is NORMBLUTDRUCK; writing it makes both blood-pressure views
        /// read false.
        /// </summary>
        public void SetU2BodyHyperHypotonieToDefault()
        {
            U2BodyHyperHypotonie = GetU2BodyHyperHypotonieDefault();
        }

        public String GetU2BodyHyperHypotonieDefault()
        {
            return NORMBLUTDRUCK;
        }

        /// <summary>
        /// The behaviour default is NORMVERHALTEN; writing it makes both behaviour views read
        /// false.
        /// </summary>
        public void SetU2BodyVerhaltenToDefault()
        {
            U2BodyVerhalten = GetU2BodyVerhaltenDefault();
        }

        public String GetU2BodyVerhaltenDefault()
        {
            return NORMVERHALTEN;
        }

        public void SetU2BodyKonstAsymmetrieToDefault()
        {
            U2BodyKonstAsymmetrie = GetU2BodyKonstAsymmetrieDefault();
        }

        public bool GetU2BodyKonstAsymmetrieDefault()
        {
            return false;
        }

        public void SetU2BodyPeriphereLaehmungToDefault()
        {
            U2BodyPeriphereLaehmung = GetU2BodyPeriphereLaehmungDefault();
        }

        public bool GetU2BodyPeriphereLaehmungDefault()
        {
            return false;
        }

        public void SetU2BodyErweitertesNeugeborenenScreeningDurchgefuehrtToDefault()
        {
            U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt = GetU2BodyErweitertesNeugeborenenScreeningDurchgefuehrtDefault();
        }

        public bool GetU2BodyErweitertesNeugeborenenScreeningDurchgefuehrtDefault()
        {
            return false;
        }

        /// <summary>
        /// The Hernie code default is U. SetU2BODefaults does not call this method; the code
        /// reaches U there through SeU2BodyHernieToDefault, whose clearing of both sides ends at U
        /// from any code.
        /// </summary>
        public void SeU2BodyHernieRechtsLinksToDefault()
        {
            U2BodyHernieRechtsLinks = GetU2BodyHernieRechtsLinksDefault();
        }

        public String GetU2BodyHernieRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        /// <summary>
        /// Clearing the parent flag resets both sides and so the side code; see U2BodyHernie.
        /// </summary>
        public void SeU2BodyHernieToDefault()
        {
            U2BodyHernie = GetU2BodyHernieDefault();
        }

        public bool GetU2BodyHernieDefault()
        {
            return false;
        }

        public void SetU2BodyHodenhochstandRechtsLinksToDefault()
        {
            U2BodyHodenhochstandRechtsLinks = GetU2BodyHodenhochstandRechtsLinksDefault();
        }

        public String GetU2BodyHodenhochstandRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        public void SetU2BodyHodenhochstandToDefault()
        {
            U2BodyHodenhochstand = GetU2BodyHodenhochstandDefault();
        }

        public bool GetU2BodyHodenhochstandDefault()
        {
            return false;
        }

        public void SetU2BodySchluesselbeinbruchRechtsLinksToDefault()
        {
            U2BodySchluesselbeinbruchRechtsLinks = GetU2BodySchluesselbeinbruchRechtsLinksDefault();
        }

        public String GetU2BodySchluesselbeinbruchRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        /// <summary>
        /// The heart-action default is the empty string; writing it makes all three kind views read
        /// false.
        /// </summary>
        public void SetU2BodyHerzaktionPropertyToDefault()
        {
            U2BodyHerzaktionProperty = GetU2BodyHerzaktionPropertyDefault();
        }

        public String GetU2BodyHerzaktionPropertyDefault()
        {
            return String.Empty;
        }

        public void SetU2BodyHerzaktionToDefault()
        {
            U2BodyHerzaktion = GetU2BodyHerzaktionDefault();
        }

        public bool GetU2BodyHerzaktionDefault()
        {
            return false;
        }

        public void SetU2BodyRachitisFluoridprophylBesprToDefault()
        {
            U2BodyRachitisFluoridprophylBespr = GetU2BodyRachitisFluoridprophylBesprDefault();
        }

        public bool GetU2BodyRachitisFluoridprophylBesprDefault()
        {
            return false;
        }

        /// <summary>
        /// The breathing default is the empty string; writing it makes both breathing views read
        /// false.
        /// </summary>
        public void SetU2BodyAtemfrequenzstoerungPropertyToDefault()
        {
            U2BodyAtemfrequenzstoerungProperty = GetU2BodyAtemfrequenzstoerungPropertyDefault();
        }

        public String GetU2BodyAtemfrequenzstoerungPropertyDefault()
        {
            return String.Empty;
        }

        public void SetU2BodyOrtolaniZeichPosRechtsLinksToDefault()
        {
            U2BodyOrtolaniZeichPosRechtsLinks = GetU2BodyOrtolaniZeichPosRechtsLinksDefault();
        }

        public String GetU2BodyOrtolaniZeichPosRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        public void SetU2BodyAndereDysplasiezeichRechtsLinksToDefault()
        {
            U2BodyAndereDysplasiezeichRechtsLinks = GetU2BodyAndereDysplasiezeichRechtsLinksDefault();
        }

        public String GetU2BodyAndereDysplasiezeichRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        public void SetU2BodyNaseUndurchgaengigRechtsLinksToDefault()
        {
            U2BodyNaseUndurchgaengigRechtsLinks = GetU2BodyNaseUndurchgaengigRechtsLinksDefault();
        }

        public String GetU2BodyNaseUndurchgaengigRechtsLinksDefault()
        {
            return UNDEFINED;
        }

        public void SetU2BodyAtemfrequenzstoerungToDefault()
        {
            U2BodyAtemfrequenzstoerung = GetU2BodyAtemfrequenzstoerungDefault();
        }

        public bool GetU2BodyAtemfrequenzstoerungDefault()
        {
            return false;
        }

        public void SetU2BodySchluesselbeinbruchToDefault()
        {
            U2BodySchluesselbeinbruch = GetU2BodySchluesselbeinbruchDefault();
        }

        public bool GetU2BodySchluesselbeinbruchDefault()
        {
            return false;
        }

        public void SetU2BodyOrtolaniZeichPosToDefault()
        {
            U2BodyOrtolaniZeichPos = GetU2BodyOrtolaniZeichPosDefault();
        }

        public bool GetU2BodyOrtolaniZeichPosDefault()
        {
            return false;
        }

        public void SetU2BodyAndereDysplasiezeichToDefault()
        {
            U2BodyAndereDysplasiezeich = GetU2BodyAndereDysplasiezeichDefault();
        }

        public bool GetU2BodyAndereDysplasiezeichDefault()
        {
            return false;
        }

        #endregion


        #region CheckDefault

        /// <summary>
        /// Resets every finding the check compares, notifying for each, and finishes in status
        /// Ohne. With IsCheckActive true, each write runs the check on a partly reset object and
        /// may pass through Mit. Measurements, U2BodyGesamteindruck, diagnoses and texts are left
        /// as they are.
        /// </summary>
        public void SetU2BODefaults()
        {
            SetU2BodyAtemstillstandKraempfeToDefault();
            SetU2BodyTrinkenSchluckstoerungenToDefault();
            SetU2BodyPathologischesKoerpergewichtToDefault();
            SetU2BodyDisproportionToDefault();
            SetU2BodyAuffaellGesichtsausdruckToDefault();
            SetU2BodyUnreifezeichenToDefault();
            SetU2BodyUebertragungszeichenToDefault();
            SetU2BodyAuffaelligeBlaesseToDefault();
            SetU2BodyCyanoseToDefault();
            SetU2BodyVerstaerkterOderVerlaengerterIkterusToDefault();
            SetU2BodyHaemangiomToDefault();
            SetU2BodyPigmentanomalieToDefault();
            SetU2BodyOedemToDefault();
            SetU2BodyExsikkoseToDefault();
            SetU2BodyFistelDermalsinusToDefault();
            SetU2BodyHautverletzungToDefault();
            SetU2BodyKephalhaematomToDefault();
            SetU2BodyStridorToDefault();
            SetU2BodyStrumaToDefault();
            SetU2BodyHerzgeraeuschToDefault();
            SetU2BodyFemoralispulsFehltToDefault();
            SetU2BodyPathAuskultationsbefundToDefault();
            SetU2BodyDyspnoezeichenToDefault();
            SetU2BodyMeteorismusToDefault();
            SetU2BodyNabelveraenderungToDefault();
            SetU2BodyLebervergroesserungToDefault();
            SetU2BodyMilzvergroesserungToDefault();
            SetU2BodyAnusAbnormToDefault();
            SetU2BodyAndererPathBefundToDefault();
            SetU2BodyAndereAnomalienToDefault();
            SetU2BodyPathologischeSchaedelgroesseToDefault();
            SetU2BodyAuffaelligeKopfformToDefault();
            SetU2BodyFontanelleToDefault();
            SetU2BodyFehlhaltungToDefault();
            SetU2BodyDeformierungToDefault();
            SetU2BodySpaltbildungToDefault();
            SetU2BodyAbnGelenkbeweglichkeitToDefault();
            SetU2BodyFehlbildungToDefault();
            SetU2BodyFehlhaltOderDeformierungToDefault();
            SetU2BodyFrakturToDefault();
            SetU2BodyMotilitaetsstoerungToDefault();
            SetU2BodyAnomalieToDefault();
            SetU2BodyLippenKieferGaumenspalteToDefault();
            SetU2BodyGrosseZungeToDefault();
            SetU2BodyFehlbildungDesOhresToDefault();
            SetU2BodyHyperHypotonieToDefault();
            SetU2BodyVerhaltenToDefault();
            SetU2BodyKonstAsymmetrieToDefault();
            SetU2BodyPeriphereLaehmungToDefault();
            SetU2BodyErweitertesNeugeborenenScreeningDurchgefuehrtToDefault();
            SetU2BodyRachitisFluoridprophylBesprToDefault();
            // The codes are defaulted before the parent flags below. Clearing those flags rewrites
            // the same codes through the side and kind views and leaves them at U or empty.
            SetU2BodyHerzaktionPropertyToDefault();
            SetU2BodyHodenhochstandRechtsLinksToDefault();
            SetU2BodyNaseUndurchgaengigRechtsLinksToDefault();
            SetU2BodyOrtolaniZeichPosRechtsLinksToDefault();
            SetU2BodySchluesselbeinbruchRechtsLinksToDefault();
            SetU2BodyAndereDysplasiezeichRechtsLinksToDefault();
            SetU2BodyAtemfrequenzstoerungPropertyToDefault();
            SetU2BodyNaseUndurchgaengigToDefault();
            SetU2BodyHodenhochstandToDefault();
            SeU2BodyHernieToDefault();
            SetU2BodyHerzaktionToDefault();
            SetU2BodyAtemfrequenzstoerungToDefault();
            SetU2BodySchluesselbeinbruchToDefault();
            SetU2BodyOrtolaniZeichPosToDefault();
            SetU2BodyAndereDysplasiezeichToDefault();
            // Set without condition, so the result does not depend on the intermediate state the
            // last check saw.
            SetU2BOUntersuchungsstatusOhne();
        }

        /// <summary>
        /// Walks the checked findings in a fixed order and sets Mit at the first one that differs
        /// from its Get...Default value, or Ohne if none does. Findings after the first difference
        /// are not read. Status Offen is never chosen here. Getters of the side views run during
        /// the walk and may update their fields.
        /// </summary>
        public void CheckU2BOForDefaults()
        {
            // While this is false, the method returns without touching the status.
            if (IsCheckActive)
            {
                // Example: after SetU2BODefaults, setting U2BodyCyanose to true makes every
                // earlier comparison match, so the chain reaches the Cyanose branch and sets Mit.
                // Setting it back to false lets the chain fall through to Ohne.
                if (!(U2BodyAtemstillstandKraempfe == GetU2BodyAtemstillstandKraempfeDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyTrinkenSchluckstoerungen == GetU2BodyTrinkenSchluckstoerungenDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyDisproportion == GetU2BodyDisproportionDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAuffaellGesichtsausdruck == GetU2BodyAuffaellGesichtsausdruckDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyUnreifezeichen == GetU2BodyUnreifezeichenDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyUebertragungszeichen == GetU2BodyUebertragungszeichenDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAuffaelligeBlaesse == GetU2BodyAuffaelligeBlaesseDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyCyanose == GetU2BodyCyanoseDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyVerstaerkterOderVerlaengerterIkterus == GetU2BodyVerstaerkterOderVerlaengerterIkterusDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyHaemangiom == GetU2BodyHaemangiomDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyPigmentanomalie == GetU2BodyPigmentanomalieDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyOedem == GetU2BodyOedemDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyExsikkose == GetU2BodyExsikkoseDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFistelDermalsinus == GetU2BodyFistelDermalsinusDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyHautverletzung == GetU2BodyHautverletzungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyKephalhaematom == GetU2BodyKephalhaematomDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyStridor == GetU2BodyStridorDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyStruma == GetU2BodyStrumaDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyHerzgeraeusch == GetU2BodyHerzgeraeuschDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFemoralispulsFehlt == GetU2BodyFemoralispulsFehltDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyPathAuskultationsbefund == GetU2BodyPathAuskultationsbefundDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyDyspnoezeichen == GetU2BodyDyspnoezeichenDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyMeteorismus == GetU2BodyMeteorismusDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyNabelveraenderung == GetU2BodyNabelveraenderungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyLebervergroesserung == GetU2BodyLebervergroesserungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyMilzvergroesserung == GetU2BodyMilzvergroesserungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAnusAbnorm == GetU2BodyAnusAbnormDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAndererPathBefund == GetU2BodyAndererPathBefundDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAndereAnomalien == GetU2BodyAndereAnomalienDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAuffaelligeKopfform == GetU2BodyAuffaelligeKopfformDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFontanelle == GetU2BodyFontanelleDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFehlhaltung == GetU2BodyFehlhaltungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyDeformierung == GetU2BodyDeformierungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodySpaltbildung == GetU2BodySpaltbildungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAbnGelenkbeweglichkeit == GetU2BodyAbnGelenkbeweglichkeitDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFehlbildung == GetU2BodyFehlbildungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFehlhaltOderDeformierung == GetU2BodyFehlhaltOderDeformierungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFraktur == GetU2BodyFrakturDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyMotilitaetsstoerung == GetU2BodyMotilitaetsstoerungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAnomalie == GetU2BodyAnomalieDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyLippenKieferGaumenspalte == GetU2BodyLippenKieferGaumenspalteDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyGrosseZunge == GetU2BodyGrosseZungeDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyNaseUndurchgaengig == GetU2BodyNaseUndurchgaengigDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyFehlbildungDesOhres == GetU2BodyFehlbildungDesOhresDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyKonstAsymmetrie == GetU2BodyKonstAsymmetrieDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyPeriphereLaehmung == GetU2BodyPeriphereLaehmungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt == GetU2BodyErweitertesNeugeborenenScreeningDurchgefuehrtDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyRachitisFluoridprophylBespr == GetU2BodyRachitisFluoridprophylBesprDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyPathologischesKoerpergewicht != GetU2BodyPathologischesKoerpergewichtDefault())
                {
                    // String findings use !=, which compares contents. A null code differs from
                    // the non-null default, so on an object whose codes were never defaulted the
                    // chain already stops at this branch with Mit.
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyHernieRechtsLinks != GetU2BodyHernieRechtsLinksDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyHodenhochstandRechtsLinks != GetU2BodyHodenhochstandRechtsLinksDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodySchluesselbeinbruchRechtsLinks != GetU2BodySchluesselbeinbruchRechtsLinksDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyHerzaktionProperty != GetU2BodyHerzaktionPropertyDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyAtemfrequenzstoerungProperty != GetU2BodyAtemfrequenzstoerungPropertyDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyOrtolaniZeichPosRechtsLinks != GetU2BodyOrtolaniZeichPosRechtsLinksDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyAndereDysplasiezeichRechtsLinks != GetU2BodyAndereDysplasiezeichRechtsLinksDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyNaseUndurchgaengigRechtsLinks != GetU2BodyNaseUndurchgaengigRechtsLinksDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyHyperHypotonie != GetU2BodyHyperHypotonieDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyVerhalten != GetU2BodyVerhaltenDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (U2BodyPathologischeSchaedelgroesse != GetU2BodyPathologischeSchaedelgroesseDefault())
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyNaseUndurchgaengig == GetU2BodyNaseUndurchgaengigDefault()))
                {
                    // The parent flags come last. Their getters return the stored fields directly,
                    // unlike the side and kind views, which compute their values from the codes.
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyHodenhochstand == GetU2BodyHodenhochstandDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyHernie == GetU2BodyHernieDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyHerzaktion == GetU2BodyHerzaktionDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAtemfrequenzstoerung == GetU2BodyAtemfrequenzstoerungDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodySchluesselbeinbruch == GetU2BodySchluesselbeinbruchDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyOrtolaniZeichPos == GetU2BodyOrtolaniZeichPosDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else if (!(U2BodyAndereDysplasiezeich == GetU2BodyAndereDysplasiezeichDefault()))
                {
                    SetU2BOUntersuchungsstatusMit();
                }
                else
                    SetU2BOUntersuchungsstatusOhne();
            }
        }

        #endregion

        #region Status

        /// <summary>
        /// Each status setter writes all three flags, each through its property, so each name is
        /// notified. The combination leaves exactly one flag true.
        /// </summary>
        public void SetU2BOUntersuchungsstatusOffen()
        {
            U2BOUntersuchungsstatusOffen = true;
            U2BOUntersuchungsstatusMit = false;
            U2BOUntersuchungsstatusOhne = false;
        }
        /// <summary>
        /// Called by the check on the first finding that differs from its default.
        /// </summary>
        public void SetU2BOUntersuchungsstatusMit()
        {
            U2BOUntersuchungsstatusOffen = false;
            U2BOUntersuchungsstatusMit = true;
            U2BOUntersuchungsstatusOhne = false;
        }
        /// <summary>
        /// Called by the check when every finding matches its default, and at the end of
        /// SetU2BODefaults.
        /// </summary>
        public void SetU2BOUntersuchungsstatusOhne()
        {
            U2BOUntersuchungsstatusOffen = false;
            U2BOUntersuchungsstatusMit = false;
            U2BOUntersuchungsstatusOhne = true;
        }

        #endregion

        #region CreateRules
        /// <summary>
        /// Supplies the validation rules to the base class. This object has one rule.
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            List<Rule> rules = new List<Rule>();
            // The rule, for Date with message SR.DateCheck_Future, passes while this.Date is not
            // later than DateTime.Today, the current local date at midnight.
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future, () => { return DateTime.Today >= this.Date; }));
            return rules;
        }
        #endregion
    }
}
