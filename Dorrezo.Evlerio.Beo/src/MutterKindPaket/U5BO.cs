/*
 * Holds the findings of one U5 examination as change-notifying properties and derives an overall
 * examination status from them. Most setters store the value, call NotifyChanged with the
 * property's name and then call CheckU5BOForDefaults. While IsCheckActive is true, that check
 * compares every tracked finding with its default and sets the status to Mit on the first
 * difference, or to Ohne when nothing differs. Paired convenience flags (right/left sides, kind of
 * heart action, weight, skull size, tone, movement) write a shared code string in their setters,
 * and their getters derive their answer from that string again. SetU5BODefaults resets the tracked
 * findings through the same setters and ends with the status Ohne. CreateRules supplies two date
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
	/// <summary>
	/// This BO is used for the U5. 
	/// Beware: The attribute U5BodyGesamteindruck is true OK and false n.i.O
	/// </summary>
	public class U5BO : UntersuchungBO
	{

		#region Constants

		/// <summary>
		/// One-letter side codes. The side convenience setters further down write the same letters
		/// as literals, and UNDEFINED is the default that every *RechtsLinks Get...Default method
		/// returns, so U means neither side is marked.
		/// </summary>
		private const string LEFT = "L";
		private const string RIGHT = "R";
		private const string BOTH = "B";
		private const string UNDEFINED = "U";

		/// <summary>
		/// Same words as the literals that the three Herzaktion kind properties write into
		/// U5BodyHerzaktionProperty and compare against.
		/// </summary>
		private const string HeartActionSlowed = "Verlangsamt";
		private const string HeartActionSpeeds = "Beschleunigt";
		private const string HeartActionIrregular = "Unregelmaessig";

		/// <summary>
		/// Codes kept in the weight, tone and skull-size strings. Each pair of convenience flags
		/// writes one of its two abnormal codes when a flag is set to true, and the matching norm
		/// code when both flags are false.
		/// </summary>
		private const string UEBERGEWICHT = "OVRWGT";
		private const string UNTERGEWICHT = "UNDWGT";
		private const string NORMGEWICHT = "NRMWGT";
		private const string HYPOTONIE = "HYPOTN";
		private const string HYPERTONIE = "HYPETN";
		private const string NORMBLUTDRUCK = "NRMBPR";
		private const string MICROCEPHALIE = "MICRCE";
		private const string MACROCEPHALIE = "MACRCE";
		private const string NORMCEPHALIE = "EPCRGR";
		/// <summary>
		/// The two movement codes. The movement string holds one of them or the empty string; the
		/// empty string means that neither movement flag is set.
		/// </summary>
		private const string BEWEGUNGSARMUT = "RGFMOR";
		private const string BEWEGUNGSUNRUHE = "AKATHS";

		#endregion

		#region Fields
		/// <summary>
		/// Backing stores for the plain yes/no findings, from here down to the parents'
		/// dissatisfaction flag. Each of them has a Get...Default method that returns false and is
		/// compared with it in CheckU5BOForDefaults, so any true value here marks the record Mit
		/// while the check is active.
		/// </summary>
		private bool _U5BodyKrampfanfaelle;
		private bool _U5BodyTrinkenSchluckstoerungen;
		private bool _U5BodyAbnormeStuehle;
		private bool _U5BodyBlickkontaktFehlt;
		private bool _U5BodyStimmmhaftesLachenFehlt;
		private bool _U5BodyReaktionAufKlingel;
		private bool _U5BodyInteresseFuerAngebotenesSpielzeug;
		private bool _U5BodyAktivesDrehenVRuecken;
		private bool _U5BodyAuffaelligeBlaesse;
		private bool _U5BodyCyanose;
		private bool _U5BodyPigmentanomalie;
		private bool _U5BodyHaematom;
		private bool _U5BodyErnsteVerletzungsfolgen;
		private bool _U5BodyHautveraenderungen;
		private bool _U5BodyStridor;
		private bool _U5BodyStruma;
		private bool _U5BodyHerzgeraeusch;
		private bool _U5BodyFemoralispulsFehlt;
		private bool _U5BodyPathAuskultationsbefund;
		private bool _U5BodyDyspnoezeichen;
		private bool _U5BodyLebervergroesserung;
		private bool _U5BodyMilzvergroesserung;
		private bool _U5BodyAndererPathBefund;
		private bool _U5BodyAndereAnomalie;
		private bool _U5BodyRachitischeZeichen;
		private bool _U5BodyAuffaelligeKopfform;
		private bool _U5BodyFontanelleGeschlossen;
		private bool _U5BodyFehlhaltung;
		private bool _U5BodyDeformierung;
		private bool _U5BodyAbnGelenkbeweglichkeit;
		private bool _U5BodyFehlbildungOderFehlhaltung;
		private bool _U5BodyFixierungBlickverfolgungFehlt;
		private bool _U5BodyMotilitaetsstoerung;
		private bool _U5BodyPupillenreflexeFehlen;
		private bool _U5BodyAnomalie;
		private bool _U5BodyKonstanteAsymmetrie;
		private bool _U5BodyKopfkontrolle;
		private bool _U5BodyAbstuetzenMitGeoeffnetenHaenden;
		private bool _U5BodyKeineAltersgemErnaehrung;
		private bool _U5BodyRachitisFluoridprophylaxe;
		private bool _U5BodyElternUnzufrieden;
		/// <summary>
		/// Free text tied to _U5BodyElternUnzufrieden. The flag's setter empties this text whenever
		/// the flag is set to false.
		/// </summary>
		private string _U5BodyKommentarZuElternUnzufrieden;
		/// <summary>
		/// Same pairing as above: setting this flag to false through its property empties
		/// _U5BodyKommentarFrueherkennung.
		/// </summary>
		private bool _U5BodyFrueherkennungsuntersuchung;
		private string _U5BodyKommentarFrueherkennung;
		/// <summary>
		/// The measurements are nullable, so a record can carry no value for them. Their setters
		/// skip CheckU5BOForDefaults, and the check does not read them, so entering or changing a
		/// measurement never changes the status.
		/// </summary>
		private Int16? _U5BodyKoerperlaengeCm;
		private Double? _U5BodyKoerpergewichtG;
		private Int16? _U5BodyKopfumfangCm;
		/// <summary>
		/// The overall impression is not compared by CheckU5BOForDefaults and is not reset by
		/// SetU5BODefaults.
		/// </summary>
		private bool _U5BodyGesamteindruck;
		/// <summary>
		/// Diagnosis codes: four confirmed slots followed by four suspected slots. Setting a code
		/// to the empty string also empties the text fields of the same slot.
		/// </summary>
		private string _U5BodyGesicherteDiagnose1;
		private string _U5BodyGesicherteDiagnose2;
		private string _U5BodyGesicherteDiagnose3;
		private string _U5BodyGesicherteDiagnose4;
		private string _U5BodyVerdachtsdiagnose1;
		private string _U5BodyVerdachtsdiagnose2;
		private string _U5BodyVerdachtsdiagnose3;
		private string _U5BodyVerdachtsdiagnose4;
		/// <summary>
		/// The vaccination fields are stored and notified only; they never feed the default check.
		/// </summary>
		private bool _U5BodyAufklaerungUeberImpfungenErfolgt;
		private bool _U5BodyImpfungenErfolgt;
		/// <summary>
		/// Starts as default(DateTime), which equals DateTime.MinValue. The rule in CreateRules
		/// accepts exactly that value as "not entered".
		/// </summary>
		private DateTime _U5BodyNaechsterImpftermin;
		/// <summary>
		/// The heart-action flag, followed by the string that names the chosen kind. The three kind
		/// flags below derive their value from this string.
		/// </summary>
		private bool _U5BodyHerzaktion;
		private string _U5BodyHerzaktionProperty;
		/// <summary>
		/// Each finding that can affect a side comes as a flag plus a code string of R, L, B or U.
		/// The side convenience properties build that code from the two side flags.
		/// </summary>
		private bool _U5BodyHernie;
		private string _U5BodyHernieRechtsLinks;
		private bool _U5BodyHodenhochstand;
		private string _U5BodyHodenhochstandRechtsLinks;
		private bool _U5BodyDysplasieOderLuxationszeichen;
		private string _U5BodyDysplasieOderLuxationszeichenRechtsLinks;
		private bool _U5BodyKonstantesSchielen;
		private string _U5BodyKonstantesSchielenRechtsLinks;
		private bool _U5BodyHoerreaktionFehlt;
		private string _U5BodyHoerreaktionFehltRechtsLinks;
		private bool _U5BodyGezieltesGreifenMitDerHandFehlt;
		private string _U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks;
		/// <summary>
		/// Code strings for tone, movement, weight and skull size. They are written by the
		/// convenience flag pairs, or directly through their own properties.
		/// </summary>
		private string _U5BodyHyperHypotonie;
		private string _U5BodyBewegung;
		private string _U5BodyPathologischesKoerpergewicht;
		private string _U5BodyPathologischeSchaedelgroesse;
		/// <summary>
		/// Free texts for the diagnosis slots. They are emptied automatically only when the code of
		/// their slot is set to the empty string.
		/// </summary>
		private string _U5BodyGesicherteDiagnoseText1;
		private string _U5BodyGesicherteDiagnoseText2;
		private string _U5BodyGesicherteDiagnoseText3;
		private string _U5BodyGesicherteDiagnoseText4;
		private string _U5BodyVerdachtsdiagnoseText1;
		private string _U5BodyVerdachtsdiagnoseText2;
		private string _U5BodyVerdachtsdiagnoseText3;
		private string _U5BodyVerdachtsdiagnoseText4;
		/// <summary>
		/// Second text per suspected slot. It is cleared together with the matching
		/// U5BodyVerdachtsdiagnoseText when that slot's code becomes empty.
		/// </summary>
		private string _U5BodyAbzuklaerendeVerdachtsdiagnoseText1;
		private string _U5BodyAbzuklaerendeVerdachtsdiagnoseText2;
		private string _U5BodyAbzuklaerendeVerdachtsdiagnoseText3;
		private string _U5BodyAbzuklaerendeVerdachtsdiagnoseText4;
		/// <summary>
		/// The three status flags. Each SetU5BOUntersuchungsstatus method sets one of them to true
		/// and the other two to false.
		/// </summary>
		private bool _U5UntersuchungsstatusOffen;
		private bool _U5UntersuchungsstatusOhne;
		private bool _U5UntersuchungsstatusMit;
		/// <summary>
		/// Backing fields of the heart-kind flags. Their getters overwrite them from
		/// U5BodyHerzaktionProperty on every read, so a value stored by a setter only lasts until
		/// the next read.
		/// </summary>
		private bool _U5BodyHerzaktionUnregelmaessig;
		private bool _U5BodyHerzaktionBeschleunigt;
		private bool _U5BodyHerzaktionVerlangsamt;
		/// <summary>
		/// Side flags. Their getters set them to true when the matching code string reads the
		/// side's letter or B; for any other code they return whatever was last stored.
		/// </summary>
		private bool _U5BodyHernieRechts;
		private bool _U5BodyHernieLinks;
		private bool _U5BodyHodenhochstandRechts;
		private bool _U5BodyHodenhochstandLinks;
		private bool _U5BodyDysplasieOderLuxationszeichenRechts;
		private bool _U5BodyDysplasieOderLuxationszeichenLinks;
		private bool _U5BodyKonstantesSchielenRechts;
		private bool _U5BodyKonstantesSchielenLinks;
		private bool _U5BodyHoerreaktionFehltRechts;
		private bool _U5BodyHoerreaktionFehltLinks;
		private bool _U5BodyGezieltesGreifenMitDerHandFehltRechts;
		private bool _U5BodyGezieltesGreifenMitDerHandFehltLinks;
		/// <summary>
		/// Flags behind the tone, weight, skull and movement pairs. Each getter recomputes its
		/// field from the matching code string on every read.
		/// </summary>
		private bool _U5BodyHypotonie;
		private bool _U5BodyHypertonie;
		private bool _U5BodyUntergewicht;
		private bool _U5BodyUebergewicht;
		private bool _U5BodyMikrocephalie;
		private bool _U5BodyMakrocephalie;
		private bool _U5BodyBewegungsarmut;
		private bool _U5BodyBewegungsunruhe;
		/// <summary>
		/// The remarks text. Its setter runs the default check, but CheckU5BOForDefaults never
		/// compares the remarks.
		/// </summary>
		private string _U5BodyBemerkungen;
		/// <summary>
		/// False by default, so no setter changes the examination status until a caller switches
		/// the check on.
		/// </summary>
		private bool _IsCheckActive = false;
		#endregion

		#region Constructor

		///<summary>
		///Standard constructor for an new BO type U5BO
		///</summary>
		public U5BO()
		:base()
		{
		}

		///<summary>
		///Another constructor
		///</summary>
		public U5BO(XmlDocument pCDA, XmlDocument pLocalData)
		:base()
		{
			// CDA and LocalData are inherited members. This constructor only stores the two
			// documents and leaves every finding at its field default: false, null or
			// DateTime.MinValue.
			CDA = pCDA;
			LocalData = pLocalData;
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Holds UNTERGEWICHT, UEBERGEWICHT or NORMGEWICHT as written by U5BodyUntergewicht and
		/// U5BodyUebergewicht. Any other value, including null, makes both flags read false and,
		/// because it is not NORMGEWICHT, counts as a difference in the check.
		/// </summary>
		public string U5BodyPathologischesKoerpergewicht
		{
			set 
			{ 
				this._U5BodyPathologischesKoerpergewicht = value; 
				this.NotifyChanged("U5BodyPathologischesKoerpergewicht");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyPathologischesKoerpergewicht; }
		}

		/// <summary>
		/// Plain finding: store, notify, then rerun the check. With IsCheckActive on, setting true
		/// turns the status to Mit at once, and setting false again returns it to Ohne only if
		/// nothing else differs.
		/// </summary>
		public bool U5BodyAuffaelligeBlaesse
		{
			set 
			{ 
				this._U5BodyAuffaelligeBlaesse = value; 
				this.NotifyChanged("U5BodyAuffaelligeBlaesse");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyAuffaelligeBlaesse; }
		}

		/// <summary>
		/// Default false; a true value is among the differences the check stops at, in the order
		/// the check lists them.
		/// </summary>
		public bool U5BodyCyanose
		{
			set 
			{ 
				this._U5BodyCyanose = value; 
				this.NotifyChanged("U5BodyCyanose");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyCyanose; }
		}

		public bool U5BodyPigmentanomalie
		{
			set 
			{ 
				this._U5BodyPigmentanomalie = value; 
				this.NotifyChanged("U5BodyPigmentanomalie");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyPigmentanomalie; }
		}

		/// <summary>
		/// Same pattern as the other plain findings. The status reacts immediately only while
		/// IsCheckActive is true.
		/// </summary>
		public bool U5BodyHaematom
		{
			set 
			{ 
				this._U5BodyHaematom = value; 
				this.NotifyChanged("U5BodyHaematom");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHaematom; }
		}

		public bool U5BodyErnsteVerletzungsfolgen
		{
			set 
			{ 
				this._U5BodyErnsteVerletzungsfolgen = value; 
				this.NotifyChanged("U5BodyErnsteVerletzungsfolgen");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyErnsteVerletzungsfolgen; }
		}

		public bool U5BodyHautveraenderungen
		{
			set 
			{ 
				this._U5BodyHautveraenderungen = value; 
				this.NotifyChanged("U5BodyHautveraenderungen");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHautveraenderungen; }
		}

		/// <summary>
		/// The value is compared with GetU5BodyStridorDefault, which returns false.
		/// </summary>
		public bool U5BodyStridor
		{
			set 
			{ 
				this._U5BodyStridor = value; 
				this.NotifyChanged("U5BodyStridor");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyStridor; }
		}

		public bool U5BodyStruma
		{
			set 
			{ 
				this._U5BodyStruma = value; 
				this.NotifyChanged("U5BodyStruma");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyStruma; }
		}

		public bool U5BodyHerzgeraeusch
		{
			set 
			{ 
				this._U5BodyHerzgeraeusch = value; 
				this.NotifyChanged("U5BodyHerzgeraeusch");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHerzgeraeusch; }
		}

		/// <summary>
		/// Setting true leaves the kind string untouched; only false cascades to the three kind
		/// flags below.
		/// </summary>
		public bool U5BodyHerzaktion
		{
			set 
			{
				this._U5BodyHerzaktion = value;
				// Setting false resets all three kind flags through their setters, so
				// U5BodyHerzaktionProperty is empty whichever kind was set. Example from
				// Unregelmaessig: the Beschleunigt step keeps the string because Unregelmaessig
				// still reads true, and the Unregelmaessig step then empties it.
				if (!_U5BodyHerzaktion)
				{
					this.U5BodyHerzaktionBeschleunigt = false;
					this.U5BodyHerzaktionUnregelmaessig = false;
					this.U5BodyHerzaktionVerlangsamt = false;
				}
				// All four names are notified on every set, whether or not the kind flags actually
				// changed.
				this.NotifyChanged("U5BodyHerzaktion"); 
				this.NotifyChanged("U5BodyHerzaktionBeschleunigt"); 
				this.NotifyChanged("U5BodyHerzaktionUnregelmaessig"); 
				this.NotifyChanged("U5BodyHerzaktionVerlangsamt");

				// The cascade already ran the check through the U5BodyHerzaktionProperty setter
				// with intermediate values; this final call sees the finished state.
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHerzaktion; }
		}

		/// <summary>
		/// Holds the chosen kind word, or empty for none. The kind getters compare against exactly
		/// those spellings, so any other string makes all three kind flags read false while still
		/// differing from the empty default in the check.
		/// </summary>
		public string U5BodyHerzaktionProperty
		{
			set 
			{ 
				this._U5BodyHerzaktionProperty = value; 
				this.NotifyChanged("U5BodyHerzaktionProperty");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHerzaktionProperty; }
		}

		/// <summary>
		/// Another false-by-default finding checked by CheckU5BOForDefaults.
		/// </summary>
		public bool U5BodyFemoralispulsFehlt
		{
			set 
			{ 
				this._U5BodyFemoralispulsFehlt = value; 
				this.NotifyChanged("U5BodyFemoralispulsFehlt");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyFemoralispulsFehlt; }
		}

		public bool U5BodyPathAuskultationsbefund
		{
			set 
			{ 
				this._U5BodyPathAuskultationsbefund = value; 
				this.NotifyChanged("U5BodyPathAuskultationsbefund");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyPathAuskultationsbefund; }
		}

		public bool U5BodyDyspnoezeichen
		{
			set 
			{ 
				this._U5BodyDyspnoezeichen = value; 
				this.NotifyChanged("U5BodyDyspnoezeichen");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyDyspnoezeichen; }
		}

	
		/// <summary>
		/// Setting true keeps any side code already present, so previously chosen sides survive
		/// switching the finding on.
		/// </summary>
		public bool U5BodyHernie
		{
			set 
			{ 
				this._U5BodyHernie = value; 
				// Setting false clears both sides, first right and then left, which leaves
				// U5BodyHernieRechtsLinks at U. Example from B: the right step writes L because
				// the left still reads true, and the left step writes U.
				if (!_U5BodyHernie)
				{
					this.U5BodyHernieRechts = false; 
					this.U5BodyHernieLinks = false; 
				}
				this.NotifyChanged("U5BodyHernie"); 
				this.NotifyChanged("U5BodyHernieRechts"); 
				this.NotifyChanged("U5BodyHernieLinks"); 
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHernie; }
		}

		/// <summary>
		/// Written by the side setters as R, L, B or U. Assigning R, L or B directly makes the
		/// matching side getters read true. U equals the default, and anything else marks Mit in
		/// the check.
		/// </summary>
		public string U5BodyHernieRechtsLinks
		{
			set 
			{ 
				this._U5BodyHernieRechtsLinks = value; 
				this.NotifyChanged("U5BodyHernieRechtsLinks");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHernieRechtsLinks; }
		}

		/// <summary>
		/// Plain finding, default false.
		/// </summary>
		public bool U5BodyLebervergroesserung
		{
			set 
			{ 
				this._U5BodyLebervergroesserung = value; 
				this.NotifyChanged("U5BodyLebervergroesserung");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyLebervergroesserung; }
		}

		public bool U5BodyMilzvergroesserung
		{
			set 
			{ 
				this._U5BodyMilzvergroesserung = value; 
				this.NotifyChanged("U5BodyMilzvergroesserung");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyMilzvergroesserung; }
		}

		public bool U5BodyAndererPathBefund
		{
			set 
			{ 
				this._U5BodyAndererPathBefund = value; 
				this.NotifyChanged("U5BodyAndererPathBefund");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyAndererPathBefund; }
		}

		/// <summary>
		/// Setting true keeps the existing side code.
		/// </summary>
		public bool U5BodyHodenhochstand
		{
			set 
			{ 
				this._U5BodyHodenhochstand = value; 
				// Same cascade as U5BodyHernie: setting false clears both side flags and leaves
				// the code at U.
				if (!_U5BodyHodenhochstand)
				{
					this.U5BodyHodenhochstandRechts = false; 
					this.U5BodyHodenhochstandLinks = false; 
				}
				this.NotifyChanged("U5BodyHodenhochstand");
				this.NotifyChanged("U5BodyHodenhochstandRechts"); 
				this.NotifyChanged("U5BodyHodenhochstandLinks");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHodenhochstand; }
		}

		/// <summary>
		/// Code built by U5BodyHodenhochstandRechts and U5BodyHodenhochstandLinks; UNDEFINED is its
		/// default.
		/// </summary>
		public string U5BodyHodenhochstandRechtsLinks
		{
			set 
			{ 
				this._U5BodyHodenhochstandRechtsLinks = value; 
				this.NotifyChanged("U5BodyHodenhochstandRechtsLinks");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHodenhochstandRechtsLinks; }
		}

		public bool U5BodyAndereAnomalie
		{
			set 
			{ 
				this._U5BodyAndereAnomalie = value; 
				this.NotifyChanged("U5BodyAndereAnomalie");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyAndereAnomalie; }
		}

		public bool U5BodyAuffaelligeKopfform
		{
			set 
			{ 
				this._U5BodyAuffaelligeKopfform = value; 
				this.NotifyChanged("U5BodyAuffaelligeKopfform");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyAuffaelligeKopfform; }
		}

		/// <summary>
		/// Default false like the other plain findings, so true counts as a finding.
		/// </summary>
		public bool U5BodyFontanelleGeschlossen
		{
			set 
			{ 
				this._U5BodyFontanelleGeschlossen = value; 
				this.NotifyChanged("U5BodyFontanelleGeschlossen");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyFontanelleGeschlossen; }
		}

		/// <summary>
		/// Holds HYPOTONIE, HYPERTONIE or NORMBLUTDRUCK. NORMBLUTDRUCK is the default, so null, the
		/// value before any set, counts as a difference in the check.
		/// </summary>
		public string U5BodyHyperHypotonie
		{
			set 
			{ 
				this._U5BodyHyperHypotonie = value; 
				this.NotifyChanged("U5BodyHyperHypotonie");
				this.CheckU5BOForDefaults();
			} 
			get {  return _U5BodyHyperHypotonie; }
		}

        public bool U5BodyElternUnzufrieden
        {
            set
            {
                this._U5BodyElternUnzufrieden = value;
                // Setting false empties the comment through its setter, so the comment can't keep
                // text while the flag is false. Setting true keeps any text already there.
                if (!this._U5BodyElternUnzufrieden)
                {
                    this.U5BodyKommentarZuElternUnzufrieden = String.Empty;
                }
                this.NotifyChanged("U5BodyElternUnzufrieden");
                // The comment is notified whether or not it was cleared.
                NotifyChanged("U5BodyKommentarZuElternUnzufrieden");
				this.CheckU5BOForDefaults();
            }
            get { return _U5BodyElternUnzufrieden; }
        }

        /// <summary>
        /// The check tests this text for null and empty instead of a default getter, so any
        /// non-empty text marks Mit even when the flag is false.
        /// </summary>
        public string U5BodyKommentarZuElternUnzufrieden
        {
            set
            {
                this._U5BodyKommentarZuElternUnzufrieden = value;
                this.NotifyChanged("U5BodyKommentarZuElternUnzufrieden");
				this.CheckU5BOForDefaults();
            }
            get { return _U5BodyKommentarZuElternUnzufrieden; }
        }
			
		/// <summary>
		/// Measurement setters only notify and run no default check.
		/// </summary>
		public Int16? U5BodyKoerperlaengeCm
		{
			set 
			{ 
				this._U5BodyKoerperlaengeCm = value; 
				this.NotifyChanged("U5BodyKoerperlaengeCm");
			} 
			get {  return _U5BodyKoerperlaengeCm; }
		}

		/// <summary>
		/// Nullable like the other measurements; null is kept as given.
		/// </summary>
		public Double? U5BodyKoerpergewichtG
		{
			set 
			{ 
				this._U5BodyKoerpergewichtG = value; 
				this.NotifyChanged("U5BodyKoerpergewichtG");
			} 
			get {  return _U5BodyKoerpergewichtG; }
		}

		public Int16? U5BodyKopfumfangCm
		{
			set 
			{ 
				this._U5BodyKopfumfangCm = value; 
				this.NotifyChanged("U5BodyKopfumfangCm");
			} 
			get {  return _U5BodyKopfumfangCm; }
		}

		/// <summary>
		/// The overall impression is notified only; it plays no part in the Mit/Ohne decision.
		/// </summary>
		public bool U5BodyGesamteindruck
		{
			set 
			{ 
				this._U5BodyGesamteindruck = value; 
				this.NotifyChanged("U5BodyGesamteindruck");
			} 
			get {  return _U5BodyGesamteindruck; }
		}

		public string U5BodyGesicherteDiagnose1
		{
			set 
			{ 
				this._U5BodyGesicherteDiagnose1 = value;
				// String.Empty.Equals(null) is false, so a null code leaves the text in place;
				// only the empty string clears U5BodyGesicherteDiagnoseText1.
				if(String.Empty.Equals(this._U5BodyGesicherteDiagnose1)) 
				{
					this.U5BodyGesicherteDiagnoseText1 = String.Empty;
				}
				// The text is notified even when it was not cleared. The diagnosis setters do not
				// run the default check.
				this.NotifyChanged("U5BodyGesicherteDiagnose1"); 
				this.NotifyChanged("U5BodyGesicherteDiagnoseText1"); 
			} 
			get {  return _U5BodyGesicherteDiagnose1; }
		}

		public string U5BodyGesicherteDiagnose2
		{
			set 
			{ 
				this._U5BodyGesicherteDiagnose2 = value;
				// Same rule for slot 2: only an empty code clears the slot's text.
				if(String.Empty.Equals(this._U5BodyGesicherteDiagnose2)) 
				{
					this.U5BodyGesicherteDiagnoseText2 = String.Empty;
				}
				this.NotifyChanged("U5BodyGesicherteDiagnose2"); 
				this.NotifyChanged("U5BodyGesicherteDiagnoseText2"); 
			} 
			get {  return _U5BodyGesicherteDiagnose2; }
		}

		public string U5BodyGesicherteDiagnose3
		{
			set 
			{ 
				this._U5BodyGesicherteDiagnose3 = value;
				// Same rule for slot 3.
				if(String.Empty.Equals(this._U5BodyGesicherteDiagnose3)) 
				{
					this.U5BodyGesicherteDiagnoseText3 = String.Empty;
				}
				this.NotifyChanged("U5BodyGesicherteDiagnose3"); 
				this.NotifyChanged("U5BodyGesicherteDiagnoseText3"); 
			} 
			get {  return _U5BodyGesicherteDiagnose3; }
		}

		public string U5BodyGesicherteDiagnose4
		{
			set 
			{ 
				this._U5BodyGesicherteDiagnose4 = value;
				// Same rule for slot 4.
				if(String.Empty.Equals(this._U5BodyGesicherteDiagnose4)) 
				{
					this.U5BodyGesicherteDiagnoseText4 = String.Empty;
				}
				this.NotifyChanged("U5BodyGesicherteDiagnose4"); 
				this.NotifyChanged("U5BodyGesicherteDiagnoseText4"); 
			} 
			get {  return _U5BodyGesicherteDiagnose4; }
		}

		public string U5BodyVerdachtsdiagnose1
		{
			set 
			{ 
				this._U5BodyVerdachtsdiagnose1 = value; 
				// An empty code clears both texts of suspected slot 1. As with the confirmed
				// slots, a null code clears nothing.
				if (String.Empty.Equals(this._U5BodyVerdachtsdiagnose1)) 
				{
					this.U5BodyVerdachtsdiagnoseText1 = String.Empty;
					this.U5BodyAbzuklaerendeVerdachtsdiagnoseText1 = String.Empty;
				}
				this.NotifyChanged("U5BodyVerdachtsdiagnose1");
				this.NotifyChanged("U5BodyVerdachtsdiagnoseText1");
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText1");
			} 
			get {  return _U5BodyVerdachtsdiagnose1; }
		}

		public string U5BodyVerdachtsdiagnose2
		{
			set 
			{ 
				this._U5BodyVerdachtsdiagnose2 = value;
				// Slot 2 of the suspected diagnoses, same clearing rule.
				if (String.Empty.Equals(this._U5BodyVerdachtsdiagnose2)) 
				{
					this.U5BodyVerdachtsdiagnoseText2 = String.Empty;
					this.U5BodyAbzuklaerendeVerdachtsdiagnoseText2 = String.Empty;
				}
				this.NotifyChanged("U5BodyVerdachtsdiagnose2"); 
				this.NotifyChanged("U5BodyVerdachtsdiagnoseText2");
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText2");
			} 
			get {  return _U5BodyVerdachtsdiagnose2; }
		}

		public string U5BodyVerdachtsdiagnose3
		{
			set 
			{ 
				this._U5BodyVerdachtsdiagnose3 = value; 
				// Slot 3, same clearing rule.
				if (String.Empty.Equals(this._U5BodyVerdachtsdiagnose3)) 
				{
					this.U5BodyVerdachtsdiagnoseText3 = String.Empty;
					this.U5BodyAbzuklaerendeVerdachtsdiagnoseText3 = String.Empty;
				}
				this.NotifyChanged("U5BodyVerdachtsdiagnose3"); 
				this.NotifyChanged("U5BodyVerdachtsdiagnoseText3"); 
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText3");
			} 
			get {  return _U5BodyVerdachtsdiagnose3; }
		}

		public string U5BodyVerdachtsdiagnose4
		{
			set 
			{ 
				this._U5BodyVerdachtsdiagnose4 = value;
				// Slot 4, same clearing rule.
				if (String.Empty.Equals(this._U5BodyVerdachtsdiagnose4)) 
				{
					this.U5BodyVerdachtsdiagnoseText4 = String.Empty;
					this.U5BodyAbzuklaerendeVerdachtsdiagnoseText4 = String.Empty;
				}
				this.NotifyChanged("U5BodyVerdachtsdiagnose4"); 
				this.NotifyChanged("U5BodyVerdachtsdiagnoseText4");
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText4");
			} 
			get {  return _U5BodyVerdachtsdiagnose4; }
		}

		/// <summary>
		/// Store and notify only. U5BodyVerdachtsdiagnose1 empties this text when its code becomes
		/// empty.
		/// </summary>
		public string U5BodyAbzuklaerendeVerdachtsdiagnoseText1
		{
			set 
			{ 
				this._U5BodyAbzuklaerendeVerdachtsdiagnoseText1 = value; 
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText1"); 
			} 
			get {  return _U5BodyAbzuklaerendeVerdachtsdiagnoseText1; }
		}

		public string U5BodyAbzuklaerendeVerdachtsdiagnoseText2
		{
			set 
			{ 
				this._U5BodyAbzuklaerendeVerdachtsdiagnoseText2 = value;
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText2"); 
			} 
			get {  return _U5BodyAbzuklaerendeVerdachtsdiagnoseText2; }
		}

		public string U5BodyAbzuklaerendeVerdachtsdiagnoseText3
		{
			set 
			{ 
				this._U5BodyAbzuklaerendeVerdachtsdiagnoseText3 = value; 
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText3");
		} 
			get {  return _U5BodyAbzuklaerendeVerdachtsdiagnoseText3; }
		}

		public string U5BodyAbzuklaerendeVerdachtsdiagnoseText4
		{
			set 
			{ 
				this._U5BodyAbzuklaerendeVerdachtsdiagnoseText4 = value; 
				this.NotifyChanged("U5BodyAbzuklaerendeVerdachtsdiagnoseText4"); 
			} 
			get {  return _U5BodyAbzuklaerendeVerdachtsdiagnoseText4; }
		}

		/// <summary>
		/// Vaccination information flag, not part of the default check.
		/// </summary>
		public bool U5BodyAufklaerungUeberImpfungenErfolgt
		{
			set 
			{ 
				this._U5BodyAufklaerungUeberImpfungenErfolgt = value; 
				this.NotifyChanged("U5BodyAufklaerungUeberImpfungenErfolgt");
			} 
			get {  return _U5BodyAufklaerungUeberImpfungenErfolgt; }
		}

		public bool U5BodyImpfungenErfolgt
		{
			set 
			{ 
				this._U5BodyImpfungenErfolgt = value; 
				this.NotifyChanged("U5BodyImpfungenErfolgt");
			} 
			get {  return _U5BodyImpfungenErfolgt; }
		}

		/// <summary>
		/// Not reset by SetU5BODefaults. A rule in CreateRules requires it to be later than the
		/// start of today unless it is still DateTime.MinValue.
		/// </summary>
		public DateTime U5BodyNaechsterImpftermin
		{
			set 
			{ 
				this._U5BodyNaechsterImpftermin = value; 
				this.NotifyChanged("U5BodyNaechsterImpftermin");
			} 
			get {  return _U5BodyNaechsterImpftermin; }
		}

		/// <summary>
		/// From here on the plain findings all follow the store, notify, check pattern, each with a
		/// false default.
		/// </summary>
		public bool U5BodyKrampfanfaelle
		{
			set 
			{ 
				this._U5BodyKrampfanfaelle = value; 
				this.NotifyChanged("U5BodyKrampfanfaelle");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyKrampfanfaelle; }
		}

		public bool U5BodyTrinkenSchluckstoerungen
		{
			set 
			{ 
				this._U5BodyTrinkenSchluckstoerungen = value;
				this.NotifyChanged("U5BodyTrinkenSchluckstoerungen");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyTrinkenSchluckstoerungen; }
		}

		public bool U5BodyAbnormeStuehle
		{
			set 
			{ 
				this._U5BodyAbnormeStuehle = value;
				this.NotifyChanged("U5BodyAbnormeStuehle");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyAbnormeStuehle; }
		}

		public bool U5BodyBlickkontaktFehlt
		{
			set 
			{ 
				this._U5BodyBlickkontaktFehlt = value;
				this.NotifyChanged("U5BodyBlickkontaktFehlt");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyBlickkontaktFehlt; }
		}

		public bool U5BodyStimmmhaftesLachenFehlt
		{
			set 
			{ 
				this._U5BodyStimmmhaftesLachenFehlt = value;
				this.NotifyChanged("U5BodyStimmmhaftesLachenFehlt");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyStimmmhaftesLachenFehlt; }
		}

		/// <summary>
		/// Default false, so true counts as a difference in the check.
		/// </summary>
		public bool U5BodyReaktionAufKlingel
		{
			set 
			{ 
				this._U5BodyReaktionAufKlingel = value;
				this.NotifyChanged("U5BodyReaktionAufKlingel");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyReaktionAufKlingel; }
		}

		public bool U5BodyInteresseFuerAngebotenesSpielzeug
		{
			set 
			{ 
				this._U5BodyInteresseFuerAngebotenesSpielzeug = value; 
				this.NotifyChanged("U5BodyInteresseFuerAngebotenesSpielzeug");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyInteresseFuerAngebotenesSpielzeug; }
		}

		public bool U5BodyAktivesDrehenVRuecken
		{
			set 
			{ 
				this._U5BodyAktivesDrehenVRuecken = value;
				this.NotifyChanged("U5BodyAktivesDrehenVRuecken");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyAktivesDrehenVRuecken; }
		}
			
		/// <summary>
		/// Plain finding compared with GetU5BodyRachitischeZeichenDefault.
		/// </summary>
		public bool U5BodyRachitischeZeichen
		{
			set 
			{ 
				this._U5BodyRachitischeZeichen = value;
				this.NotifyChanged("U5BodyRachitischeZeichen");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyRachitischeZeichen; }
		}

		/// <summary>
		/// Holds MICROCEPHALIE, MACROCEPHALIE or NORMCEPHALIE as written by the skull-size flags.
		/// NORMCEPHALIE is the default.
		/// </summary>
		public string U5BodyPathologischeSchaedelgroesse
		{
			set 
			{ 
				this._U5BodyPathologischeSchaedelgroesse = value;
				this.NotifyChanged("U5BodyPathologischeSchaedelgroesse");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyPathologischeSchaedelgroesse; }
		}

		/// <summary>
		/// Plain finding, default false.
		/// </summary>
		public bool U5BodyFehlhaltung
		{
			set 
			{ 
				this._U5BodyFehlhaltung = value;
				this.NotifyChanged("U5BodyFehlhaltung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyFehlhaltung; }
		}

		public bool U5BodyDeformierung
		{
			set 
			{ 
				this._U5BodyDeformierung = value;
				this.NotifyChanged("U5BodyDeformierung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyDeformierung; }
		}

		public bool U5BodyAbnGelenkbeweglichkeit
		{
			set 
			{ 
				this._U5BodyAbnGelenkbeweglichkeit = value;
				this.NotifyChanged("U5BodyAbnGelenkbeweglichkeit");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyAbnGelenkbeweglichkeit; }
		}

		public bool U5BodyFehlbildungOderFehlhaltung
		{
			set 
			{ 
				this._U5BodyFehlbildungOderFehlhaltung = value;
				this.NotifyChanged("U5BodyFehlbildungOderFehlhaltung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyFehlbildungOderFehlhaltung; }
		}

		public bool U5BodyFixierungBlickverfolgungFehlt
		{
			set 
			{ 
				this._U5BodyFixierungBlickverfolgungFehlt = value;
				this.NotifyChanged("U5BodyFixierungBlickverfolgungFehlt");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyFixierungBlickverfolgungFehlt; }
		}

		public bool U5BodyMotilitaetsstoerung
		{
			set 
			{ 
				this._U5BodyMotilitaetsstoerung = value;
				this.NotifyChanged("U5BodyMotilitaetsstoerung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyMotilitaetsstoerung; }
		}

		/// <summary>
		/// Plain finding, default false.
		/// </summary>
		public bool U5BodyPupillenreflexeFehlen
		{
			set 
			{ 
				this._U5BodyPupillenreflexeFehlen = value;
				this.NotifyChanged("U5BodyPupillenreflexeFehlen");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyPupillenreflexeFehlen; }
		}

		public bool U5BodyAnomalie
		{
			set 
			{ 
				this._U5BodyAnomalie = value;
				this.NotifyChanged("U5BodyAnomalie");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyAnomalie; }
		}

		/// <summary>
		/// Holds BEWEGUNGSUNRUHE, BEWEGUNGSARMUT or empty. Empty is the default, so a null value
		/// differs from it in the check.
		/// </summary>
		public string U5BodyBewegung
		{
			set 
			{ 
				this._U5BodyBewegung = value;
				this.NotifyChanged("U5BodyBewegung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyBewegung; }
		}

		/// <summary>
		/// Runs the check like the findings do, but the check ignores the remarks, so changing only
		/// this text never moves the status.
		/// </summary>
		public string U5BodyBemerkungen
		{
			set 
			{ 
				this._U5BodyBemerkungen = value;
				this.NotifyChanged("U5BodyBemerkungen");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyBemerkungen; }
		}

		public bool U5BodyKonstanteAsymmetrie
		{
			set 
			{ 
				this._U5BodyKonstanteAsymmetrie = value;
				this.NotifyChanged("U5BodyKonstanteAsymmetrie");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyKonstanteAsymmetrie; }
		}

		/// <summary>
		/// Default false, compared in the check like the other findings.
		/// </summary>
		public bool U5BodyKopfkontrolle
		{
			set 
			{ 
				this._U5BodyKopfkontrolle = value;
				this.NotifyChanged("U5BodyKopfkontrolle");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyKopfkontrolle; }
		}

		public bool U5BodyAbstuetzenMitGeoeffnetenHaenden
		{
			set 
			{ 
				this._U5BodyAbstuetzenMitGeoeffnetenHaenden = value;
				this.NotifyChanged("U5BodyAbstuetzenMitGeoeffnetenHaenden");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyAbstuetzenMitGeoeffnetenHaenden; }
		}

		public bool U5BodyKeineAltersgemErnaehrung
		{
			set 
			{ 
				this._U5BodyKeineAltersgemErnaehrung = value;
				this.NotifyChanged("U5BodyKeineAltersgemErnaehrung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyKeineAltersgemErnaehrung; }
		}

		/// <summary>
		/// Last of the plain bool findings checked before the comment pairs.
		/// </summary>
		public bool U5BodyRachitisFluoridprophylaxe
		{
			set 
			{ 
				this._U5BodyRachitisFluoridprophylaxe = value;
				this.NotifyChanged("U5BodyRachitisFluoridprophylaxe");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyRachitisFluoridprophylaxe; }
		}

		public bool U5BodyFrueherkennungsuntersuchung
		{
			set 
			{ 
				this._U5BodyFrueherkennungsuntersuchung = value; 
				// Setting false empties U5BodyKommentarFrueherkennung through its setter, whose
				// own check runs before the one here.
				if (!_U5BodyFrueherkennungsuntersuchung)
				{
					this.U5BodyKommentarFrueherkennung = String.Empty; 
				}
				this.NotifyChanged("U5BodyFrueherkennungsuntersuchung"); 
				this.NotifyChanged("U5BodyKommentarFrueherkennung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyFrueherkennungsuntersuchung; }
		}

		public string U5BodyKommentarFrueherkennung
		{
			set 
			{ 
				this._U5BodyKommentarFrueherkennung = value; 
				// The check tests this comment for null or empty, not against a default getter, so
				// non-empty text marks Mit.
				this.NotifyChanged("U5BodyKommentarFrueherkennung");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyKommentarFrueherkennung; }
		}


		public bool U5BodyDysplasieOderLuxationszeichen
		{
			set 
			{ 
				this._U5BodyDysplasieOderLuxationszeichen = value; 
				// Setting false clears both sides and leaves
				// U5BodyDysplasieOderLuxationszeichenRechtsLinks at U.
				if (!_U5BodyDysplasieOderLuxationszeichen)
				{
					this.U5BodyDysplasieOderLuxationszeichenRechts = false; 
					this.U5BodyDysplasieOderLuxationszeichenLinks = false; 
				}
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichen");
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichenRechts"); 
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichenLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyDysplasieOderLuxationszeichen; }
		}

		/// <summary>
		/// Code written by the two side setters below; UNDEFINED is its default.
		/// </summary>
		public string U5BodyDysplasieOderLuxationszeichenRechtsLinks
		{
			set 
			{ 
				this._U5BodyDysplasieOderLuxationszeichenRechtsLinks = value; 
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichenRechtsLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyDysplasieOderLuxationszeichenRechtsLinks; }
		}

		public bool U5BodyKonstantesSchielen
		{
			set 
			{ 
				this._U5BodyKonstantesSchielen = value; 
				// Same side cascade: setting false clears both sides, ending at U.
				if (!_U5BodyKonstantesSchielen)
				{
					this.U5BodyKonstantesSchielenRechts = false; 
					this.U5BodyKonstantesSchielenLinks = false; 
				}
				this.NotifyChanged("U5BodyKonstantesSchielen");
				this.NotifyChanged("U5BodyKonstantesSchielenRechts"); 
				this.NotifyChanged("U5BodyKonstantesSchielenLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyKonstantesSchielen; }
		}

		public string U5BodyKonstantesSchielenRechtsLinks
		{
			set 
			{ 
				this._U5BodyKonstantesSchielenRechtsLinks = value; 
				this.NotifyChanged("U5BodyKonstantesSchielenRechtsLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyKonstantesSchielenRechtsLinks; }
		}

		public bool U5BodyHoerreaktionFehlt
		{
			set 
			{ 
				this._U5BodyHoerreaktionFehlt = value; 
				// Same side cascade for the hearing finding.
				if (!_U5BodyHoerreaktionFehlt)
				{
					this.U5BodyHoerreaktionFehltRechts = false; 
					this.U5BodyHoerreaktionFehltLinks = false; 
				}
				this.NotifyChanged("U5BodyHoerreaktionFehlt");
				this.NotifyChanged("U5BodyHoerreaktionFehltRechts"); 
				this.NotifyChanged("U5BodyHoerreaktionFehltLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyHoerreaktionFehlt; }
		}

		public string U5BodyHoerreaktionFehltRechtsLinks
		{
			set 
			{ 
				this._U5BodyHoerreaktionFehltRechtsLinks = value; 
				this.NotifyChanged("U5BodyHoerreaktionFehltRechtsLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyHoerreaktionFehltRechtsLinks; }
		}

		public bool U5BodyGezieltesGreifenMitDerHandFehlt
		{
			set 
			{ 
				this._U5BodyGezieltesGreifenMitDerHandFehlt = value; 
				// Same side cascade for the grasping finding.
				if (!_U5BodyGezieltesGreifenMitDerHandFehlt)
				{
					this.U5BodyGezieltesGreifenMitDerHandFehltRechts = false; 
					this.U5BodyGezieltesGreifenMitDerHandFehltLinks = false; 
				}
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehlt");
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehltRechts"); 
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehltLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyGezieltesGreifenMitDerHandFehlt; }
		}

		public string U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks
		{
			set 
			{ 
				this._U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = value; 
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks");
				this.CheckU5BOForDefaults();
			}
			get { return _U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks; }
		}

        public string U5BodyGesicherteDiagnoseText1
        {
            set
            {
                // Store and notify only. U5BodyGesicherteDiagnose1 clears it when that code is set
                // to the empty string.
                this._U5BodyGesicherteDiagnoseText1 = value;
                this.NotifyChanged("U5BodyGesicherteDiagnoseText1");
            }
            get { return _U5BodyGesicherteDiagnoseText1; }
        }

        public string U5BodyGesicherteDiagnoseText2
        {
            set
            {
                this._U5BodyGesicherteDiagnoseText2 = value;
                this.NotifyChanged("U5BodyGesicherteDiagnoseText2");
            }
            get { return _U5BodyGesicherteDiagnoseText2; }
        }

        public string U5BodyGesicherteDiagnoseText3
        {
            set
            {
                this._U5BodyGesicherteDiagnoseText3 = value;
                this.NotifyChanged("U5BodyGesicherteDiagnoseText3");
            }
            get { return _U5BodyGesicherteDiagnoseText3; }
        }

        public string U5BodyGesicherteDiagnoseText4
        {
            set
            {
                this._U5BodyGesicherteDiagnoseText4 = value;
                this.NotifyChanged("U5BodyGesicherteDiagnoseText4");
            }
            get { return _U5BodyGesicherteDiagnoseText4; }
        }

        public string U5BodyVerdachtsdiagnoseText1
        {
            set
            {
                // Cleared by U5BodyVerdachtsdiagnose1 together with the text to be clarified.
                this._U5BodyVerdachtsdiagnoseText1 = value;
                this.NotifyChanged("U5BodyVerdachtsdiagnoseText1");
            }
            get { return _U5BodyVerdachtsdiagnoseText1; }
        }

        public string U5BodyVerdachtsdiagnoseText2
        {
            set
            {
                this._U5BodyVerdachtsdiagnoseText2 = value;
                this.NotifyChanged("U5BodyVerdachtsdiagnoseText2");
            }
            get { return _U5BodyVerdachtsdiagnoseText2; }
        }

        public string U5BodyVerdachtsdiagnoseText3
        {
            set
            {
                this._U5BodyVerdachtsdiagnoseText3 = value;
                this.NotifyChanged("U5BodyVerdachtsdiagnoseText3");
            }
            get { return _U5BodyVerdachtsdiagnoseText3; }
        }

        public string U5BodyVerdachtsdiagnoseText4
        {
            set
            {
                this._U5BodyVerdachtsdiagnoseText4 = value;
                this.NotifyChanged("U5BodyVerdachtsdiagnoseText4");
            }
            get { return _U5BodyVerdachtsdiagnoseText4; }
        }

		public bool U5BOUntersuchungsstatusOffen
		{
			set 
			{ 
				// Status setters only store and notify. The SetU5BOUntersuchungsstatus methods set
				// all three flags together.
				this._U5UntersuchungsstatusOffen = value; 
				this.NotifyChanged("U5BOUntersuchungsstatusOffen");
			} 
			get { return _U5UntersuchungsstatusOffen; }
		}

		public bool U5BOUntersuchungsstatusOhne
		{
			set 
			{ 
				this._U5UntersuchungsstatusOhne = value; 					
				this.NotifyChanged("U5BOUntersuchungsstatusOhne");
			} 
			get { return _U5UntersuchungsstatusOhne; }
		}

		public bool U5BOUntersuchungsstatusMit
		{
			set 
			{
				this._U5UntersuchungsstatusMit = value; 
				this.NotifyChanged("U5BOUntersuchungsstatusMit");
			} 
			get { return _U5UntersuchungsstatusMit; }
		}

		#region Convenience Properties

		public bool U5BodyHerzaktionBeschleunigt
		{
			set 
			{ 
				// Setting true writes the kind word, so the other two kind getters read false
				// because they compare only against the string. Setting false empties the string
				// only when neither other kind reads true.
				this._U5BodyHerzaktionBeschleunigt = value;
				if (this._U5BodyHerzaktionBeschleunigt) 
				{
					// Example: after Verlangsamt has set the word Verlangsamt, setting
					// Beschleunigt to true replaces it, and U5BodyHerzaktionVerlangsamt then reads
					// false.
					this.U5BodyHerzaktionProperty = "Beschleunigt";
				} 
				else if (!this.U5BodyHerzaktionUnregelmaessig && !this.U5BodyHerzaktionVerlangsamt && !this._U5BodyHerzaktionBeschleunigt) 
				{
					this.U5BodyHerzaktionProperty = string.Empty;
				}
				this.NotifyChanged("U5BodyHerzaktionBeschleunigt");
				this.NotifyChanged("U5BodyHerzaktionProperty");
			} 
			get 
			{
				// Rewrites the field from the string on every read, so the value the setter stored
				// is never returned directly.
				if( "Beschleunigt".Equals(this.U5BodyHerzaktionProperty) ) 
				{
					this._U5BodyHerzaktionBeschleunigt = true; 
				} 
				else 
				{
					this._U5BodyHerzaktionBeschleunigt = false; 
				}
				return this._U5BodyHerzaktionBeschleunigt;
			}
		}

		public bool U5BodyHerzaktionVerlangsamt
		{
			set 
			{ 
				// Same scheme as U5BodyHerzaktionBeschleunigt, with the word Verlangsamt.
				this._U5BodyHerzaktionVerlangsamt = value; 
				if (this._U5BodyHerzaktionVerlangsamt) 
				{
					this.U5BodyHerzaktionProperty = "Verlangsamt";
				} 
				else if (!this.U5BodyHerzaktionUnregelmaessig && !this._U5BodyHerzaktionVerlangsamt && !this.U5BodyHerzaktionBeschleunigt) 
				{
					this.U5BodyHerzaktionProperty = string.Empty;
				}
				this.NotifyChanged("U5BodyHerzaktionVerlangsamt"); 
				this.NotifyChanged("U5BodyHerzaktionProperty");
			} 
			get 
			{
				// True only while the kind string is exactly Verlangsamt.
				if( "Verlangsamt".Equals(this.U5BodyHerzaktionProperty) ) 
				{
					this._U5BodyHerzaktionVerlangsamt = true; 
				} 
				else 
				{
					this._U5BodyHerzaktionVerlangsamt = false; 
				}
				return this._U5BodyHerzaktionVerlangsamt;
			}
		}

		public bool U5BodyHerzaktionUnregelmaessig
		{
			set 
			{ 
				// Same scheme with the word Unregelmaessig.
				this._U5BodyHerzaktionUnregelmaessig = value; 
				if (this._U5BodyHerzaktionUnregelmaessig) 
				{
					this.U5BodyHerzaktionProperty = "Unregelmaessig";
				} 
				else if (!this._U5BodyHerzaktionUnregelmaessig && !this.U5BodyHerzaktionVerlangsamt && !this.U5BodyHerzaktionBeschleunigt) 
				{
					this.U5BodyHerzaktionProperty = string.Empty;
				}
				this.NotifyChanged("U5BodyHerzaktionUnregelmaessig"); 
				this.NotifyChanged("U5BodyHerzaktionProperty");
			} 
			get 
			{
				// True only while the kind string is exactly Unregelmaessig.
				if( "Unregelmaessig".Equals(this.U5BodyHerzaktionProperty) ) 
				{
					this._U5BodyHerzaktionUnregelmaessig = true; 
				} 
				else 
				{
					this._U5BodyHerzaktionUnregelmaessig = false; 
				}
				return this._U5BodyHerzaktionUnregelmaessig;
			}
		}

		public bool U5BodyHernieRechts
		{
			set 
			{ 
				// Combines this side's new value with the left getter: both set gives B, neither
				// gives U, right only gives R, left only gives L. Example: right true with left
				// unset gives R; a later left true gives B.
				this._U5BodyHernieRechts = value; 
				if (this._U5BodyHernieRechts && this.U5BodyHernieLinks) 
				{ 
					this.U5BodyHernieRechtsLinks = "B"; 
				} 
				else if (!this._U5BodyHernieRechts && !this.U5BodyHernieLinks) 
				{ 
					this.U5BodyHernieRechtsLinks = "U";  
				} 
				else if (this._U5BodyHernieRechts && !this.U5BodyHernieLinks) 
				{ 
					this.U5BodyHernieRechtsLinks = "R";  
				}
				else
				{ 
					this.U5BodyHernieRechtsLinks = "L";  
				}
				this.NotifyChanged("U5BodyHernieRechts"); 
				this.NotifyChanged("U5BodyHernieRechtsLinks");
			} 
			get 
			{
				// Reading only ever switches the field on: R or B sets it true, and any other code
				// returns the last stored value unchanged.
				if( "R".Equals(this.U5BodyHernieRechtsLinks) || "B".Equals(this.U5BodyHernieRechtsLinks)) 
				{
					this._U5BodyHernieRechts = true; 
				}
				
				return this._U5BodyHernieRechts;
			}
		}

		public bool U5BodyHernieLinks
		{
			set 
			{ 
				// Mirror of the right side, using the right getter. Example from B: setting the
				// right side false reads the left as true and writes L.
				this._U5BodyHernieLinks = value; 
				if (this.U5BodyHernieRechts && this._U5BodyHernieLinks) 
				{ 
					this.U5BodyHernieRechtsLinks = "B"; 
				} 
				else if (!this.U5BodyHernieRechts && !this._U5BodyHernieLinks) 
				{ 
					this.U5BodyHernieRechtsLinks = "U";  
				} 
				else if (!this.U5BodyHernieRechts && this._U5BodyHernieLinks) 
				{ 
					this.U5BodyHernieRechtsLinks = "L";  
				}
				else
				{ 
					this.U5BodyHernieRechtsLinks = "R";  
				}				
				this.NotifyChanged("U5BodyHernieLinks"); 
				this.NotifyChanged("U5BodyHernieRechtsLinks");
			} 
			get 
			{
				// Becomes true for L or B; for any other code it returns the stored field.
				if( "L".Equals(this.U5BodyHernieRechtsLinks) || "B".Equals(this.U5BodyHernieRechtsLinks))
				{
					this._U5BodyHernieLinks = true; 
				}				
				return this._U5BodyHernieLinks;
			}
		}

		public bool U5BodyHodenhochstandRechts
		{
			set 
			{ 
				// Same four-way encoding as the hernia sides, written into
				// U5BodyHodenhochstandRechtsLinks.
				this._U5BodyHodenhochstandRechts = value; 
				if (this._U5BodyHodenhochstandRechts && this.U5BodyHodenhochstandLinks) 
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "B"; 
				} 
				else if (!this._U5BodyHodenhochstandRechts && !this.U5BodyHodenhochstandLinks) 
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "U";  
				} 
				else if (this._U5BodyHodenhochstandRechts && !this.U5BodyHodenhochstandLinks) 
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "R";  
				}
				else
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "L";  
				}				
				this.NotifyChanged("U5BodyHodenhochstandRechts"); 
				this.NotifyChanged("U5BodyHodenhochstandRechtsLinks");
			} 
			get 
			{
				if( "R".Equals(this.U5BodyHodenhochstandRechtsLinks) || "B".Equals(this.U5BodyHodenhochstandRechtsLinks) )                    
				{
					this._U5BodyHodenhochstandRechts = true; 
				}				
				return this._U5BodyHodenhochstandRechts;
			}
		}

		public bool U5BodyHodenhochstandLinks
		{
			set 
			{ 
				// Left side of the same code; the right getter may set its own field true if the
				// code still says R or B.
				this._U5BodyHodenhochstandLinks = value; 
				if (this.U5BodyHodenhochstandRechts && this._U5BodyHodenhochstandLinks) 
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "B"; 
				} 
				else if (!this.U5BodyHodenhochstandRechts && !this._U5BodyHodenhochstandLinks) 
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "U";  
				} 
				else if (!this.U5BodyHodenhochstandRechts && this._U5BodyHodenhochstandLinks) 
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "L";  
				}
				else
				{ 
					this.U5BodyHodenhochstandRechtsLinks = "R";  
				}				
				this.NotifyChanged("U5BodyHodenhochstandLinks"); 
				this.NotifyChanged("U5BodyHodenhochstandRechtsLinks");
			} 
			get 
			{
				if( "L".Equals(this.U5BodyHodenhochstandRechtsLinks) || "B".Equals(this.U5BodyHodenhochstandRechtsLinks) )
				{
					this._U5BodyHodenhochstandLinks = true; 
				}				
				return this._U5BodyHodenhochstandLinks;
			}
		}

		public bool U5BodyDysplasieOderLuxationszeichenRechts
		{
			set 
			{ 
				// Same encoding for the hip finding's right side.
				this._U5BodyDysplasieOderLuxationszeichenRechts = value; 
				if (this._U5BodyDysplasieOderLuxationszeichenRechts && this.U5BodyDysplasieOderLuxationszeichenLinks) 
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "B"; 
				} 
				else if (!this._U5BodyDysplasieOderLuxationszeichenRechts && !this.U5BodyDysplasieOderLuxationszeichenLinks) 
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "U";  
				} 
				else if (this._U5BodyDysplasieOderLuxationszeichenRechts && !this.U5BodyDysplasieOderLuxationszeichenLinks) 
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "R";  
				}
				else
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "L";  
				}				
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichenRechts"); 
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichenRechtsLinks");
			} 
			get 
			{
				if( "R".Equals(this.U5BodyDysplasieOderLuxationszeichenRechtsLinks) || "B".Equals(this.U5BodyDysplasieOderLuxationszeichenRechtsLinks) )                    
				{
					this._U5BodyDysplasieOderLuxationszeichenRechts = true; 
				}				
				return this._U5BodyDysplasieOderLuxationszeichenRechts;
			}
		}

		public bool U5BodyDysplasieOderLuxationszeichenLinks
		{
			set 
			{ 
				// Left side of the hip code.
				this._U5BodyDysplasieOderLuxationszeichenLinks = value; 
				if (this.U5BodyDysplasieOderLuxationszeichenRechts && this._U5BodyDysplasieOderLuxationszeichenLinks) 
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "B"; 
				} 
				else if (!this.U5BodyDysplasieOderLuxationszeichenRechts && !this._U5BodyDysplasieOderLuxationszeichenLinks) 
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "U";  
				} 
				else if (!this.U5BodyDysplasieOderLuxationszeichenRechts && this._U5BodyDysplasieOderLuxationszeichenLinks) 
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "L";  
				}
				else
				{ 
					this.U5BodyDysplasieOderLuxationszeichenRechtsLinks = "R";  
				}				
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichenLinks"); 
				this.NotifyChanged("U5BodyDysplasieOderLuxationszeichenRechtsLinks");
			} 
			get 
			{
				if( "L".Equals(this.U5BodyDysplasieOderLuxationszeichenRechtsLinks) || "B".Equals(this.U5BodyDysplasieOderLuxationszeichenRechtsLinks) )
				{
					this._U5BodyDysplasieOderLuxationszeichenLinks = true; 
				}				
				return this._U5BodyDysplasieOderLuxationszeichenLinks;
			}
		}


		public bool U5BodyKonstantesSchielenRechts
		{
			set 
			{ 
				// Same encoding for squinting, right side.
				this._U5BodyKonstantesSchielenRechts = value; 
				if (this._U5BodyKonstantesSchielenRechts && this.U5BodyKonstantesSchielenLinks) 
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "B"; 
				} 
				else if (!this._U5BodyKonstantesSchielenRechts && !this.U5BodyKonstantesSchielenLinks) 
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "U";  
				} 
				else if (this._U5BodyKonstantesSchielenRechts && !this.U5BodyKonstantesSchielenLinks) 
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "R";  
				}
				else
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "L";  
				}				
				this.NotifyChanged("U5BodyKonstantesSchielenRechts"); 
				this.NotifyChanged("U5BodyKonstantesSchielenRechtsLinks");
			} 
			get 
			{
				if( "R".Equals(this.U5BodyKonstantesSchielenRechtsLinks) || "B".Equals(this.U5BodyKonstantesSchielenRechtsLinks) )                    
				{
					this._U5BodyKonstantesSchielenRechts = true; 
				}				
				return this._U5BodyKonstantesSchielenRechts;
			}
		}

		public bool U5BodyKonstantesSchielenLinks
		{
			set 
			{ 
				// Left side of the squint code.
				this._U5BodyKonstantesSchielenLinks = value; 
				if (this.U5BodyKonstantesSchielenRechts && this._U5BodyKonstantesSchielenLinks) 
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "B"; 
				} 
				else if (!this.U5BodyKonstantesSchielenRechts && !this._U5BodyKonstantesSchielenLinks) 
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "U";  
				} 
				else if (!this.U5BodyKonstantesSchielenRechts && this._U5BodyKonstantesSchielenLinks) 
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "L";  
				}
				else
				{ 
					this.U5BodyKonstantesSchielenRechtsLinks = "R";  
				}				
				this.NotifyChanged("U5BodyKonstantesSchielenLinks"); 
				this.NotifyChanged("U5BodyKonstantesSchielenRechtsLinks");
			} 
			get 
			{
				if( "L".Equals(this.U5BodyKonstantesSchielenRechtsLinks) || "B".Equals(this.U5BodyKonstantesSchielenRechtsLinks) )
				{
					this._U5BodyKonstantesSchielenLinks = true; 
				}				
				return this._U5BodyKonstantesSchielenLinks;
			}
		}


		public bool U5BodyHoerreaktionFehltRechts
		{
			set 
			{ 
				// Same encoding for the missing hearing reaction, right side.
				this._U5BodyHoerreaktionFehltRechts = value; 
				if (this._U5BodyHoerreaktionFehltRechts && this.U5BodyHoerreaktionFehltLinks) 
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "B"; 
				} 
				else if (!this._U5BodyHoerreaktionFehltRechts && !this.U5BodyHoerreaktionFehltLinks) 
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "U";  
				} 
				else if (this._U5BodyHoerreaktionFehltRechts && !this.U5BodyHoerreaktionFehltLinks) 
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "R";  
				}
				else
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "L";  
				}				
				this.NotifyChanged("U5BodyHoerreaktionFehltRechts"); 
				this.NotifyChanged("U5BodyHoerreaktionFehltRechtsLinks");
			} 
			get 
			{
				if( "R".Equals(this.U5BodyHoerreaktionFehltRechtsLinks) || "B".Equals(this.U5BodyHoerreaktionFehltRechtsLinks) )                    
				{
					this._U5BodyHoerreaktionFehltRechts = true; 
				}				
				return this._U5BodyHoerreaktionFehltRechts;
			}
		}

		public bool U5BodyHoerreaktionFehltLinks
		{
			set 
			{ 
				// Left side of the hearing code.
				this._U5BodyHoerreaktionFehltLinks = value; 
				if (this.U5BodyHoerreaktionFehltRechts && this._U5BodyHoerreaktionFehltLinks) 
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "B"; 
				} 
				else if (!this.U5BodyHoerreaktionFehltRechts && !this._U5BodyHoerreaktionFehltLinks) 
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "U";  
				} 
				else if (!this.U5BodyHoerreaktionFehltRechts && this._U5BodyHoerreaktionFehltLinks) 
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "L";  
				}
				else
				{ 
					this.U5BodyHoerreaktionFehltRechtsLinks = "R";  
				}				
				this.NotifyChanged("U5BodyHoerreaktionFehltLinks"); 
				this.NotifyChanged("U5BodyHoerreaktionFehltRechtsLinks");
			} 
			get 
			{
				if( "L".Equals(this.U5BodyHoerreaktionFehltRechtsLinks) || "B".Equals(this.U5BodyHoerreaktionFehltRechtsLinks) )
				{
					this._U5BodyHoerreaktionFehltLinks = true; 
				}				
				return this._U5BodyHoerreaktionFehltLinks;
			}
		}

		public bool U5BodyGezieltesGreifenMitDerHandFehltRechts
		{
			set 
			{ 
				// Same encoding for the missing targeted grasp, right side.
				this._U5BodyGezieltesGreifenMitDerHandFehltRechts = value; 
				if (this._U5BodyGezieltesGreifenMitDerHandFehltRechts && this.U5BodyGezieltesGreifenMitDerHandFehltLinks) 
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "B"; 
				} 
				else if (!this._U5BodyGezieltesGreifenMitDerHandFehltRechts && !this.U5BodyGezieltesGreifenMitDerHandFehltLinks) 
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "U";  
				} 
				else if (this._U5BodyGezieltesGreifenMitDerHandFehltRechts && !this.U5BodyGezieltesGreifenMitDerHandFehltLinks) 
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "R";  
				}
				else
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "L";  
				}				
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehltRechts");
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks");
			} 
			get 
			{
				if( "R".Equals(this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks) || "B".Equals(this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks) )                    
				{
					this._U5BodyGezieltesGreifenMitDerHandFehltRechts = true; 
				}				
				return this._U5BodyGezieltesGreifenMitDerHandFehltRechts;
			}
		}

		public bool U5BodyGezieltesGreifenMitDerHandFehltLinks
		{
			set 
			{ 
				// Left side of the grasp code.
				this._U5BodyGezieltesGreifenMitDerHandFehltLinks = value; 
				if (this.U5BodyGezieltesGreifenMitDerHandFehltRechts && this._U5BodyGezieltesGreifenMitDerHandFehltLinks) 
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "B"; 
				} 
				else if (!this.U5BodyGezieltesGreifenMitDerHandFehltRechts && !this._U5BodyGezieltesGreifenMitDerHandFehltLinks) 
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "U";  
				} 
				else if (!this.U5BodyGezieltesGreifenMitDerHandFehltRechts && this._U5BodyGezieltesGreifenMitDerHandFehltLinks) 
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "L";  
				}
				else
				{ 
					this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = "R";  
				}				
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehltLinks");
				this.NotifyChanged("U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks");
			} 
			get 
			{
				if( "L".Equals(this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks) || "B".Equals(this.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks) )
				{
					this._U5BodyGezieltesGreifenMitDerHandFehltLinks = true; 
				}				
				return this._U5BodyGezieltesGreifenMitDerHandFehltLinks;
			}
		}

		/// <summary>
		/// Gates CheckU5BOForDefaults. Switching it on runs no check by itself, so the status stays
		/// as it was until the next tracked setter call or an explicit check.
		/// </summary>
		public bool IsCheckActive
		{
			set { this._IsCheckActive = value; }
			get { return this._IsCheckActive; }
		}

		public bool U5BodyUntergewicht
		{
			set 
			{ 
				// Setting true writes UNTERGEWICHT. Setting false writes NORMGEWICHT only when
				// U5BodyUebergewicht also reads false, so clearing the flag that isn't set leaves
				// the other code in place.
				this._U5BodyUntergewicht = value;
				if (this._U5BodyUntergewicht) 
				{
					this.U5BodyPathologischesKoerpergewicht = UNTERGEWICHT;
				} 
				else if (!this._U5BodyUntergewicht && !this.U5BodyUebergewicht) 
				{
					this.U5BodyPathologischesKoerpergewicht = NORMGEWICHT;
				}
				this.NotifyChanged("U5BodyUntergewicht");
				this.NotifyChanged("U5BodyPathologischesKoerpergewicht");
			} 
			get 
			{
				// Derived from the code on each read, so Untergewicht and Uebergewicht can never
				// both read true.
				this._U5BodyUntergewicht = UNTERGEWICHT.Equals(this.U5BodyPathologischesKoerpergewicht);
				return this._U5BodyUntergewicht;
			}
		}

		public bool U5BodyUebergewicht
		{
			set 
			{ 
				// Example: with the code UNTERGEWICHT, setting true writes UEBERGEWICHT and
				// U5BodyUntergewicht now reads false.
				this._U5BodyUebergewicht = value;
				if (this._U5BodyUebergewicht) 
				{
					this.U5BodyPathologischesKoerpergewicht = UEBERGEWICHT;
				} 
				else if (!this.U5BodyUntergewicht && !this._U5BodyUebergewicht) 
				{
					this.U5BodyPathologischesKoerpergewicht = NORMGEWICHT;
				}
				this.NotifyChanged("U5BodyUebergewicht");
				this.NotifyChanged("U5BodyPathologischesKoerpergewicht");
			} 
			get 
			{
				this._U5BodyUebergewicht = UEBERGEWICHT.Equals(this.U5BodyPathologischesKoerpergewicht);
				return this._U5BodyUebergewicht;
			}
		}

		public bool U5BodyMikrocephalie
		{
			set 
			{ 
				// Same scheme for skull size: MICROCEPHALIE when set, and NORMCEPHALIE once both
				// flags are false.
				this._U5BodyMikrocephalie = value;
				if (this._U5BodyMikrocephalie) 
				{
					this.U5BodyPathologischeSchaedelgroesse = MICROCEPHALIE;
				} 
				else if (!this._U5BodyMikrocephalie && !this.U5BodyMakrocephalie) 
				{
					this.U5BodyPathologischeSchaedelgroesse = NORMCEPHALIE;
				}
				this.NotifyChanged("U5BodyMikrocephalie");
				this.NotifyChanged("U5BodyPathologischeSchaedelgroesse");
			} 
			get 
			{
				this._U5BodyMikrocephalie = MICROCEPHALIE.Equals(this.U5BodyPathologischeSchaedelgroesse);
				return this._U5BodyMikrocephalie;
			}
		}

		public bool U5BodyMakrocephalie
		{
			set 
			{ 
				// Counterpart writing MACROCEPHALIE.
				this._U5BodyMakrocephalie = value;
				if (this._U5BodyMakrocephalie) 
				{
					this.U5BodyPathologischeSchaedelgroesse = MACROCEPHALIE;
				} 
				else if (!this.U5BodyMikrocephalie && !this._U5BodyMakrocephalie) 
				{
					this.U5BodyPathologischeSchaedelgroesse = NORMCEPHALIE;
				}
				this.NotifyChanged("U5BodyMakrocephalie");
				this.NotifyChanged("U5BodyPathologischeSchaedelgroesse");
			} 
			get 
			{
				this._U5BodyMakrocephalie = MACROCEPHALIE.Equals(this.U5BodyPathologischeSchaedelgroesse);
				return this._U5BodyMakrocephalie;
			}
		}

		public bool U5BodyHypotonie
		{
			set 
			{ 
				// Tone pair. With both false it writes NORMBLUTDRUCK, the value the check compares
				// against.
				this._U5BodyHypotonie = value;
				if (this._U5BodyHypotonie) 
				{
					this.U5BodyHyperHypotonie = HYPOTONIE;
				} 
				else if (!this._U5BodyHypotonie && !this.U5BodyHypertonie) 
				{
					this.U5BodyHyperHypotonie = NORMBLUTDRUCK;
				}
				this.NotifyChanged("U5BodyHypotonie");
				this.NotifyChanged("U5BodyHyperHypotonie");
			} 
			get 
			{
				this._U5BodyHypotonie = HYPOTONIE.Equals(this.U5BodyHyperHypotonie);
				return this._U5BodyHypotonie;
			}
		}

		public bool U5BodyHypertonie
		{
			set 
			{ 
				// Counterpart writing HYPERTONIE.
				this._U5BodyHypertonie = value;
				if (this._U5BodyHypertonie) 
				{
					this.U5BodyHyperHypotonie = HYPERTONIE;
				} 
				else if (!this.U5BodyHypotonie && !this._U5BodyHypertonie) 
				{
					this.U5BodyHyperHypotonie = NORMBLUTDRUCK;
				}
				this.NotifyChanged("U5BodyHypertonie");
				this.NotifyChanged("U5BodyHyperHypotonie");
			} 
			get 
			{
				this._U5BodyHypertonie = HYPERTONIE.Equals(this.U5BodyHyperHypotonie);
				return this._U5BodyHypertonie;
			}
		}

		public bool U5BodyBewegungsunruhe
		{
			set 
			{ 
				// Movement pair. Unlike the others, both false writes the empty string, which is
				// also GetU5BodyBewegungDefault.
				this._U5BodyBewegungsunruhe = value;
				if (this._U5BodyBewegungsunruhe) 
				{
					this.U5BodyBewegung = BEWEGUNGSUNRUHE;
				} 
				else if (!this._U5BodyBewegungsunruhe && !this.U5BodyBewegungsarmut) 
				{
					this.U5BodyBewegung = string.Empty;
				}
				this.NotifyChanged("U5BodyBewegungsunruhe");
				this.NotifyChanged("U5BodyBewegung");
			} 
			get 
			{
				this._U5BodyBewegungsunruhe = BEWEGUNGSUNRUHE.Equals(this.U5BodyBewegung);
				return this._U5BodyBewegungsunruhe;
			}
		}

		public bool U5BodyBewegungsarmut
		{
			set 
			{ 
				// Counterpart writing BEWEGUNGSARMUT.
				this._U5BodyBewegungsarmut = value;
				if (this._U5BodyBewegungsarmut) 
				{
					this.U5BodyBewegung = BEWEGUNGSARMUT;
				} 
				else if (!this.U5BodyBewegungsunruhe && !this._U5BodyBewegungsarmut) 
				{
					this.U5BodyBewegung = string.Empty;
				}
				this.NotifyChanged("U5BodyBewegungsarmut");
				this.NotifyChanged("U5BodyBewegung");
			} 
			get 
			{
				this._U5BodyBewegungsarmut = BEWEGUNGSARMUT.Equals(this.U5BodyBewegung);
				return this._U5BodyBewegungsarmut;
			}
		}
		#endregion

		#endregion

		#region Setter/Getter Defaults

//==============================================================		
		public void SetU5BodyKrampfanfaelleToDefault()
		{
			// Each SetXToDefault assigns through the public property, so it notifies and, with
			// IsCheckActive on, reruns the check. The matching GetXDefault is also what
			// CheckU5BOForDefaults compares against.
			U5BodyKrampfanfaelle = GetU5BodyKrampfanfaelleDefault();
		}
						
		public bool GetU5BodyKrampfanfaelleDefault()
		{
			// Returning false here is what makes a true value count as a finding. Changing a
			// default changes both the reset value and the status result.
			return false;
		}
//==============================================================		
		public void SetU5BodyTrinkenSchluckstoerungenToDefault()
		{
			U5BodyTrinkenSchluckstoerungen = GetU5BodyTrinkenSchluckstoerungenDefault();
		}
						
		public bool GetU5BodyTrinkenSchluckstoerungenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAbnormeStuehleToDefault()
		{
			U5BodyAbnormeStuehle = GetU5BodyAbnormeStuehleDefault();
		}
						
		public bool GetU5BodyAbnormeStuehleDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyBlickkontaktFehltToDefault()
		{
			U5BodyBlickkontaktFehlt = GetU5BodyBlickkontaktFehltDefault();
		}
						
		public bool GetU5BodyBlickkontaktFehltDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyStimmmhaftesLachenFehltToDefault()
		{
			U5BodyStimmmhaftesLachenFehlt = GetU5BodyStimmmhaftesLachenFehltDefault();
		}
						
		public bool GetU5BodyStimmmhaftesLachenFehltDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyReaktionAufKlingelToDefault()
		{
			U5BodyReaktionAufKlingel = GetU5BodyReaktionAufKlingelDefault();
		}
						
		public bool GetU5BodyReaktionAufKlingelDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyInteresseFuerAngebotenesSpielzeugToDefault()
		{
			U5BodyInteresseFuerAngebotenesSpielzeug = GetU5BodyInteresseFuerAngebotenesSpielzeugDefault();
		}
						
		public bool GetU5BodyInteresseFuerAngebotenesSpielzeugDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAktivesDrehenVRueckenToDefault()
		{
			U5BodyAktivesDrehenVRuecken = GetU5BodyAktivesDrehenVRueckenDefault();
		}
						
		public bool GetU5BodyAktivesDrehenVRueckenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAuffaelligeBlaesseToDefault()
		{
			U5BodyAuffaelligeBlaesse = GetU5BodyAuffaelligeBlaesseDefault();
		}
						
		public bool GetU5BodyAuffaelligeBlaesseDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyCyanoseToDefault()
		{
			U5BodyCyanose = GetU5BodyCyanoseDefault();
		}
						
		public bool GetU5BodyCyanoseDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyPigmentanomalieToDefault()
		{
			U5BodyPigmentanomalie = GetU5BodyPigmentanomalieDefault();
		}
						
		public bool GetU5BodyPigmentanomalieDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyHaematomToDefault()
		{
			U5BodyHaematom = GetU5BodyHaematomDefault();
		}
						
		public bool GetU5BodyHaematomDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyErnsteVerletzungsfolgenToDefault()
		{
			U5BodyErnsteVerletzungsfolgen = GetU5BodyErnsteVerletzungsfolgenDefault();
		}
						
		public bool GetU5BodyErnsteVerletzungsfolgenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyHautveraenderungenToDefault()
		{
			U5BodyHautveraenderungen = GetU5BodyHautveraenderungenDefault();
		}
						
		public bool GetU5BodyHautveraenderungenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyStridorToDefault()
		{
			U5BodyStridor = GetU5BodyStridorDefault();
		}
						
		public bool GetU5BodyStridorDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyStrumaToDefault()
		{
			U5BodyStruma = GetU5BodyStrumaDefault();
		}
						
		public bool GetU5BodyStrumaDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyHerzgeraeuschToDefault()
		{
			U5BodyHerzgeraeusch = GetU5BodyHerzgeraeuschDefault();
		}
						
		public bool GetU5BodyHerzgeraeuschDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyFemoralispulsFehltToDefault()
		{
			U5BodyFemoralispulsFehlt = GetU5BodyFemoralispulsFehltDefault();
		}
						
		public bool GetU5BodyFemoralispulsFehltDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyPathAuskultationsbefundToDefault()
		{
			U5BodyPathAuskultationsbefund = GetU5BodyPathAuskultationsbefundDefault();
		}
						
		public bool GetU5BodyPathAuskultationsbefundDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyDyspnoezeichenToDefault()
		{
			U5BodyDyspnoezeichen = GetU5BodyDyspnoezeichenDefault();
		}
						
		public bool GetU5BodyDyspnoezeichenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyLebervergroesserungToDefault()
		{
			U5BodyLebervergroesserung = GetU5BodyLebervergroesserungDefault();
		}
						
		public bool GetU5BodyLebervergroesserungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyMilzvergroesserungToDefault()
		{
			U5BodyMilzvergroesserung = GetU5BodyMilzvergroesserungDefault();
		}
						
		public bool GetU5BodyMilzvergroesserungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAndererPathBefundToDefault()
		{
			U5BodyAndererPathBefund = GetU5BodyAndererPathBefundDefault();
		}
						
		public bool GetU5BodyAndererPathBefundDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAndereAnomalieToDefault()
		{
			U5BodyAndereAnomalie = GetU5BodyAndereAnomalieDefault();
		}
						
		public bool GetU5BodyAndereAnomalieDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyRachitischeZeichenToDefault()
		{
			U5BodyRachitischeZeichen = GetU5BodyRachitischeZeichenDefault();
		}
						
		public bool GetU5BodyRachitischeZeichenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAuffaelligeKopfformToDefault()
		{
			U5BodyAuffaelligeKopfform = GetU5BodyAuffaelligeKopfformDefault();
		}
						
		public bool GetU5BodyAuffaelligeKopfformDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyFontanelleGeschlossenToDefault()
		{
			U5BodyFontanelleGeschlossen = GetU5BodyFontanelleGeschlossenDefault();
		}
						
		public bool GetU5BodyFontanelleGeschlossenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyFehlhaltungToDefault()
		{
			U5BodyFehlhaltung = GetU5BodyFehlhaltungDefault();
		}
						
		public bool GetU5BodyFehlhaltungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyDeformierungToDefault()
		{
			U5BodyDeformierung = GetU5BodyDeformierungDefault();
		}
						
		public bool GetU5BodyDeformierungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAbnGelenkbeweglichkeitToDefault()
		{
			U5BodyAbnGelenkbeweglichkeit = GetU5BodyAbnGelenkbeweglichkeitDefault();
		}
						
		public bool GetU5BodyAbnGelenkbeweglichkeitDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyFehlbildungOderFehlhaltungToDefault()
		{
			U5BodyFehlbildungOderFehlhaltung = GetU5BodyFehlbildungOderFehlhaltungDefault();
		}
						
		public bool GetU5BodyFehlbildungOderFehlhaltungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyFixierungBlickverfolgungFehltToDefault()
		{
			U5BodyFixierungBlickverfolgungFehlt = GetU5BodyFixierungBlickverfolgungFehltDefault();
		}
						
		public bool GetU5BodyFixierungBlickverfolgungFehltDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyMotilitaetsstoerungToDefault()
		{
			U5BodyMotilitaetsstoerung = GetU5BodyMotilitaetsstoerungDefault();
		}
						
		public bool GetU5BodyMotilitaetsstoerungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyPupillenreflexeFehlenToDefault()
		{
			U5BodyPupillenreflexeFehlen = GetU5BodyPupillenreflexeFehlenDefault();
		}
						
		public bool GetU5BodyPupillenreflexeFehlenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAnomalieToDefault()
		{
			U5BodyAnomalie = GetU5BodyAnomalieDefault();
		}
						
		public bool GetU5BodyAnomalieDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyKonstanteAsymmetrieToDefault()
		{
			U5BodyKonstanteAsymmetrie = GetU5BodyKonstanteAsymmetrieDefault();
		}
						
		public bool GetU5BodyKonstanteAsymmetrieDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyKopfkontrolleToDefault()
		{
			U5BodyKopfkontrolle = GetU5BodyKopfkontrolleDefault();
		}
						
		public bool GetU5BodyKopfkontrolleDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyAbstuetzenMitGeoeffnetenHaendenToDefault()
		{
			U5BodyAbstuetzenMitGeoeffnetenHaenden = GetU5BodyAbstuetzenMitGeoeffnetenHaendenDefault();
		}
						
		public bool GetU5BodyAbstuetzenMitGeoeffnetenHaendenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyKeineAltersgemErnaehrungToDefault()
		{
			U5BodyKeineAltersgemErnaehrung = GetU5BodyKeineAltersgemErnaehrungDefault();
		}
						
		public bool GetU5BodyKeineAltersgemErnaehrungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyRachitisFluoridprophylaxeToDefault()
		{
			U5BodyRachitisFluoridprophylaxe = GetU5BodyRachitisFluoridprophylaxeDefault();
		}
						
		public bool GetU5BodyRachitisFluoridprophylaxeDefault()
		{
			return false;
		}
//==============================================================		
        public void SetU5BodyElternUnzufriedenToDefault()
        {
            // Resetting to false also empties the dissatisfaction comment through the property's
            // cascade.
            U5BodyElternUnzufrieden = GetU5BodyElternUnzufriedenDefault();
        }

        public bool GetU5BodyElternUnzufriedenDefault()
        {
            return false;
        }
		
//==============================================================		


		public void SetU5BodyKommentarZuElternUnzufriedenToDefault()
        {
            U5BodyKommentarZuElternUnzufrieden = GetU5BodyKommentarZuElternUnzufriedenDefault();
        }

        public string GetU5BodyKommentarZuElternUnzufriedenDefault()
        {
            // Empty text, matching the null-or-empty test the check applies to this comment.
            return string.Empty;
        }
		
//==============================================================		
		public void SetU5BodyFrueherkennungsuntersuchungToDefault()
		{
			// Resetting to false also empties the comment on early detection.
			U5BodyFrueherkennungsuntersuchung = GetU5BodyFrueherkennungsuntersuchungDefault();
		}
						
		public bool GetU5BodyFrueherkennungsuntersuchungDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyKommentarFrueherkennungToDefault()
		{
			U5BodyKommentarFrueherkennung = GetU5BodyKommentarFrueherkennungDefault();
		}
						
		public string GetU5BodyKommentarFrueherkennungDefault()
		{
			return string.Empty;
		}
//==============================================================		
		public void SetU5BodyHerzaktionToDefault()
		{
			// Setting false also resets the three kind flags, as U5BodyHerzaktion shows.
			U5BodyHerzaktion = GetU5BodyHerzaktionDefault();
		}
						
		public bool GetU5BodyHerzaktionDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyHerzaktionPropertyToDefault()
		{
			U5BodyHerzaktionProperty = GetU5BodyHerzaktionPropertyDefault();
		}
						
		public string GetU5BodyHerzaktionPropertyDefault()
		{
			// Empty means no heart-action kind is chosen, and all three kind getters read false.
			return string.Empty;
		}
//==============================================================		
		public void SetU5BodyHernieToDefault()
		{
			U5BodyHernie = GetU5BodyHernieDefault();
		}
						
		public bool GetU5BodyHernieDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyHernieRechtsLinksToDefault()
		{
			U5BodyHernieRechtsLinks = GetU5BodyHernieRechtsLinksDefault();
		}
						
		public string GetU5BodyHernieRechtsLinksDefault()
		{
			// UNDEFINED equals the code the side setters write when neither side is set, so
			// clearing both sides returns to the default.
			return UNDEFINED;
		}
//==============================================================		
		public void SetU5BodyHodenhochstandToDefault()
		{
			U5BodyHodenhochstand = GetU5BodyHodenhochstandDefault();
		}
						
		public bool GetU5BodyHodenhochstandDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyHodenhochstandRechtsLinksToDefault()
		{
			U5BodyHodenhochstandRechtsLinks = GetU5BodyHodenhochstandRechtsLinksDefault();
		}
						
		public string GetU5BodyHodenhochstandRechtsLinksDefault()
		{
			return UNDEFINED;
		}
//==============================================================		
		public void SetU5BodyDysplasieOderLuxationszeichenToDefault()
		{
			U5BodyDysplasieOderLuxationszeichen = GetU5BodyDysplasieOderLuxationszeichenDefault();
		}
						
		public bool GetU5BodyDysplasieOderLuxationszeichenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyDysplasieOderLuxationszeichenRechtsLinksToDefault()
		{
			U5BodyDysplasieOderLuxationszeichenRechtsLinks = GetU5BodyDysplasieOderLuxationszeichenRechtsLinksDefault();
		}
						
		public string GetU5BodyDysplasieOderLuxationszeichenRechtsLinksDefault()
		{
			return UNDEFINED;
		}
//==============================================================		
		public void SetU5BodyKonstantesSchielenToDefault()
		{
			U5BodyKonstantesSchielen = GetU5BodyKonstantesSchielenDefault();
		}
						
		public bool GetU5BodyKonstantesSchielenDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyKonstantesSchielenRechtsLinksToDefault()
		{
			U5BodyKonstantesSchielenRechtsLinks = GetU5BodyKonstantesSchielenRechtsLinksDefault();
		}
						
		public string GetU5BodyKonstantesSchielenRechtsLinksDefault()
		{
			return UNDEFINED;
		}
//==============================================================		
		public void SetU5BodyHoerreaktionFehltToDefault()
		{
			U5BodyHoerreaktionFehlt = GetU5BodyHoerreaktionFehltDefault();
		}
						
		public bool GetU5BodyHoerreaktionFehltDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyHoerreaktionFehltRechtsLinksToDefault()
		{
			U5BodyHoerreaktionFehltRechtsLinks = GetU5BodyHoerreaktionFehltRechtsLinksDefault();
		}
						
		public string GetU5BodyHoerreaktionFehltRechtsLinksDefault()
		{
			return UNDEFINED;
		}
//==============================================================		
		public void SetU5BodyGezieltesGreifenMitDerHandFehltToDefault()
		{
			U5BodyGezieltesGreifenMitDerHandFehlt = GetU5BodyGezieltesGreifenMitDerHandFehltDefault();
		}
						
		public bool GetU5BodyGezieltesGreifenMitDerHandFehltDefault()
		{
			return false;
		}
//==============================================================		
		public void SetU5BodyGezieltesGreifenMitDerHandFehltRechtsLinksToDefault()
		{
			U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = GetU5BodyGezieltesGreifenMitDerHandFehltRechtsLinksDefault();
		}
						
		public string GetU5BodyGezieltesGreifenMitDerHandFehltRechtsLinksDefault()
		{
			return UNDEFINED;
		}
//==============================================================		
		public void SetU5BodyHyperHypotonieToDefault()
		{
			U5BodyHyperHypotonie = GetU5BodyHyperHypotonieDefault();
		}
						
		public string GetU5BodyHyperHypotonieDefault()
		{
			// With this code both Hypotonie and Hypertonie read false after a reset.
			return NORMBLUTDRUCK;
		}
//==============================================================		
		public void SetU5BodyBewegungToDefault()
		{
			U5BodyBewegung = GetU5BodyBewegungDefault();
		}
						
		public string GetU5BodyBewegungDefault()
		{
			return string.Empty;
		}
//==============================================================		
		public void SetU5BodyPathologischesKoerpergewichtToDefault()
		{
			U5BodyPathologischesKoerpergewicht = GetU5BodyPathologischesKoerpergewichtDefault();
		}
						
		public string GetU5BodyPathologischesKoerpergewichtDefault()
		{
			// With this code both weight flags read false after a reset.
			return NORMGEWICHT;
		}
//==============================================================		
		public void SetU5BodyPathologischeSchaedelgroesseToDefault()
		{
			U5BodyPathologischeSchaedelgroesse = GetU5BodyPathologischeSchaedelgroesseDefault();
		}
						
		public string GetU5BodyPathologischeSchaedelgroesseDefault()
		{
			// With this code both skull-size flags read false after a reset.
			return NORMCEPHALIE;
		}
//==============================================================		
		public void SetU5BODefaults()
		{				
			// Resets every value CheckU5BOForDefaults compares, through the public setters.
			// Measurements, diagnoses, the overall impression, the vaccination fields and the
			// remarks keep their values.
			this.SetU5BodyKrampfanfaelleToDefault();
			this.SetU5BodyTrinkenSchluckstoerungenToDefault();
			this.SetU5BodyAbnormeStuehleToDefault();
			this.SetU5BodyBlickkontaktFehltToDefault();
			this.SetU5BodyStimmmhaftesLachenFehltToDefault();
			this.SetU5BodyReaktionAufKlingelToDefault();
			this.SetU5BodyInteresseFuerAngebotenesSpielzeugToDefault();
			this.SetU5BodyAktivesDrehenVRueckenToDefault();
			this.SetU5BodyAuffaelligeBlaesseToDefault();
			this.SetU5BodyCyanoseToDefault();
			this.SetU5BodyPigmentanomalieToDefault();
			this.SetU5BodyHaematomToDefault();
			this.SetU5BodyErnsteVerletzungsfolgenToDefault();
			this.SetU5BodyHautveraenderungenToDefault();
			this.SetU5BodyStridorToDefault();
			this.SetU5BodyStrumaToDefault();
			this.SetU5BodyHerzgeraeuschToDefault();
			this.SetU5BodyFemoralispulsFehltToDefault();
			this.SetU5BodyPathAuskultationsbefundToDefault();
			this.SetU5BodyDyspnoezeichenToDefault();
			this.SetU5BodyLebervergroesserungToDefault();
			this.SetU5BodyMilzvergroesserungToDefault();
			this.SetU5BodyAndererPathBefundToDefault();
			this.SetU5BodyAndereAnomalieToDefault();
			this.SetU5BodyRachitischeZeichenToDefault();
			this.SetU5BodyAuffaelligeKopfformToDefault();
			this.SetU5BodyFontanelleGeschlossenToDefault();
			this.SetU5BodyFehlhaltungToDefault();
			this.SetU5BodyDeformierungToDefault();
			this.SetU5BodyAbnGelenkbeweglichkeitToDefault();
			this.SetU5BodyFehlbildungOderFehlhaltungToDefault();
			this.SetU5BodyFixierungBlickverfolgungFehltToDefault();
			this.SetU5BodyMotilitaetsstoerungToDefault();
			this.SetU5BodyPupillenreflexeFehlenToDefault();
			this.SetU5BodyAnomalieToDefault();
			this.SetU5BodyKonstanteAsymmetrieToDefault();
			this.SetU5BodyKopfkontrolleToDefault();
			this.SetU5BodyAbstuetzenMitGeoeffnetenHaendenToDefault();
			this.SetU5BodyKeineAltersgemErnaehrungToDefault();
			this.SetU5BodyRachitisFluoridprophylaxeToDefault();
			this.SetU5BodyElternUnzufriedenToDefault();
			this.SetU5BodyKommentarZuElternUnzufriedenToDefault();
			this.SetU5BodyFrueherkennungsuntersuchungToDefault();
			this.SetU5BodyKommentarFrueherkennungToDefault();
			// Each code string is reset before its flag. The flag's false setter then clears the
			// side or kind flags, which leaves the code at its default again (U or empty).
			this.SetU5BodyHerzaktionPropertyToDefault();
			this.SetU5BodyHerzaktionToDefault();
			this.SetU5BodyHernieRechtsLinksToDefault();
			this.SetU5BodyHernieToDefault();
			this.SetU5BodyHodenhochstandRechtsLinksToDefault();
			this.SetU5BodyHodenhochstandToDefault();
			this.SetU5BodyDysplasieOderLuxationszeichenRechtsLinksToDefault();
			this.SetU5BodyDysplasieOderLuxationszeichenToDefault();
			this.SetU5BodyKonstantesSchielenRechtsLinksToDefault();
			this.SetU5BodyKonstantesSchielenToDefault();
			this.SetU5BodyHoerreaktionFehltRechtsLinksToDefault();
			this.SetU5BodyHoerreaktionFehltToDefault();
			this.SetU5BodyGezieltesGreifenMitDerHandFehltRechtsLinksToDefault();
			this.SetU5BodyGezieltesGreifenMitDerHandFehltToDefault();
			// These four codes have no parent flag. Setting them directly makes their convenience
			// flags read false, because those getters decode the code.
			this.SetU5BodyHyperHypotonieToDefault();
			this.SetU5BodyBewegungToDefault();			
			this.SetU5BodyPathologischeSchaedelgroesseToDefault();
			this.SetU5BodyPathologischesKoerpergewichtToDefault();	
			// Sets Ohne explicitly, even while IsCheckActive is false, so a reset always ends in
			// the Ohne status.
			this.SetU5BOUntersuchungsstatusOhne();
		}

		#endregion Getter/Setter Defaults
	
		#region CheckU5BOStatusForDefaults

		/// <summary>
		/// Defaults Checks
		/// 
		/// If the properties are not set to Default it sets the Object to Mit;
		/// otherwise to Ohne. Nothing is checked while IsCheckActive is false.
		/// </summary>
		public void CheckU5BOForDefaults()
		{
			// With the gate off, the status stays as last set. On a freshly constructed object the
			// string fields are null, and null differs from every string default, so until
			// defaults are applied the check yields Mit.
			if (IsCheckActive)
			{
				// The first value that differs from its default sets Mit; the order only decides
				// where the chain stops, not the result. For strings, != compares contents.
				// Example: all flags false but U5BodyBewegung set to BEWEGUNGSARMUT reaches the
				// movement comparison and sets Mit.
				if (U5BodyKrampfanfaelle != GetU5BodyKrampfanfaelleDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyTrinkenSchluckstoerungen != GetU5BodyTrinkenSchluckstoerungenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAbnormeStuehle != GetU5BodyAbnormeStuehleDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyBlickkontaktFehlt != GetU5BodyBlickkontaktFehltDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyStimmmhaftesLachenFehlt != GetU5BodyStimmmhaftesLachenFehltDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyReaktionAufKlingel != GetU5BodyReaktionAufKlingelDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyInteresseFuerAngebotenesSpielzeug != GetU5BodyInteresseFuerAngebotenesSpielzeugDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAktivesDrehenVRuecken != GetU5BodyAktivesDrehenVRueckenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAuffaelligeBlaesse != GetU5BodyAuffaelligeBlaesseDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyCyanose != GetU5BodyCyanoseDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyPigmentanomalie != GetU5BodyPigmentanomalieDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHaematom != GetU5BodyHaematomDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyErnsteVerletzungsfolgen != GetU5BodyErnsteVerletzungsfolgenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHautveraenderungen != GetU5BodyHautveraenderungenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyStridor != GetU5BodyStridorDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyStruma != GetU5BodyStrumaDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHerzgeraeusch != GetU5BodyHerzgeraeuschDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyFemoralispulsFehlt != GetU5BodyFemoralispulsFehltDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyPathAuskultationsbefund != GetU5BodyPathAuskultationsbefundDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyDyspnoezeichen != GetU5BodyDyspnoezeichenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyLebervergroesserung != GetU5BodyLebervergroesserungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyMilzvergroesserung != GetU5BodyMilzvergroesserungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAndererPathBefund != GetU5BodyAndererPathBefundDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAndereAnomalie != GetU5BodyAndereAnomalieDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyRachitischeZeichen != GetU5BodyRachitischeZeichenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAuffaelligeKopfform != GetU5BodyAuffaelligeKopfformDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyFontanelleGeschlossen != GetU5BodyFontanelleGeschlossenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyFehlhaltung != GetU5BodyFehlhaltungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyDeformierung != GetU5BodyDeformierungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAbnGelenkbeweglichkeit != GetU5BodyAbnGelenkbeweglichkeitDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyFehlbildungOderFehlhaltung != GetU5BodyFehlbildungOderFehlhaltungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyFixierungBlickverfolgungFehlt != GetU5BodyFixierungBlickverfolgungFehltDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyMotilitaetsstoerung != GetU5BodyMotilitaetsstoerungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyPupillenreflexeFehlen != GetU5BodyPupillenreflexeFehlenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAnomalie != GetU5BodyAnomalieDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyKonstanteAsymmetrie != GetU5BodyKonstanteAsymmetrieDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyKopfkontrolle != GetU5BodyKopfkontrolleDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyAbstuetzenMitGeoeffnetenHaenden != GetU5BodyAbstuetzenMitGeoeffnetenHaendenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyKeineAltersgemErnaehrung != GetU5BodyKeineAltersgemErnaehrungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyRachitisFluoridprophylaxe != GetU5BodyRachitisFluoridprophylaxeDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyElternUnzufrieden != GetU5BodyElternUnzufriedenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyKommentarZuElternUnzufrieden != null && !String.Empty.Equals(U5BodyKommentarZuElternUnzufrieden)) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyFrueherkennungsuntersuchung != GetU5BodyFrueherkennungsuntersuchungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyKommentarFrueherkennung != null && !String.Empty.Equals(U5BodyKommentarFrueherkennung)) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHerzaktion != GetU5BodyHerzaktionDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHerzaktionProperty != GetU5BodyHerzaktionPropertyDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHernie != GetU5BodyHernieDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHernieRechtsLinks != GetU5BodyHernieRechtsLinksDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHodenhochstand != GetU5BodyHodenhochstandDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHodenhochstandRechtsLinks != GetU5BodyHodenhochstandRechtsLinksDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyDysplasieOderLuxationszeichen != GetU5BodyDysplasieOderLuxationszeichenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyDysplasieOderLuxationszeichenRechtsLinks != GetU5BodyDysplasieOderLuxationszeichenRechtsLinksDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyKonstantesSchielen != GetU5BodyKonstantesSchielenDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyKonstantesSchielenRechtsLinks != GetU5BodyKonstantesSchielenRechtsLinksDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHoerreaktionFehlt != GetU5BodyHoerreaktionFehltDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHoerreaktionFehltRechtsLinks != GetU5BodyHoerreaktionFehltRechtsLinksDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyGezieltesGreifenMitDerHandFehlt != GetU5BodyGezieltesGreifenMitDerHandFehltDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks != GetU5BodyGezieltesGreifenMitDerHandFehltRechtsLinksDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyHyperHypotonie != GetU5BodyHyperHypotonieDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyBewegung != GetU5BodyBewegungDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyPathologischesKoerpergewicht != GetU5BodyPathologischesKoerpergewichtDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else if (U5BodyPathologischeSchaedelgroesse != GetU5BodyPathologischeSchaedelgroesseDefault()) { SetU5BOUntersuchungsstatusMit(); }
				else SetU5BOUntersuchungsstatusOhne();
			}
		}


		public void SetU5BOUntersuchungsstatusOffen()
		{
			// CheckU5BOForDefaults never chooses Offen; inside this class only this method sets
			// it.
			U5BOUntersuchungsstatusOffen = true; //============>Attention
			U5BOUntersuchungsstatusMit = false;
			U5BOUntersuchungsstatusOhne = false;
		}

		public void SetU5BOUntersuchungsstatusMit()
		{
			// Each status method writes all three flags through their properties, so each call
			// raises three change notifications.
			U5BOUntersuchungsstatusOffen = false;
			U5BOUntersuchungsstatusMit = true;//================>Attention 
			U5BOUntersuchungsstatusOhne = false;
		}

		public void SetU5BOUntersuchungsstatusOhne()
		{
			// The state the check chooses when no tracked value differs, and the state
			// SetU5BODefaults ends with.
			U5BOUntersuchungsstatusOffen = false;
			U5BOUntersuchungsstatusMit = false;
			U5BOUntersuchungsstatusOhne = true;//================>Attention 
		}

		#endregion CheckU5BOStatusForDefaults





		#region Rulebase

		///<summary>
		///Create the rulebase
		///</summary>
		protected override List<Rule> CreateRules()
		{
			// Builds a new list on each call, holding the two date rules below.
			List<Rule> mRules = new List<Rule>();

			// DateTime.Today has no time of day, so Date passes only when it is at or before the
			// midnight that begins today. The delegate reads Date when it is invoked, not when the
			// list is built.
			mRules.Add( new SimpleRule("Date", SR.DateCheck_Future, delegate { return (DateTime.Today >= Date); } ) 
			);
			// DateTime.MinValue, the field's initial value, passes as unset. Any other date must
			// be strictly later than the midnight that begins today, so a time later today passes.
			mRules.Add( new SimpleRule("U5BodyNaechsterImpftermin", SR.DateCheck_Past, delegate { return (DateTime.Today < U5BodyNaechsterImpftermin || DateTime.MinValue.Equals(U5BodyNaechsterImpftermin)); } )
			);
						
			// The caller receives only these two rules; no finding is validated here.
			return mRules;
		}

		#endregion
	}
}
