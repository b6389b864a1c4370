namespace Dorrezo.Evlerio.Client
{
	using System;


    /// <summary>
    /// Flags for the state of a module.
    /// </summary>
	internal enum ModuleLoadState
	{
		/// <summary>
		/// The module is not yet loaded and shall not be loaded at all.
		/// </summary>
		ModuleNotLoaded,

		/// <summary>
		/// The module was loaded but during initialization
		/// errors occured.
		/// </summary>
        ModuleLoadedWithError,

		/// <summary>
		/// The module is loaded.
		/// </summary>
        ModuleLoaded
	}
}
