/*
 * Holds the findings of a U3 examination form as change-notifying properties and keeps a three-way
 * examination status (Offen, Ohne, Mit) in step with them. Most finding setters store the value,
 * announce it through NotifyChanged and then call CheckU3BOForDefaults. While IsCheckActive is
 * true, that check marks the status Mit as soon as one compared finding differs from its default,
 * and Ohne otherwise. Several findings live in one coded string (side R/L/B/U, heart action, tone,
 * behaviour, weight, skull size) and are also exposed as checkbox booleans whose getters read the
 * string and whose setters rewrite it, so a checkbox change runs the check through the string
 * setter. Clearing a parent flag or emptying a diagnosis code cascades into its dependent sides or
 * texts, SetU3BODefaults resets all compared findings and forces Ohne, and CreateRules adds two
 * date rules.
 */
using System.Collections.Generic;
using System.Xml;


namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
	/// <summary>
	/// Builds on UntersuchungBO, from which it uses NotifyChanged, the CDA and LocalData members,
	/// the Date property and the CreateRules override. All state lives in the private fields below;
	/// the public properties are the only paths that keep the coded strings, the checkbox booleans
	/// and the status flags consistent with each other.
	/// </summary>
	public class U3BO : UntersuchungBO
	{
		#region fields

		/// <summary>
		/// Plain finding flags. The default of each is false (see the Get...Default methods), so
		/// any flag left true makes CheckU3BOForDefaults mark the status Mit while checking is
		/// active.
		/// </summary>
		bool _U3BodyKrampfanfaelle;
		bool _U3BodyTrinkenSchluckstoerungen;
		bool _U3BodyAbnormeStuehle;
		bool _U3BodySchreitSchrillOderKraftlos;
		bool _U3BodyReaktionAufLauteGeraeuscheFehlt;
		bool _U3BodyDisproportion;
		bool _U3BodyAuffaellGesichtsausdruck;
		bool _U3BodyAuffaelligeBlaesse;
		bool _U3BodyCyanose;
		bool _U3BodyIkterus;
		bool _U3BodyHaematom;
		bool _U3BodyPigmentanomalie;
		bool _U3BodyOedem;
		bool _U3BodyEntzuendlicheHautveraenderung;
		bool _U3BodyStridor;
		bool _U3BodyStruma;
		bool _U3BodyHerzaktion;
		/// <summary>
		/// Holds the selected heart-action kind as one of the HeartAction constants, or an empty
		/// string when none is selected. The three Herzaktion checkbox properties all read and
		/// write this single string, which is what makes them mutually exclusive.
		/// </summary>
		string _U3BodyHerzaktionProperty;
		bool _U3BodyHerzgeraeusch;
		bool _U3BodyFemoralispulsFehlt;
		bool _U3BodyPathAuskultationsbefund;
		bool _U3BodyDyspnoezeichen;
		bool _U3BodyNabelveraenderung;
		bool _U3BodyHernie;
		/// <summary>
		/// Side code for the hernia finding, one of the R, L, B or U constants below; U is also its
		/// default. The Hodenhochstand and Dysplasie side strings follow the same scheme.
		/// </summary>
		string _U3BodyHernieRechtsLinks;
		bool _U3BodyLebervergroesserung;
		bool _U3BodyMilzvergroesserung;
		bool _U3BodyAndererPathBefund;
		bool _U3BodyHodenhochstand;
		string _U3BodyHodenhochstandRechtsLinks;
		bool _U3BodyAndereAnomalie;
		bool _U3BodyAuffaelligeKopfform;
		bool _U3BodyFontanelle;
		bool _U3BodyVeraenderungDerKopfnickermuskeln;
		bool _U3BodyFehlhaltung;
		bool _U3BodyDeformierung;
		bool _U3BodyDysplasieOderLuxationszeichen;
		string _U3BodyDysplasieOderLuxationszeichenRechtsLinks;
		bool _U3BodyAbnGelenkbeweglichkeit;
		bool _U3BodyFehlbildung;
		bool _U3BodyFehlhaltOderDeformierung;
		bool _U3BodyMotilitaetsstoerung;
		bool _U3BodyAnomalie;
		bool _U3BodyGrosseZunge;
		bool _U3BodyAkustBlinzelreflex;
		/// <summary>
		/// Coded tone value: HYPOTONIE, HYPERTONIE or the normal code NORMBLUTDRUCK, normally
		/// written through the U3BodyHypotonie and U3BodyHypertonie checkboxes.
		/// </summary>
		string _U3BodyHyperHypotonie;
		/// <summary>
		/// Coded behaviour value: APATHIE, UEBERERREGBAR or NORMVERHALTEN, written through the
		/// U3BodyApathie and U3BodyUebererregbarkeit checkboxes.
		/// </summary>
		string _U3BodyVerhalten;
		bool _U3BodyKonstAsymmetrie;
		bool _U3BodyPeriphereLaehmung;
		bool _U3BodyKopfkontrolleFehlt;
		bool _U3BodyHueftsonographieDurchgefuehrt;
		bool _U3BodyKeineAltersgemErnaehrung;
		bool _U3BodyRachitisFluoridprophyl;
		bool _U3BodyElternUnzufrieden;
		string _U3BodyKommentarZuElternUnzufrieden;
		/// <summary>
		/// Coded weight value: UNTERGEWICHT, UEBERGEWICHT or NORMGEWICHT, written through
		/// U3BodyUntergewicht and U3BodyUebergewicht.
		/// </summary>
		string _U3BodyPathologischesKoerpergewicht;
		/// <summary>
		/// Measurements are nullable, so an unmeasured value stays null instead of zero. Their
		/// setters do not run CheckU3BOForDefaults, so entering them leaves the examination status
		/// unchanged.
		/// </summary>
		short? _U3BodyKoerperlaengeCm;
		double? _U3BodyKoerpergewichtG;
		short? _U3BodyKopfumfangCm;
		/// <summary>
		/// Coded skull-size value: MICROCEPHALIE, MACROCEPHALIE or NORMCEPHALIE, written through
		/// U3BodyMikrocephalie and U3BodyMakrocephalie.
		/// </summary>
		string _U3BodyPathologischeSchaedelgroesse;
		bool _U3BodyGesamteindruck;
		/// <summary>
		/// Diagnosis codes, four confirmed and four suspected slots. Setting a slot to an empty
		/// string clears its matching free text; none of these setters runs the status check.
		/// </summary>
		string _U3BodyGesicherteDiagnose1;
		string _U3BodyGesicherteDiagnose2;
		string _U3BodyGesicherteDiagnose3;
		string _U3BodyGesicherteDiagnose4;
		string _U3BodyVerdachtsdiagnose1;
		string _U3BodyVerdachtsdiagnose2;
		string _U3BodyVerdachtsdiagnose3;
		string _U3BodyVerdachtsdiagnose4;
		string _U3BodyBemerkungen;

		/// <summary>
		/// Status trio. The SetU3BOUntersuchungsstatus methods keep exactly one of the three true;
		/// the plain property setters write only their own flag.
		/// </summary>
		bool _U3UntersuchungsstatusOffen;
		bool _U3UntersuchungsstatusOhne;
		bool _U3UntersuchungsstatusMit;

		#endregion fields

		#region statuspflichtige Diagnosen

		/// <summary>
		/// Free texts, one per diagnosis slot. The Abzuklaerende texts belong to the suspected
		/// slots and are cleared together with the matching Verdachtsdiagnose code.
		/// </summary>
		string _U3BodyGesicherteDiagnoseText1;
		string _U3BodyGesicherteDiagnoseText2;
		string _U3BodyGesicherteDiagnoseText3;
		string _U3BodyGesicherteDiagnoseText4;
		string _U3BodyVerdachtsdiagnoseText1;
		string _U3BodyVerdachtsdiagnoseText2;
		string _U3BodyVerdachtsdiagnoseText3;
		string _U3BodyVerdachtsdiagnoseText4;
		string _U3BodyAbzuklaerendeVerdachtsdiagnoseText1;
		string _U3BodyAbzuklaerendeVerdachtsdiagnoseText2;
		string _U3BodyAbzuklaerendeVerdachtsdiagnoseText3;
		string _U3BodyAbzuklaerendeVerdachtsdiagnoseText4;

		bool _U3BodyAufklaerungUeberImpfungenErfolgt;
		/// <summary>
		/// Stays default(DateTime), which equals DateTime.MinValue, until assigned. The rule in
		/// CreateRules accepts MinValue as an unset date.
		/// </summary>
		System.DateTime _U3BodyNaechsterImpftermin;

		#endregion statuspflichtige Diagnosen

		#region helperfields for multiple Checkboxes

		/// <summary>
		/// Backing bools for the checkbox views of the coded strings. The heart-action getters
		/// recompute theirs from the shared string on every read. The side getters only force
		/// theirs to true when the code names that side; otherwise they return the last stored
		/// value.
		/// </summary>
		bool _U3BodyHerzaktionUnregelmaessig;
		bool _U3BodyHerzaktionBeschleunigt;
		bool _U3BodyHerzaktionVerlangsamt;
		bool _U3BodyHernieRechts;
		bool _U3BodyHernieLinks;
		bool _U3BodyHodenhochstandRechts;
		bool _U3BodyHodenhochstandLinks;
		bool _U3BodyDysplasieOderLuxationszeichenRechts;
		bool _U3BodyDysplasieOderLuxationszeichenLinks;

		/// <summary>
		/// Side codes written into the ...RechtsLinks strings. UNDEFINED marks no side chosen and
		/// equals the literal "U" that the side default getters return.
		/// </summary>
		const string LEFT = "L";
		const string RIGHT = "R";
		const string BOTH = "B";
		const string UNDEFINED = "U";

		#endregion helperfields for multiple Checkboxes

		#region constructors

		/// <summary>
		/// Leaves every field at its CLR default, so strings are null until a setter or
		/// SetU3BODefaults assigns them. A check run before that sees a null HerzaktionProperty,
		/// which differs from its empty-string default, and marks Mit.
		/// </summary>
		public U3BO()
		{
		}

		/// <summary>
		/// Stores the two XML documents into the base-class members CDA and LocalData; no findings
		/// are read from them here.
		/// </summary>
		public U3BO(XmlDocument pCDA, XmlDocument pLocalData)
		{
			CDA = pCDA;
			LocalData = pLocalData;
		}

		#endregion constructors

		#region properties

		/// <summary>
		/// Shows the pattern shared by the finding properties: store the value, announce the
		/// property name, then re-evaluate the status. The name passed to NotifyChanged is a plain
		/// string and must match the property name exactly, because the compiler does not check it.
		/// </summary>
		public bool U3BodyKrampfanfaelle
		{
			get
			{
				return _U3BodyKrampfanfaelle;
			}
			set
			{
				_U3BodyKrampfanfaelle = value;
				NotifyChanged( "U3BodyKrampfanfaelle" );
				// The check runs after the field is stored so that it compares the new value; it
				// does nothing unless IsCheckActive is true.
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyTrinkenSchluckstoerungen
		{
			get
			{
				return _U3BodyTrinkenSchluckstoerungen;
			}
			set
			{
				_U3BodyTrinkenSchluckstoerungen = value;
				NotifyChanged( "U3BodyTrinkenSchluckstoerungen" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAbnormeStuehle
		{
			get
			{
				return _U3BodyAbnormeStuehle;
			}
			set
			{
				_U3BodyAbnormeStuehle = value;
				NotifyChanged( "U3BodyAbnormeStuehle" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodySchreitSchrillOderKraftlos
		{
			get
			{
				return _U3BodySchreitSchrillOderKraftlos;
			}
			set
			{
				_U3BodySchreitSchrillOderKraftlos = value;
				NotifyChanged( "U3BodySchreitSchrillOderKraftlos" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyReaktionAufLauteGeraeuscheFehlt
		{
			get
			{
				return _U3BodyReaktionAufLauteGeraeuscheFehlt;
			}
			set
			{
				_U3BodyReaktionAufLauteGeraeuscheFehlt = value;
				NotifyChanged( "U3BodyReaktionAufLauteGeraeuscheFehlt" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Usually written indirectly through U3BodyUntergewicht or U3BodyUebergewicht, whose
		/// setters route through here and therefore also trigger the status check.
		/// </summary>
		public string U3BodyPathologischesKoerpergewicht
		{
			get
			{
				return _U3BodyPathologischesKoerpergewicht;
			}
			set
			{
				_U3BodyPathologischesKoerpergewicht = value;
				NotifyChanged( "U3BodyPathologischesKoerpergewicht" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyDisproportion
		{
			get
			{
				return _U3BodyDisproportion;
			}
			set
			{
				_U3BodyDisproportion = value;
				NotifyChanged( "U3BodyDisproportion" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAuffaellGesichtsausdruck
		{
			get
			{
				return _U3BodyAuffaellGesichtsausdruck;
			}
			set
			{
				_U3BodyAuffaellGesichtsausdruck = value;
				NotifyChanged( "U3BodyAuffaellGesichtsausdruck" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAuffaelligeBlaesse
		{
			get
			{
				return _U3BodyAuffaelligeBlaesse;
			}
			set
			{
				_U3BodyAuffaelligeBlaesse = value;
				NotifyChanged( "U3BodyAuffaelligeBlaesse" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyCyanose
		{
			get
			{
				return _U3BodyCyanose;
			}
			set
			{
				_U3BodyCyanose = value;
				NotifyChanged( "U3BodyCyanose" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyIkterus
		{
			get
			{
				return _U3BodyIkterus;
			}
			set
			{
				_U3BodyIkterus = value;
				NotifyChanged( "U3BodyIkterus" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyHaematom
		{
			get
			{
				return _U3BodyHaematom;
			}
			set
			{
				_U3BodyHaematom = value;
				NotifyChanged( "U3BodyHaematom" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyPigmentanomalie
		{
			get
			{
				return _U3BodyPigmentanomalie;
			}
			set
			{
				_U3BodyPigmentanomalie = value;
				NotifyChanged( "U3BodyPigmentanomalie" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyOedem
		{
			get
			{
				return _U3BodyOedem;
			}
			set
			{
				_U3BodyOedem = value;
				NotifyChanged( "U3BodyOedem" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyEntzuendlicheHautveraenderung
		{
			get
			{
				return _U3BodyEntzuendlicheHautveraenderung;
			}
			set
			{
				_U3BodyEntzuendlicheHautveraenderung = value;
				NotifyChanged( "U3BodyEntzuendlicheHautveraenderung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyStridor
		{
			get
			{
				return _U3BodyStridor;
			}
			set
			{
				_U3BodyStridor = value;
				NotifyChanged( "U3BodyStridor" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyStruma
		{
			get
			{
				return _U3BodyStruma;
			}
			set
			{
				_U3BodyStruma = value;
				NotifyChanged( "U3BodyStruma" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Parent flag for the heart-action details. Turning it off clears all three detail
		/// checkboxes, which in turn empties U3BodyHerzaktionProperty; turning it on selects no
		/// detail.
		/// </summary>
		public bool U3BodyHerzaktion
		{
			get
			{
				return _U3BodyHerzaktion;
			}
			set
			{
				_U3BodyHerzaktion = value;

				// Example: the shared string holds Beschleunigt. Setting Beschleunigt false finds
				// the other two getters false and empties the string; the next two calls find
				// nothing left to clear, so the string ends empty, equal to its default.
				if ( !_U3BodyHerzaktion )
				{
					U3BodyHerzaktionBeschleunigt = false;
					U3BodyHerzaktionUnregelmaessig = false;
					U3BodyHerzaktionVerlangsamt = false;
				}

				// All four names are announced even when nothing was cleared, so bound views
				// re-read the derived detail getters.
				NotifyChanged( "U3BodyHerzaktion" );
				NotifyChanged( "U3BodyHerzaktionBeschleunigt" );
				NotifyChanged( "U3BodyHerzaktionUnregelmaessig" );
				NotifyChanged( "U3BodyHerzaktionVerlangsamt" );

				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Shared string behind the three heart-action checkboxes. Writing it directly changes what
		/// all three getters return, and it is compared to its default in the status check.
		/// </summary>
		public string U3BodyHerzaktionProperty
		{
			get
			{
				return _U3BodyHerzaktionProperty;
			}
			set
			{
				_U3BodyHerzaktionProperty = value;
				NotifyChanged( "U3BodyHerzaktionProperty" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyHerzgeraeusch
		{
			get
			{
				return _U3BodyHerzgeraeusch;
			}
			set
			{
				_U3BodyHerzgeraeusch = value;
				NotifyChanged( "U3BodyHerzgeraeusch" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyFemoralispulsFehlt
		{
			get
			{
				return _U3BodyFemoralispulsFehlt;
			}
			set
			{
				_U3BodyFemoralispulsFehlt = value;
				NotifyChanged( "U3BodyFemoralispulsFehlt" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyPathAuskultationsbefund
		{
			get
			{
				return _U3BodyPathAuskultationsbefund;
			}
			set
			{
				_U3BodyPathAuskultationsbefund = value;
				NotifyChanged( "U3BodyPathAuskultationsbefund" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyDyspnoezeichen
		{
			get
			{
				return _U3BodyDyspnoezeichen;
			}
			set
			{
				_U3BodyDyspnoezeichen = value;
				NotifyChanged( "U3BodyDyspnoezeichen" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyNabelveraenderung
		{
			get
			{
				return _U3BodyNabelveraenderung;
			}
			set
			{
				_U3BodyNabelveraenderung = value;
				NotifyChanged( "U3BodyNabelveraenderung" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Parent flag for the hernia sides. Turning it off clears Links first, then Rechts.
		/// </summary>
		public bool U3BodyHernie
		{
			get
			{
				return _U3BodyHernie;
			}
			set
			{
				_U3BodyHernie = value;

				// Example with side code B: Links=false reads Rechts as true (code B), so the code
				// becomes R. Rechts=false then reads Links, whose getter finds code R and returns
				// its stored false, so both sides are off and the code ends U, the default.
				if ( !_U3BodyHernie )
				{
					U3BodyHernieLinks = false;
					U3BodyHernieRechts = false;
				}
				NotifyChanged( "U3BodyHernie" );
				NotifyChanged( "U3BodyHernieLinks" );
				NotifyChanged( "U3BodyHernieRechts" );

				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Side code R, L, B or U. The Rechts/Links checkbox setters write it through this setter,
		/// so they also run the status check.
		/// </summary>
		public string U3BodyHernieRechtsLinks
		{
			get
			{
				return _U3BodyHernieRechtsLinks;
			}
			set
			{
				_U3BodyHernieRechtsLinks = value;
				NotifyChanged( "U3BodyHernieRechtsLinks" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyLebervergroesserung
		{
			get
			{
				return _U3BodyLebervergroesserung;
			}
			set
			{
				_U3BodyLebervergroesserung = value;
				NotifyChanged( "U3BodyLebervergroesserung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyMilzvergroesserung
		{
			get
			{
				return _U3BodyMilzvergroesserung;
			}
			set
			{
				_U3BodyMilzvergroesserung = value;
				NotifyChanged( "U3BodyMilzvergroesserung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAndererPathBefund
		{
			get
			{
				return _U3BodyAndererPathBefund;
			}
			set
			{
				_U3BodyAndererPathBefund = value;
				NotifyChanged( "U3BodyAndererPathBefund" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Same clearing scheme as U3BodyHernie, applied to the U3BodyHodenhochstand side
		/// checkboxes and their code string.
		/// </summary>
		public bool U3BodyHodenhochstand
		{
			get
			{
				return _U3BodyHodenhochstand;
			}
			set
			{
				_U3BodyHodenhochstand = value;

				if ( !_U3BodyHodenhochstand )
				{
					U3BodyHodenhochstandLinks = false;
					U3BodyHodenhochstandRechts = false;
				}
				NotifyChanged( "U3BodyHodenhochstand" );
				NotifyChanged( "U3BodyHodenhochstandLinks" );
				NotifyChanged( "U3BodyHodenhochstandRechts" );

				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Side code for U3BodyHodenhochstand; compared against the literal "U" in the status
		/// check.
		/// </summary>
		public string U3BodyHodenhochstandRechtsLinks
		{
			get
			{
				return _U3BodyHodenhochstandRechtsLinks;
			}
			set
			{
				_U3BodyHodenhochstandRechtsLinks = value;
				NotifyChanged( "U3BodyHodenhochstandRechtsLinks" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAndereAnomalie
		{
			get
			{
				return _U3BodyAndereAnomalie;
			}
			set
			{
				_U3BodyAndereAnomalie = value;
				NotifyChanged( "U3BodyAndereAnomalie" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Usually written through U3BodyMikrocephalie or U3BodyMakrocephalie, which route through
		/// this setter and its status check.
		/// </summary>
		public string U3BodyPathologischeSchaedelgroesse
		{
			get
			{
				return _U3BodyPathologischeSchaedelgroesse;
			}
			set
			{
				_U3BodyPathologischeSchaedelgroesse = value;
				NotifyChanged( "U3BodyPathologischeSchaedelgroesse" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAuffaelligeKopfform
		{
			get
			{
				return _U3BodyAuffaelligeKopfform;
			}
			set
			{
				_U3BodyAuffaelligeKopfform = value;
				NotifyChanged( "U3BodyAuffaelligeKopfform" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyFontanelle
		{
			get
			{
				return _U3BodyFontanelle;
			}
			set
			{
				_U3BodyFontanelle = value;
				NotifyChanged( "U3BodyFontanelle" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyVeraenderungDerKopfnickermuskeln
		{
			get
			{
				return _U3BodyVeraenderungDerKopfnickermuskeln;
			}
			set
			{
				_U3BodyVeraenderungDerKopfnickermuskeln = value;
				NotifyChanged( "U3BodyVeraenderungDerKopfnickermuskeln" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyFehlhaltung
		{
			get
			{
				return _U3BodyFehlhaltung;
			}
			set
			{
				_U3BodyFehlhaltung = value;
				NotifyChanged( "U3BodyFehlhaltung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyDeformierung
		{
			get
			{
				return _U3BodyDeformierung;
			}
			set
			{
				_U3BodyDeformierung = value;
				NotifyChanged( "U3BodyDeformierung" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Same clearing scheme as U3BodyHernie, applied to the Dysplasie side checkboxes and their
		/// code string.
		/// </summary>
		public bool U3BodyDysplasieOderLuxationszeichen
		{
			get
			{
				return _U3BodyDysplasieOderLuxationszeichen;
			}
			set
			{
				_U3BodyDysplasieOderLuxationszeichen = value;

				if ( !_U3BodyDysplasieOderLuxationszeichen )
				{
					U3BodyDysplasieOderLuxationszeichenLinks = false;
					U3BodyDysplasieOderLuxationszeichenRechts = false;
				}
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichen" );
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichenLinks" );
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichenRechts" );

				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Side code for U3BodyDysplasieOderLuxationszeichen; a value other than "U" counts as a
		/// deviation in the status check.
		/// </summary>
		public string U3BodyDysplasieOderLuxationszeichenRechtsLinks
		{
			get
			{
				return _U3BodyDysplasieOderLuxationszeichenRechtsLinks;
			}
			set
			{
				_U3BodyDysplasieOderLuxationszeichenRechtsLinks = value;
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichenRechtsLinks" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAbnGelenkbeweglichkeit
		{
			get
			{
				return _U3BodyAbnGelenkbeweglichkeit;
			}
			set
			{
				_U3BodyAbnGelenkbeweglichkeit = value;
				NotifyChanged( "U3BodyAbnGelenkbeweglichkeit" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyFehlbildung
		{
			get
			{
				return _U3BodyFehlbildung;
			}
			set
			{
				_U3BodyFehlbildung = value;
				NotifyChanged( "U3BodyFehlbildung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyFehlhaltOderDeformierung
		{
			get
			{
				return _U3BodyFehlhaltOderDeformierung;
			}
			set
			{
				_U3BodyFehlhaltOderDeformierung = value;
				NotifyChanged( "U3BodyFehlhaltOderDeformierung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyMotilitaetsstoerung
		{
			get
			{
				return _U3BodyMotilitaetsstoerung;
			}
			set
			{
				_U3BodyMotilitaetsstoerung = value;
				NotifyChanged( "U3BodyMotilitaetsstoerung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAnomalie
		{
			get
			{
				return _U3BodyAnomalie;
			}
			set
			{
				_U3BodyAnomalie = value;
				NotifyChanged( "U3BodyAnomalie" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyGrosseZunge
		{
			get
			{
				return _U3BodyGrosseZunge;
			}
			set
			{
				_U3BodyGrosseZunge = value;
				NotifyChanged( "U3BodyGrosseZunge" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyAkustBlinzelreflex
		{
			get
			{
				return _U3BodyAkustBlinzelreflex;
			}
			set
			{
				_U3BodyAkustBlinzelreflex = value;
				NotifyChanged( "U3BodyAkustBlinzelreflex" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Tone code shared by U3BodyHypotonie and U3BodyHypertonie. Writing it directly changes
		/// what both getters return.
		/// </summary>
		public string U3BodyHyperHypotonie
		{
			get
			{
				return _U3BodyHyperHypotonie;
			}
			set
			{
				_U3BodyHyperHypotonie = value;
				NotifyChanged( "U3BodyHyperHypotonie" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Behaviour code shared by U3BodyApathie and U3BodyUebererregbarkeit.
		/// </summary>
		public string U3BodyVerhalten
		{
			get
			{
				return _U3BodyVerhalten;
			}
			set
			{
				_U3BodyVerhalten = value;
				NotifyChanged( "U3BodyVerhalten" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyKonstAsymmetrie
		{
			get
			{
				return _U3BodyKonstAsymmetrie;
			}
			set
			{
				_U3BodyKonstAsymmetrie = value;
				NotifyChanged( "U3BodyKonstAsymmetrie" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyPeriphereLaehmung
		{
			get
			{
				return _U3BodyPeriphereLaehmung;
			}
			set
			{
				_U3BodyPeriphereLaehmung = value;
				NotifyChanged( "U3BodyPeriphereLaehmung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyKopfkontrolleFehlt
		{
			get
			{
				return _U3BodyKopfkontrolleFehlt;
			}
			set
			{
				_U3BodyKopfkontrolleFehlt = value;
				NotifyChanged( "U3BodyKopfkontrolleFehlt" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyHueftsonographieDurchgefuehrt
		{
			get
			{
				return _U3BodyHueftsonographieDurchgefuehrt;
			}
			set
			{
				_U3BodyHueftsonographieDurchgefuehrt = value;
				NotifyChanged( "U3BodyHueftsonographieDurchgefuehrt" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyKeineAltersgemErnaehrung
		{
			get
			{
				return _U3BodyKeineAltersgemErnaehrung;
			}
			set
			{
				_U3BodyKeineAltersgemErnaehrung = value;
				NotifyChanged( "U3BodyKeineAltersgemErnaehrung" );
				CheckU3BOForDefaults();
			}
		}

		public bool U3BodyRachitisFluoridprophyl
		{
			get
			{
				return _U3BodyRachitisFluoridprophyl;
			}
			set
			{
				_U3BodyRachitisFluoridprophyl = value;
				NotifyChanged( "U3BodyRachitisFluoridprophyl" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Turning it off empties the comment through its property setter, so the comment's own
		/// notification and status check also run. Turning it on keeps any existing comment.
		/// </summary>
		public bool U3BodyElternUnzufrieden
		{
			get
			{
				return _U3BodyElternUnzufrieden;
			}
			set
			{
				_U3BodyElternUnzufrieden = value;

				if ( !_U3BodyElternUnzufrieden )
				{
					U3BodyKommentarZuElternUnzufrieden = string.Empty;
				}
				NotifyChanged( "U3BodyElternUnzufrieden" );
				NotifyChanged( "U3BodyKommentarZuElternUnzufrieden" );

				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// CheckU3BOForDefaults compares this by content rather than through its default getter:
		/// any non-null, non-empty text counts as a deviation.
		/// </summary>
		public string U3BodyKommentarZuElternUnzufrieden
		{
			get
			{
				return _U3BodyKommentarZuElternUnzufrieden;
			}
			set
			{
				_U3BodyKommentarZuElternUnzufrieden = value;
				NotifyChanged( "U3BodyKommentarZuElternUnzufrieden" );
				CheckU3BOForDefaults();
			}
		}

		/// <summary>
		/// Like the other two measurements, this setter only stores and announces; it has no
		/// default method and runs no status check.
		/// </summary>
		public short? U3BodyKoerperlaengeCm
		{
			get
			{
				return _U3BodyKoerperlaengeCm;
			}
			set
			{
				_U3BodyKoerperlaengeCm = value;
				NotifyChanged( "U3BodyKoerperlaengeCm" );
			}
		}

		public double? U3BodyKoerpergewichtG
		{
			get
			{
				return _U3BodyKoerpergewichtG;
			}
			set
			{
				_U3BodyKoerpergewichtG = value;
				NotifyChanged( "U3BodyKoerpergewichtG" );
			}
		}

		public short? U3BodyKopfumfangCm
		{
			get
			{
				return _U3BodyKopfumfangCm;
			}
			set
			{
				_U3BodyKopfumfangCm = value;
				NotifyChanged( "U3BodyKopfumfangCm" );
			}
		}

		/// <summary>
		/// Unlike the findings above, this flag runs no status check and has no default method, so
		/// it plays no part in the Mit/Ohne decision.
		/// </summary>
		public bool U3BodyGesamteindruck
		{
			get
			{
				return _U3BodyGesamteindruck;
			}
			set
			{
				_U3BodyGesamteindruck = value;
				NotifyChanged( "U3BodyGesamteindruck" );
			}
		}

		/// <summary>
		/// Only an exact empty string clears the paired text. Null does not, because
		/// string.Empty.Equals(null) is false. No status check runs here.
		/// </summary>
		public string U3BodyGesicherteDiagnose1
		{
			get
			{
				return _U3BodyGesicherteDiagnose1;
			}
			set
			{
				_U3BodyGesicherteDiagnose1 = value;

				if ( string.Empty.Equals( _U3BodyGesicherteDiagnose1 ) )
				{
					U3BodyGesicherteDiagnoseText1 = string.Empty;
				}
				NotifyChanged( "U3BodyGesicherteDiagnose1" );
				// The text name is announced even when the text was not cleared.
				NotifyChanged( "U3BodyGesicherteDiagnoseText1" );
			}
		}

		public string U3BodyGesicherteDiagnose2
		{
			get
			{
				return _U3BodyGesicherteDiagnose2;
			}
			set
			{
				_U3BodyGesicherteDiagnose2 = value;

				if ( string.Empty.Equals( _U3BodyGesicherteDiagnose2 ) )
				{
					U3BodyGesicherteDiagnoseText2 = string.Empty;
				}
				NotifyChanged( "U3BodyGesicherteDiagnose2" );
				NotifyChanged( "U3BodyGesicherteDiagnoseText2" );
			}
		}

		public string U3BodyGesicherteDiagnose3
		{
			get
			{
				return _U3BodyGesicherteDiagnose3;
			}
			set
			{
				_U3BodyGesicherteDiagnose3 = value;

				if ( string.Empty.Equals( _U3BodyGesicherteDiagnose3 ) )
				{
					U3BodyGesicherteDiagnoseText3 = string.Empty;
				}
				NotifyChanged( "U3BodyGesicherteDiagnose3" );
				NotifyChanged( "U3BodyGesicherteDiagnoseText3" );
			}
		}

		public string U3BodyGesicherteDiagnose4
		{
			get
			{
				return _U3BodyGesicherteDiagnose4;
			}
			set
			{
				_U3BodyGesicherteDiagnose4 = value;

				if ( string.Empty.Equals( _U3BodyGesicherteDiagnose4 ) )
				{
					U3BodyGesicherteDiagnoseText4 = string.Empty;
				}
				NotifyChanged( "U3BodyGesicherteDiagnose4" );
				NotifyChanged( "U3BodyGesicherteDiagnoseText4" );
			}
		}

		/// <summary>
		/// Emptying a suspected diagnosis code clears two texts, the Verdachtsdiagnose text and the
		/// Abzuklaerende text. The confirmed slots have only the single text.
		/// </summary>
		public string U3BodyVerdachtsdiagnose1
		{
			get
			{
				return _U3BodyVerdachtsdiagnose1;
			}
			set
			{
				_U3BodyVerdachtsdiagnose1 = value;

				if ( string.Empty.Equals( _U3BodyVerdachtsdiagnose1 ) )
				{
					U3BodyVerdachtsdiagnoseText1 = string.Empty;
					U3BodyAbzuklaerendeVerdachtsdiagnoseText1 = string.Empty;
				}
				NotifyChanged( "U3BodyVerdachtsdiagnose1" );
				NotifyChanged( "U3BodyVerdachtsdiagnoseText1" );
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText1" );
			}
		}

		public string U3BodyVerdachtsdiagnose2
		{
			get
			{
				return _U3BodyVerdachtsdiagnose2;
			}
			set
			{
				_U3BodyVerdachtsdiagnose2 = value;

				if ( string.Empty.Equals( _U3BodyVerdachtsdiagnose2 ) )
				{
					U3BodyVerdachtsdiagnoseText2 = string.Empty;
					U3BodyAbzuklaerendeVerdachtsdiagnoseText2 = string.Empty;
				}
				NotifyChanged( "U3BodyVerdachtsdiagnose2" );
				NotifyChanged( "U3BodyVerdachtsdiagnoseText2" );
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText2" );
			}
		}

		public string U3BodyVerdachtsdiagnose3
		{
			get
			{
				return _U3BodyVerdachtsdiagnose3;
			}
			set
			{
				_U3BodyVerdachtsdiagnose3 = value;

				if ( string.Empty.Equals( _U3BodyVerdachtsdiagnose3 ) )
				{
					U3BodyVerdachtsdiagnoseText3 = string.Empty;
					U3BodyAbzuklaerendeVerdachtsdiagnoseText3 = string.Empty;
				}
				NotifyChanged( "U3BodyVerdachtsdiagnose3" );
				NotifyChanged( "U3BodyVerdachtsdiagnoseText3" );
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText3" );
			}
		}

		public string U3BodyVerdachtsdiagnose4
		{
			get
			{
				return _U3BodyVerdachtsdiagnose4;
			}
			set
			{
				_U3BodyVerdachtsdiagnose4 = value;

				if ( string.Empty.Equals( _U3BodyVerdachtsdiagnose4 ) )
				{
					U3BodyVerdachtsdiagnoseText4 = string.Empty;
					U3BodyAbzuklaerendeVerdachtsdiagnoseText4 = string.Empty;
				}
				NotifyChanged( "U3BodyVerdachtsdiagnose4" );
				NotifyChanged( "U3BodyVerdachtsdiagnoseText4" );
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText4" );
			}
		}

		/// <summary>
		/// Plain text holder with no status check. Apart from direct assignment, it changes only
		/// when the matching Verdachtsdiagnose setter clears it.
		/// </summary>
		public string U3BodyAbzuklaerendeVerdachtsdiagnoseText1
		{
			get
			{
				return _U3BodyAbzuklaerendeVerdachtsdiagnoseText1;
			}
			set
			{
				_U3BodyAbzuklaerendeVerdachtsdiagnoseText1 = value;
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText1" );
			}
		}

		public string U3BodyAbzuklaerendeVerdachtsdiagnoseText2
		{
			get
			{
				return _U3BodyAbzuklaerendeVerdachtsdiagnoseText2;
			}
			set
			{
				_U3BodyAbzuklaerendeVerdachtsdiagnoseText2 = value;
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText2" );
			}
		}

		public string U3BodyAbzuklaerendeVerdachtsdiagnoseText3
		{
			get
			{
				return _U3BodyAbzuklaerendeVerdachtsdiagnoseText3;
			}
			set
			{
				_U3BodyAbzuklaerendeVerdachtsdiagnoseText3 = value;
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText3" );
			}
		}

		public string U3BodyAbzuklaerendeVerdachtsdiagnoseText4
		{
			get
			{
				return _U3BodyAbzuklaerendeVerdachtsdiagnoseText4;
			}
			set
			{
				_U3BodyAbzuklaerendeVerdachtsdiagnoseText4 = value;
				NotifyChanged( "U3BodyAbzuklaerendeVerdachtsdiagnoseText4" );
			}
		}

		/// <summary>
		/// Not compared in the status check and not reset by SetU3BODefaults.
		/// </summary>
		public bool U3BodyAufklaerungUeberImpfungenErfolgt
		{
			get
			{
				return _U3BodyAufklaerungUeberImpfungenErfolgt;
			}
			set
			{
				_U3BodyAufklaerungUeberImpfungenErfolgt = value;
				NotifyChanged( "U3BodyAufklaerungUeberImpfungenErfolgt" );
			}
		}

		/// <summary>
		/// Validated in CreateRules: it must lie after the start of today unless it is still
		/// DateTime.MinValue.
		/// </summary>
		public System.DateTime U3BodyNaechsterImpftermin
		{
			get
			{
				return _U3BodyNaechsterImpftermin;
			}
			set
			{
				_U3BodyNaechsterImpftermin = value;
				NotifyChanged( "U3BodyNaechsterImpftermin" );
			}
		}

		/// <summary>
		/// Free remark text; it runs no status check and is not reset by SetU3BODefaults.
		/// </summary>
		public string U3BodyBemerkungen
		{
			get
			{
				return _U3BodyBemerkungen;
			}
			set
			{
				_U3BodyBemerkungen = value;
				NotifyChanged( "U3BodyBemerkungen" );
			}
		}

		#region statuspflichtige Diagnosen

		/// <summary>
		/// gesicherte Diagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyGesicherteDiagnoseText1
		{
			get
			{
				return _U3BodyGesicherteDiagnoseText1;
			}
			set
			{
				// Setting the text does not touch the diagnosis code; only the code setter clears
				// it, when the code becomes empty.
				_U3BodyGesicherteDiagnoseText1 = value;
				NotifyChanged( "U3BodyGesicherteDiagnoseText1" );
			}
		}

		/// <summary>
		/// gesicherte Diagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyGesicherteDiagnoseText2
		{
			get
			{
				return _U3BodyGesicherteDiagnoseText2;
			}
			set
			{
				_U3BodyGesicherteDiagnoseText2 = value;
				NotifyChanged( "U3BodyGesicherteDiagnoseText2" );
			}
		}

		/// <summary>
		/// gesicherte Diagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyGesicherteDiagnoseText3
		{
			get
			{
				return _U3BodyGesicherteDiagnoseText3;
			}
			set
			{
				_U3BodyGesicherteDiagnoseText3 = value;
				NotifyChanged( "U3BodyGesicherteDiagnoseText3" );
			}
		}

		/// <summary>
		/// gesicherte Diagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyGesicherteDiagnoseText4
		{
			get
			{
				return _U3BodyGesicherteDiagnoseText4;
			}
			set
			{
				_U3BodyGesicherteDiagnoseText4 = value;
				NotifyChanged( "U3BodyGesicherteDiagnoseText4" );
			}
		}

		/// <summary>
		/// Verdachtsdiagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyVerdachtsdiagnoseText1
		{
			get
			{
				return _U3BodyVerdachtsdiagnoseText1;
			}
			set
			{
				_U3BodyVerdachtsdiagnoseText1 = value;
				NotifyChanged( "U3BodyVerdachtsdiagnoseText1" );
			}
		}

		/// <summary>
		/// Verdachtsdiagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyVerdachtsdiagnoseText2
		{
			get
			{
				return _U3BodyVerdachtsdiagnoseText2;
			}
			set
			{
				_U3BodyVerdachtsdiagnoseText2 = value;
				NotifyChanged( "U3BodyVerdachtsdiagnoseText2" );
			}
		}

		/// <summary>
		/// Verdachtsdiagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyVerdachtsdiagnoseText3
		{
			get
			{
				return _U3BodyVerdachtsdiagnoseText3;
			}
			set
			{
				_U3BodyVerdachtsdiagnoseText3 = value;
				NotifyChanged( "U3BodyVerdachtsdiagnoseText3" );
			}
		}

		/// <summary>
		/// Verdachtsdiagnose als Freitext ( kann als Eingabefeld mit statischem Text verwendet werden ) 
		/// </summary>
		public string U3BodyVerdachtsdiagnoseText4
		{
			get
			{
				return _U3BodyVerdachtsdiagnoseText4;
			}
			set
			{
				_U3BodyVerdachtsdiagnoseText4 = value;
				NotifyChanged( "U3BodyVerdachtsdiagnoseText4" );
			}
		}
		#endregion statuspflichtige Diagnosen

		#region properties for helperfields for multiple Checkboxes

		/// <summary>
		/// Writes only its own flag. SetU3BOUntersuchungsstatusOffen sets it and clears the other
		/// two in one step.
		/// </summary>
		public bool U3BOUntersuchungsstatusOffen
		{
			get
			{
				return _U3UntersuchungsstatusOffen;
			}
			set
			{
				_U3UntersuchungsstatusOffen = value;
				NotifyChanged( "U3BOUntersuchungsstatusOffen" );
			}
		}

		public bool U3BOUntersuchungsstatusOhne
		{
			get
			{
				return _U3UntersuchungsstatusOhne;
			}
			set
			{
				_U3UntersuchungsstatusOhne = value;
				NotifyChanged( "U3BOUntersuchungsstatusOhne" );
			}
		}

		public bool U3BOUntersuchungsstatusMit
		{
			get
			{
				return _U3UntersuchungsstatusMit;
			}
			set
			{
				_U3UntersuchungsstatusMit = value;
				NotifyChanged( "U3BOUntersuchungsstatusMit" );
			}
		}

		/// <summary>
		/// The getter ignores the stored field and recomputes it from U3BodyHerzaktionProperty, so
		/// it is true only while the shared string equals HeartActionSpeeds.
		/// </summary>
		public bool U3BodyHerzaktionBeschleunigt
		{
			get
			{
				if ( HeartActionSpeeds == U3BodyHerzaktionProperty )
				{
					_U3BodyHerzaktionBeschleunigt = true;
				}
				else
				{
					_U3BodyHerzaktionBeschleunigt = false;
				}
				return _U3BodyHerzaktionBeschleunigt;
			}
			set
			{
				_U3BodyHerzaktionBeschleunigt = value;

				// True claims the shared string and replaces any other heart-action kind. False
				// empties it only when neither other getter is true. Example: string Verlangsamt,
				// set Beschleunigt false; the Verlangsamt getter returns true, so the string stays
				// Verlangsamt.
				if ( _U3BodyHerzaktionBeschleunigt )
				{
					U3BodyHerzaktionProperty = HeartActionSpeeds;
				}
				else
					if ( !U3BodyHerzaktionUnregelmaessig && !U3BodyHerzaktionVerlangsamt && !_U3BodyHerzaktionBeschleunigt )
				{
					U3BodyHerzaktionProperty = string.Empty;
				}
				// Both names are announced because the string may have changed, and with it the
				// other two getters.
				NotifyChanged( "U3BodyHerzaktionBeschleunigt" );
				NotifyChanged( "U3BodyHerzaktionProperty" );
			}
		}

		/// <summary>
		/// Same scheme as U3BodyHerzaktionBeschleunigt, keyed on HeartActionSlowed.
		/// </summary>
		public bool U3BodyHerzaktionVerlangsamt
		{
			get
			{
				if ( HeartActionSlowed == U3BodyHerzaktionProperty )
				{
					_U3BodyHerzaktionVerlangsamt = true;
				}
				else
				{
					_U3BodyHerzaktionVerlangsamt = false;
				}
				return _U3BodyHerzaktionVerlangsamt;
			}
			set
			{
				_U3BodyHerzaktionVerlangsamt = value;

				// True overwrites the string with HeartActionSlowed, which turns the other two
				// getters false on their next read.
				if ( _U3BodyHerzaktionVerlangsamt )
				{
					U3BodyHerzaktionProperty = HeartActionSlowed;
				}
				else
					if ( !U3BodyHerzaktionUnregelmaessig && !_U3BodyHerzaktionVerlangsamt && !U3BodyHerzaktionBeschleunigt )
				{
					U3BodyHerzaktionProperty = string.Empty;
				}
				NotifyChanged( "U3BodyHerzaktionVerlangsamt" );
				NotifyChanged( "U3BodyHerzaktionProperty" );
			}
		}

		/// <summary>
		/// Same scheme as U3BodyHerzaktionBeschleunigt, keyed on HeartActionIrregular.
		/// </summary>
		public bool U3BodyHerzaktionUnregelmaessig
		{
			get
			{
				if ( HeartActionIrregular == U3BodyHerzaktionProperty )
				{
					_U3BodyHerzaktionUnregelmaessig = true;
				}
				else
				{
					_U3BodyHerzaktionUnregelmaessig = false;
				}
				return _U3BodyHerzaktionUnregelmaessig;
			}
			set
			{
				_U3BodyHerzaktionUnregelmaessig = value;

				if ( _U3BodyHerzaktionUnregelmaessig )
				{
					U3BodyHerzaktionProperty = HeartActionIrregular;
				}
				else
					if ( !_U3BodyHerzaktionUnregelmaessig && !U3BodyHerzaktionVerlangsamt && !U3BodyHerzaktionBeschleunigt )
				{
					U3BodyHerzaktionProperty = string.Empty;
				}
				NotifyChanged( "U3BodyHerzaktionUnregelmaessig" );
				NotifyChanged( "U3BodyHerzaktionProperty" );
			}
		}

		/// <summary>
		/// True when the side code is R or B; for any other code it returns the field's last stored
		/// value, which the setter below keeps.
		/// </summary>
		public bool U3BodyHernieRechts
		{
			get
			{
				if ( RIGHT == U3BodyHernieRechtsLinks || BOTH == U3BodyHernieRechtsLinks )
				{
					_U3BodyHernieRechts = true;
				}
				return _U3BodyHernieRechts;
			}
			set
			{
				_U3BodyHernieRechts = value;

				// (this side, other side) maps to the code as (true, true) to B, (false, false) to
				// U, (true, false) to R and (false, true) to L. The other side is read through its
				// getter, so it reflects the current code. Example: code L, set Rechts true; the
				// Links getter returns true, so the code becomes B.
				if ( _U3BodyHernieRechts && U3BodyHernieLinks )
				{
					U3BodyHernieRechtsLinks = BOTH;
				}
				else
					if ( !_U3BodyHernieRechts && !U3BodyHernieLinks )
				{
					U3BodyHernieRechtsLinks = UNDEFINED;
				}
				else
						if ( _U3BodyHernieRechts && !U3BodyHernieLinks )
				{
					U3BodyHernieRechtsLinks = RIGHT;
				}
				else
				{
					U3BodyHernieRechtsLinks = LEFT;
				}
				// The code is announced along with the checkbox because the other side's getter
				// depends on it.
				NotifyChanged( "U3BodyHernieRechts" );
				NotifyChanged( "U3BodyHernieRechtsLinks" );
			}
		}

		/// <summary>
		/// Mirror of U3BodyHernieRechts with R and L swapped; the final else covers (Rechts true,
		/// Links false) and writes R.
		/// </summary>
		public bool U3BodyHernieLinks
		{
			get
			{
				if ( LEFT == U3BodyHernieRechtsLinks || BOTH == U3BodyHernieRechtsLinks )
				{
					_U3BodyHernieLinks = true;
				}
				return _U3BodyHernieLinks;
			}
			set
			{
				_U3BodyHernieLinks = value;

				// Example: code R, set Links true; the Rechts getter returns true, so the code
				// becomes B.
				if ( U3BodyHernieRechts && _U3BodyHernieLinks )
				{
					U3BodyHernieRechtsLinks = BOTH;
				}
				else
					if ( !U3BodyHernieRechts && !_U3BodyHernieLinks )
				{
					U3BodyHernieRechtsLinks = UNDEFINED;
				}
				else
						if ( !U3BodyHernieRechts && _U3BodyHernieLinks )
				{
					U3BodyHernieRechtsLinks = LEFT;
				}
				else
				{
					U3BodyHernieRechtsLinks = RIGHT;
				}
				NotifyChanged( "U3BodyHernieLinks" );
				NotifyChanged( "U3BodyHernieRechtsLinks" );
			}
		}

		/// <summary>
		/// Same side logic as U3BodyHernieRechts, applied to U3BodyHodenhochstandRechtsLinks.
		/// </summary>
		public bool U3BodyHodenhochstandRechts
		{
			get
			{
				if ( RIGHT == U3BodyHodenhochstandRechtsLinks || BOTH == U3BodyHodenhochstandRechtsLinks )
				{
					_U3BodyHodenhochstandRechts = true;
				}
				return _U3BodyHodenhochstandRechts;
			}
			set
			{
				_U3BodyHodenhochstandRechts = value;

				if ( _U3BodyHodenhochstandRechts && U3BodyHodenhochstandLinks )
				{
					U3BodyHodenhochstandRechtsLinks = BOTH;
				}
				else
					if ( !_U3BodyHodenhochstandRechts && !U3BodyHodenhochstandLinks )
				{
					U3BodyHodenhochstandRechtsLinks = UNDEFINED;
				}
				else
						if ( _U3BodyHodenhochstandRechts && !U3BodyHodenhochstandLinks )
				{
					U3BodyHodenhochstandRechtsLinks = RIGHT;
				}
				else
				{
					U3BodyHodenhochstandRechtsLinks = LEFT;
				}
				NotifyChanged( "U3BodyHodenhochstandRechts" );
				NotifyChanged( "U3BodyHodenhochstandRechtsLinks" );
			}
		}

		/// <summary>
		/// Mirror of U3BodyHodenhochstandRechts; the final else writes R when only Rechts is set.
		/// </summary>
		public bool U3BodyHodenhochstandLinks
		{
			get
			{
				if ( LEFT == U3BodyHodenhochstandRechtsLinks || BOTH == U3BodyHodenhochstandRechtsLinks )
				{
					_U3BodyHodenhochstandLinks = true;
				}
				return _U3BodyHodenhochstandLinks;
			}
			set
			{
				_U3BodyHodenhochstandLinks = value;

				if ( U3BodyHodenhochstandRechts && _U3BodyHodenhochstandLinks )
				{
					U3BodyHodenhochstandRechtsLinks = BOTH;
				}
				else
					if ( !U3BodyHodenhochstandRechts && !_U3BodyHodenhochstandLinks )
				{
					U3BodyHodenhochstandRechtsLinks = UNDEFINED;
				}
				else
						if ( !U3BodyHodenhochstandRechts && _U3BodyHodenhochstandLinks )
				{
					U3BodyHodenhochstandRechtsLinks = LEFT;
				}
				else
				{
					U3BodyHodenhochstandRechtsLinks = RIGHT;
				}
				NotifyChanged( "U3BodyHodenhochstandLinks" );
				NotifyChanged( "U3BodyHodenhochstandRechtsLinks" );
			}
		}

		/// <summary>
		/// Same side logic as U3BodyHernieRechts, applied to
		/// U3BodyDysplasieOderLuxationszeichenRechtsLinks.
		/// </summary>
		public bool U3BodyDysplasieOderLuxationszeichenRechts
		{
			get
			{
				if ( RIGHT == U3BodyDysplasieOderLuxationszeichenRechtsLinks || BOTH == U3BodyDysplasieOderLuxationszeichenRechtsLinks )
				{
					_U3BodyDysplasieOderLuxationszeichenRechts = true;
				}
				return _U3BodyDysplasieOderLuxationszeichenRechts;
			}
			set
			{
				_U3BodyDysplasieOderLuxationszeichenRechts = value;

				if ( _U3BodyDysplasieOderLuxationszeichenRechts && U3BodyDysplasieOderLuxationszeichenLinks )
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = BOTH;
				}
				else
					if ( !_U3BodyDysplasieOderLuxationszeichenRechts && !U3BodyDysplasieOderLuxationszeichenLinks )
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = UNDEFINED;
				}
				else
						if ( _U3BodyDysplasieOderLuxationszeichenRechts && !U3BodyDysplasieOderLuxationszeichenLinks )
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = RIGHT;
				}
				else
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = LEFT;
				}
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichenRechts" );
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichenRechtsLinks" );
			}
		}

		/// <summary>
		/// Mirror of U3BodyDysplasieOderLuxationszeichenRechts; the final else writes R when only
		/// Rechts is set.
		/// </summary>
		public bool U3BodyDysplasieOderLuxationszeichenLinks
		{
			get
			{
				if ( LEFT == U3BodyDysplasieOderLuxationszeichenRechtsLinks || BOTH == U3BodyDysplasieOderLuxationszeichenRechtsLinks )
				{
					_U3BodyDysplasieOderLuxationszeichenLinks = true;
				}
				return _U3BodyDysplasieOderLuxationszeichenLinks;
			}
			set
			{
				_U3BodyDysplasieOderLuxationszeichenLinks = value;

				if ( U3BodyDysplasieOderLuxationszeichenRechts && _U3BodyDysplasieOderLuxationszeichenLinks )
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = BOTH;
				}
				else
					if ( !U3BodyDysplasieOderLuxationszeichenRechts && !_U3BodyDysplasieOderLuxationszeichenLinks )
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = UNDEFINED;
				}
				else
						if ( !U3BodyDysplasieOderLuxationszeichenRechts && _U3BodyDysplasieOderLuxationszeichenLinks )
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = LEFT;
				}
				else
				{
					U3BodyDysplasieOderLuxationszeichenRechtsLinks = RIGHT;
				}
				_U3BodyDysplasieOderLuxationszeichenLinks = value;
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichenLinks" );
				NotifyChanged( "U3BodyDysplasieOderLuxationszeichenRechtsLinks" );
			}
		}

		/// <summary>
		/// Gate for CheckU3BOForDefaults. It starts false, so no setter changes the status until a
		/// caller turns it on; setting it runs no check by itself.
		/// </summary>
		bool _IsCheckActive = false;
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

		#region Bodyaufbereitung fuerDruck

		/// <summary>
		/// constants for fields ( only helperconstants -> no properties )
		/// </summary>
		const string HeartActionSlowed = "Verlangsamt";
		/// <summary>
		/// Together with HeartActionSlowed, these are the only non-empty values the heart-action
		/// setters write into U3BodyHerzaktionProperty.
		/// </summary>
		const string HeartActionSpeeds = "Beschleunigt";
		const string HeartActionIrregular = "Unregelmaessig";

		/// <summary>
		/// Codes written into U3BodyVerhalten. NORMVERHALTEN is both the value written when both
		/// behaviour checkboxes are off and the default, so clearing both returns the field to its
		/// default.
		/// </summary>
		const string APATHIE = "APATHY";
		const string UEBERERREGBAR = "SUPAGT";
		const string NORMVERHALTEN = "NONE";

		/// <summary>
		/// Codes written into U3BodyPathologischesKoerpergewicht; NORMGEWICHT is written when both
		/// weight checkboxes are off and is also the default.
		/// </summary>
		const string UEBERGEWICHT = "OVRWGT";
		const string UNTERGEWICHT = "UNDWGT";
		const string NORMGEWICHT = "NRMWGT";

		/// <summary>
		/// Codes written into U3BodyHyperHypotonie; NORMBLUTDRUCK is written when both tone
		/// checkboxes are off and is also the default.
		/// </summary>
		const string HYPOTONIE = "HYPOTN";
		const string HYPERTONIE = "HYPETN";
		const string NORMBLUTDRUCK = "NRMBPR";

		/// <summary>
		/// Codes written into U3BodyPathologischeSchaedelgroesse; NORMCEPHALIE is written when both
		/// skull checkboxes are off and is also the default.
		/// </summary>
		const string MICROCEPHALIE = "MICRCE";
		const string MACROCEPHALIE = "MACRCE";
		const string NORMCEPHALIE = "EPCRGR";

		/// <summary>
		/// Backing bools for the coded-string checkboxes; each getter overwrites its field from the
		/// code on every read.
		/// </summary>
		bool _U3BodyHypotonie;
		bool _U3BodyHypertonie;
		bool _U3BodyApathie;
		bool _U3BodyUebererregbarkeit;
		bool _U3BodyUntergewicht;
		bool _U3BodyUebergewicht;
		bool _U3BodyMikrocephalie;
		bool _U3BodyMakrocephalie;

		/// <summary>
		/// True only while the tone code equals HYPOTONIE.
		/// </summary>
		public bool U3BodyHypotonie
		{
			get
			{
				if ( HYPOTONIE == U3BodyHyperHypotonie )
				{
					_U3BodyHypotonie = true;
				}
				else
				{
					_U3BodyHypotonie = false;
				}
				return _U3BodyHypotonie;
			}
			set
			{
				_U3BodyHypotonie = value;

				// True writes HYPOTONIE and replaces HYPERTONIE, so the two are exclusive. False
				// writes NORMBLUTDRUCK only when Hypertonie is not set, so a code holding
				// HYPERTONIE is left alone. Unlike the heart-action group, the none-selected value
				// here is the normal code, not an empty string.
				if ( _U3BodyHypotonie )
				{
					U3BodyHyperHypotonie = HYPOTONIE;
				}
				else
					if ( !_U3BodyHypotonie && !U3BodyHypertonie )
				{
					U3BodyHyperHypotonie = NORMBLUTDRUCK;
				}
				NotifyChanged( "U3BodyHypotonie" );
				NotifyChanged( "U3BodyHyperHypotonie" );
			}
		}

		/// <summary>
		/// Mirror of U3BodyHypotonie keyed on HYPERTONIE; turning it off while HYPOTONIE is stored
		/// keeps that code.
		/// </summary>
		public bool U3BodyHypertonie
		{
			get
			{
				if ( HYPERTONIE == U3BodyHyperHypotonie )
				{
					_U3BodyHypertonie = true;
				}
				else
				{
					_U3BodyHypertonie = false;
				}
				return _U3BodyHypertonie;
			}
			set
			{
				_U3BodyHypertonie = value;

				if ( _U3BodyHypertonie )
				{
					U3BodyHyperHypotonie = HYPERTONIE;
				}
				else
					if ( !U3BodyHypotonie && !_U3BodyHypertonie )
				{
					U3BodyHyperHypotonie = NORMBLUTDRUCK;
				}
				NotifyChanged( "U3BodyHypertonie" );
				NotifyChanged( "U3BodyHyperHypotonie" );
			}
		}

		/// <summary>
		/// True only while the behaviour code equals APATHIE.
		/// </summary>
		public bool U3BodyApathie
		{
			get
			{
				if ( APATHIE == U3BodyVerhalten )
				{
					_U3BodyApathie = true;
				}
				else
				{
					_U3BodyApathie = false;
				}
				return _U3BodyApathie;
			}
			set
			{
				_U3BodyApathie = value;

				// True writes APATHIE over any other code; false restores NORMVERHALTEN only when
				// Uebererregbarkeit is not set.
				if ( _U3BodyApathie )
				{
					U3BodyVerhalten = APATHIE;
				}
				else
					if ( !_U3BodyApathie && !U3BodyUebererregbarkeit )
				{
					U3BodyVerhalten = NORMVERHALTEN;
				}
				NotifyChanged( "U3BodyApathie" );
				NotifyChanged( "U3BodyVerhalten" );
			}
		}

		/// <summary>
		/// Mirror of U3BodyApathie keyed on UEBERERREGBAR.
		/// </summary>
		public bool U3BodyUebererregbarkeit
		{
			get
			{
				if ( UEBERERREGBAR == U3BodyVerhalten )
				{
					_U3BodyUebererregbarkeit = true;
				}
				else
				{
					_U3BodyUebererregbarkeit = false;
				}
				return _U3BodyUebererregbarkeit;
			}
			set
			{
				_U3BodyUebererregbarkeit = value;

				if ( _U3BodyUebererregbarkeit )
				{
					U3BodyVerhalten = UEBERERREGBAR;
				}
				else
					if ( !U3BodyApathie && !_U3BodyUebererregbarkeit )
				{
					U3BodyVerhalten = NORMVERHALTEN;
				}
				NotifyChanged( "U3BodyUebererregbarkeit" );
				NotifyChanged( "U3BodyVerhalten" );
			}
		}

		/// <summary>
		/// True only while the weight code equals UNTERGEWICHT; the setter follows the same
		/// exclusive scheme with NORMGEWICHT as the none-selected value.
		/// </summary>
		public bool U3BodyUntergewicht
		{
			get
			{
				if ( UNTERGEWICHT == U3BodyPathologischesKoerpergewicht )
				{
					_U3BodyUntergewicht = true;
				}
				else
				{
					_U3BodyUntergewicht = false;
				}
				return _U3BodyUntergewicht;
			}
			set
			{
				_U3BodyUntergewicht = value;

				if ( _U3BodyUntergewicht )
				{
					U3BodyPathologischesKoerpergewicht = UNTERGEWICHT;
				}
				else
					if ( !_U3BodyUntergewicht && !U3BodyUebergewicht )
				{
					U3BodyPathologischesKoerpergewicht = NORMGEWICHT;
				}
				NotifyChanged( "U3BodyUntergewicht" );
				NotifyChanged( "U3BodyPathologischesKoerpergewicht" );
			}
		}

		/// <summary>
		/// Mirror of U3BodyUntergewicht keyed on UEBERGEWICHT.
		/// </summary>
		public bool U3BodyUebergewicht
		{
			get
			{
				if ( UEBERGEWICHT == U3BodyPathologischesKoerpergewicht )
				{
					_U3BodyUebergewicht = true;
				}
				else
				{
					_U3BodyUebergewicht = false;
				}
				return _U3BodyUebergewicht;
			}
			set
			{
				_U3BodyUebergewicht = value;

				if ( _U3BodyUebergewicht )
				{
					U3BodyPathologischesKoerpergewicht = UEBERGEWICHT;
				}
				else
					if ( !U3BodyUntergewicht && !_U3BodyUebergewicht )
				{
					U3BodyPathologischesKoerpergewicht = NORMGEWICHT;
				}
				NotifyChanged( "U3BodyUebergewicht" );
				NotifyChanged( "U3BodyPathologischesKoerpergewicht" );
			}
		}

		/// <summary>
		/// True only while the skull code equals MICROCEPHALIE; turning it off restores
		/// NORMCEPHALIE only when Makrocephalie is not set.
		/// </summary>
		public bool U3BodyMikrocephalie
		{
			get
			{
				if ( MICROCEPHALIE == U3BodyPathologischeSchaedelgroesse )
				{
					_U3BodyMikrocephalie = true;
				}
				else
				{
					_U3BodyMikrocephalie = false;
				}
				return _U3BodyMikrocephalie;
			}
			set
			{
				_U3BodyMikrocephalie = value;

				if ( _U3BodyMikrocephalie )
				{
					U3BodyPathologischeSchaedelgroesse = MICROCEPHALIE;
				}
				else
					if ( !_U3BodyMikrocephalie && !U3BodyMakrocephalie )
				{
					U3BodyPathologischeSchaedelgroesse = NORMCEPHALIE;
				}
				NotifyChanged( "U3BodyMikrocephalie" );
				NotifyChanged( "U3BodyPathologischeSchaedelgroesse" );
			}
		}

		/// <summary>
		/// Mirror of U3BodyMikrocephalie keyed on MACROCEPHALIE.
		/// </summary>
		public bool U3BodyMakrocephalie
		{
			get
			{
				if ( MACROCEPHALIE == U3BodyPathologischeSchaedelgroesse )
				{
					_U3BodyMakrocephalie = true;
				}
				else
				{
					_U3BodyMakrocephalie = false;
				}
				return _U3BodyMakrocephalie;
			}
			set
			{
				_U3BodyMakrocephalie = value;

				if ( _U3BodyMakrocephalie )
				{
					U3BodyPathologischeSchaedelgroesse = MACROCEPHALIE;
				}
				else
					if ( !U3BodyMikrocephalie && !_U3BodyMakrocephalie )
				{
					U3BodyPathologischeSchaedelgroesse = NORMCEPHALIE;
				}
				NotifyChanged( "U3BodyMakrocephalie" );
				NotifyChanged( "U3BodyPathologischeSchaedelgroesse" );
			}
		}

		#endregion Bodyaufbereitung fuer Druck
		#endregion properties for helperfields for multiple Checkboxes

		#endregion properties

		#region Set-/Getters fuer DefaultWerte

		/// <summary>
		/// Each SetXToDefault assigns through the public property, so it also triggers the change
		/// notification, the status check and any cascade that setter carries.
		/// </summary>
		public void SetU3BodyKrampfanfaelleToDefault()
		{
			U3BodyKrampfanfaelle = GetU3BodyKrampfanfaelleDefault();
		}

		/// <summary>
		/// The default getters are the reference values CheckU3BOForDefaults compares against;
		/// changing one changes both the reset value and what counts as a deviation.
		/// </summary>
		public bool GetU3BodyKrampfanfaelleDefault()
		{
			return false;
		}

		public void SetU3BodyTrinkenSchluckstoerungenToDefault()
		{
			U3BodyTrinkenSchluckstoerungen = GetU3BodyTrinkenSchluckstoerungenDefault();
		}

		public bool GetU3BodyTrinkenSchluckstoerungenDefault()
		{
			return false;
		}

		public void SetU3BodyAbnormeStuehleToDefault()
		{
			U3BodyAbnormeStuehle = GetU3BodyAbnormeStuehleDefault();
		}

		public bool GetU3BodyAbnormeStuehleDefault()
		{
			return false;
		}

		public void SetU3BodySchreitSchrillOderKraftlosToDefault()
		{
			U3BodySchreitSchrillOderKraftlos = GetU3BodySchreitSchrillOderKraftlosDefault();
		}

		public bool GetU3BodySchreitSchrillOderKraftlosDefault()
		{
			return false;
		}

		public void SetU3BodyReaktionAufLauteGeraeuscheFehltToDefault()
		{
			U3BodyReaktionAufLauteGeraeuscheFehlt = GetU3BodyReaktionAufLauteGeraeuscheFehltDefault();
		}

		public bool GetU3BodyReaktionAufLauteGeraeuscheFehltDefault()
		{
			return false;
		}

		public void SetU3BodyDisproportionToDefault()
		{
			U3BodyDisproportion = GetU3BodyDisproportionDefault();
		}

		public bool GetU3BodyDisproportionDefault()
		{
			return false;
		}

		public void SetU3BodyAuffaellGesichtsausdruckToDefault()
		{
			U3BodyAuffaellGesichtsausdruck = GetU3BodyAuffaellGesichtsausdruckDefault();
		}

		public bool GetU3BodyAuffaellGesichtsausdruckDefault()
		{
			return false;
		}

		public void SetU3BodyAuffaelligeBlaesseToDefault()
		{
			U3BodyAuffaelligeBlaesse = GetU3BodyAuffaelligeBlaesseDefault();
		}

		public bool GetU3BodyAuffaelligeBlaesseDefault()
		{
			return false;
		}

		public void SetU3BodyCyanoseToDefault()
		{
			U3BodyCyanose = GetU3BodyCyanoseDefault();
		}

		public bool GetU3BodyCyanoseDefault()
		{
			return false;
		}

		public void SetU3BodyIkterusToDefault()
		{
			U3BodyIkterus = GetU3BodyIkterusDefault();
		}

		public bool GetU3BodyIkterusDefault()
		{
			return false;
		}

		public void SetU3BodyPigmentanomalieToDefault()
		{
			U3BodyPigmentanomalie = GetU3BodyPigmentanomalieDefault();
		}

		public bool GetU3BodyPigmentanomalieDefault()
		{
			return false;
		}

		public void SetU3BodyOedemToDefault()
		{
			U3BodyOedem = GetU3BodyOedemDefault();
		}

		public bool GetU3BodyOedemDefault()
		{
			return false;
		}

		public void SetU3BodyEntzuendlicheHautveraenderungToDefault()
		{
			U3BodyEntzuendlicheHautveraenderung = GetU3BodyEntzuendlicheHautveraenderungDefault();
		}

		public bool GetU3BodyEntzuendlicheHautveraenderungDefault()
		{
			return false;
		}

		public void SetU3BodyStridorToDefault()
		{
			U3BodyStridor = GetU3BodyStridorDefault();
		}

		public bool GetU3BodyStridorDefault()
		{
			return false;
		}

		public void SetU3BodyStrumaToDefault()
		{
			U3BodyStruma = GetU3BodyStrumaDefault();
		}

		public bool GetU3BodyStrumaDefault()
		{
			return false;
		}

		public void SetU3BodyHerzgeraeuschToDefault()
		{
			U3BodyHerzgeraeusch = GetU3BodyHerzgeraeuschDefault();
		}

		public bool GetU3BodyHerzgeraeuschDefault()
		{
			return false;
		}

		public void SetU3BodyHaematomToDefault()
		{
			U3BodyHaematom = GetU3BodyHaematomDefault();
		}

		public bool GetU3BodyHaematomDefault()
		{
			return false;
		}

		public void SetU3BodyFemoralispulsFehltToDefault()
		{
			U3BodyFemoralispulsFehlt = GetU3BodyFemoralispulsFehltDefault();
		}

		public bool GetU3BodyFemoralispulsFehltDefault()
		{
			return false;
		}

		public void SetU3BodyPathAuskultationsbefundToDefault()
		{
			U3BodyPathAuskultationsbefund = GetU3BodyPathAuskultationsbefundDefault();
		}

		public bool GetU3BodyPathAuskultationsbefundDefault()
		{
			return false;
		}

		public void SetU3BodyDyspnoezeichenToDefault()
		{
			U3BodyDyspnoezeichen = GetU3BodyDyspnoezeichenDefault();
		}

		public bool GetU3BodyDyspnoezeichenDefault()
		{
			return false;
		}

		public void SetU3BodyNabelveraenderungToDefault()
		{
			U3BodyNabelveraenderung = GetU3BodyNabelveraenderungDefault();
		}

		public bool GetU3BodyNabelveraenderungDefault()
		{
			return false;
		}

		public void SetU3BodyLebervergroesserungToDefault()
		{
			U3BodyLebervergroesserung = GetU3BodyLebervergroesserungDefault();
		}

		public bool GetU3BodyLebervergroesserungDefault()
		{
			return false;
		}

		public void SetU3BodyMilzvergroesserungToDefault()
		{
			U3BodyMilzvergroesserung = GetU3BodyMilzvergroesserungDefault();
		}

		public bool GetU3BodyMilzvergroesserungDefault()
		{
			return false;
		}

		public void SetU3BodyAndererPathBefundToDefault()
		{
			U3BodyAndererPathBefund = GetU3BodyAndererPathBefundDefault();
		}

		public bool GetU3BodyAndererPathBefundDefault()
		{
			return false;
		}

		public void SetU3BodyAndereAnomalieToDefault()
		{
			U3BodyAndereAnomalie = GetU3BodyAndereAnomalieDefault();
		}

		public bool GetU3BodyAndereAnomalieDefault()
		{
			return false;
		}

		public void SetU3BodyAuffaelligeKopfformToDefault()
		{
			U3BodyAuffaelligeKopfform = GetU3BodyAuffaelligeKopfformDefault();
		}

		public bool GetU3BodyAuffaelligeKopfformDefault()
		{
			return false;
		}

		public void SetU3BodyFontanelleToDefault()
		{
			U3BodyFontanelle = GetU3BodyFontanelleDefault();
		}

		public bool GetU3BodyFontanelleDefault()
		{
			return false;
		}

		public void SetU3BodyVeraenderungDerKopfnickermuskelnToDefault()
		{
			U3BodyVeraenderungDerKopfnickermuskeln = GetU3BodyVeraenderungDerKopfnickermuskelnDefault();
		}

		public bool GetU3BodyVeraenderungDerKopfnickermuskelnDefault()
		{
			return false;
		}

		public void SetU3BodyFehlhaltungToDefault()
		{
			U3BodyFehlhaltung = GetU3BodyFehlhaltungDefault();
		}

		public bool GetU3BodyFehlhaltungDefault()
		{
			return false;
		}

		public void SetU3BodyDeformierungToDefault()
		{
			U3BodyDeformierung = GetU3BodyDeformierungDefault();
		}

		public bool GetU3BodyDeformierungDefault()
		{
			return false;
		}

		public void SetU3BodyAbnGelenkbeweglichkeitToDefault()
		{
			U3BodyAbnGelenkbeweglichkeit = GetU3BodyAbnGelenkbeweglichkeitDefault();
		}

		public bool GetU3BodyAbnGelenkbeweglichkeitDefault()
		{
			return false;
		}

		public void SetU3BodyFehlbildungToDefault()
		{
			U3BodyFehlbildung = GetU3BodyFehlbildungDefault();
		}

		public bool GetU3BodyFehlbildungDefault()
		{
			return false;
		}

		public void SetU3BodyFehlhaltOderDeformierungToDefault()
		{
			U3BodyFehlhaltOderDeformierung = GetU3BodyFehlhaltOderDeformierungDefault();
		}

		public bool GetU3BodyFehlhaltOderDeformierungDefault()
		{
			return false;
		}

		public void SetU3BodyMotilitaetsstoerungToDefault()
		{
			U3BodyMotilitaetsstoerung = GetU3BodyMotilitaetsstoerungDefault();
		}

		public bool GetU3BodyMotilitaetsstoerungDefault()
		{
			return false;
		}

		public void SetU3BodyAnomalieToDefault()
		{
			U3BodyAnomalie = GetU3BodyAnomalieDefault();
		}

		public bool GetU3BodyAnomalieDefault()
		{
			return false;
		}

		public void SetU3BodyGrosseZungeToDefault()
		{
			U3BodyGrosseZunge = GetU3BodyGrosseZungeDefault();
		}

		public bool GetU3BodyGrosseZungeDefault()
		{
			return false;
		}

		public void SetU3BodyAkustBlinzelreflexToDefault()
		{
			U3BodyAkustBlinzelreflex = GetU3BodyAkustBlinzelreflexDefault();
		}

		public bool GetU3BodyAkustBlinzelreflexDefault()
		{
			return false;
		}

		/// <summary>
		/// Resetting Apathie goes through its setter, which writes NORMVERHALTEN only when
		/// Uebererregbarkeit is not set; SetU3BODefaults therefore also resets U3BodyVerhalten
		/// directly.
		/// </summary>
		public void SetU3BodyApathieToDefault()
		{
			U3BodyApathie = GetU3BodyApathieDefault();
		}

		public bool GetU3BodyApathieDefault()
		{
			return false;
		}

		public void SetU3BodyKonstAsymmetrieToDefault()
		{
			U3BodyKonstAsymmetrie = GetU3BodyKonstAsymmetrieDefault();
		}

		public bool GetU3BodyKonstAsymmetrieDefault()
		{
			return false;
		}

		public void SetU3BodyPeriphereLaehmungToDefault()
		{
			U3BodyPeriphereLaehmung = GetU3BodyPeriphereLaehmungDefault();
		}

		public bool GetU3BodyPeriphereLaehmungDefault()
		{
			return false;
		}

		public void SetU3BodyKopfkontrolleFehltToDefault()
		{
			U3BodyKopfkontrolleFehlt = GetU3BodyKopfkontrolleFehltDefault();
		}

		public bool GetU3BodyKopfkontrolleFehltDefault()
		{
			return false;
		}

		public void SetU3BodyHueftsonographieDurchgefuehrtToDefault()
		{
			U3BodyHueftsonographieDurchgefuehrt = GetU3BodyHueftsonographieDurchgefuehrtDefault();
		}

		public bool GetU3BodyHueftsonographieDurchgefuehrtDefault()
		{
			return false;
		}

		public void SetU3BodyKeineAltersgemErnaehrungToDefault()
		{
			U3BodyKeineAltersgemErnaehrung = GetU3BodyKeineAltersgemErnaehrungDefault();
		}

		public bool GetU3BodyKeineAltersgemErnaehrungDefault()
		{
			return false;
		}

		public void SetU3BodyRachitisFluoridprophylToDefault()
		{
			U3BodyRachitisFluoridprophyl = GetU3BodyRachitisFluoridprophylDefault();
		}

		public bool GetU3BodyRachitisFluoridprophylDefault()
		{
			return false;
		}

		/// <summary>
		/// Resetting this to false also empties the comment through the setter's cascade.
		/// </summary>
		public void SetU3BodyElternUnzufriedenToDefault()
		{
			U3BodyElternUnzufrieden = GetU3BodyElternUnzufriedenDefault();
		}

		public bool GetU3BodyElternUnzufriedenDefault()
		{
			return false;
		}

		public void SetU3BodyKommentarZuElternUnzufriedenToDefault()
		{
			U3BodyKommentarZuElternUnzufrieden = GetU3BodyKommentarZuElternUnzufriedenDefault();
		}

		/// <summary>
		/// The status check does not use this getter; it tests the comment for null or empty
		/// itself.
		/// </summary>
		public string GetU3BodyKommentarZuElternUnzufriedenDefault()
		{
			return string.Empty;
		}

		/// <summary>
		/// Resetting to false clears the three heart-action checkboxes and, through them, the
		/// shared string.
		/// </summary>
		public void SetU3BodyHerzaktionToDefault()
		{
			U3BodyHerzaktion = GetU3BodyHerzaktionDefault();
		}

		public bool GetU3BodyHerzaktionDefault()
		{
			return false;
		}

		public void SetU3BodyHerzaktionPropertyToDefault()
		{
			U3BodyHerzaktionProperty = GetU3BodyHerzaktionPropertyDefault();
		}

		/// <summary>
		/// Matches what the heart-action checkboxes write when none is selected, so a fully cleared
		/// group compares equal to the default.
		/// </summary>
		public string GetU3BodyHerzaktionPropertyDefault()
		{
			return string.Empty;
		}

		public void SetU3BodyHernieToDefault()
		{
			U3BodyHernie = GetU3BodyHernieDefault();
		}

		public bool GetU3BodyHernieDefault()
		{
			return false;
		}

		public void SetU3BodyHernieRechtsLinksToDefault()
		{
			U3BodyHernieRechtsLinks = GetU3BodyHernieRechtsLinksDefault();
		}

		/// <summary>
		/// Returns the literal "U", the same value as UNDEFINED, which is what the side setters
		/// write when both sides are off.
		/// </summary>
		public string GetU3BodyHernieRechtsLinksDefault()
		{
			return "U";
		}

		public void SetU3BodyHodenhochstandToDefault()
		{
			U3BodyHodenhochstand = GetU3BodyHodenhochstandDefault();
		}

		public bool GetU3BodyHodenhochstandDefault()
		{
			return false;
		}

		public void SetU3BodyHodenhochstandRechtsLinksToDefault()
		{
			U3BodyHodenhochstandRechtsLinks = GetU3BodyHodenhochstandRechtsLinksDefault();
		}

		public string GetU3BodyHodenhochstandRechtsLinksDefault()
		{
			return "U";
		}

		public void SetU3BodyDysplasieOderLuxationszeichenToDefault()
		{
			U3BodyDysplasieOderLuxationszeichen = GetU3BodyDysplasieOderLuxationszeichenDefault();
		}

		public bool GetU3BodyDysplasieOderLuxationszeichenDefault()
		{
			return false;
		}

		public void SetU3BodyDysplasieOderLuxationszeichenRechtsLinksToDefault()
		{
			U3BodyDysplasieOderLuxationszeichenRechtsLinks = GetU3BodyDysplasieOderLuxationszeichenRechtsLinksDefault();
		}

		public string GetU3BodyDysplasieOderLuxationszeichenRechtsLinksDefault()
		{
			return "U";
		}

		public void SetU3BodyHyperHypotonieToDefault()
		{
			U3BodyHyperHypotonie = GetU3BodyHyperHypotonieDefault();
		}

		/// <summary>
		/// The tone default is the normal code, the same value the tone checkboxes write when both
		/// are off.
		/// </summary>
		public string GetU3BodyHyperHypotonieDefault()
		{
			return NORMBLUTDRUCK;
		}

		public void SetU3BodyVerhaltenToDefault()
		{
			U3BodyVerhalten = GetU3BodyVerhaltenDefault();
		}

		public string GetU3BodyVerhaltenDefault()
		{
			return NORMVERHALTEN;
		}

		public void SetU3BodyPathologischesKoerpergewichtToDefault()
		{
			U3BodyPathologischesKoerpergewicht = GetU3BodyPathologischesKoerpergewichtDefault();
		}

		public string GetU3BodyPathologischesKoerpergewichtDefault()
		{
			return NORMGEWICHT;
		}

		public void SetU3BodyPathologischeSchaedelgroesseToDefault()
		{
			U3BodyPathologischeSchaedelgroesse = GetU3BodyPathologischeSchaedelgroesseDefault();
		}

		public string GetU3BodyPathologischeSchaedelgroesseDefault()
		{
			return NORMCEPHALIE;
		}

		/// <summary>
		/// Resets in a fixed order. With IsCheckActive on, each step re-runs the check, and
		/// intermediate steps can mark Mit while later fields still hold old values. The final call
		/// makes the result Ohne either way. Measurements, diagnoses, texts and vaccination fields
		/// are left as they are.
		/// </summary>
		public void SetU3BODefaults()
		{
			SetU3BodyKrampfanfaelleToDefault();
			SetU3BodyTrinkenSchluckstoerungenToDefault();
			SetU3BodyAbnormeStuehleToDefault();
			SetU3BodySchreitSchrillOderKraftlosToDefault();
			SetU3BodyReaktionAufLauteGeraeuscheFehltToDefault();
			SetU3BodyDisproportionToDefault();
			SetU3BodyAuffaellGesichtsausdruckToDefault();
			SetU3BodyAuffaelligeBlaesseToDefault();
			SetU3BodyCyanoseToDefault();
			SetU3BodyIkterusToDefault();
			SetU3BodyPigmentanomalieToDefault();
			SetU3BodyOedemToDefault();
			SetU3BodyEntzuendlicheHautveraenderungToDefault();
			SetU3BodyStridorToDefault();
			SetU3BodyStrumaToDefault();
			SetU3BodyHerzgeraeuschToDefault();
			SetU3BodyHaematomToDefault();
			SetU3BodyFemoralispulsFehltToDefault();
			SetU3BodyPathAuskultationsbefundToDefault();
			SetU3BodyDyspnoezeichenToDefault();
			SetU3BodyNabelveraenderungToDefault();
			SetU3BodyLebervergroesserungToDefault();
			SetU3BodyMilzvergroesserungToDefault();
			SetU3BodyAndererPathBefundToDefault();
			SetU3BodyAndereAnomalieToDefault();
			SetU3BodyAuffaelligeKopfformToDefault();
			SetU3BodyFontanelleToDefault();
			SetU3BodyVeraenderungDerKopfnickermuskelnToDefault();
			SetU3BodyFehlhaltungToDefault();
			SetU3BodyDeformierungToDefault();
			SetU3BodyAbnGelenkbeweglichkeitToDefault();
			SetU3BodyFehlbildungToDefault();
			SetU3BodyFehlhaltOderDeformierungToDefault();
			SetU3BodyMotilitaetsstoerungToDefault();
			SetU3BodyAnomalieToDefault();
			SetU3BodyGrosseZungeToDefault();
			SetU3BodyAkustBlinzelreflexToDefault();
			// Apathie is reset before Verhalten; if the code held UEBERERREGBAR, this step leaves
			// it and the later direct Verhalten reset restores NORMVERHALTEN.
			SetU3BodyApathieToDefault();
			SetU3BodyKonstAsymmetrieToDefault();
			SetU3BodyPeriphereLaehmungToDefault();
			SetU3BodyKopfkontrolleFehltToDefault();
			SetU3BodyHueftsonographieDurchgefuehrtToDefault();
			SetU3BodyKeineAltersgemErnaehrungToDefault();
			SetU3BodyRachitisFluoridprophylToDefault();
			SetU3BodyElternUnzufriedenToDefault();
			SetU3BodyKommentarZuElternUnzufriedenToDefault();
			// Clearing the parent flag first empties the string through the checkboxes; the direct
			// property reset then also covers any value they did not clear.
			SetU3BodyHerzaktionToDefault();
			SetU3BodyHerzaktionPropertyToDefault();
			// Either order of flag and code ends with the side code U. Clearing a parent flag runs
			// both side setters, and the last of them sees both sides off.
			SetU3BodyHernieToDefault();
			SetU3BodyHernieRechtsLinksToDefault();
			SetU3BodyHodenhochstandRechtsLinksToDefault();
			SetU3BodyHodenhochstandToDefault();
			SetU3BodyDysplasieOderLuxationszeichenRechtsLinksToDefault();
			SetU3BodyDysplasieOderLuxationszeichenToDefault();
			SetU3BodyHyperHypotonieToDefault();
			SetU3BodyVerhaltenToDefault();
			SetU3BodyPathologischeSchaedelgroesseToDefault();
			SetU3BodyPathologischesKoerpergewichtToDefault();
			// Forces Ohne regardless of IsCheckActive and of whatever the intermediate checks set.
			SetU3BOUntersuchungsstatusOhne();
		}

		/// <summary>
		/// Does nothing while IsCheckActive is false. Otherwise the chain stops at the first
		/// finding that differs from its default and marks Mit; only when all match does it mark
		/// Ohne. It never sets Offen. The string comparisons use C# value equality, so a null code
		/// differs from every non-null default.
		/// </summary>
		public void CheckU3BOForDefaults()
		{
			if ( IsCheckActive )
			{
				// The order only decides which branch fires first; any single deviation gives the
				// same Mit.
				if ( U3BodyKrampfanfaelle != GetU3BodyKrampfanfaelleDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
					if ( U3BodyTrinkenSchluckstoerungen != GetU3BodyTrinkenSchluckstoerungenDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
						if ( U3BodyAbnormeStuehle != GetU3BodyAbnormeStuehleDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
							if ( U3BodySchreitSchrillOderKraftlos != GetU3BodySchreitSchrillOderKraftlosDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
								if ( U3BodyReaktionAufLauteGeraeuscheFehlt != GetU3BodyReaktionAufLauteGeraeuscheFehltDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
									if ( U3BodyDisproportion != GetU3BodyDisproportionDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
										if ( U3BodyAuffaellGesichtsausdruck != GetU3BodyAuffaellGesichtsausdruckDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
											if ( U3BodyAuffaelligeBlaesse != GetU3BodyAuffaelligeBlaesseDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
												if ( U3BodyCyanose != GetU3BodyCyanoseDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
													if ( U3BodyIkterus != GetU3BodyIkterusDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
														if ( U3BodyPigmentanomalie != GetU3BodyPigmentanomalieDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
															if ( U3BodyOedem != GetU3BodyOedemDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																if ( U3BodyEntzuendlicheHautveraenderung != GetU3BodyEntzuendlicheHautveraenderungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																	if ( U3BodyStridor != GetU3BodyStridorDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																		if ( U3BodyStruma != GetU3BodyStrumaDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																			if ( U3BodyHerzgeraeusch != GetU3BodyHerzgeraeuschDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																				if ( U3BodyHaematom != GetU3BodyHaematomDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																					if ( U3BodyFemoralispulsFehlt != GetU3BodyFemoralispulsFehltDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																						if ( U3BodyPathAuskultationsbefund != GetU3BodyPathAuskultationsbefundDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																							if ( U3BodyDyspnoezeichen != GetU3BodyDyspnoezeichenDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																								if ( U3BodyNabelveraenderung != GetU3BodyNabelveraenderungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																									if ( U3BodyLebervergroesserung != GetU3BodyLebervergroesserungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																										if ( U3BodyMilzvergroesserung != GetU3BodyMilzvergroesserungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																											if ( U3BodyAndererPathBefund != GetU3BodyAndererPathBefundDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																												if ( U3BodyAndereAnomalie != GetU3BodyAndereAnomalieDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																													if ( U3BodyAuffaelligeKopfform != GetU3BodyAuffaelligeKopfformDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																														if ( U3BodyFontanelle != GetU3BodyFontanelleDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																															if ( U3BodyVeraenderungDerKopfnickermuskeln != GetU3BodyVeraenderungDerKopfnickermuskelnDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																if ( U3BodyFehlhaltung != GetU3BodyFehlhaltungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																	if ( U3BodyDeformierung != GetU3BodyDeformierungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																		if ( U3BodyAbnGelenkbeweglichkeit != GetU3BodyAbnGelenkbeweglichkeitDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																			if ( U3BodyFehlbildung != GetU3BodyFehlbildungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																				if ( U3BodyFehlhaltOderDeformierung != GetU3BodyFehlhaltOderDeformierungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																					if ( U3BodyMotilitaetsstoerung != GetU3BodyMotilitaetsstoerungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																						if ( U3BodyAnomalie != GetU3BodyAnomalieDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																							if ( U3BodyGrosseZunge != GetU3BodyGrosseZungeDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																								if ( U3BodyAkustBlinzelreflex != GetU3BodyAkustBlinzelreflexDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																									if ( U3BodyKonstAsymmetrie != GetU3BodyKonstAsymmetrieDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																										if ( U3BodyPeriphereLaehmung != GetU3BodyPeriphereLaehmungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																											if ( U3BodyKopfkontrolleFehlt != GetU3BodyKopfkontrolleFehltDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																												if ( U3BodyHueftsonographieDurchgefuehrt != GetU3BodyHueftsonographieDurchgefuehrtDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																													if ( U3BodyKeineAltersgemErnaehrung != GetU3BodyKeineAltersgemErnaehrungDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																														if ( U3BodyRachitisFluoridprophyl != GetU3BodyRachitisFluoridprophylDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																															if ( U3BodyElternUnzufrieden != GetU3BodyElternUnzufriedenDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																if ( U3BodyKommentarZuElternUnzufrieden != null && !string.Empty.Equals( U3BodyKommentarZuElternUnzufrieden ) )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																	if ( U3BodyHerzaktion != GetU3BodyHerzaktionDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																		if ( U3BodyHerzaktionProperty != GetU3BodyHerzaktionPropertyDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																			if ( U3BodyHernie != GetU3BodyHernieDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																				if ( U3BodyHernieRechtsLinks != GetU3BodyHernieRechtsLinksDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																					if ( U3BodyHodenhochstand != GetU3BodyHodenhochstandDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																						if ( U3BodyHodenhochstandRechtsLinks != GetU3BodyHodenhochstandRechtsLinksDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																							if ( U3BodyDysplasieOderLuxationszeichen != GetU3BodyDysplasieOderLuxationszeichenDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																								if ( U3BodyDysplasieOderLuxationszeichenRechtsLinks != GetU3BodyDysplasieOderLuxationszeichenRechtsLinksDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																									if ( U3BodyHyperHypotonie != GetU3BodyHyperHypotonieDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																										if ( U3BodyVerhalten != GetU3BodyVerhaltenDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																											if ( U3BodyPathologischesKoerpergewicht != GetU3BodyPathologischesKoerpergewichtDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
																																																												if ( U3BodyPathologischeSchaedelgroesse != GetU3BodyPathologischeSchaedelgroesseDefault() )
				{
					SetU3BOUntersuchungsstatusMit();
				}
				else
					SetU3BOUntersuchungsstatusOhne();
			}
		}

		/// <summary>
		/// Sets one flag and clears the other two. Nothing in this class calls it, so Offen comes
		/// only from callers.
		/// </summary>
		public void SetU3BOUntersuchungsstatusOffen()
		{
			U3BOUntersuchungsstatusOffen = true;
			U3BOUntersuchungsstatusMit = false;
			U3BOUntersuchungsstatusOhne = false;
		}

		/// <summary>
		/// Called from each deviating branch of CheckU3BOForDefaults.
		/// </summary>
		public void SetU3BOUntersuchungsstatusMit()
		{
			U3BOUntersuchungsstatusOffen = false;
			U3BOUntersuchungsstatusMit = true;
			U3BOUntersuchungsstatusOhne = false;
		}

		/// <summary>
		/// Called by CheckU3BOForDefaults when nothing deviates and by SetU3BODefaults at its end.
		/// </summary>
		public void SetU3BOUntersuchungsstatusOhne()
		{
			U3BOUntersuchungsstatusOffen = false;
			U3BOUntersuchungsstatusMit = false;
			U3BOUntersuchungsstatusOhne = true;
		}
		#endregion

		/// <summary>
		/// Builds a fresh list on each call. Each delegate reads the property values and
		/// DateTime.Today when it runs, not when the list is built.
		/// </summary>
		protected override List<Rule> CreateRules()
		{
			List<Rule> rules = new List<Rule>();
			rules.Add( new SimpleRule( "Date",SR.DateCheck_Future, delegate()
			{
				// Holds when Date is not later than the start of today. DateTime.Today has the
				// time 00:00, so a Date of today with a later time of day does not satisfy it,
				// while yesterday at any time does.
				return System.DateTime.Today >= Date;
			} ) );
			rules.Add( new SimpleRule( "U3BodyNaechsterImpftermin", SR.DateCheck_Past, delegate()
			{
				// Holds when the value is later than 00:00 today, or when it was never set and
				// still equals MinValue. Example: a date-only value for today equals Today and
				// fails; the next day passes.
				return System.DateTime.Today < U3BodyNaechsterImpftermin || System.DateTime.MinValue.Equals(U3BodyNaechsterImpftermin);
			} ) );
			return rules;
		}
	}
}
