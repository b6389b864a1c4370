using System.Diagnostics;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Klasse PatientClusterRequest
	/// </summary>
	[DebuggerDisplay("PatientClusterRequest-> CostCenterId: {CostCenterId}, CareProviderId: {CareProviderId}, LANR: {LANR}" +
		" Contract: {Contract}, PatientId: {PatientId}, Ik: {Ik}")]
	public class PatientClusterRequest
	{
		#region properties
		/// <summary>
		/// Die Id des Leistungserbringers
		/// </summary>
		public long CareProviderId { get; set; }

		/// <summary>
		/// Die Vertragsnummer
		/// </summary>
		public string Contract { get; set; }

		/// <summary>
		/// Die Id der Kostenstelle
		/// </summary>
		public long CostCenterId { get; set; }

		/// <summary>
		/// Die IK des Leistungserbringers
		/// </summary>
		public string Ik { get; set; }

		/// <summary>
		/// Die LANR
		/// </summary>
		public string LANR { get; set; }

		/// <summary>
		/// Die VP von der Karte (wenn vorhanden)
		/// </summary>
		public string MemberShipId { get; set; }

		/// <summary>
		/// Das PatientClusterContainer-Objekt
		/// </summary>
		public PatientClusterContainer PatientCluster { get; set; }

		/// <summary>
		/// Bei einem kartenlesen könnte für diesen Patienten bereits eine PatientId im Kernsystem vorhanden sein.
		/// </summary>
		public long PatientId { get; set; }

		/// <summary>
		/// true, für einen Testaufruf
		/// </summary>
		public bool TestTransfer { get; set; }
		#endregion properties
	}
}
