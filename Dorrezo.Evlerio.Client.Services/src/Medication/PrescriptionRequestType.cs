using System;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Defines the Type for a RescriptionRequest
	/// </summary>
	[Flags]
    public enum PrescriptionRequestType { None = 0, Continuous = 1, Occasional = 2, Stock = 4, AmtHo = 8, PartialPrescription = 16 }
}
