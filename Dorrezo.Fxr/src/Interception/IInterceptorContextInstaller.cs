namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// A interface to a class that acts as a installer (though not REALLY a installer) of instances implementing <see cref="IInterceptorInstaller"/>.
	/// </summary>
	public interface IInterceptorContextInstaller : IInterceptorInstaller
	{
		/// <summary>
		/// Indicates if the instance can be installed by the instruction of the interceptor
		/// </summary>
		/// <param name="instance">The potential instance that should be installed on.</param>
		/// <returns>
		/// 	<c>true</c> if it is appropriate to install; otherwise, <c>false</c>.
		/// </returns>
		bool CanInstallOn(IInterceptable instance);
	}
}
