using System;
using System.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Common;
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
    }
}
