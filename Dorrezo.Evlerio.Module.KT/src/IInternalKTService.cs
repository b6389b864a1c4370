using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.KT
{
    /// <summary>
    /// Dieses Interface beschreibt die internen Funktionen des KT-Moduls, welche nicht direkt am Modul als öffentlich erreichbar sind
    /// </summary>
    internal interface IInternalKTService : IService, ICommonService
    {
        /// <summary>
        /// Window that the service currently works in; settable so callers can switch it.
        /// </summary>
        IWin32Window CurrentWindow { get; set; }

        /// <summary>
        /// Raised when a result chosen in the search fly window has been validated.
        /// </summary>
        event EventHandler<KTSearchFlyWindowResultValidatedEventArgs> SearchFlyWindowResultValidated;

        /// <summary>
        /// Überprüft ob der Wert KTValidationResult.InvalidTitle mit der Konfigurierten ValidationLevel-Option 
        /// zu einem Fehler, zu einem Hinweis oder zu Nichts führt und fügt ein entsprechendes ValidationResult dem übergebenen
        /// ValidationResultSet hinzu
        /// </summary>
        /// <param name="ktValidationResult">Das zu prüfende KTValidationResult</param>
        /// <param name="validationSet">Das ValidationResultSet, dem das ggf. erzeugte ValidationResult hinzugefügt wird</param>
        /// <returns>Gibt false zurück, wenn eine Ausnahme auftrat</returns>
        bool EvaluateValidationResult(KTValidationResult ktValidationResult, ValidationResultSet validationSet);

        /// <summary>
        /// Gibt die Abrechnungsart eines Kostenträgers zurück
        /// </summary>
        /// <param name="ik_Fk2003"></param>
        /// <returns></returns>
        KTAbrechnungsart GetAbrechnungsart(string ik_Fk2003);

        /// <summary>
        /// Holt die KV, welche in den Optionen zugewissen ist
        /// </summary>
        /// <returns></returns>
        string GetCurrentKvBereich();

        /// <summary>
        /// Gibt den Namen der Krankenkasse für die Bedruckung aus der Datenbank aufgrund des IKs zurück
        /// </summary>
        /// <param name="vknr"></param>
        /// <param name="ktab"></param>
        /// <returns></returns>
        string GetKassennameBedruckung(string vknr, Ktab ktab);

        /// <summary>
        /// Gibt den Namen der Krankenkasse für die Bedruckung aus der Datenbank aufgrund des IKs und der übergebenen Datums zurück
        /// </summary>
        /// <param name="vknr"></param>
        /// <param name="ktab"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        string GetKassennameBedruckung(string vknr, Ktab ktab, DateTime date);

        /// <summary>
        /// Erzeugt temporäre Stammsätze, welche auch beim nächsten öffnen der Anwendung zur verfügung stehen.
        /// Bei unbekannten KVArtzkennzeichen welche nicht auf dem erfassten Krankenschein stehen, wird eine Temporäre Testkasse erstellt.
        /// </summary>
        /// <param name="Kassensuchname"></param>
        /// <param name="Ortssuchname"></param>
        /// <param name="KassenNameBedruckung"></param>
        /// <param name="IKfk2003"></param>
        /// <param name="VkNr"></param>
        /// <param name="KTAbrechnung"></param>
        /// <param name="Gebuehrenordnung"></param>
        void InsertTemporaryStammsatz(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung,
                                      string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung);


        /// <summary>
        /// Wenn True so ist KTService.Init durchgelaufen ist, andernfalss False
        /// </summary>
        bool IsInitialised { get; }

        /// <summary>
        /// Holt die Stammsätze einer Kassennamen-Suchanfrage
        /// Gibt eine Liste der Stammsätze zurück
        /// </summary>
        /// <param name="searchName"></param>
        /// <returns></returns>
        List<KTStammsatzByIk> KTGetStammsaetzeByIk(string searchName, SearchWindowFilter searchfilter);

        /// <summary>
        /// Holt die Stammsätze einer Kassennamen-Suchanfrage
        /// Gibt eine Liste der Stammsätze zurück
        /// </summary>
        /// <param name="searchName"></param>
        /// <returns></returns>
        KTStammsaetzeWithEKK KTGetStammsaetzeByKassensuchname(string searchName, string kvArztNr, SearchWindowFilter searchfilter);

        /// <summary>
        /// Holt die Stammsätze einer Kassennamen-Suchanfrage
        /// Gibt eine Liste der Stammsätze zurück
        /// </summary>
        /// <param name="searchName"></param>
        /// <returns></returns>
        List<KTStammsatzByOrtssuchname> KTGetStammsaetzeByOrtssuchname(string searchName, SearchWindowFilter searchfilter);

        /// <summary>
        /// Holt die Stammsätze einer Kassennamen-Suchanfrage
        /// Gibt eine Liste der Stammsätze zurück
        /// </summary>
        /// <param name="searchName"></param>
        /// <returns></returns>
        List<KTStammsatz> KTGetStammsaetzeByVknr(string searchName, SearchWindowFilter searchfilter);

        /// <summary>
        /// Holt den KTStammsatz für eine Guid vom Typ System.Guid 
        /// Gibt null wenn ein leerer Guid übergeben wurde.
        /// </summary>
        /// <param name="stammsatzId"></param>
        /// <returns></returns>
        KTStammsatz KTGetStammsatz(Guid stammsatzId);

        /// <summary>
        /// Gibt den KTStammsatz anhand seines KTStammsatzes zurück. 
        /// </summary>
        /// <returns></returns>
        KTStammsatz KTGetStammsatz(KTStammsatz stammsatz);

        /// <summary>
        /// Holt die den KTStammsatz für einen KassenVertragsArztNr anhand des aktuellen Datum zurück
        /// </summary>
        /// <param name="vknr">The VKNR.</param>
        /// <param name="date">The date. If "default(DateTime)" then will be not used</param>
        /// <returns></returns>
        KTStammsatz KTGetStammsatzByVknr(string vknr, DateTime date);

        /// <summary>
        /// Overload without a date; KTGetStammsatzByVknr(string, DateTime) ignores a date of
        /// default(DateTime).
        /// </summary>
        KTStammsatz KTGetStammsatzByVknr(string vknr);

        /// <summary>
        /// Führt eine Art kleine KVK-Prüfung durch, welche prüft, ob die IK-Nummer in den KT-Ständen verzeichnet ist
        /// und gibt das entsprechende KTValidationResult zurück
        /// </summary>
        /// <param name="ik_Fk2003"></param>
        /// <returns></returns>
        KTValidationResult KTIkValidation(string ik_Fk2003, Ktab ktab, string kv, DateTime currentDate);

        /// <summary>
        /// Overload that takes no KV and no date.
        /// </summary>
        KTValidationResult KTIkValidation(string ik_Fk2003, Ktab ktab);

        /// <summary>
        /// Führt eine Art kleine KVK-Prüfung durch, welche prüft, ob die IK-Nummer in den KT-Ständen verzeichnet ist
        /// und gibt das entsprechende KTValidationResult zurück. Diese Funktion arbeitet in der aktuellen KV
        /// </summary>
        /// <param name="ik_Fk2003"></param>
        /// <returns></returns>
        KTValidationResult KTIkValidation(string ik_Fk2003);

        /// <summary>
        /// Overload that takes a KV and date but no Ktab entry.
        /// </summary>
        KTValidationResult KTIkValidation(string ik_Fk2003, string kv, DateTime currentDate);

        /// <summary>
        /// Prüft, ob der zur übergegeben StammsatzDatensatz-ID gehörige KT-Stammsatz zur aktuellen KV gehört
        /// </summary>
        /// <param name="stammsatzId"></param>
        /// <returns></returns>
        KTValidationResult KTStammsatzValidation(Guid stammsatzId);

        /// <summary>
        /// Overloads that open the fly window, one as a document-view command handler; passing a
        /// null filter to the filter overload uses the K_1R default.
        /// </summary>
        void ShowSearchFlyWindow();
        void ShowSearchFlyWindow(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e);

        /// <summary>
        /// Zeigt das Suchfenster für KT-Stammsätze an und kehrt wieder zurück, wenn auf Uebernahme gedrückt wird
        /// Das Ergebnis der Suche wird in das Ktab-KVK-Eintrag übertragen.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="searchFilter">Bedeutung des Null-Parameters: Use Default (K_1R)</param>
        /// <returns></returns>
        KTValidationResult ShowKostentraegerSearchDialog(Control owner, SearchWindowFilter searchFilter);

        /// <summary>
        /// Zeigt das SearchFly-Fenster
        /// </summary>
        /// <param name="searchFilter">Bedeutung des Null-Parameters: Use Default (K_1R)</param>
        void ShowSearchFlyWindow(SearchWindowFilter searchFilter);
        /// <summary>
        /// Takes the same fields as InsertTemporaryStammsatz, plus the ID of the temporary record
        /// that is updated.
        /// </summary>
        void UpdateTemporaryStammsatz(Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung,
                                      string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung);

        /// <summary>
        /// searchType is a plain int here, whereas the input control picks the private criterion
        /// through KTSearchAttributes.SearchType.
        /// </summary>
        List<KTStammsatzPrivat> KTGetPrivatStammsaetze(int searchType, string searchText);
        /// <summary>
        /// Returns the Guid of the new private record, which is the key KTDeletePrivatStammsatzByID
        /// expects.
        /// </summary>
        Guid KTInsertPrivatStammsatz(KTStammsatzPrivat stammsatz);
        void KTUpdatePrivatStammsatz(KTStammsatzPrivat stammsatz);
        void KTDeletePrivatStammsatzByID(Guid id);

        /// <summary>
        /// Holt den aktuellen, zutreffenden KTStammsatz
        /// </summary>
        /// <param name="ik"></param>
        /// <param name="QuarterDate"></param>
        /// <returns></returns>
        KTStammsatz KTGetStammsatzByIk(string ik, DateTime QuarterDate);

        /// <summary>
        /// Gibt ein Array der KTStammsaetze des Keytabs für einen bestimmten Stichtag zurück
        /// </summary>
        /// <param name="quarterDate">Stichtag</param>
        /// <returns></returns>
        KTKeytab[] KTGetAllKeyTabsByQuarterDate(DateTime quarterDate);
    }
}
