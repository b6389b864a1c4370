namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.CalleZo
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Client;

	/// <summary>
	/// Implementation of the Initial Package Search Control for the VALRODEX Baden-Württemberg
	/// </summary>
	[ToolboxItem(false)]
    public partial class InitialPackageControl : AbstractInitialPackageControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InitialPackageControl"/> class.
		/// </summary>
		public InitialPackageControl()
		{
			// Builds the labels from resources with no contract-specific behaviour.
			InitializeComponent();
		}
	}
}
