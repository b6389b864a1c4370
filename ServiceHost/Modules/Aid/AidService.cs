using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;

namespace Dorrezo.Evlerio.ServerModule.Aid
{
    /// <summary>
    /// The aid catalogue service (060's AidServiceProxy, served as "AidService"): the aids
    /// directory (groups, locations, subgroups, product types, products; tables Aid*, the
    /// practice's master data) as the tree a filter selects. Each filter section narrows its level
    /// to the items' ids or to the names matching the items' values (SQL LIKE patterns, as the
    /// client sends them); the tree holds product types and products only where their section is
    /// requested. Failures reach the client as SOAP faults.
    /// </summary>
    [WebService(Name = "AidService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class AidService : IAidService
    {
        /// <summary>The contract names no web method, so the service marks its one.</summary>
        [WebMethod]
        public GetAidsByFilterResponse GetAidsByFilter(GetAidsByFilterRequest request)
        {
            try
            {
                if (request == null || request.Filter == null)
                    throw new ArgumentNullException("request");
                AidFilter filter = request.Filter;
                using (DbContext db = new DbContext())
                using (DBCommandWrapper command = db.GetStoredProcCommandWrapper("AID_GetAidsByFilter"))
                {
                    AddSection(command, "Group", filter.Groups);
                    AddSection(command, "Location", filter.Locations);
                    AddSection(command, "SubGroup", filter.SubGroups);
                    AddSection(command, "Type", filter.Types);
                    AddSection(command, "Product", filter.Products);
                    command.AddInParameter("@ManufacturerText", DbType.String, Text(filter.Manufacturers));
                    using (IDataReader reader = db.ExecuteReader(command))
                    {
                        return new GetAidsByFilterResponse(ReadTree(reader, Requested(filter.Types), Requested(filter.Types) && Requested(filter.Products)));
                    }
                }
            }
            catch (Exception exc)
            {
                throw new SoapException(exc.Message, SoapException.ClientFaultCode);
            }
        }

        private static bool Requested(AidFilterSection section)
        {
            return section != null && section.Requested;
        }

        private static IEnumerable<AidFilterItem> Items(AidFilterSection section)
        {
            return section == null || section.Items == null ? Enumerable.Empty<AidFilterItem>() : section.Items.Where(i => i != null);
        }

        /// <summary>The name pattern of a section: its first item's value, or null.</summary>
        private static string Text(AidFilterSection section)
        {
            return Items(section).Select(i => i.Value).FirstOrDefault(v => !string.IsNullOrEmpty(v));
        }

        /// <summary>A section's ids (comma separated, null for none) and its name pattern.</summary>
        private static void AddSection(DBCommandWrapper command, string level, AidFilterSection section)
        {
            string ids = string.Join(",", Items(section).Where(i => i.Id != null).Select(i => i.Id.Value.ToString()));
            command.AddInParameter("@" + level + "Ids", DbType.String, ids.Length == 0 ? null : ids);
            command.AddInParameter("@" + level + "Text", DbType.String, Text(section));
        }

        /// <summary>An id column (CHAR(36), which MySqlConnector may read as a Guid already).</summary>
        private static Guid Id(object value)
        {
            return new Guid(Convert.ToString(value));
        }

        /// <summary>Builds the group tree from the joined rows, each node once by its id.</summary>
        private static List<AidGroup> ReadTree(IDataReader reader, bool withTypes, bool withProducts)
        {
            List<AidGroup> groups = new List<AidGroup>();
            Dictionary<Guid, AidSubGroup> subGroups = new Dictionary<Guid, AidSubGroup>();
            Dictionary<Guid, AidProductType> types = new Dictionary<Guid, AidProductType>();
            while (reader.Read())
            {
                Guid groupId = Id(reader["GroupId"]);
                AidGroup group = groups.Find(g => g.Id == groupId);
                if (group == null)
                {
                    group = new AidGroup { Id = groupId, Number = Convert.ToInt32(reader["GroupNumber"]), Name = (string)reader["GroupName"] };
                    groups.Add(group);
                }

                Guid subGroupId = Id(reader["SubGroupId"]);
                AidSubGroup subGroup;
                if (!subGroups.TryGetValue(subGroupId, out subGroup))
                {
                    subGroup = new AidSubGroup { Id = subGroupId, GroupId = groupId, Number = Convert.ToInt32(reader["SubGroupNumber"]), Name = (string)reader["SubGroupName"] };
                    if (reader["LocationId"] != DBNull.Value)
                    {
                        subGroup.Location = new AidLocation(Id(reader["LocationId"])) { Number = Convert.ToInt32(reader["LocationNumber"]), Name = (string)reader["LocationName"] };
                        subGroup.Location.AddSubGroupId(subGroupId);
                    }
                    subGroups.Add(subGroupId, subGroup);
                    group.AddSubGroup(subGroup);
                }

                if (!withTypes || reader["TypeId"] == DBNull.Value)
                    continue;
                Guid typeId = Id(reader["TypeId"]);
                AidProductType type;
                if (!types.TryGetValue(typeId, out type))
                {
                    type = new AidProductType { Id = typeId, SubGroupId = subGroupId, Number = Convert.ToInt32(reader["TypeNumber"]), Name = (string)reader["TypeName"] };
                    types.Add(typeId, type);
                    subGroup.AddType(type);
                }

                if (!withProducts || reader["ProductId"] == DBNull.Value)
                    continue;
                type.AddProduct(new AidProduct
                {
                    Id = Id(reader["ProductId"]),
                    TypeId = typeId,
                    Number = Convert.ToInt32(reader["ProductNumber"]),
                    ConsecutiveNumber = Convert.ToInt32(reader["ConsecutiveNumber"]),
                    Name = (string)reader["ProductName"],
                    Manufacturer = reader["Manufacturer"] as string
                });
            }
            return groups;
        }

        public void Dispose()
        {
        }
    }
}
