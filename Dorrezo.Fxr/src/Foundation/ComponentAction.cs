namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// Represents an action that a component performs.
	/// </summary>
	public enum ComponentAction
	{
		/// <summary>
		/// Explicit values pin the numbers, so reordering members keeps their meaning.
		/// </summary>
		Registered = 0,
		Unregistered = 1
	}
}
