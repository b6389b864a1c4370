namespace Dorrezo.Fxr.Interaction
{
	/// <summary>
	/// The direction in which an operation is performed.
	/// </summary>
	public enum DirectionKind
	{
		/// <summary>
		/// Upwards.
		/// </summary>
		Up,

		/// <summary>
		/// Downwards.
		/// </summary>
		Down
	}
}
