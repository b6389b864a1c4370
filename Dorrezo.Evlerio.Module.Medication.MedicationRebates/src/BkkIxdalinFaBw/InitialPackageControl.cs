namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.BkkIxdalinFaBw
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Client;

	/// <summary>
	/// Implementation of the Initial Package Search Control for IM-Rebates BKK Ixdalin BW - Facharztvertrag
	/// </summary>
	[ToolboxItem(false)]
    public partial class InitialPackageControl : AbstractInitialPackageControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InitialPackageControl"/> class.
		/// </summary>
		public InitialPackageControl()
		{
			// Builds the labels from resources; this contract adds no behaviour of its own.
			InitializeComponent();
		}
	}
}
