using System;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Defines the Target for a CreateRescriptionResponseAction
	/// </summary>
	[Flags]
    public enum CreatePrescriptionResponseActionType { None = 0, Recipe = 1, EmployerConfirmation = 2, AccidentReport = 4, AccidentCase = 8, Doping = 16, ControlledNarcotic = 32, Penalty = 64 }
}
