namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// A interface to a class that acts as a installer (though not REALLY a installer) of instances implementing <see cref="IInterceptor"/>.
	/// </summary>
	public interface IInterceptorInstaller
	{
		/// <summary>
		/// The unqiue identifier of the interceptor.
		/// </summary>
		string Identifier { get; }

		/// <summary>
		/// Installs a queryable list of interceptors on an instance.
		/// </summary>
		/// <param name="instance">A instance on which to install</param>
		void InstallOn(IInterceptable instance);
	}
}
