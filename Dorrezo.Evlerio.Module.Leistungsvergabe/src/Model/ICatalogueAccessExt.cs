using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Extension of the catalogue.
    /// </summary>
    internal interface ICatalogueAccessExt
    {
        /// <summary>
        /// Pflichtzusatz zu der übergebenen Gebuehrennummer
        /// If no results are available, the list has count == 0
        /// </summary>
        /// <param name="context">LeistungContext, wobei für die Methode die Felder bei der Suche berücksichtigt werden pflicht: Date, Sachkosten, Gruppe</param>
        /// <param name="gnrList">code numbers to be searched.</param>
        /// <returns>a list of "Pflichtzusatzangaben"</returns>
        List<PflichtZusatzangabe> GetPflichtZusatzForGnrs(LeistungContext context, string[] gnrList);
        /// <summary>
        /// Gets the pflicht zusaetze plus begruendungen.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="gnr">The GNR.</param>
        /// <returns></returns>
        PflichtZusatzBegruendungContainer GetPflichtZusaetzePlusBegruendungen(LeistungContext context, string gnr);

        /// <summary>
        /// Method to check a leistung/ziffer with the CatalogueAccess logic
        /// </summary>
        /// <param name="context">Context of the client with all the data from the view.</param>
        /// <param name="leistungen">The leistungen to check.</param>
        /// <param name="rules">The rules to check.</param>
        /// <returns></returns>
        IList<ErrorMessage> DoRuleCheckForLeistung(LeistungContext context, IList<Leistung> leistungen, RuleChecks rules);

        /// <summary>
        /// Method to check an SCHEIN with the CatalogueAccess logic
        /// </summary>
        /// <param name="context">Context of the client with all the data from the view.</param>
        /// <param name="scheinIds">Schein-Ids for which to check.</param>
        /// <param name="rules">rules to check.</param>
        /// <returns>A list of error messages.</returns>
        IList<ErrorMessage> DoRuleCheckForSchein(LeistungContext context, long[] scheinIds, RuleChecks rules);

        /// <summary>
        /// Does the tagtrennung.
        /// </summary>
        /// <param name="context">LeistungsContext with all the given information.</param>
        /// <param name="leistungId">The leistung id.</param>
        void DoTagTrennung(LeistungContext context, long leistungId);

        /// <summary>
        /// Undoes the tagtrennung.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="leistungId">The leistung id.</param>
        /// <returns></returns>
        long UndoTagtrennung(LeistungContext context, long leistungId);

        /// <summary>
        /// Gets the fachbereichs info.
        /// </summary>
        /// <param name="callingWnd">The calling WND.</param>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <returns></returns>
        Dictionary<string, string> GetFachbereichsInfo(IWin32Window callingWnd, long stammdateiId);

        /// <summary>
        /// Gets the keytab information.
        /// </summary>
        /// <param name="callingWnd">The calling WND.</param>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <returns></returns>
        Dictionary<string, KeytabEntry[]> GetKeytabInformation(IWin32Window callingWnd, long stammdateiId);

        /// <summary>
        /// Gets the anzahl bedingung for gnr.
        /// </summary>
        /// <param name="callingWnd">The calling WND.</param>
        /// <param name="gnrId">The GNR id.</param>
        /// <returns></returns>
        List<AnzahlBedingung> GetAnzahlBedingungForGnr(IWin32Window callingWnd, System.Guid gnrId);

        /// <summary>
        /// Gets the exclusion list for gnr.
        /// </summary>
        /// <param name="callingWnd">The calling WND.</param>
        /// <param name="gnrId">The GNR id.</param>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <returns></returns>
        List<Regel> GetAusschlusslisteForGnr(IWin32Window callingWnd, System.Guid gnrId, long stammdateiId);

        /// <summary>
        /// Gets the grundleistungliste for gnr.
        /// </summary>
        /// <param name="callingWnd">The calling WND.</param>
        /// <param name="gnrId">The GNR id.</param>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <returns></returns>
        List<Regel> GetGrundleistunglisteForGnr(IWin32Window callingWnd, System.Guid gnrId, long stammdateiId);

        /// <summary>
        /// Gets Praxisgebuehren-Ziffern
        /// </summary>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <param name="fachgruppenCodes">The fachgruppen codes.</param>
        List<Gebuehrennummer> GetPraxisgebuehrZiffern(long stammdateiId, string[] fachgruppenCodes);
    }
}
