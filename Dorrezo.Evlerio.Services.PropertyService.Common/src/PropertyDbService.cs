using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.Services.PropertyService.Core
{
    /// <summary>
    /// The server side of the database property store (PropertyDbStore): the properties of a party
    /// by path and key, kept in the database through the stored procedures PS_SaveProperty,
    /// PS_GetPropertiesWithPath, PS_GetPropertiesWithKey, PS_GetPropertyTree and PS_DeleteProperty.
    /// The clients reach it through PropertyDbServiceProxy (051) as "PropertyDbService"; server
    /// code (008) creates it directly.
    /// </summary>
    [WebService(Namespace = "http://dorrezo.de/p4m", Name = "PropertyDbService")]
    [Policy("ServerPolicy")]
    public class PropertyDbService : IPropertyDbService
    {
        /// <summary>Saves each property, replacing the value stored under its party, path and key.</summary>
        public void SaveProperties(Property[] items)
        {
            Execute("PS_SaveProperty", items, true);
        }

        /// <summary>The properties stored directly under the path.</summary>
        public Property[] GetPropertiesWithPath(long partyId, string path)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper("PS_GetPropertiesWithPath"))
            {
                cmd.AddInParameter("partyId", DbType.Int64, partyId);
                cmd.AddInParameter("path", DbType.String, path);
                return Read(context, cmd);
            }
        }

        /// <summary>The property of the path and key (none or one).</summary>
        public Property[] GetPropertiesWithKey(long partyId, string path, string key)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper("PS_GetPropertiesWithKey"))
            {
                cmd.AddInParameter("partyId", DbType.Int64, partyId);
                cmd.AddInParameter("path", DbType.String, path);
                cmd.AddInParameter("key", DbType.String, key);
                return Read(context, cmd);
            }
        }

        /// <summary>The properties under the path and all paths below it.</summary>
        public Property[] GetPropertyTree(long partyId, string rootPath)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper("PS_GetPropertyTree"))
            {
                cmd.AddInParameter("partyId", DbType.Int64, partyId);
                cmd.AddInParameter("rootPath", DbType.String, rootPath);
                return Read(context, cmd);
            }
        }

        /// <summary>Deletes each property by its party, path and key.</summary>
        public void DeleteProperties(Property[] items)
        {
            Execute("PS_DeleteProperty", items, false);
        }

        // The cached data objects (008's ePA and TI connector caches) have no table or procedure in
        // the database yet.
        public CachedDataObject[] GetCachedDataObjects(CachedDataObjectRequest getCachedDataRequest)
        {
            throw new NotSupportedException("The database holds no cached data objects yet.");
        }

        public long SaveCachedDataObject(CachedDataObject item)
        {
            throw new NotSupportedException("The database holds no cached data objects yet.");
        }

        public bool DeleteCachedDataObject(CachedDataObject item)
        {
            throw new NotSupportedException("The database holds no cached data objects yet.");
        }

        public void Dispose()
        {
        }

        /// <summary>Runs the procedure once a property, all in one transaction.</summary>
        private static void Execute(string procedure, Property[] items, bool withValue)
        {
            // An empty array comes over the wire as none.
            if (items == null)
                return;
            using (DbContext context = new DbContext())
            {
                context.BeginTransaction();
                try
                {
                    foreach (Property item in items)
                    {
                        using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper(procedure))
                        {
                            cmd.AddInParameter("partyId", DbType.Int64, item.PartyId);
                            cmd.AddInParameter("path", DbType.String, item.Path);
                            cmd.AddInParameter("key", DbType.String, item.Key);
                            if (withValue)
                                cmd.AddInParameter("value", DbType.String, item.Value);
                            context.ExecuteNonQuery(cmd);
                        }
                    }
                    context.Commit();
                }
                catch
                {
                    context.Rollback();
                    throw;
                }
            }
        }

        private static Property[] Read(DbContext context, DBCommandWrapper cmd)
        {
            List<Property> properties = new List<Property>();
            using (IDataReader reader = context.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    Property property = new Property();
                    property.PartyId = Convert.ToInt64(reader["PartyId"]);
                    property.Path = (string)reader["Path"];
                    property.Key = (string)reader["Key"];
                    property.Value = reader["Value"] == DBNull.Value ? null : (string)reader["Value"];
                    properties.Add(property);
                }
            }
            return properties.ToArray();
        }
    }
}
