/*
 * Static catalogue of author role codes for document metadata; each entry is an ePAMetaEntry
 * holding a code, a coding-system OID and display text. Codes 1 to 17 share one code system and
 * codes 101 to 109 share another, and callers pick a field and read its Id, Oid and DisplayText.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{

    /// <summary>
    /// The fields are public static and not readonly, and ePAMetaEntry has public setters.
    /// Reassigning a field or changing an entry's property therefore alters it for every caller in
    /// the process.
    /// </summary>
    public class AuthorRole
    {
       /// <summary>
       /// First code system: codes 1 to 17, all under the same OID, so an Id identifies a role only
       /// together with this Oid.
       /// </summary>
       public static ePAMetaEntry Einweiser = new ePAMetaEntry("1", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Einweiser");
       public static ePAMetaEntry Entlassender = new ePAMetaEntry("2", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Entlassender");
       public static ePAMetaEntry Überweiser = new ePAMetaEntry("3", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Überweiser");
       public static ePAMetaEntry Durchführender = new ePAMetaEntry("4", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Durchführender");
       /// <summary>
       /// Field names are the display text with spaces removed and its capitalisation kept, so
       /// display text that starts in lowercase gives a lowercase field name.
       /// </summary>
       public static ePAMetaEntry durchführendesGerät = new ePAMetaEntry("5", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "durchführendes Gerät");
       public static ePAMetaEntry Betreuer = new ePAMetaEntry("6", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Betreuer");
       public static ePAMetaEntry Pflegender = new ePAMetaEntry("7", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Pflegender");
       public static ePAMetaEntry Behandler = new ePAMetaEntry("8", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Behandler");
       public static ePAMetaEntry ErstbehandleraußerhalbeinerEinrichtung = new ePAMetaEntry("9", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Erstbehandler außerhalb einer Einrichtung");
       public static ePAMetaEntry Bereitstellender = new ePAMetaEntry("10", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Bereitstellender");
       public static ePAMetaEntry Dokumentierender = new ePAMetaEntry("11", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Dokumentierender");
       public static ePAMetaEntry dokumentierendesGerät = new ePAMetaEntry("12", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "dokumentierendes Gerät");
       public static ePAMetaEntry Validierer = new ePAMetaEntry("13", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Validierer");
       public static ePAMetaEntry GesetzlichVerantwortlicher = new ePAMetaEntry("14", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Gesetzlich Verantwortlicher");
       public static ePAMetaEntry Beratender = new ePAMetaEntry("15", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Beratender");
       public static ePAMetaEntry Informierender = new ePAMetaEntry("16", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Informierender");
       public static ePAMetaEntry Begutachtender = new ePAMetaEntry("17", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.13", "Begutachtender");
       /// <summary>
       /// From here on the entries belong to the second code system, codes 101 to 109 under a
       /// different OID.
       /// </summary>
       public static ePAMetaEntry Hausarzt = new ePAMetaEntry("101", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "Hausarzt");
       public static ePAMetaEntry Patient = new ePAMetaEntry("102", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "Patient");
       public static ePAMetaEntry Arbeitgebervertreter = new ePAMetaEntry("103", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "Arbeitgebervertreter");
       /// <summary>
       /// Brackets and a space in the display text become an underscore in the field name.
       /// </summary>
       public static ePAMetaEntry Primärbetreuer_langfristig = new ePAMetaEntry("104", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "Primärbetreuer (langfristig)");
       public static ePAMetaEntry Kostenträgerverteter = new ePAMetaEntry("105", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "Kostenträgerverteter");
       /// <summary>
       /// The display text Betreuer also exists as code 6 in the first system. The suffix only
       /// keeps the field name unique; Id and Oid tell the two entries apart.
       /// </summary>
       public static ePAMetaEntry Betreuer2 = new ePAMetaEntry("106", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "Betreuer");
       public static ePAMetaEntry pflegerischerBetreuer = new ePAMetaEntry("107", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "pflegerischer Betreuer");
       public static ePAMetaEntry rechtlicherBetreuer = new ePAMetaEntry("108", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "rechtlicher Betreuer");
       public static ePAMetaEntry Vertrauensperson = new ePAMetaEntry("109", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.14", "Vertrauensperson");
    }

}
