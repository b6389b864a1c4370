/*
 * Declares the web service contract for custom Gebuehrennummer data. SetCustomGebuehrennummer
 * returns a Guid, and each per-part setter takes a gebuehrennummerId of that same Guid type.
 * SetFullCustomZiffer passes every part in one call instead. The interface extends IDisposable, so
 * proxies or implementations must be disposed after use.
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

    /// <summary>
    /// The binding name LeistungServiceBinding is the same one used by the catalogue and Goae
    /// contracts in this namespace, and conformance claims for WS-I Basic Profile 1.1 are emitted.
    /// </summary>
    [WebServiceBinding(Name="LeistungServiceBinding", Namespace="http://services.example/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface ICustomEbmService : System.IDisposable
    {
        /// <summary>
        /// partyId is nullable here, while SetCustomGebuehrennummer requires a non-null partyId.
        /// </summary>
        [WebMethod]
        Gebuehrennummer[] GetEigeneLeistungsziffernByStammdatei(long stammdateiId, GebuehrenOrdnung gebuehrenordnung, long? partyId);

        [WebMethod]
        void SetCustomAnzahlBedingung(AnzahlBedingung[] anzahlBed, System.Guid gebuehrennummerId);

        [WebMethod]
        void SetCustomAusschlussRegeln(Regel[] regelList, System.Guid gebuehrennummerId);

        [WebMethod]
        void SetCustomBewertung(Bewertung[] bewertungList, System.Guid gebuehrennummerId);

        [WebMethod]
        System.Guid SetCustomGebuehrennummer(Gebuehrennummer gnr, long stammdateiId, long partyId);

        [WebMethod]
        void SetCustomGrundleistungRegeln(Regel[] regelList, System.Guid gebuehrennummerId);

        [WebMethod]
        void SetCustomPflichtZusatzangaben(PflichtZusatzangabe[] pflZusatzList, System.Guid gebuehrennummerId);

        [WebMethod]
        void SetCustomZeitbedarf(Zeitbedarf zeitbedarf, System.Guid gebuehrennummerId);

        /// <summary>
        /// Takes stammdatei and partyId in place of a gebuehrennummerId, so no Guid has to be
        /// obtained before this call.
        /// </summary>
        [WebMethod]
        void SetFullCustomZiffer(long stammdatei, long partyId, Gebuehrennummer gnr, Bewertung[] bewertungList, AnzahlBedingung[] anzahlBed, Zeitbedarf zeitBed, PflichtZusatzangabe[] pflZusatzList, Regel[] ausschlussRegeln, Regel[] grundleistungRegeln);
    }
}
