namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Summary description for IApplicationModuleInitialization.
	/// </summary>
	public interface IModuleInitialization : Dorrezo.Common.IModule
	{
		/// <summary>
		/// Called before the module is initialised.
		/// </summary>
		bool BeforeInitialize();
	}
}
