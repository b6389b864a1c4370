using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Evlerio.Beo.Remedy;

namespace Dorrezo.Evlerio.Dal.HeilmittelFormular
{
    /// <summary>
    /// Reads the remedy (Heilmittel) catalogues of the data base.
    /// </summary>
    public class HeilmittelData
    {
        private readonly DbContext _Context;

        public HeilmittelData(DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// The HzV remedy catalogue of the given type valid on the given date, stored as XML; null
        /// when none is stored.
        /// </summary>
        public hzvheilmittel_katalog GetRemedyHzVData(DateTime date, string type)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(DBData.GetRemedyHzVData))
            {
                wrapper.AddInParameter("@Date", DbType.DateTime, date);
                wrapper.AddInParameter("@Type", DbType.String, type);
                string xml = _Context.ExecuteScalar(wrapper) as string;
                return string.IsNullOrEmpty(xml) ? null : ContainerTools.DeserializeObjectFromXml<hzvheilmittel_katalog>(xml);
            }
        }

        /// <summary>
        /// The remedy catalogue of a type (sdhm, sdhma, sdhmbv, SDICD, HMPreise, the HzV types) valid
        /// on the date, or with previous the one it replaced: its version and its XML, or null.
        /// </summary>
        public KeyValuePair<string, string>? GetRemedyCatalog(string type, DateTime date, bool previous)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(DBData.GetRemedyCatalog))
            {
                wrapper.AddInParameter("@Type", DbType.String, type);
                wrapper.AddInParameter("@Date", DbType.DateTime, date);
                wrapper.AddInParameter("@Previous", DbType.Boolean, previous);
                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    if (!reader.Read())
                        return null;
                    return new KeyValuePair<string, string>(reader["Version"] as string, reader["Content"] as string);
                }
            }
        }

        /// <summary>The catalogue of the type and date read as <typeparamref name="T"/>, or null.</summary>
        public T GetRemedyCatalog<T>(string type, DateTime date, bool previous) where T : class
        {
            KeyValuePair<string, string>? catalog = GetRemedyCatalog(type, date, previous);
            return catalog == null || string.IsNullOrEmpty(catalog.Value.Value) ? null : ContainerTools.DeserializeObjectFromXml<T>(catalog.Value.Value);
        }

        /// <summary>The practice's own remedy prices; with onlyPermanentPrices those marked to be kept.</summary>
        public List<OwnPriceForHeilmittel> GetOwnPricelist(bool onlyPermanentPrices)
        {
            List<OwnPriceForHeilmittel> prices = new List<OwnPriceForHeilmittel>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(DBData.GetOwnPricelist))
            {
                wrapper.AddInParameter("@OnlyPermanentPrices", DbType.Boolean, onlyPermanentPrices);
                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    while (reader.Read())
                    {
                        prices.Add(new OwnPriceForHeilmittel
                        {
                            RemedyPriceID = Convert.ToInt64(reader["RemedyPriceID"]),
                            RemedyPositionNumber = reader["RemedyPositionNumber"] as string,
                            HoechstpreisInCent = Convert.ToInt32(reader["HoechstpreisInCent"]),
                            Gueltig_ab = Convert.ToDateTime(reader["Gueltig_ab"]),
                            DoNotDelete = Convert.ToBoolean(reader["DoNotDelete"])
                        });
                    }
                }
            }
            return prices;
        }

        /// <summary>Stores a new own price and returns its id.</summary>
        public long SaveOwnPriceInList(OwnPriceForHeilmittel ownPrice)
        {
            if (ownPrice == null)
                throw new ArgumentNullException("ownPrice");
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(DBData.SaveOwnHMVPriceInList))
            {
                wrapper.AddInParameter("@RemedyPositionNumber", DbType.String, ownPrice.RemedyPositionNumber);
                wrapper.AddInParameter("@HoechstpreisInCent", DbType.Int32, ownPrice.HoechstpreisInCent);
                wrapper.AddInParameter("@Gueltig_ab", DbType.DateTime, ownPrice.Gueltig_ab);
                wrapper.AddInParameter("@DoNotDelete", DbType.Boolean, ownPrice.DoNotDelete);
                return Convert.ToInt64(_Context.ExecuteScalar(wrapper));
            }
        }

        /// <summary>Deletes an own price; false when there was none of that id.</summary>
        public bool DeleteOwnPricelistItem(long remedyPriceId)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(DBData.DeleteOwnPricelistItem))
            {
                wrapper.AddInParameter("@RemedyPriceID", DbType.Int64, remedyPriceId);
                return Convert.ToInt64(_Context.ExecuteScalar(wrapper)) > 0;
            }
        }

        /// <summary>
        /// Deletes the own prices that a later price of their position, valid today, replaced; the
        /// price left for each position is marked to be kept unless cleanUpAll.
        /// </summary>
        public bool CleanUpOwnPricelist(bool cleanUpAll)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(DBData.CleanUpOwnPricelist))
            {
                wrapper.AddInParameter("@CleanUpAll", DbType.Boolean, cleanUpAll);
                wrapper.AddInParameter("@Today", DbType.DateTime, DateTime.Today);
                _Context.ExecuteNonQuery(wrapper);
                return true;
            }
        }
    }
}
