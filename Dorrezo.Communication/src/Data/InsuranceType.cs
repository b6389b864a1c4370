namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// Undefined is 0 and is the default of an unset field.
	/// </summary>
	public enum InsuranceType
	{
		Undefined = 0,
		GKV = 1, // Gesetzliche KV
		BG = 2, // Berufsgenossenschaft
		PKV = 3, // Private KV
		UV = 4, // Unfallversicherung
		Bar = 5
	}
}
