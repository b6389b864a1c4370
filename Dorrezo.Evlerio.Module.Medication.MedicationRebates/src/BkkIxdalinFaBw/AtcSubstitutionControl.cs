using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.BkkIxdalinFaBw
{
	/// <summary>
	/// Implementation of the ATC & Substitution Options Control for IM-Rebates BKK Ixdalin BW - Facharztvertrag.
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
			// Builds the designer resources; an instance built with this constructor shows no
			// substitution-sources hint and only adds package amount and copayment columns.
			InitializeComponent();
		}

		#endregion

		protected override string GetSubstitutionSourcesHintText()
		{
			// An empty string means this contract has no hint text above the substitution sources.
			return string.Empty;
		}

		#region "Protected Methods"

		protected override void PostApplyPackagesStyle(Infragistics.Win.UltraWinGrid.UltraGridBand band)
		{
			// Only these two columns are shown here; any column not named keeps the visibility the
			// base style gave it.
			band.Columns["packageamount"].Hidden = false;
			band.Columns["copayment"].Hidden = false;
		}

		protected override void PostApplyPackagesStyle(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{
		}

		#endregion
	}
}   // namespace
