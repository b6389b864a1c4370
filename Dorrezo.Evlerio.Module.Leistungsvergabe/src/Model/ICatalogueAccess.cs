using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Interface for the access of all Leistungsvergabe-Catalogues.
    /// </summary>
    internal interface ICatalogueAccess
    {
        /// <summary>
        /// Find and return the Id of the Stammdatei Table entry, that contains valid data
        /// for the passed date.
        /// </summary>
        /// <param name="date">Date for which a valid row should be returned.</param>
        /// <returns>Returns the Id of Stammdatei (&lt; 0 -&gt; error; e.g. no valid entry / record found)</returns>
        long GetStammdateiID(DateTime date);

        /// <summary>
        /// Find and return the Id of the Stammdatei Table entry, that contains valid data
        /// for the passed date or the next valid date if nothing is found (state of the EBM catalogue)
        /// for passed kv (kassenärztliche Vereinigung). KV list eg 31 = EBM update-angelehnte Bereiche innerhalb der KV Schleswig-Holstein;
        /// 32 = die EBM-Stammdatei der Ersatzkassen; 34 = die EBM-Stammdatei der KV Hamburg.
        /// </summary>
        /// <param name="date">Date for which a valid row should be returned or the next valid one.</param>
        /// <param name="kv">Key for the kassenärztliche Vereinigung.</param>
        /// <returns>Returns the Id of Stammdatei (&lt; 0 -&gt; error; e.g. no valid entry / record found)</returns>
        long GetStammdateiID(DateTime date, string kv);

        /// <summary>
        /// Load the whole catalogue (structure) for a given date.
        /// </summary>
        /// <param name="context">Context information</param>
        /// <returns></returns>
        List<Kapitel> LoadCatalogue(LeistungContext context);

        /// <summary>
        /// Loads the catalogue.
        /// </summary>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <returns></returns>
        List<Kapitel> LoadCatalogue(long stammdateiId);

        /// <summary>
        /// For the given Chapternumber (e.g. "1.3.3") returns all contained Gebuehrennummern from
        /// the Genebis Database
        /// If no result found, then a list returned that has zero entries (count == 0)
        /// </summary>
        /// <param name="chapterNumber">Kapitel or interGO-Gruppen-Schlüssel</param>
        /// <param name="context">Leistungscontext - define some parameters</param>
        /// <returns>Returns a list of Gebuehrennummern. If no results are available, the list has count == 0 </returns>
        EbmCatalogueResult GetGnrsByChapter(string chapterNumber, LeistungContext context);

        /// <summary>
        /// Gets the gnrs by chapter.
        /// </summary>
        /// <param name="chapterNumber">The chapter number.</param>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <param name="gebuehrenOrdnung">The gebuehrenordnung.</param>
        /// <returns></returns>
        EbmCatalogueResult GetGnrsByChapter(string chapterNumber, long stammdateiId, GebuehrenOrdnung gebuehrenOrdnung);

        /// <summary>
        /// EBM-Search-Functions to find "Gebuehrennummern" directly in the corresponding Genebis Tables
        /// </summary>
        /// <param name="context">LeistungContext</param>
        /// <param name="FachgruppenList">The fachgruppen list.</param>
        /// <param name="searchterm">(is the same for KCH / EBM) Searchterm models the use cases Ziffer, Text and Indication</param>
        /// <param name="fuzzy">(is the same for KCH / EBM) if false:
        /// use case Ziffer = "exact search": we will use a regular (C#) expression to do this. This expression will be built in the following manner:
        /// "(\A|&)" + entered searchterm + "(\Z|&)" (beginning of a line or the & before the entered search term and on the end of the line or a & after the search term)
        /// if true:
        /// use case Ziffer = "fuzzy search": we check if the search string OCCURS anywhere within the corresponding column</param>
        /// <returns>
        /// Returns a list of Gebuehrennummern. If no results are available, the list has count == 0
        /// </returns>
        List<SimpleZiffer> SearchGnrs(LeistungContext context, List<string> FachgruppenList,
                                                        string searchterm, bool fuzzy);

        /// <summary>
        /// Searches the gnrs.
        /// </summary>
        /// <param name="callingWnd">The calling WND.</param>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <param name="go">The go.</param>
        /// <param name="FachgruppenList">The fachgruppen list.</param>
        /// <param name="searchterm">The searchterm.</param>
        /// <param name="fuzzy">if set to <c>true</c> [fuzzy].</param>
        /// <returns></returns>
        List<SimpleZiffer> SearchGnrs(IWin32Window callingWnd, long stammdateiId, GebuehrenOrdnung go, List<string> FachgruppenList, string searchterm, bool fuzzy);

        /// <summary>
        /// EBM-Search-Functions to find "Gebuehrennummern" directly in the corresponding Genebis Tables
        /// </summary>
        /// <param name="context">LeistungContext</param>
        /// <param name="gnrList">List of GNRs</param>
        /// <returns>Returns a list of Gebuehrennummern. If no results are available, the list has count == 0 </returns>
        List<SimpleZiffer> GetGnrsByNumber(LeistungContext context, string[] gnrList);

        /// <summary>
        /// The method is for the communication between the server (database) and the client.
        /// </summary>
        /// <param name="context">The context is required for informations which catalog is currentely selected
        /// and for which date and for which kv (only relevant for the service, not used on the client side!)</param>
        /// <returns>Returns the assigned Leistungen for the Patient, CareNumber and valid kompendium.</returns>
        List<Leistung> GetLeistungenToCurrentSchein(LeistungContext context);

        /// <summary>
        /// Gets the list of Leistungen to the passed Schein.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        /// <returns></returns>
        List<Leistung> GetLeistungenToSchein(long scheinId);

        /// <summary>
        /// The method is for the communication between the server (database) and the client.
        /// </summary>
        /// <param name="context">The context is required for informations which catalog is currentely selected
        /// and for which date and for which kv (only relevant for the service, not used on the client side!)</param>
        /// <returns>Returns the assigned Leistungen for the Patient and valid kompendium.</returns>
        List<Leistung> GetAllLeistungenToPatient(LeistungContext context);

        /// <summary>
        /// The method is for the communication between the server (database) and the client.
        /// </summary>
        /// <param name="context">The context is required for informations which catalog is currentely selected
        /// and for which date and for which kv (only relevant for the service, not used on the client side!)</param>
        /// <returns>Returns the assigned Leistungen for the Patient and valid kompendium.</returns>
        List<TopLeistung> GetAllTopLeistungenToPatient(LeistungContext context);

        /// <summary>
        /// The method is for the communication between the server (database) and the client.
        /// </summary>
        /// <param name="resultCount"></param>
        /// <returns>Returns the most assigned Ziffern.</returns>
        List<TopLeistung> GetSurgeryMostAssignedZiffern(short resultCount);

        /// <summary>
        /// Checks if a Ziffer is contained in the current catalogue. Takes the normal and KCH catalogue into account, but not any Praxisgebuehren lists.
        /// </summary>
        /// <param name="callingWnd">Calling forms windows handle reference to the form.</param>
        /// <param name="ziffern">List of GNRs (zb "13609", "13614")</param>
        /// <param name="invalidZiffern">List of invalid code numbers</param>
        /// <returns>result if the assignment is possible or not (bool)</returns>
        bool CheckZiffernExistInCurrentCatalogue(IWin32Window callingWnd, List<string> ziffern, out List<string> invalidZiffern);

        /// <summary>
        /// Gets the simple ziffer by number.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="gnrList">The GNR list.</param>
        /// <returns></returns>
        List<SimpleZiffer> GetSimpleZifferByNumber(LeistungContext context, string[] gnrList);
        /// <summary>
        /// The method is for the communication between the server (database) and the client.
        /// </summary>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <param name="gebuehrenordnung">The gebuehrenordnung.</param>
        /// <returns>
        /// Returns the own Leistungsziffern for the Stammdatei.
        /// </returns>
        List<SimpleZiffer> GetEigeneLeistungsziffernByStammdatei(long stammdateiId, GebuehrenOrdnung gebuehrenordnung);
    }
}
