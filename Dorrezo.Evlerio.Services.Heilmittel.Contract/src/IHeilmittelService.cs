namespace Dorrezo.Evlerio.Services.Heilmittel.Contract
{
    using System;
    using System.Collections.Generic;
    using System.Web.Services;
    using System.Xml.Serialization;
    using BeoHM = Dorrezo.Evlerio.Beo.Remedy;
    using Dorrezo.Evlerio.Beo.Heilmittel;
    using BeoData = Dorrezo.Evlerio.Beo.RemedyData;
    using BeoPrev = Dorrezo.Evlerio.Beo.RemedyPrevious;

    /// <summary>
    /// Defines the Heilmittel service operations.
    /// </summary>
    [WebServiceBinding(Name = "HeilmittelServiceBinding", Namespace = "http://vendor.example/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public interface IHeilmittelService : IDisposable
    {
        #region Web service methods

        /// <summary>
        /// Returns the version numbers of the several remedy data tables.
        /// </summary>
        /// <param name="dataType">Defines the table</param>
        /// <param name="date">Defines the effective date of the remedy version</param>
        /// <returns>string value with versions numbers</returns>
        [WebMethod]
        string GetRemedyVersion(string dataType, DateTime date);
        /// <summary>
        /// Returns the remedy base data(Heilmittel-Grunddaten). 
        /// </summary>
        /// <param name="date">Defines the effective date of the remedy data object</param>
        /// <returns>The actual remedyformular data. Should be null if there are no data available.</returns>
        [WebMethod]
        BeoHM.sdhm_stammdaten GetRemedyBaseData(DateTime date);
        /// <summary>
        /// Returns the remedy base data(Heilmittel-Grunddaten). 
        /// </summary>
        /// <param name="date">Defines the effective date of the remedy data object</param>
        /// <returns>The actual remedyformular data. Should be null if there are no data available.</returns>
        [WebMethod]
        BeoPrev.sdhm_stammdaten GetRemedyBaseDataPrevious(DateTime date);
        /// <summary>
        /// Returns the remedylist(Heilmittelkatalog).
        /// </summary>
        /// <param name="date">Defines the effective date of the remedy data object</param>
        /// <returns>The actual remedylist(Heilmittelkatalog). Should be null if there are no data available.</returns>
        [WebMethod]
        BeoData.sdhma_stammdaten GetRemedyFormularData(DateTime date);

        /// <summary>
        /// Returns the remedylist(Heilmittelkatalog).
        /// </summary>
        /// <param name="date">Defines the effective date of the remedy data object</param>
        /// <returns>The actual remedylist(Heilmittelkatalog). Should be null if there are no data available.</returns>
        [WebMethod]
        BeoData.sdhma_stammdaten GetRemedyFormularDataPrevious(DateTime date);

        /// <summary>
        /// Returns remedy catalog for home care /care.
        /// </summary>
        /// <param name="date">Defines the effective date of the remedy data object</param>
        /// <param name="type">Defines type of the catalogue:comp,basis or care</param>
        /// <returns>The actual remedylist for home care/ care(Heilmittelkatalog). Should be null if there are no data available.</returns>
        [WebMethod]
        BeoHM.hzvheilmittel_katalog GetRemedyHzVData(DateTime date, string type);
        /// <summary>
        /// Returns the remedy blanko data
        /// </summary>
        /// <param name="date">Defines the effective date of the remedy data object</param>
        /// <returns>The actual remedyblanko data. Should be null if there are no data available.</returns>
        [WebMethod]
        sdhmbv_stammdaten GetRemedyBlankoData(DateTime date);
        /// <summary>
        /// Gets the remedy pricelist for a specific date.
        /// </summary>
        /// <param name="date">The date in question.</param>
        /// <returns>The pricelist of that date</returns>
        [WebMethod]
        HMPreise GetRemedyPricelist(DateTime date);

        /// <summary>
        /// Gets the specific prices of the costumer for the remedies.
        /// </summary>
        /// <param name="OnlyPermanentPrices">Only Prices with no End date are loaded.</param>
        /// <returns>The list of the own prices, that were set by the costumer.</returns>
        [WebMethod]
        List<OwnPriceForHeilmittel> GetOwnPricelist(bool OnlyPermanentPrices);

        /// <summary>
        /// Deletes the given own price from the database.
        /// </summary>
        /// <param name="RemedyPriceId">The RemedyPriceId of the item to be deleted</param>
        /// <returns>True if the cleanup was successfull</returns>
        [WebMethod]
        bool DeleteOwnPricelistItem(long RemedyPriceId);

        /// <summary>
        /// Cleans up the ownpricelist from old entries that are not longer valid 
        /// </summary>
        /// <param name="CleanUpAll">If true, then the whole ownpricelist will be deleted</param>
        /// <returns>True if the cleanup was successfull</returns>
        [WebMethod]
        bool CleanUpOwnPricelist(bool CleanUpAll);
        /// <summary>
        /// Method for save the own price into the list
        /// </summary>
        /// <param name="ownPrice">ownprice object</param>
        ///<returns> identiaction for generate event</returns>
        [WebMethod]
        long SaveOwnPriceInList(OwnPriceForHeilmittel ownPrice);
        #endregion
    }
}
