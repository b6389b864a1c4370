using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues;

namespace Dorrezo.Evlerio.ServerModule.Catalogues
{
    /// <summary>
    /// The practice's code catalogues (060's CatalogueServiceProxy; 049's allergy and vaccination
    /// views, 102's code resolver): the entries of a catalogue type. 103 holds no data layer for
    /// them, so the service reads its table itself (CatalogueEntry, procedure
    /// CAT_GetCatalogueValues).
    /// </summary>
    [WebService(Name = "CatalogueService", Namespace = "http://tempuri.org/")]
    [Policy("ServerPolicy")]
    public class CatalogueService : ICatalogueService
    {
        [WebMethod]
        public CatalogueEntryBase[] GetPossibleCatalogueValues(CatalogueCodeParams cCodeparams)
        {
            return ServiceCall.Run(db =>
            {
                List<CatalogueEntryBase> entries = new List<CatalogueEntryBase>();
                using (DBCommandWrapper command = db.GetStoredProcCommandWrapper("CAT_GetCatalogueValues"))
                {
                    command.AddInParameter("CatalogType", DbType.Int32, (int)cCodeparams.CatalogueType);
                    using (IDataReader reader = db.ExecuteReader(command))
                        while (reader.Read())
                            entries.Add(new CatalogueEntryBase
                            {
                                StammdateiID = reader.GetInt64(0),
                                Code = reader.GetString(1),
                                DisplayValue = reader.GetString(2),
                                CatalogType = (CatalogType)reader.GetInt32(3),
                                CatalogSystem = reader.IsDBNull(4) ? null : reader.GetString(4),
                            });
                }
                return entries.ToArray();
            });
        }
    }
}
