namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// The modes decide which errors are raised. None raises the fewest.
	/// </summary>
	public enum HpcMode
	{
		/// <summary>
		/// All errors raised
		/// </summary>
		Default = 0,

		/// <summary>
		/// Only HpcNotPresentException and 
		/// the process from pin input and access check
		/// are raised
		/// </summary>
		Search = 1,

		/// <summary>
		/// Only HpcNotPresentException is raised 
		/// in this mode
		/// </summary>
		None = 2,
		User = 3,
		System = 4,
		OnlySolralinAndItself = 5,
		ClientSigners_AllOverFarm = 6
	}
}
