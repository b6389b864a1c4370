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
		Down,

		/// <summary>
		/// The names the form runtime gives the two directions: forward searches down the
		/// component tree, backward walks up to the parents.
		/// </summary>
		Forward = Down,
		Backward = Up
	}
}
