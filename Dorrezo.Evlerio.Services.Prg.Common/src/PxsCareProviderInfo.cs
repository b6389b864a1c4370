/*
 * Serializable data for one care provider: party id, alias and the Guids of servers it may use.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Prg.Common
{
	[Serializable]
	public class PxsCareProviderInfo
	{
		public long CareProviderPartyId;
		public string Alias;
		public List<Guid> AvailableServers = new List<Guid>();
	}
}
