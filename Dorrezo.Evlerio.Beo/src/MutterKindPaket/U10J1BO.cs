/*
 * Holds the findings of one U10J1 examination as yes/no flags, nullable short numbers and
 * free-text strings, each finding behind a property whose setter stores the value, raises
 * NotifyChanged with the property name and then reruns CheckU10J1BOForDefaults. That check only
 * acts while IsCheckActive is true. It compares part of the findings with their defaults and sets
 * the three status flags to Mit when any of them differs, or to Ohne when none does. Paired
 * Get...Default and Set...ToDefault methods supply reset values, and SetU10J1BODefaults applies
 * them all before setting status Ohne. CreateRules contributes one validation rule that rejects a
 * Date after today.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
	public class U10J1BO : UntersuchungBO
	{
		/// <summary>
		/// Yes/no findings start as false, which is also what each Get...Default method returns, so
		/// a new object counts as unchanged in CheckU10J1BOForDefaults.
		/// </summary>
		private bool _U10J1ChronischeErkrankung;
		private bool _U10J1KoerperlicheBehinderung;
		private bool _U10J1SeelischeStoerung;
		private bool _U10J1ImpfschutzUnvollstaendig;
		private bool _U10J1JodprophylaxeWirdDurchgefuehrt;
		private bool _U10J1BesondereFamiliensituation;
		private bool _U10J1HinweisHypercholesterinanaemie;
		private bool _U10J1Schulleistungsprobleme;
		private bool _U10J1BesuchWeiterfuehrendeSchule;
		private bool _U10J1RegelmaessigeMedikamenteneinnahme;
		private bool _U10J1Rauchen;
		private bool _U10J1Alkoholkonsum;
		/// <summary>
		/// Free-text amount tied to U10J1Alkoholkonsum: it starts as null, the Alkoholkonsum setter
		/// empties it whenever consumption is set to false, and the status check treats both null
		/// and empty as no finding.
		/// </summary>
		private string _U10J1AlkoholMenge;
		private bool _U10J1Drogenkonsum;
		/// <summary>
		/// Handled like the alcohol amount, but tied to U10J1Drogenkonsum.
		/// </summary>
		private string _U10J1DrogenMenge;
		private bool _U10J1VisuoMotorischeAuffaelligkeiten;
		private bool _U10J1DissozialesVerhalten;
		private bool _U10J1Essstoerung;
		private bool _U10J1AffektiveStoerung;
		private bool _U10J1Stimmbruchm;
		private bool _U10J1Thelarchef;
		private bool _U10J1Menarchef;
		private bool _U10J1Sexualkontakte;
		/// <summary>
		/// The nullable measurements start as null, but their Get...Default methods return 0, so
		/// after SetU10J1BODefaults they hold 0 rather than null; the status check does not read
		/// any of them.
		/// </summary>
		private short? _U10J1Koerperlaenge;
		private short? _U10J1Koerpergewicht;
		private short? _U10J1ZahlArztkontakte;
		/// <summary>
		/// The status check counts null, empty or the exact text "keine" as no finding; the
		/// comparison is case-sensitive, so "Keine" switches the status to Mit.
		/// </summary>
		private string _U10J1RrWerteNormal;
		private short? _U10J1Gesamtcholesterin;
		/// <summary>
		/// The Tanner stage texts, like the follow-up texts further down, are stored and reset but
		/// never examined by the status check.
		/// </summary>
		private string _U10J1TannerstadienBgW;
		private string _U10J1TannerstadienBgM;
		private string _U10J1TannerstadienPh;
		private bool _U10J1Struma;
		/// <summary>
		/// Treated like U10J1RrWerteNormal in the status check: null, empty or exactly "keine" mean
		/// no finding.
		/// </summary>
		private string _U10J1FehlhaltungMatthiass;
		private bool _U10J1Skoliose;
		private bool _U10J1BewegungseinschraenkungDerHuefte;
		private string _U10J1WeitereDiagnostik;
		private string _U10J1WeitereBeratung;
		private string _U10J1Ueberweisung;
		/// <summary>
		/// Not compared in CheckU10J1BOForDefaults, so setting it to true never leads to status Mit
		/// on its own.
		/// </summary>
		private bool _U10J1ImpfungVeranlasst;
		private string _U10J1SonstigeBefunde;

		/// <summary>
		/// Three status flags that the SetU10J1Untersuchungsstatus... methods keep with exactly one
		/// set; a new object starts with all three false until one of those methods runs.
		/// </summary>
		private bool _U10J1UntersuchungsstatusOffen;
		private bool _U10J1UntersuchungsstatusOhne;
		private bool _U10J1UntersuchungsstatusMit;

		/// <summary>
		/// Gate for CheckU10J1BOForDefaults; it starts false, so setters change fields without
		/// recomputing the status until a caller turns it on.
		/// </summary>
		private bool _IsCheckActive = false;

		/// <summary>
		/// Leaves every finding at its field default (false or null) and every status flag false.
		/// </summary>
		public U10J1BO() : base()
		{
		}

		/// <summary>
		/// Stores the two XML documents in the inherited CDA and LocalData members; it sets no
		/// finding and runs no status check, and the parameterless base constructor still runs
		/// implicitly.
		/// </summary>
		public U10J1BO(XmlDocument pCDA, XmlDocument pLocalData)
		{
			CDA = pCDA;
			LocalData = pLocalData;
		}

		/// <summary>
		/// Like every finding setter below, it stores first, then notifies, then rechecks. The
		/// order matters because CheckU10J1BOForDefaults reads the new value through the getters.
		/// This field is not itself compared, so the recheck only reflects the other fields.
		/// </summary>
		public string U10J1SonstigeBefunde
		{
			get
			{
				return _U10J1SonstigeBefunde;
			}
			set
			{
				_U10J1SonstigeBefunde = value;
				NotifyChanged("U10J1SonstigeBefunde");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1ChronischeErkrankung
		{
			get
			{
				return _U10J1ChronischeErkrankung;
			}
			set
			{
				_U10J1ChronischeErkrankung = value;
				NotifyChanged("U10J1ChronischeErkrankung");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1KoerperlicheBehinderung
		{
			get
			{
				return _U10J1KoerperlicheBehinderung;
			}
			set
			{
				_U10J1KoerperlicheBehinderung = value;
				NotifyChanged("U10J1KoerperlicheBehinderung");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1SeelischeStoerung
		{
			get
			{
				return _U10J1SeelischeStoerung;
			}
			set
			{
				_U10J1SeelischeStoerung = value;
				NotifyChanged("U10J1SeelischeStoerung");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1ImpfschutzUnvollstaendig
		{
			get
			{
				return _U10J1ImpfschutzUnvollstaendig;
			}
			set
			{
				_U10J1ImpfschutzUnvollstaendig = value;
				NotifyChanged("U10J1ImpfschutzUnvollstaendig");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1JodprophylaxeWirdDurchgefuehrt
		{
			get
			{
				return _U10J1JodprophylaxeWirdDurchgefuehrt;
			}
			set
			{
				_U10J1JodprophylaxeWirdDurchgefuehrt = value;
				NotifyChanged("U10J1JodprophylaxeWirdDurchgefuehrt");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1BesondereFamiliensituation
		{
			get
			{
				return _U10J1BesondereFamiliensituation;
			}
			set
			{
				_U10J1BesondereFamiliensituation = value;
				NotifyChanged("U10J1BesondereFamiliensituation");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1HinweisHypercholesterinanaemie
		{
			get
			{
				return _U10J1HinweisHypercholesterinanaemie;
			}
			set
			{
				_U10J1HinweisHypercholesterinanaemie = value;
				NotifyChanged("U10J1HinweisHypercholesterinanaemie");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Schulleistungsprobleme
		{
			get
			{
				return _U10J1Schulleistungsprobleme;
			}
			set
			{
				_U10J1Schulleistungsprobleme = value;
				NotifyChanged("U10J1Schulleistungsprobleme");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1BesuchWeiterfuehrendeSchule
		{
			get
			{
				return _U10J1BesuchWeiterfuehrendeSchule;
			}
			set
			{
				_U10J1BesuchWeiterfuehrendeSchule = value;
				NotifyChanged("U10J1BesuchWeiterfuehrendeSchule");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1RegelmaessigeMedikamenteneinnahme
		{
			get
			{
				return _U10J1RegelmaessigeMedikamenteneinnahme;
			}
			set
			{
				_U10J1RegelmaessigeMedikamenteneinnahme = value;
				NotifyChanged("U10J1RegelmaessigeMedikamenteneinnahme");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Rauchen
		{
			get
			{
				return _U10J1Rauchen;
			}
			set
			{
				_U10J1Rauchen = value;
				NotifyChanged("U10J1Rauchen");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Alkoholkonsum
		{
			get
			{
				return _U10J1Alkoholkonsum;
			}
			set
			{
				_U10J1Alkoholkonsum = value;
				// Turning consumption off clears the amount through its property, which notifies
				// and rechecks on its own. For example, true with "2 Glas" and then false leaves
				// both at default and gives status Ohne if nothing else differs.
				if (!_U10J1Alkoholkonsum)
					U10J1AlkoholMenge = string.Empty;
				NotifyChanged("U10J1Alkoholkonsum");
				// Raised on every change of the flag, even when the amount was not cleared; after
				// a clear, this is the amount's second notification.
				NotifyChanged("U10J1AlkoholMenge");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1AlkoholMenge
		{
			get
			{
				return _U10J1AlkoholMenge;
			}
			set
			{
				_U10J1AlkoholMenge = value;
				NotifyChanged("U10J1AlkoholMenge");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Drogenkonsum
		{
			get
			{
				return _U10J1Drogenkonsum;
			}
			set
			{
				_U10J1Drogenkonsum = value;
				// Same clearing rule as for alcohol: setting false empties U10J1DrogenMenge, which
				// triggers that property's own notification and check.
				if (!_U10J1Drogenkonsum)
					U10J1DrogenMenge = string.Empty;
				NotifyChanged("U10J1Drogenkonsum");
				NotifyChanged("U10J1DrogenMenge");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1DrogenMenge
		{
			get
			{
				return _U10J1DrogenMenge;
			}
			set
			{
				_U10J1DrogenMenge = value;
				NotifyChanged("U10J1DrogenMenge");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1VisuoMotorischeAuffaelligkeiten
		{
			get
			{
				return _U10J1VisuoMotorischeAuffaelligkeiten;
			}
			set
			{
				_U10J1VisuoMotorischeAuffaelligkeiten = value;
				NotifyChanged("U10J1VisuoMotorischeAuffaelligkeiten");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1DissozialesVerhalten
		{
			get
			{
				return _U10J1DissozialesVerhalten;
			}
			set
			{
				_U10J1DissozialesVerhalten = value;
				NotifyChanged("U10J1DissozialesVerhalten");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Essstoerung
		{
			get
			{
				return _U10J1Essstoerung;
			}
			set
			{
				_U10J1Essstoerung = value;
				NotifyChanged("U10J1Essstoerung");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1AffektiveStoerung
		{
			get
			{
				return _U10J1AffektiveStoerung;
			}
			set
			{
				_U10J1AffektiveStoerung = value;
				NotifyChanged("U10J1AffektiveStoerung");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Stimmbruchm
		{
			get
			{
				return _U10J1Stimmbruchm;
			}
			set
			{
				_U10J1Stimmbruchm = value;
				NotifyChanged("U10J1Stimmbruchm");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Thelarchef
		{
			get
			{
				return _U10J1Thelarchef;
			}
			set
			{
				_U10J1Thelarchef = value;
				NotifyChanged("U10J1Thelarchef");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Menarchef
		{
			get
			{
				return _U10J1Menarchef;
			}
			set
			{
				_U10J1Menarchef = value;
				NotifyChanged("U10J1Menarchef");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Sexualkontakte
		{
			get
			{
				return _U10J1Sexualkontakte;
			}
			set
			{
				_U10J1Sexualkontakte = value;
				NotifyChanged("U10J1Sexualkontakte");
				CheckU10J1BOForDefaults();
			}
		}

		/// <summary>
		/// Any short value, including zero or a negative one, is stored unchanged and has no effect
		/// on the status.
		/// </summary>
		public short? U10J1Koerperlaenge
		{
			get
			{
				return _U10J1Koerperlaenge;
			}
			set
			{
				_U10J1Koerperlaenge = value;
				NotifyChanged("U10J1Koerperlaenge");
				CheckU10J1BOForDefaults();
			}
		}

		public short? U10J1Koerpergewicht
		{
			get
			{
				return _U10J1Koerpergewicht;
			}
			set
			{
				_U10J1Koerpergewicht = value;
				NotifyChanged("U10J1Koerpergewicht");
				CheckU10J1BOForDefaults();
			}
		}

		public short? U10J1ZahlArztkontakte
		{
			get
			{
				return _U10J1ZahlArztkontakte;
			}
			set
			{
				_U10J1ZahlArztkontakte = value;
				NotifyChanged("U10J1ZahlArztkontakte");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1RrWerteNormal
		{
			get
			{
				return _U10J1RrWerteNormal;
			}
			set
			{
				_U10J1RrWerteNormal = value;
				NotifyChanged("U10J1RrWerteNormal");
				CheckU10J1BOForDefaults();
			}
		}

		public short? U10J1Gesamtcholesterin
		{
			get
			{
				return _U10J1Gesamtcholesterin;
			}
			set
			{
				_U10J1Gesamtcholesterin = value;
				NotifyChanged("U10J1Gesamtcholesterin");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1TannerstadienBgW
		{
			get
			{
				return _U10J1TannerstadienBgW;
			}
			set
			{
				_U10J1TannerstadienBgW = value;
				NotifyChanged("U10J1TannerstadienBgW");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1TannerstadienBgM
		{
			get
			{
				return _U10J1TannerstadienBgM;
			}
			set
			{
				_U10J1TannerstadienBgM = value;
				NotifyChanged("U10J1TannerstadienBgM");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1TannerstadienPh
		{
			get
			{
				return _U10J1TannerstadienPh;
			}
			set
			{
				_U10J1TannerstadienPh = value;
				NotifyChanged("U10J1TannerstadienPh");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Struma
		{
			get
			{
				return _U10J1Struma;
			}
			set
			{
				_U10J1Struma = value;
				NotifyChanged("U10J1Struma");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1FehlhaltungMatthiass
		{
			get
			{
				return _U10J1FehlhaltungMatthiass;
			}
			set
			{
				_U10J1FehlhaltungMatthiass = value;
				NotifyChanged("U10J1FehlhaltungMatthiass");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1Skoliose
		{
			get
			{
				return _U10J1Skoliose;
			}
			set
			{
				_U10J1Skoliose = value;
				NotifyChanged("U10J1Skoliose");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1BewegungseinschraenkungDerHuefte
		{
			get
			{
				return _U10J1BewegungseinschraenkungDerHuefte;
			}
			set
			{
				_U10J1BewegungseinschraenkungDerHuefte = value;
				NotifyChanged("U10J1BewegungseinschraenkungDerHuefte");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1WeitereDiagnostik
		{
			get
			{
				return _U10J1WeitereDiagnostik;
			}
			set
			{
				_U10J1WeitereDiagnostik = value;
				NotifyChanged("U10J1WeitereDiagnostik");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1WeitereBeratung
		{
			get
			{
				return _U10J1WeitereBeratung;
			}
			set
			{
				_U10J1WeitereBeratung = value;
				NotifyChanged("U10J1WeitereBeratung");
				CheckU10J1BOForDefaults();
			}
		}

		public string U10J1Ueberweisung
		{
			get
			{
				return _U10J1Ueberweisung;
			}
			set
			{
				_U10J1Ueberweisung = value;
				NotifyChanged("U10J1Ueberweisung");
				CheckU10J1BOForDefaults();
			}
		}

		public bool U10J1ImpfungVeranlasst
		{
			get
			{
				return _U10J1ImpfungVeranlasst;
			}
			set
			{
				_U10J1ImpfungVeranlasst = value;
				NotifyChanged("U10J1ImpfungVeranlasst");
				CheckU10J1BOForDefaults();
			}
		}

		/// <summary>
		/// The status setters only store and notify and never call CheckU10J1BOForDefaults; the
		/// check itself sets these properties and would otherwise recurse without end.
		/// </summary>
		public bool U10J1UntersuchungsstatusOffen
		{
			get
			{
				return _U10J1UntersuchungsstatusOffen;
			}
			set
			{
				_U10J1UntersuchungsstatusOffen = value;
				NotifyChanged("U10J1UntersuchungsstatusOffen");
			}
		}

		public bool U10J1UntersuchungsstatusOhne
		{
			get
			{
				return _U10J1UntersuchungsstatusOhne;
			}
			set
			{
				_U10J1UntersuchungsstatusOhne = value;
				NotifyChanged("U10J1UntersuchungsstatusOhne");
			}
		}

		public bool U10J1UntersuchungsstatusMit
		{
			get
			{
				return _U10J1UntersuchungsstatusMit;
			}
			set
			{
				_U10J1UntersuchungsstatusMit = value;
				NotifyChanged("U10J1UntersuchungsstatusMit");
			}
		}

		/// <summary>
		/// Plain switch with no notification; turning it on does not recompute the status until the
		/// next finding setter runs or CheckU10J1BOForDefaults is called directly.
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
		/// Each Set...ToDefault goes through the public property, so it notifies and rechecks just
		/// as an edit would; the matching Get...Default is also the value the status check compares
		/// against.
		/// </summary>
		public void SetU10J1ChronischeErkrankungToDefault()
		{
			U10J1ChronischeErkrankung = GetU10J1ChronischeErkrankungDefault();
		}

		public bool GetU10J1ChronischeErkrankungDefault()
		{
			return false;
		}

		public void SetU10J1KoerperlicheBehinderungToDefault()
		{
			U10J1KoerperlicheBehinderung = GetU10J1KoerperlicheBehinderungDefault();
		}

		public bool GetU10J1KoerperlicheBehinderungDefault()
		{
			return false;
		}

		public void SetU10J1SeelischeStoerungToDefault()
		{
			U10J1SeelischeStoerung = GetU10J1SeelischeStoerungDefault();
		}

		public bool GetU10J1SeelischeStoerungDefault()
		{
			return false;
		}

		public void SetU10J1ImpfschutzUnvollstaendigToDefault()
		{
			U10J1ImpfschutzUnvollstaendig = GetU10J1ImpfschutzUnvollstaendigDefault();
		}

		public bool GetU10J1ImpfschutzUnvollstaendigDefault()
		{
			return false;
		}

		public void SetU10J1JodprophylaxeWirdDurchgefuehrtToDefault()
		{
			U10J1JodprophylaxeWirdDurchgefuehrt = GetU10J1JodprophylaxeWirdDurchgefuehrtDefault();
		}

		public bool GetU10J1JodprophylaxeWirdDurchgefuehrtDefault()
		{
			return false;
		}

		public void SetU10J1BesondereFamiliensituationToDefault()
		{
			U10J1BesondereFamiliensituation = GetU10J1BesondereFamiliensituationDefault();
		}

		public bool GetU10J1BesondereFamiliensituationDefault()
		{
			return false;
		}

		public void SetU10J1HinweisHypercholesterinanaemieToDefault()
		{
			U10J1HinweisHypercholesterinanaemie = GetU10J1HinweisHypercholesterinanaemieDefault();
		}

		public bool GetU10J1HinweisHypercholesterinanaemieDefault()
		{
			return false;
		}

		public void SetU10J1SchulleistungsproblemeToDefault()
		{
			U10J1Schulleistungsprobleme = GetU10J1SchulleistungsproblemeDefault();
		}

		public bool GetU10J1SchulleistungsproblemeDefault()
		{
			return false;
		}

		public void SetU10J1BesuchWeiterfuehrendeSchuleToDefault()
		{
			U10J1BesuchWeiterfuehrendeSchule = GetU10J1BesuchWeiterfuehrendeSchuleDefault();
		}

		public bool GetU10J1BesuchWeiterfuehrendeSchuleDefault()
		{
			return false;
		}

		public void SetU10J1RegelmaessigeMedikamenteneinnahmeToDefault()
		{
			U10J1RegelmaessigeMedikamenteneinnahme = GetU10J1RegelmaessigeMedikamenteneinnahmeDefault();
		}

		public bool GetU10J1RegelmaessigeMedikamenteneinnahmeDefault()
		{
			return false;
		}

		public void SetU10J1RauchenToDefault()
		{
			U10J1Rauchen = GetU10J1RauchenDefault();
		}

		public bool GetU10J1RauchenDefault()
		{
			return false;
		}

		public void SetU10J1AlkoholkonsumToDefault()
		{
			U10J1Alkoholkonsum = GetU10J1AlkoholkonsumDefault();
		}

		public bool GetU10J1AlkoholkonsumDefault()
		{
			return false;
		}

		public void SetU10J1AlkoholMengeToDefault()
		{
			U10J1AlkoholMenge = GetU10J1AlkoholMengeDefault();
		}

		/// <summary>
		/// Empty rather than null, so after a reset the string fields hold "", while a field that
		/// was never set holds null; the check treats both the same.
		/// </summary>
		public string GetU10J1AlkoholMengeDefault()
		{
			return string.Empty;
		}

		public void SetU10J1DrogenkonsumToDefault()
		{
			U10J1Drogenkonsum = GetU10J1DrogenkonsumDefault();
		}

		public bool GetU10J1DrogenkonsumDefault()
		{
			return false;
		}

		public void SetU10J1DrogenMengeToDefault()
		{
			U10J1DrogenMenge = GetU10J1DrogenMengeDefault();
		}

		public string GetU10J1DrogenMengeDefault()
		{
			return string.Empty;
		}

		public void SetU10J1VisuoMotorischeAuffaelligkeitenToDefault()
		{
			U10J1VisuoMotorischeAuffaelligkeiten = GetU10J1VisuoMotorischeAuffaelligkeitenDefault();
		}

		public bool GetU10J1VisuoMotorischeAuffaelligkeitenDefault()
		{
			return false;
		}

		public void SetU10J1DissozialesVerhaltenToDefault()
		{
			U10J1DissozialesVerhalten = GetU10J1DissozialesVerhaltenDefault();
		}

		public bool GetU10J1DissozialesVerhaltenDefault()
		{
			return false;
		}

		public void SetU10J1EssstoerungToDefault()
		{
			U10J1Essstoerung = GetU10J1EssstoerungDefault();
		}

		public bool GetU10J1EssstoerungDefault()
		{
			return false;
		}

		public void SetU10J1AffektiveStoerungToDefault()
		{
			U10J1AffektiveStoerung = GetU10J1AffektiveStoerungDefault();
		}

		public bool GetU10J1AffektiveStoerungDefault()
		{
			return false;
		}

		public void SetU10J1StimmbruchmToDefault()
		{
			U10J1Stimmbruchm = GetU10J1StimmbruchmDefault();
		}

		public bool GetU10J1StimmbruchmDefault()
		{
			return false;
		}

		public void SetU10J1ThelarchefToDefault()
		{
			U10J1Thelarchef = GetU10J1ThelarchefDefault();
		}

		public bool GetU10J1ThelarchefDefault()
		{
			return false;
		}

		public void SetU10J1MenarchefToDefault()
		{
			U10J1Menarchef = GetU10J1MenarchefDefault();
		}

		public bool GetU10J1MenarchefDefault()
		{
			return false;
		}

		public void SetU10J1SexualkontakteToDefault()
		{
			U10J1Sexualkontakte = GetU10J1SexualkontakteDefault();
		}

		public bool GetU10J1SexualkontakteDefault()
		{
			return false;
		}

		public void SetU10J1KoerperlaengeToDefault()
		{
			U10J1Koerperlaenge = GetU10J1KoerperlaengeDefault();
		}

		/// <summary>
		/// Zero is the reset value for the nullable numbers, so a reset field reads 0 instead of
		/// having no value.
		/// </summary>
		public short? GetU10J1KoerperlaengeDefault()
		{
			return 0;
		}

		public void SetU10J1KoerpergewichtToDefault()
		{
			U10J1Koerpergewicht = GetU10J1KoerpergewichtDefault();
		}

		public short? GetU10J1KoerpergewichtDefault()
		{
			return 0;
		}

		public void SetU10J1ZahlArztkontakteToDefault()
		{
			U10J1ZahlArztkontakte = GetU10J1ZahlArztkontakteDefault();
		}

		public short? GetU10J1ZahlArztkontakteDefault()
		{
			return 0;
		}

		public void SetU10J1RrWerteNormalToDefault()
		{
			U10J1RrWerteNormal = GetU10J1RrWerteNormalDefault();
		}

		public string GetU10J1RrWerteNormalDefault()
		{
			return string.Empty;
		}

		public void SetU10J1GesamtcholesterinToDefault()
		{
			U10J1Gesamtcholesterin = GetU10J1GesamtcholesterinDefault();
		}

		public short? GetU10J1GesamtcholesterinDefault()
		{
			return 0;
		}

		public void SetU10J1TannerstadienBgWToDefault()
		{
			U10J1TannerstadienBgW = GetU10J1TannerstadienBgWDefault();
		}

		public string GetU10J1TannerstadienBgWDefault()
		{
			return string.Empty;
		}

		public void SetU10J1TannerstadienBgMToDefault()
		{
			U10J1TannerstadienBgM = GetU10J1TannerstadienBgMDefault();
		}

		public string GetU10J1TannerstadienBgMDefault()
		{
			return string.Empty;
		}

		public void SetU10J1TannerstadienPhToDefault()
		{
			U10J1TannerstadienPh = GetU10J1TannerstadienPhDefault();
		}

		public string GetU10J1TannerstadienPhDefault()
		{
			return string.Empty;
		}

		public void SetU10J1StrumaToDefault()
		{
			U10J1Struma = GetU10J1StrumaDefault();
		}

		public bool GetU10J1StrumaDefault()
		{
			return false;
		}

		public void SetU10J1FehlhaltungMatthiassToDefault()
		{
			U10J1FehlhaltungMatthiass = GetU10J1FehlhaltungMatthiassDefault();
		}

		public string GetU10J1FehlhaltungMatthiassDefault()
		{
			return string.Empty;
		}

		public void SetU10J1SkolioseToDefault()
		{
			U10J1Skoliose = GetU10J1SkolioseDefault();
		}

		public bool GetU10J1SkolioseDefault()
		{
			return false;
		}

		public void SetU10J1BewegungseinschraenkungDerHuefteToDefault()
		{
			U10J1BewegungseinschraenkungDerHuefte = GetU10J1BewegungseinschraenkungDerHuefteDefault();
		}

		public bool GetU10J1BewegungseinschraenkungDerHuefteDefault()
		{
			return false;
		}

		public void SetU10J1WeitereDiagnostikToDefault()
		{
			U10J1WeitereDiagnostik = GetU10J1WeitereDiagnostikDefault();
		}

		public string GetU10J1WeitereDiagnostikDefault()
		{
			return string.Empty;
		}

		public void SetU10J1WeitereBeratungToDefault()
		{
			U10J1WeitereBeratung = GetU10J1WeitereBeratungDefault();
		}

		public string GetU10J1WeitereBeratungDefault()
		{
			return string.Empty;
		}

		public void SetU10J1UeberweisungToDefault()
		{
			U10J1Ueberweisung = GetU10J1UeberweisungDefault();
		}

		public string GetU10J1UeberweisungDefault()
		{
			return string.Empty;
		}

		public void SetU10J1ImpfungVeranlasstToDefault()
		{
			U10J1ImpfungVeranlasst = GetU10J1ImpfungVeranlasstDefault();
		}

		public bool GetU10J1ImpfungVeranlasstDefault()
		{
			return false;
		}

		/// <summary>
		/// Evaluated on each call and returns the current local date with the time set to midnight.
		/// </summary>
		public DateTime GetU10J1DatumDefault()
		{
			return DateTime.Today;
		}

		public void SetU10J1SonstigeBefundeToDefault()
		{
			U10J1SonstigeBefunde = GetU10J1SonstigeBefundeDefault();
		}

		public string GetU10J1SonstigeBefundeDefault()
		{
			return string.Empty;
		}

		/// <summary>
		/// Resets the findings one at a time, and each reset runs the status check while
		/// IsCheckActive is true. The status can therefore pass through Mit midway: resetting
		/// ChronischeErkrankung while Skoliose is still true gives Mit, and resetting Skoliose
		/// later gives Ohne.
		/// </summary>
		public void SetU10J1BODefaults()
		{
			// Follows the field order, so Alkoholkonsum is reset before its amount: the flag's
			// setter already clears the amount, and the amount reset that follows only repeats it.
			SetU10J1ChronischeErkrankungToDefault();
			SetU10J1KoerperlicheBehinderungToDefault();
			SetU10J1SeelischeStoerungToDefault();
			SetU10J1ImpfschutzUnvollstaendigToDefault();
			SetU10J1JodprophylaxeWirdDurchgefuehrtToDefault();
			SetU10J1BesondereFamiliensituationToDefault();
			SetU10J1HinweisHypercholesterinanaemieToDefault();
			SetU10J1SchulleistungsproblemeToDefault();
			SetU10J1BesuchWeiterfuehrendeSchuleToDefault();
			SetU10J1RegelmaessigeMedikamenteneinnahmeToDefault();
			SetU10J1RauchenToDefault();
			SetU10J1AlkoholkonsumToDefault();
			SetU10J1AlkoholMengeToDefault();
			SetU10J1DrogenkonsumToDefault();
			SetU10J1DrogenMengeToDefault();
			SetU10J1VisuoMotorischeAuffaelligkeitenToDefault();
			SetU10J1DissozialesVerhaltenToDefault();
			SetU10J1EssstoerungToDefault();
			SetU10J1AffektiveStoerungToDefault();
			SetU10J1StimmbruchmToDefault();
			SetU10J1ThelarchefToDefault();
			SetU10J1MenarchefToDefault();
			SetU10J1SexualkontakteToDefault();
			SetU10J1KoerperlaengeToDefault();
			SetU10J1KoerpergewichtToDefault();
			SetU10J1ZahlArztkontakteToDefault();
			SetU10J1RrWerteNormalToDefault();
			SetU10J1GesamtcholesterinToDefault();
			SetU10J1TannerstadienBgWToDefault();
			SetU10J1TannerstadienBgMToDefault();
			SetU10J1TannerstadienPhToDefault();
			SetU10J1StrumaToDefault();
			SetU10J1FehlhaltungMatthiassToDefault();
			SetU10J1SkolioseToDefault();
			SetU10J1BewegungseinschraenkungDerHuefteToDefault();
			SetU10J1WeitereDiagnostikToDefault();
			SetU10J1WeitereBeratungToDefault();
			SetU10J1UeberweisungToDefault();
			SetU10J1ImpfungVeranlasstToDefault();
			SetU10J1SonstigeBefundeToDefault();
			// Sets status Ohne whatever IsCheckActive is, so a freshly defaulted object is marked
			// as having no findings even when the check is off.
			SetU10J1UntersuchungsstatusOhne();
		}

		/// <summary>
		/// Every branch of the chain leads to Mit, so the order only decides which difference is
		/// found first. The result is Mit if any compared field differs from its default, and Ohne
		/// otherwise. Measurements, Tanner stages, the follow-up texts, ImpfungVeranlasst and
		/// SonstigeBefunde never influence the status, and Offen is never chosen here.
		/// </summary>
		public void CheckU10J1BOForDefaults()
		{
			// When the check is inactive, the method returns without touching the status, so the
			// status set last by an explicit call stays in place.
			if (IsCheckActive)
			{
				// Booleans are compared with Equals against their default getter, while the
				// strings are tested directly for null or empty, and two of them also for "keine".
				// For example, only U10J1Rauchen true gives Mit, while U10J1RrWerteNormal "keine"
				// with all flags false gives Ohne.
				if (!U10J1ChronischeErkrankung.Equals(GetU10J1ChronischeErkrankungDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1KoerperlicheBehinderung.Equals(GetU10J1KoerperlicheBehinderungDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1SeelischeStoerung.Equals(GetU10J1SeelischeStoerungDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1ImpfschutzUnvollstaendig.Equals(GetU10J1ImpfschutzUnvollstaendigDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1JodprophylaxeWirdDurchgefuehrt.Equals(GetU10J1JodprophylaxeWirdDurchgefuehrtDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1BesondereFamiliensituation.Equals(GetU10J1BesondereFamiliensituationDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1HinweisHypercholesterinanaemie.Equals(GetU10J1HinweisHypercholesterinanaemieDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Schulleistungsprobleme.Equals(GetU10J1SchulleistungsproblemeDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1BesuchWeiterfuehrendeSchule.Equals(GetU10J1BesuchWeiterfuehrendeSchuleDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1RegelmaessigeMedikamenteneinnahme.Equals(GetU10J1RegelmaessigeMedikamenteneinnahmeDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Rauchen.Equals(GetU10J1RauchenDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Alkoholkonsum.Equals(GetU10J1AlkoholkonsumDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (U10J1AlkoholMenge != null && !string.Empty.Equals(U10J1AlkoholMenge))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Drogenkonsum.Equals(GetU10J1DrogenkonsumDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (U10J1DrogenMenge != null && !string.Empty.Equals(U10J1DrogenMenge))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1VisuoMotorischeAuffaelligkeiten.Equals(GetU10J1VisuoMotorischeAuffaelligkeitenDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1DissozialesVerhalten.Equals(GetU10J1DissozialesVerhaltenDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Essstoerung.Equals(GetU10J1EssstoerungDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1AffektiveStoerung.Equals(GetU10J1AffektiveStoerungDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Stimmbruchm.Equals(GetU10J1StimmbruchmDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Thelarchef.Equals(GetU10J1ThelarchefDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Menarchef.Equals(GetU10J1MenarchefDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Sexualkontakte.Equals(GetU10J1SexualkontakteDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Struma.Equals(GetU10J1StrumaDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (U10J1FehlhaltungMatthiass != null && !string.Empty.Equals(U10J1FehlhaltungMatthiass) && "keine" != U10J1FehlhaltungMatthiass)
					SetU10J1UntersuchungsstatusMit();
				else if (U10J1RrWerteNormal != null && !string.Empty.Equals(U10J1RrWerteNormal) && "keine" != U10J1RrWerteNormal)
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1Skoliose.Equals(GetU10J1SkolioseDefault()))
					SetU10J1UntersuchungsstatusMit();
				else if (!U10J1BewegungseinschraenkungDerHuefte.Equals(GetU10J1BewegungseinschraenkungDerHuefteDefault()))
					SetU10J1UntersuchungsstatusMit();
				else
					SetU10J1UntersuchungsstatusOhne();
			}
		}

		/// <summary>
		/// Neither the check nor SetU10J1BODefaults selects this state, so Offen is set only by
		/// calling this method.
		/// </summary>
		public void SetU10J1UntersuchungsstatusOffen()
		{
			U10J1UntersuchungsstatusOffen = true;
			U10J1UntersuchungsstatusMit = false;
			U10J1UntersuchungsstatusOhne = false;
		}

		/// <summary>
		/// Writes all three flags so that only Mit stays true; listeners get three notifications in
		/// this order even when nothing changed.
		/// </summary>
		public void SetU10J1UntersuchungsstatusMit()
		{
			U10J1UntersuchungsstatusOffen = false;
			U10J1UntersuchungsstatusMit = true;
			U10J1UntersuchungsstatusOhne = false;
		}

		/// <summary>
		/// Used both as the check's fallback and as the final step of SetU10J1BODefaults.
		/// </summary>
		public void SetU10J1UntersuchungsstatusOhne()
		{
			U10J1UntersuchungsstatusOffen = false;
			U10J1UntersuchungsstatusMit = false;
			U10J1UntersuchungsstatusOhne = true;
		}

		/// <summary>
		/// Overrides the base hook that supplies validation rules; the list built here holds one
		/// entry, keyed to the Date property.
		/// </summary>
		protected override List<Rule> CreateRules()
		{
			List<Rule> rules = new List<Rule>();

			// Datum im Zukunft

			rules.Add(new SimpleRule("Date", SR.DateCheck_Future,
			delegate ()
			{
				// Passes when Date is today or earlier and fails for any later day. For example,
				// with today being the 10th, a Date on the 11th returns false for the rule that
				// carries SR.DateCheck_Future.
				return DateTime.Today >= Date;
			}));

			// A new list is built and returned on each call.
			return rules;
		}
	}
}
