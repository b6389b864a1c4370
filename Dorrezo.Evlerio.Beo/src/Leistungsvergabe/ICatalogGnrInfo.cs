using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Von einem Typ zu einer Gebuehrennummer implementiertes Interface zum kapseln des Zugriffs auf Detaildaten aus dem Kataolg.
    /// </summary>
    public interface ICatalogGnrInfo
    {
        /// <summary>
        /// Schluesselnummer des Abrechnungsbestimmungstextes gemäß Allgemeiner Bestimmungen.
        /// </summary>
        string FK5001 { get; }

        /// <summary>
        /// Gebührenordnungsnummer im Klartext
        /// </summary>
        string GnrText { get; }

        /// <summary>
        /// Bewertung
        /// </summary>
        Nullable<Double> Bewertung { get; }

        /// <summary>
        /// Steigerungsfaktor
        /// </summary>
        Nullable<Double> Steigerungsfaktor { get; }
        /// <summary>
        /// Zur Begründung des Steigerungsfaktors über 3,5 
        /// </summary>
        string Begruendung { get; }

        /// <summary>
        /// Bewertungseinheit einer Gebührennummer
        /// </summary>
        Bewertungseinheit BewertungEinheit { get; }

        /// <summary>
        /// Sachkostenbewertung
        /// </summary>
        Nullable<Double> BesondereKosten { get; }

        /// <summary>
        /// Bewertungseinheit der speziellen Kosten
        /// </summary>
        Bewertungseinheit BesondereKostenEinheit { get; }

        /// <summary>
        /// Gibt an, ob zu dieser Leistung mindestens eine Pflichtzusatzangabe angegeben werden muss.
        /// </summary>
        bool ExistsPflichtZusatzangabe { get; }

        /// <summary>
        /// Gibt an, ob zu dieser Leistung eine Begruendungs-Zusatzangabe angegeben werden muss.
        /// </summary>
        bool ExistsBegruendungZusatzangabe { get; }

        /// <summary>
        /// Liefert die Pflichtzusatzangaben zurück falls welche am Katalog auf dieser Leistung definiert sind.
        /// </summary>
        /// <returns></returns>
        IList<PflichtZusatzangabe> GetPflichtZusatzangaben();

        /// <summary>
        /// Gibt die Liste der gltigen Begruendungs-GNRs zurück.
        /// </summary>
        List<String> BegruendungGnrList { get; }

        /// <summary>
        /// Gibt die Liste der gltigen Begruendungs-OPS-Keys zurück.
        /// </summary>
        List<BegruendungOps> BegruendungOpsList { get; }

        /// <summary>
        /// Gibt an, ob eine OPS am Katalog definiert ist und falls ja, ob sie mit der hier angegebenen OPS uebereinstimmt.
        /// </summary>
        /// <param name="opsKey"></param>
        /// <returns></returns>
        bool IsOpsValid(String opsKey);

        /// <summary>
        /// Gibt an ob eine GNR wirklich existiert
        /// </summary>
        /// <param name="gnr"></param>
        /// <returns></returns>
        bool IsGnrValid(string gnr);

        /// <summary>
        /// Gibt an, ob ein Leistungserbringer eine Gebuehrennummer abrechnen kann.
        /// </summary>
        bool IsAssignable { get; }

        /// <summary>
        /// Gibt an, ob ein Leistungsanforderer eine Gebuehrennummer abrechnen kann.
        /// </summary>
        bool IsAccountable { get; }
    }
}
