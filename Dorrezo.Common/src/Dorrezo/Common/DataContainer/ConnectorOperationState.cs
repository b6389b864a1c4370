/*
 * Holds a connector status snapshot; the lists are not created here, so they stay null until
 * assigned.
 */
using System.Collections.Generic;

namespace Dorrezo.Common.DataContainer {
	public class ConnectorOperationState {
		public bool VPN_TI_IsOnline { get; set; }
		public bool VPN_SIS_IsOnline { get; set; }
		public List<string> Errors { get; set; }
		public List<string> Warnings { get; set; }
		public List<string> InfoMessages { get; set; }
		public List<CertificateExpiryInfo> CertificateExpiryDates { get; set; }
	}
}
