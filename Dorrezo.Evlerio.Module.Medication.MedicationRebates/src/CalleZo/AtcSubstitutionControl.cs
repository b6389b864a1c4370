using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.CalleZo
{
	/// <summary>
	/// Implementation of the ATC & Substitution Options Control for VALRODEX Hausarztmodell - EVHZV
	/// </summary>
	[ToolboxItem(false)]
	public partial class AtcSubstitutionControl : AbstractAtcSubstitutionControl
	{
		#region "c'tor"

		/// <summary>
		/// Initializes a new instance of the <see cref="AtcSubstitutionControl" /> class.
		/// </summary>
		public AtcSubstitutionControl()
			: base()
		{
			// Builds the designer resources; this contract always shows agent amount, package
			// amount and the Priscus list.
			InitializeComponent();
		}

		#endregion

		protected override string GetSubstitutionSourcesHintText()
		{
			// An empty string means no hint text is shown above the substitution sources.
			return string.Empty;
		}

		#region "Protected Methods"

		protected override void PostApplyPackagesStyle(Infragistics.Win.UltraWinGrid.UltraGridBand band)
		{
			// Only these three columns are forced visible; copayment and fixed price keep whatever
			// the base style set.
			band.Columns["agentamount"].Hidden = false;
			band.Columns["packageamount"].Hidden = false;
			band.Columns["priscuslist"].Hidden = false;
		}

		protected override void PostApplyPackagesStyle(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{
		}

		#endregion
	}
}   // namespace
