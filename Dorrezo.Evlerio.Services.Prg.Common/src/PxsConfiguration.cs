using System;
using System.Collections.Generic;
using System.Globalization;

using Dorrezo.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Services.Prg.Common
{
	/// <summary>
	/// Provides the Pxs configuration.
	/// </summary>
	public static class PxsConfiguration
	{
		/// <summary>
		/// The PropertyStore is normally not used to store user info, but we still need
		/// a partyId to associate the data with.
		/// </summary>
		private const long _PartyIdSystem = 0;

		/// <summary>
		/// The well known property store used by all evlerio applications
		/// </summary>
		private const WellKnownPropertyStore _StoreId = WellKnownPropertyStore.EvlerioProperties;

		/// <summary>
		/// The prefix for the pxs servers.
		/// </summary>
		private const string _PathPxsServer = "Communication/Pxs/Server";

		/// <summary>
		/// The prefix for the cost centers.
		/// </summary>
		private const string _PathPxsCostCenter = "Communication/Pxs/CostCenter";

		/// <summary>
		/// The prefix for the care providers.
		/// </summary>
		private const string _PathPxsCareProvider = "Communication/Pxs/CareProvider";

		/// <summary>
		/// Returns all Pxs servers in the database.
		/// </summary>
		/// <returns></returns>
		public static PxsServerInfo[] GetAllServers()
		{
			IPropertyContainer container = GetServerRootPropertyContainer();

			List<PxsServerInfo> retVal = new List<PxsServerInfo>();
			foreach (Guid guid in ReadGuids(container))
			{
				PxsServerInfo info = ReadServerInfo(container, guid);
				if (info != null)
				{
					retVal.Add(info);
				}
			}
			return retVal.ToArray();
		}

		/// <summary>
		/// Saves the server to the data store.
		/// </summary>
		/// <param name="info"></param>
		public static void SetServer(PxsServerInfo info)
		{
			Guard.ArgumentNotNull(info, "info");

			// Create a Guid if we do not have one
			if (info.Guid == Guid.Empty)
			{
				// The new Guid is written back into the caller's object, so after saving the
				// caller holds the stored key.
				info.Guid = Guid.NewGuid();
			}

			// write data
			IPropertyContainer container = GetServerPropertyContainer(info.Guid);
			WriteServerInfo(container, info);

			// save data
			Service.SaveProperties(container);
		}

		/// <summary>
		/// Deletes the server from the data store.
		/// </summary>
		/// <param name="guid"></param>
		public static void DeleteServer(Guid guid)
		{
			// Guid is a value type, so this check never fails; Guid.Empty passes through.
			Guard.ArgumentNotNull(guid, "guid");

			// Delete data
			IPropertyContainer container = GetServerPropertyContainer(guid);
			// Deletion is soft: only IsDeleted is set and saved, and readers skip the entry while
			// its other properties stay stored.
			WriteDeletedFlag(container, true);

			// save data
			Service.SaveProperties(container);
		}

		/// <summary>
		/// Gets the best matching Pxs server based on cost center and care provider config.
		/// </summary>
		/// <param name="costCenterId"></param>
		/// <param name="careCareproviderId"></param>
		/// <returns></returns>
		public static PxsServerInfo GetPxsServerInfo(long costCenterId, long careCareproviderId)
		{
			// A deleted cost center or care provider yields null just as no match does; other
			// failures, such as an unparsable Guid, are passed on to the caller.
			try
			{
				PxsServerInfo[] servers = GetAllServers();

				// GetCostCenterInfo returns null for a deleted entry, which means no match.
				PxsCostCenterInfo costCenter = GetCostCenterInfo(costCenterId);
				PxsCareProviderInfo careProvider = GetCareProviderInfo(careCareproviderId);
				if (costCenter == null || careProvider == null)
				{
					return null;
				}
				List<Guid> costcenterGuids = costCenter.AvailableServers;
				List<Guid> careProviderGuids = careProvider.AvailableServers;

				// Care provider order decides the result: the first server in that list which the
				// cost center also allows and which is enabled wins.
				foreach (Guid casrcen in careProviderGuids)
				{
					foreach (Guid cocen in costcenterGuids)
					{
						if (casrcen.Equals(cocen))
						{
							foreach (PxsServerInfo server in servers)
							{
								// A Guid allowed by both sides but deleted or disabled is skipped,
								// and the search moves on to the next shared Guid.
								if (server.Enabled && casrcen.Equals(server.Guid))
								{
									return server;
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			return null;
		}

		/// <summary>
		/// Returns all CostCenters in the database.
		/// </summary>
		/// <returns></returns>
		public static PxsCostCenterInfo[] GetAllCostCenters()
		{
			IPropertyContainer container = GetCostCenterRootPropertyContainer();

			List<PxsCostCenterInfo> retVal = new List<PxsCostCenterInfo>();
			foreach (long partyId in ReadLongs(container))
			{
				PxsCostCenterInfo info = ReadCostCenterInfo(container, partyId);
				if (info != null)
				{
					retVal.Add(info);
				}
			}
			return retVal.ToArray();
		}

		/// <summary>
		/// Gets the costcenter info for the specified cost center.
		/// </summary>
		/// <param name="partyId"></param>
		public static PxsCostCenterInfo GetCostCenterInfo(long partyId)
		{
			// A long can never be null, so this check never rejects a value.
			Guard.ArgumentNotNull(partyId, "partyId");

			return ReadCostCenterInfo(GetCostCenterPropertyContainer(partyId));
		}

		/// <summary>
		/// Sets the costcenter info for the specified costcenter.
		/// </summary>
		/// <param name="info"></param>
		public static void SetCostCenterInfo(PxsCostCenterInfo info)
		{
			Guard.ArgumentNotNull(info, "info");

			// write data
			IPropertyContainer container = GetCostCenterPropertyContainer(info.CostCenterPartyId);
			WriteCostCenterInfo(container, info);

			// save data
			Service.SaveProperties(container);
		}

		/// <summary>
		/// Deletes the cost center info associated with the specified costcenter.
		/// </summary>
		/// <param name="partyId"></param>
		public static void DeleteCostCenterInfo(long partyId)
		{
			Guard.ArgumentNotNull(partyId, "partyId");

			// Delete data
			IPropertyContainer container = GetCostCenterPropertyContainer(partyId);
			WriteDeletedFlag(container, true);

			// save data
			Service.SaveProperties(container);
		}

		/// <summary>
		/// Returns all CareProviders in the database.
		/// </summary>
		/// <returns></returns>
		public static PxsCareProviderInfo[] GetAllCareProviders()
		{
			IPropertyContainer container = GetCareProviderRootPropertyContainer();

			List<PxsCareProviderInfo> retVal = new List<PxsCareProviderInfo>();
			foreach (long partyId in ReadLongs(container))
			{
				PxsCareProviderInfo info = ReadCareProviderInfo(container, partyId);
				if (info != null)
				{
					retVal.Add(info);
				}
			}
			return retVal.ToArray();
		}

		/// <summary>
		/// Gets the careProvider info for the specified careProvider.
		/// </summary>
		/// <param name="partyId"></param>
		public static PxsCareProviderInfo GetCareProviderInfo(long partyId)
		{
			Guard.ArgumentNotNull(partyId, "partyId");

			return ReadCareProviderInfo(GetCareProviderPropertyContainer(partyId));
		}

		/// <summary>
		/// Sets the careProvider info for the specified careProvider.
		/// </summary>
		/// <param name="info"></param>
		public static void SetCareProviderInfo(PxsCareProviderInfo info)
		{
			Guard.ArgumentNotNull(info, "info");

			// write data
			IPropertyContainer container = GetCareProviderPropertyContainer(info.CareProviderPartyId);
			WriteCareProviderInfo(container, info);

			// save data
			Service.SaveProperties(container);
		}

		/// <summary>
		/// Deletes the careProvider info associated with the specified careProvider.
		/// </summary>
		/// <param name="partyId"></param>
		public static void DeleteCareProviderInfo(long partyId)
		{
			Guard.ArgumentNotNull(partyId, "partyId");

			// Delete data
			IPropertyContainer container = GetCareProviderPropertyContainer(partyId);
			WriteDeletedFlag(container, true);

			// save data
			Service.SaveProperties(container);
		}

		/// <summary>
		/// PropertyService
		/// </summary>
		private static IPropertyService Service
		{
			get
			{
				return PropertyServiceProvider.PropertyService;
			}
		}

		/// <summary>
		/// Gets the property path to use for the specfied property.
		/// </summary>
		/// <param name="guid"></param>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		private static string GetPropertyPath(Guid guid, string propertyName)
		{
			// Produces "<delimiter><guid><delimiter><name>", the key of a child property as seen
			// from the root container.
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}{2}", UncPathHelper.PathDelimiter, guid, propertyName);
		}

		/// <summary>
		/// Gets the property path to use for the specfied property.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		private static string GetPropertyPath(long id, string propertyName)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}{2}", UncPathHelper.PathDelimiter, id, propertyName);
		}

		/// <summary>
		/// Gets the root property container for all the servers.
		/// This container is not supposed to be saved.
		/// </summary>
		/// <returns></returns>
		private static IPropertyContainer GetServerRootPropertyContainer()
		{
			// The root container is read with the flag set to true and only for listing; saves go
			// through the per-entity containers.
			return Service.GetPropertyContainer(_PartyIdSystem, UncPathHelper.BuildUncPath(_StoreId, _PathPxsServer), true);
		}

		/// <summary>
		/// Gets the property container for the specfied server.
		/// This container is supposed to be saved by the caller.
		/// </summary>
		/// <param name="serverGuid"></param>
		/// <returns></returns>
		private static IPropertyContainer GetServerPropertyContainer(Guid serverGuid)
		{
			return Service.GetPropertyContainer(_PartyIdSystem, UncPathHelper.BuildUncPath(_StoreId, _PathPxsServer, serverGuid.ToString()), false);
		}

		/// <summary>
		/// Gets the path for a Pxs server property
		/// </summary>
		/// <param name="guid"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		private static string GetServerPropertyPath(Guid guid, string name)
		{
			// The argument order differs from GetPropertyPath, producing "/<guid>/<name>" from
			// index 1 delimiters around index 0.
			return string.Format(CultureInfo.InvariantCulture, "{1}{0}{1}{2}", guid, UncPathHelper.PathDelimiter, name);
		}

		/// <summary>
		/// Gets the root property container for all the cost centers.
		/// This container is not supposed to be saved.
		/// </summary>
		/// <returns></returns>
		private static IPropertyContainer GetCostCenterRootPropertyContainer()
		{
			return Service.GetPropertyContainer(_PartyIdSystem, UncPathHelper.BuildUncPath(_StoreId, _PathPxsCostCenter), true);
		}

		/// <summary>
		/// Gets the property container for the specfied costcenter's
		/// cost center specific setttings.
		/// This container is supposed to be saved by the caller.
		/// </summary>
		/// <param name="partyId"></param>
		/// <returns></returns>
		private static IPropertyContainer GetCostCenterPropertyContainer(long partyId)
		{
			return Service.GetPropertyContainer(_PartyIdSystem, UncPathHelper.BuildUncPath(_StoreId, _PathPxsCostCenter, partyId.ToString()), false);
		}

		/// <summary>
		/// Gets the root property container for all the care providers.
		/// This container is not supposed to be saved.
		/// </summary>
		/// <returns></returns>
		private static IPropertyContainer GetCareProviderRootPropertyContainer()
		{
			return Service.GetPropertyContainer(_PartyIdSystem, UncPathHelper.BuildUncPath(_StoreId, _PathPxsCareProvider), true);
		}

		/// <summary>
		/// Gets the property container for the specfied careProvider's
		/// care provider specific setttings.
		/// This container is supposed to be saved by the caller.
		/// </summary>
		/// <param name="partyId"></param>
		/// <returns></returns>
		private static IPropertyContainer GetCareProviderPropertyContainer(long partyId)
		{
			return Service.GetPropertyContainer(_PartyIdSystem, UncPathHelper.BuildUncPath(_StoreId, _PathPxsCareProvider, partyId.ToString()), false);
		}

		/// <summary>
		/// Returns a list of longs based on a PropertyContainer.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static IList<long> ReadLongs(IPropertyContainer data)
		{
			List<string> strings = new List<string>();
			foreach (string path in data.Keys)
			{
				// Keys under the root container look like "<id>/<property>", so the first segment
				// is the entity id; ids are collected once each even though every entity has
				// several keys.
				string longIdText = path.Split(new char[] { UncPathHelper.PathDelimiter }, StringSplitOptions.RemoveEmptyEntries)[0];
				if (!strings.Contains(longIdText))
				{
					strings.Add(longIdText);
				}
			}
			List<long> retVal = new List<long>();
			foreach (string longIdText in strings)
			{
				// long.Parse throws on a first segment that is not numeric, which fails the whole
				// listing.
				retVal.Add(long.Parse(longIdText));
			}
			return retVal;
		}

		/// <summary>
		/// Returns a list of Guids based on a PropertyContainer.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static IList<Guid> ReadGuids(IPropertyContainer data)
		{
			List<string> strings = new List<string>();
			foreach (string path in data.Keys)
			{
				string guidText = path.Split(new char[] { UncPathHelper.PathDelimiter }, StringSplitOptions.RemoveEmptyEntries)[0];
				if (!strings.Contains(guidText))
				{
					strings.Add(guidText);
				}
			}
			List<Guid> retVal = new List<Guid>();
			foreach (string guidText in strings)
			{
				// new Guid throws on a malformed first segment, failing the whole server listing.
				retVal.Add(new Guid(guidText));
			}
			return retVal;
		}

		/// <summary>
		/// Returns the list of Guids contained in a semicolon separated string.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static List<Guid> GuidsFromString(string value)
		{
			List<Guid> retVal = new List<Guid>();
			if (!string.IsNullOrEmpty(value))
			{
				// Empty entries are dropped, so the trailing semicolon written by GuidsToString
				// does not produce an empty Guid; any other bad entry throws.
				foreach (string guid in value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					retVal.Add(new Guid(guid));
				}
			}
			return retVal;
		}

		/// <summary>
		/// Gets the Guids as a semicolon seperated string.
		/// </summary>
		/// <param name="guids"></param>
		/// <returns></returns>
		private static string GuidsToString(Guid[] guids)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			foreach (Guid guid in guids)
			{
				// Each Guid is followed by a semicolon, e.g. two Guids give "a;b;"; an empty array
				// gives an empty string.
				sb.AppendFormat("{0};", guid);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Writes a delete flag to the property container.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="value"></param>
		private static void WriteDeletedFlag(IPropertyContainer data, bool value)
		{
			data.SetBoolean("IsDeleted", value);
		}

		/// <summary>
		/// Reads a delete flag from the property container
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static bool ReadDeletedFlag(IPropertyContainer data)
		{
			return data.GetBoolean("IsDeleted", false);
		}

		/// <summary>
		/// Reads a delete flag with property id from the property container
		/// </summary>
		/// <param name="data"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		private static bool ReadDeletedFlagById(IPropertyContainer data, Guid id)
		{
			return data.GetBoolean(GetPropertyPath(id, "IsDeleted"), false);
		}

		/// <summary>
		/// Reads a delete flag with property id from the property container
		/// </summary>
		/// <param name="data"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		private static bool ReadDeletedFlagById(IPropertyContainer data, long id)
		{
			return data.GetBoolean(GetPropertyPath(id, "IsDeleted"), false);
		}

		/// <summary>
		/// Converts a property container into a PxsServerInfo.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="guid"></param>
		/// <returns></returns>
		private static PxsServerInfo ReadServerInfo(IPropertyContainer data, Guid guid)
		{
			if (ReadDeletedFlagById(data, guid))
			{
				return null;
			}

			return new PxsServerInfo
			{
				Guid = guid,
				Name = data[GetPropertyPath(guid, "Name")],
				Host = data[GetPropertyPath(guid, "Host")],
				UseHttps = data.GetBoolean(GetPropertyPath(guid, "UseHttp"), false),
				Version = data[GetPropertyPath(guid, "Version")],
				Enabled = data.GetBoolean(GetPropertyPath(guid, "Enabled"), false),
				SystemUsername = data[GetPropertyPath(guid, "SystemUsername")],
				SystemAuthentication = data[GetPropertyPath(guid, "SystemAuthentication")],
				UseCertificate = data.GetBoolean(GetPropertyPath(guid, "UseCertificate"), false)
			};
		}

		/// <summary>
		/// Stores the server setting to the property container.
		/// </summary>
		/// <param name="container"></param>
		/// <param name="info"></param>
		private static void WriteServerInfo(IPropertyContainer container, PxsServerInfo info)
		{
			container["Guid"] = info.Guid.ToString();
			container["Name"] = info.Name;
			container["Host"] = info.Host;
			// The stored key is "UseHttp" while the field is UseHttps; the reader uses the same
			// key, so both sides must change together.
			container.SetBoolean("UseHttp", info.UseHttps);
			container["Version"] = info.Version;
			container.SetBoolean("Enabled", info.Enabled);
			container["SystemUsername"] = info.SystemUsername;
			container["SystemAuthentication"] = info.SystemAuthentication;
			container.SetBoolean("UseCertificate", info.UseCertificate);

			// Saving always clears the deleted flag, so saving a deleted server again restores it.
			WriteDeletedFlag(container, false);
		}

		/// <summary>
		/// Converts a property container into a PxsCostCenterInfo.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="partyId"></param>
		/// <returns></returns>
		private static PxsCostCenterInfo ReadCostCenterInfo(IPropertyContainer data, long partyId)
		{
			if (ReadDeletedFlagById(data, partyId))
			{
				return null;
			}

			return new PxsCostCenterInfo
			{
				CostCenterPartyId = partyId,
				Identification = data[GetPropertyPath(partyId, "Identification")],
				AvailableServers = GuidsFromString(data[GetPropertyPath(partyId, "AvailableServers")])
			};
		}

		/// <summary>
		/// Converts a property container into a PxsCostCenterInfo.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static PxsCostCenterInfo ReadCostCenterInfo(IPropertyContainer data)
		{
			if (ReadDeletedFlag(data))
			{
				return null;
			}

			return new PxsCostCenterInfo
			{
				CostCenterPartyId = data.GetInt64("CostCenterPartyId", 0),
				Identification = data["Identification"],
				AvailableServers = GuidsFromString(data["AvailableServers"])
			};
		}

		/// <summary>
		/// Stores the costcenter setting to the property container.
		/// </summary>
		/// <param name="container"></param>
		/// <param name="info"></param>
		private static void WriteCostCenterInfo(IPropertyContainer container, PxsCostCenterInfo info)
		{
			container.SetInt64("CostCenterPartyId", info.CostCenterPartyId);
			container["Identification"] = info.Identification;
			container["AvailableServers"] = GuidsToString(info.AvailableServers.ToArray());

			// Rewriting an entry clears any earlier soft delete.
			WriteDeletedFlag(container, false);
		}

		/// <summary>
		/// Converts a property container into a PxsCareProviderInfo.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="partyId"></param>
		/// <returns></returns>
		private static PxsCareProviderInfo ReadCareProviderInfo(IPropertyContainer data, long partyId)
		{
			if (ReadDeletedFlagById(data, partyId))
			{
				return null;
			}

			return new PxsCareProviderInfo
			{
				CareProviderPartyId = partyId,
				Alias = data[GetPropertyPath(partyId, "Alias")],
				AvailableServers = GuidsFromString(data[GetPropertyPath(partyId, "AvailableServers")])
			};
		}

		/// <summary>
		/// Converts a property container into a PxsCareProviderInfo.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static PxsCareProviderInfo ReadCareProviderInfo(IPropertyContainer data)
		{
			if (ReadDeletedFlag(data))
			{
				return null;
			}

			return new PxsCareProviderInfo
			{
				CareProviderPartyId = data.GetInt64("CareProviderPartyId", 0),
				Alias = data["Alias"],
				AvailableServers = GuidsFromString(data["AvailableServers"])
			};
		}

		/// <summary>
		/// Stores the careProvider setting to the property container.
		/// </summary>
		/// <param name="container"></param>
		/// <param name="info"></param>
		private static void WriteCareProviderInfo(IPropertyContainer container, PxsCareProviderInfo info)
		{
			container.SetInt64("CareProviderPartyId", info.CareProviderPartyId);
			container["Alias"] = info.Alias;
			container["AvailableServers"] = GuidsToString(info.AvailableServers.ToArray());

			// Rewriting an entry clears any earlier soft delete.
			WriteDeletedFlag(container, false);
		}
	}
}
