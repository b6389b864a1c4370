using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Evlerio.Dal.HeilmittelFormular;
using Dorrezo.Evlerio.Services.Heilmittel.Contract;
using BeoData = Dorrezo.Evlerio.Beo.RemedyData;
using BeoHM = Dorrezo.Evlerio.Beo.Remedy;
using BeoPrev = Dorrezo.Evlerio.Beo.RemedyPrevious;

namespace Dorrezo.Evlerio.ServerModule.Heilmittel
{
    /// <summary>
    /// The remedy service (052's HeilmittelServiceProxy, served as "Heilmittel"): the remedy
    /// catalogues valid on a date (SDHM, SDHMA, blank prescription data, the price list, the HzV
    /// catalogues; each a stored XML document by type and valid-from date) and the practice's own
    /// price list, over 103's HeilmittelData. Failures reach the client as SOAP faults.
    /// </summary>
    [WebService(Name = "Heilmittel", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class HeilmittelService : IHeilmittelService
    {
        /// <summary>The version of the catalogue of the type (sdhm, sdhma, SDICD ...) valid on the date, or null.</summary>
        public string GetRemedyVersion(string dataType, DateTime date)
        {
            return Call(data =>
            {
                KeyValuePair<string, string>? catalog = data.GetRemedyCatalog(dataType, date, false);
                return catalog == null ? null : catalog.Value.Key;
            });
        }

        public BeoHM.sdhm_stammdaten GetRemedyBaseData(DateTime date)
        {
            return Call(data => data.GetRemedyCatalog<BeoHM.sdhm_stammdaten>("sdhm", date, false));
        }

        public BeoPrev.sdhm_stammdaten GetRemedyBaseDataPrevious(DateTime date)
        {
            return Call(data => data.GetRemedyCatalog<BeoPrev.sdhm_stammdaten>("sdhm", date, true));
        }

        public BeoData.sdhma_stammdaten GetRemedyFormularData(DateTime date)
        {
            return Call(data => data.GetRemedyCatalog<BeoData.sdhma_stammdaten>("sdhma", date, false));
        }

        public BeoData.sdhma_stammdaten GetRemedyFormularDataPrevious(DateTime date)
        {
            return Call(data => data.GetRemedyCatalog<BeoData.sdhma_stammdaten>("sdhma", date, true));
        }

        public BeoHM.hzvheilmittel_katalog GetRemedyHzVData(DateTime date, string type)
        {
            return Call(data => data.GetRemedyHzVData(date, type));
        }

        public sdhmbv_stammdaten GetRemedyBlankoData(DateTime date)
        {
            return Call(data => data.GetRemedyCatalog<sdhmbv_stammdaten>("sdhmbv", date, false));
        }

        public HMPreise GetRemedyPricelist(DateTime date)
        {
            return Call(data => data.GetRemedyCatalog<HMPreise>("HMPreise", date, false));
        }

        public List<OwnPriceForHeilmittel> GetOwnPricelist(bool OnlyPermanentPrices)
        {
            return Call(data => data.GetOwnPricelist(OnlyPermanentPrices));
        }

        public bool DeleteOwnPricelistItem(long RemedyPriceId)
        {
            return Call(data => data.DeleteOwnPricelistItem(RemedyPriceId));
        }

        public bool CleanUpOwnPricelist(bool CleanUpAll)
        {
            return Call(data => data.CleanUpOwnPricelist(CleanUpAll));
        }

        public long SaveOwnPriceInList(OwnPriceForHeilmittel ownPrice)
        {
            return Call(data => data.SaveOwnPriceInList(ownPrice));
        }

        private static T Call<T>(Func<HeilmittelData, T> call)
        {
            try
            {
                using (DbContext db = new DbContext())
                {
                    return call(new HeilmittelData(db));
                }
            }
            catch (Exception exc)
            {
                throw new SoapException(exc.Message, SoapException.ClientFaultCode);
            }
        }

        public void Dispose()
        {
        }
    }
}
