namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Defines the Type for a Package
	/// </summary>
	public enum PrescriptionPackageType { MED = 1, AHP = 2 }
}
