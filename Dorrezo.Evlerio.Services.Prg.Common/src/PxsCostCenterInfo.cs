/*
 * Serializable data for one cost center: party id, identification and the Guids of servers it may
 * use.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Prg.Common
{
	[Serializable]
	public class PxsCostCenterInfo
	{
		public long CostCenterPartyId;
		public string Identification;
		public List<Guid> AvailableServers = new List<Guid>();
	}
}
