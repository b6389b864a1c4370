/*
 * Declares the remedy data service: catalogue and form lookups taken by DateTime, the official
 * price list, an own price list with load, save, delete and cleanup calls, and three option flags.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IHeilmittelService : IService, Dorrezo.Common.Services.ICommonService
    {
        string         GetRemedyVersion(string dataType, DateTime date);
        Beo.Remedy.sdhm_stammdaten GetRemedyBaseData(DateTime date);
        /// <summary>
        /// Unlike GetRemedyBaseData, this returns a type from the RemedyPrevious namespace, while
        /// both formular getters share one type.
        /// </summary>
        Beo.RemedyPrevious.sdhm_stammdaten GetRemedyBaseDataPrevious(DateTime date);
        Beo.RemedyData.sdhma_stammdaten    GetRemedyFormularData(DateTime date);
        Beo.RemedyData.sdhma_stammdaten    GetRemedyFormularDataPrevious(DateTime date);
        Beo.Remedy.hzvheilmittel_katalog GetRemedyHzVData(DateTime date, String type);
        global::sdhmbv_stammdaten GetRemedyBlankoData(DateTime date);
        HMPreise       GetRemedyPricelist(DateTime date);
        List<OwnPriceForHeilmittel> GetOwnPricelist(bool OnlyPermanentPrices);
        bool           DeleteOwnPricelistItem(long RemedyPriceId);
        bool           CleanUpOwnPricelist(bool CleanUpAll);
        long           SaveOwnPriceInList(OwnPriceForHeilmittel ownPrice);
        /// <summary>
        /// The result is keyed by official price entry, so each entry maps to at most one own
        /// price.
        /// </summary>
        Dictionary<HMPreiseHMP, OwnPriceForHeilmittel> MergePriceLists(HMPreise officialPreisliste, List<OwnPriceForHeilmittel> ownPreisliste);
        bool GetOptionHouseCall();
        bool GetOptionTherapyReport();
        bool GetOptionGroupTherapy();
    }
}
