using System;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Defines the Flags for a PrescriptionFormular
	/// </summary>
	[Flags]
	public enum PrescriptionFormularFlag { None = 0, TypeHasBeenOverridden = 1, NoHidValidation = 2 }
}
