using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{

	/// <summary>
	/// Request time, with the date held as a DateTime and the time of day kept separately as a
	/// string.
	/// </summary>
	public class Anforderungszeitpunkt
	{
		public DateTime datum { get; set; }
		public string uhrzeit { get; set; }
	}

    /// <summary>
    /// Sender system data, created in the AbstractRequest constructor so that every request carries
    /// it.
    /// </summary>
    public class ArztInformationsSystem
    {
	    /// <summary>
	    /// Angabe des Systems, welches mit dem Rechenzentrum kommuniziert
	    /// </summary>
	    public string version { get; set; }

	    /// <summary>
	    /// Angabe des Systems, welches mit dem Rechenzentrum kommuniziert
	    /// </summary>
	    public string name { get; set; }

	    /// <summary>
	    /// Angabe der Organisation, welche die Software zertifiziert hat
	    /// </summary>
	    public string organisation { get; set; }

	    /// <summary>
	    /// OID des Systems
	    /// </summary>
	    public string systemOid { get; set; }
    }

    public class Arztidentifikation
	{
		public Arztidentifikation() { }

		/// <summary>
		/// LANR des Arztes, der für den Patienten die Leistung erbringt, dokumentiert, bestellt, verordnet oder überweist.
		/// </summary>
		public string lanr { get; set; }

		/// <summary>
		/// BSNR der Betriebsstätte, in der die Leistung tatsächlich erbracht wird. 
		/// </summary>
		public string bsnr { get; set; }
	}

	/// <summary>
	/// The certificate name and password are held in plain string properties.
	/// </summary>
	public class ArztIdentifikationZertifikatType
	{

		public string zertifikatArzt { get; set; }
		public string kennwort { get; set; }
	}

	public class BetreuteamArzt
	{
		/// <summary>
		/// LANR des Arztes, der für den Patienten die Leistung erbringt, dokumentiert, bestellt, verordnet oder überweist.
		/// </summary>
		public string lanr { get; set; }
	}

	public class BetreuteamBetriebsstaette
	{
		/// <summary>
		/// BSNR der Betriebsstätte, in der die Leistung tatsächlich erbracht wird. 
		/// </summary>
		public string bsnr { get; set; }
	}

	/// <summary>
	/// The datentraegerID must match on every medium of one set so the pieces can be put back
	/// together.
	/// </summary>
	public class DatentreagerTyp
	{
		public string datentraegerID { get; set; }

		public string isoImage { get; set; }

		public string begleitschreiben { get; set; }
	}

	/// <summary>
	/// In a billing entry, inVertretungFuer and stellvertreter are optional and may be null.
	/// </summary>
	public class Operation
	{
		public string operationId { get; set; }
		public Arztidentifikation inVertretungFuer { get; set; }
		public DateTime operationsDatum { get; set; }
		public string operationsSchluessel { get; set; }
		public string seitenlokalisation { get; set; }
		public Stellvertreter stellvertreter { get; set; }
	}

	/// <summary>
	/// The date is non-nullable and becomes DateTime.MinValue if it is not set.
	/// </summary>
	public class Praxisgebuehr
	{
		public string praxisgebuehrId { get; set; }
		public DateTime datum { get; set; }
		public string ziffer { get; set; }
		public Stellvertreter stellvertreter { get; set; }
	}

	/// <summary>
	/// The amount is kept as a string, so its format is not checked here.
	/// </summary>
	public class Sachkosten
	{
		public string betrag { get; set; }
		public string[] bezeichnungen { get; set; }
	}

	public class Stellvertreter
	{
		/// <summary>
		/// LANR des Arztes, der für den Patienten die Leistung erbringt, dokumentiert, bestellt, verordnet oder überweist.
		/// </summary>
		public string lanr { get; set; }
	}

    /// <summary>
    /// jahr and quartal default to 0 when not set; quartal is expected to be 1 to 4.
    /// </summary>
    public class Ueberweisung
    {
	    public string ueberweisungId { get; set; }
	    public string auftragsArt { get; set; }
	    public DateTime datum { get; set; }
	    public int jahr { get; set; }
	    public int quartal { get; set; }
	    public string ueberweisungAn { get; set; }
	    public string ueberweisungsart { get; set; }
	    public Stellvertreter stellvertreter { get; set; }
	    public BetreuteamArzt betreuteamArzt { get; set; }
	    public BetreuteamBetriebsstaette betreuteamBetriebsstaette { get; set; }
    }

	/// <summary>
	/// Insurance data as it stands at the last contact; every field is a free string.
	/// </summary>
	public class Versicherungsnachweis
	{
		public string krankenkassenIk { get; set; }
		public string versichertenNummer { get; set; }
		public string versichertenArt { get; set; }
		public string besonderePersonengruppe { get; set; }
		public string dmpKennzeichnung { get; set; }
	}

	/// <summary>
	/// The billing year and quarter are required for HZV and DMP billing, where this context is
	/// mandatory.
	/// </summary>
	public class Vertragskontext
	{
		public string vertragsIdentifikator { get; set; }
		public string honoraranlageIdentifikator { get; set; }
		public int abrechnungsJahr { get; set; }
		public int abrechnungsQuartal { get; set; }
	}

	public class VertragsTeilnahmen
	{
		/// <summary>
		/// eindeutiger Identifikator des Vertrags (entspricht dem Beispiel in der Vertragsidentifikatoren.xlsx
		/// </summary>
		public string vertragsIdentifikator { get; set; }

		public bool istVertreterteilnahme { get; set; }
	}
}
