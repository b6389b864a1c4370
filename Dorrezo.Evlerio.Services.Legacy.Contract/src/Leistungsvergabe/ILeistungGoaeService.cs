/*
 * Declares the web service contract for the Goae catalogue. GoaeGetStammdateiIDByDate maps a date
 * to a stammdatei ID, which the keytab, catalogue and cypher lookups then take, most of them
 * together with a GOTyp. Save and delete operations round out the contract.
 */
namespace Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe
{
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

    [WebServiceBinding(Name="LeistungServiceBinding", Namespace="http://services.example/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface ILeistungGoaeService : System.IDisposable
    {
        /// <summary>
        /// Takes only a date, unlike the Ebm lookup, which also needs a kv.
        /// </summary>
        [WebMethod]
        long GoaeGetStammdateiIDByDate(System.DateTime date);

        [WebMethod]
        KeytabEntryGoae[] GoaeGetKeyTab(long stammdateiId);

        [WebMethod]
        Kapitel[] GoaeGetCatalogue(long stammdateiID);

        [WebMethod]
        GoaeCatalogueResult GoaeGetCyphersByChapter(GOTyp got, string chapter, long stammdateiID);

        [WebMethod]
        GoaeCypher[] GoaeSearchCyphers(GOTyp got, long stammdateiID, string searchterm, bool fuzzy);

        [WebMethod]
        GoaeCypher[] GoaeGetCyphersByNumber(GOTyp got, long stammdateiId, string[] gnrList);

        [WebMethod]
        GoaeCypherBase[] GoaeGetSimpleCyphersByNumber(GOTyp got, long stammdateiId, string[] gnrList);

        /// <summary>
        /// Identifies the cypher by date, cypher string and cypherId, and passes a GoaeDataTo as
        /// well.
        /// </summary>
        [WebMethod]
        GoaeCypher GoaeGetCypher(GOTyp got, System.DateTime date, string cypher, long cypherId, GoaeDataTo gdt);

        [WebMethod]
        long GoaeSaveCypher(GoaeCypher cypher);

        /// <summary>
        /// Takes a GebuehrenOrdnung rather than a GOTyp, and returns an int.
        /// </summary>
        [WebMethod]
        int GoaeDeleteCypher(string cypher, long cypherId, GebuehrenOrdnung go);
    }
}
