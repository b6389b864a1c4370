using System;
using System.Drawing;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: Package
	/// </summary>
	public sealed class Package
	{
		#region Properties

		/// <summary>
		/// AgentName for the package.
		/// </summary>
		public string AgentName { get; set; }

		/// <summary>
		/// Value default 1 representing the amount of packages must be given when doing the first take.
		/// </summary>
		public int Amount { get; set; }

		/// <summary>
		/// ATC for the agents contained in this package.
		/// </summary>
		public string ATC { get; set; }

		/// <summary>
		/// AutIdem=1 - when the user has no exceptions regarding substitution with a different agent.
		/// AutIdem=0 - otherwise.
		/// </summary>
		public bool AutIdem { get; set; }

		/// <summary>
		/// Color of the package.
		/// </summary>
		public Color Color { get; set; }

		/// <summary>
		/// RebatesCategory etc. to be passed for setting the formular type.
		/// </summary>
		public string RebatesCategory { get; set; }

		/// <summary>
		/// RebatesContractIdentifier
		/// </summary>
		public string RebatesContractIdentifier { get; set; }

		/// <summary>
		/// DescriptiveText of the package out of the catalog
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Amount of agents within the package
		/// </summary>
		public long PackageAmount { get; set; }

		/// <summary>
		/// Package name
		/// </summary>
		public string PackageName { get; set; }

		/// <summary>
		/// PCN for the package.
		/// </summary>
		public string Pcn { get; set; }

		/// <summary>
		/// Position in the prescription.
		/// </summary>
		public int PrescriptionIndex { get; set; }

		/// <summary>
		/// Price of the package
		/// </summary>
		public int Price { get; set; }

		/// <summary>
		/// RequestedFormularInstanceId is the Formular container this package has been originaly assigned to.
		/// </summary>
		public string RequestedFormularInstanceID { get; set; }

		/// <summary>
		/// Requested formular type by agent e.g. NEG_KVG, BTM etc.
		/// </summary>
		public PrescriptionFormularType RequestedFormularType { get; set; }

		/// <summary>
		/// TakingPlan for the package
		/// </summary>
		public string TakingPlan { get; set; }

		/// <summary>
		/// Type of the package - MED, AHP
		/// </summary>
		public PrescriptionPackageType Type { get; set; }

		/// <summary>
		/// Identifies the package
		/// </summary>		
		public Guid ID { get; set; }

		/// <summary>
		/// Seta true if the package identifies a serum
		/// </summary>
		/// <returns>
		/// true value if serum
		/// </returns>
		public bool IsSerum { get; set; }

		/// <summary>
		/// Seta true if the package identifies a BTM
		/// </summary>
		/// <returns>
		/// true value if BTM
		/// </returns>
		public bool IsBTM { get; set; }

		/// <summary>
		/// DiGACacheTimeStamp has to be set by one part of DiGA cache handling if caching has been enabled.
		/// </summary>
		public DateTime? DiGACacheTimeStamp { get; set; }

		/// <summary>
		/// SetRecipe7Tag indicates an ictus as well as with this Package requested diagnoses.
		/// </summary>

		public bool SetRecipe7Tag { get; set; }

		#endregion
	}
}
