/*
 * Declares the web service contract for reading the Ebm catalogue. GetStammdateiIDByDate turns a
 * date and a kv string into a long ID, and most other queries take that ID as stammdateiID or
 * stammdateiId. The remaining lookups are keyed by a Guid gnrId, a scheinId, or a kvBereich
 * string. Several lookups take a nullable partyId. Results that have the shape of a dictionary
 * come back as DictionaryWrapper from Dorrezo.Common.Collections.
 */
namespace Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe
{
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
    using Dorrezo.Common.Collections;

    [WebServiceBinding(Name="LeistungServiceBinding", Namespace="http://services.example/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface ILeistungCatalogueService : System.IDisposable
    {
        /// <summary>
        /// Returns the long that the stammdatei-based methods below take, so this call comes first
        /// when only a date and a kv are known.
        /// </summary>
        [WebMethod]
        long GetStammdateiIDByDate(System.DateTime date, string kv);

        /// <summary>
        /// Takes the same date and kv inputs as GetStammdateiIDByDate but returns a string rather
        /// than an ID.
        /// </summary>
        [WebMethod]
        string CheckStammdatei(System.DateTime date, string kv);

        [WebMethod]
        Kapitel[] GetCatalogue(long stammdateiID);

        [WebMethod]
        EbmCatalogueResult GetGnrsByChapter(string chapterNumber, long stammdateiID, GebuehrenOrdnung gebuehrenOrdnung, long? partyID);

        /// <summary>
        /// fachgruppenListe narrows the search, and fuzzy switches how searchterm is matched.
        /// </summary>
        [WebMethod]
        Gebuehrennummer[] SearchGnrs(long stammdateiID, string[] fachgruppenListe, GebuehrenOrdnung gebuehrenOrdnung, string searchterm, bool fuzzy, long? partyId);

        [WebMethod]
        Gebuehrennummer[] GetGnrsByNumber(long stammdateiId, GebuehrenOrdnung go, string[] gnrList, long? partyId);

        /// <summary>
        /// Keyed by scheinId and date rather than by a stammdatei ID.
        /// </summary>
        [WebMethod]
        Gebuehrennummer GetSubstitutionCypher(long scheinId, string gnr, System.DateTime date);

        [WebMethod]
        PflichtZusatzangabe[] GetPflichtZusatzForGnrs(long stammdateiId, string[] gnrList, long? partyId);

        [WebMethod]
        PflichtZusatzBegruendungContainer GetPflichtZusaetzePlusBegruendungen(long stammdateiId, string gnr, long? partyId);

        [WebMethod]
        PatientReceiptInfo[] GetPatientReceiptInfo(long stammdateiId, GebuehrenOrdnung gebuehrenOrdnung, string[] gnrList);

        /// <summary>
        /// fachgruppenOrderColumn selects the ordering. The Selected variant below takes explicit
        /// fachbereich codes instead.
        /// </summary>
        [WebMethod]
        DictionaryWrapper<string, string> GetFachbereichsInfo(long stammdateiID, FachgruppenOrderColumn fachgruppenOrderColumn);

        [WebMethod]
        DictionaryWrapper<string, string> GetFachbereichsInfoSelected(long stammdateiID, string[] fachbereichCode);

        [WebMethod]
        DictionaryWrapper<string, string> GetVersorgungsbereichInfo(long stammdateiID);

        [WebMethod]
        DictionaryWrapper<string, KeytabEntry[]> GetKeytabInformation(long stammdateiId);

        [WebMethod]
        SimpleZiffer[] GetSimpleZifferByNumber(long stammdateiId, long? partyId, string[] gnrList);

        /// <summary>
        /// The AnzahlBedingung, Zeitbedarf and Bewertung lookups need only the gnrId. The
        /// Ausschluss and Grundleistung rule lookups also need stammdateiId and partyId.
        /// </summary>
        [WebMethod]
        AnzahlBedingung[] GetAnzahlBedingungForGnr(System.Guid gnrId);

        [WebMethod]
        Regel[] GetAusschlusslisteForGnr(System.Guid gnrId, long stammdateiId, long? partyId);

        [WebMethod]
        Regel[] GetGrundleistunglisteForGnr(System.Guid gnrId, long stammdateiId, long? partyId);

        [WebMethod]
        Zeitbedarf GetZeitbedarfForGnr(System.Guid gnrId);

        [WebMethod]
        Bewertung[] GetBewertungenForGnr(System.Guid gnrId);

        /// <summary>
        /// Takes no arguments and lists the KV areas as strings.
        /// </summary>
        [WebMethod]
        string[] GetExistingKVBereiche();

        [WebMethod]
        DictionaryWrapper<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(long stammdateiID, string[] lanrFachgruppenCodes);

        [WebMethod]
        Gebuehrennummer[] GetPraxisgebuehrZiffern(long stammdateiID, string[] fachgruppenCodes);

        /// <summary>
        /// Variant of GetPraxisgebuehrZiffern keyed by a kvBereich string instead of a stammdatei
        /// ID.
        /// </summary>
        [WebMethod]
        Gebuehrennummer[] GetPraxisgebuehrZiffernByKv(string kvBereich, string[] fachgruppenCodes);

        [WebMethod]
        Gebuehrennummer[] GetZALVINIAVorschlagsLeistung(string FK5001, long stammdateiId);
    }
}
