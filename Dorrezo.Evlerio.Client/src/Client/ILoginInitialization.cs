namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Summary description for ILoginInitialization.
	/// </summary>
	public interface ILoginInitialization
	{
		/// <summary>
		/// Perform all operations that are necesseary to perform the login.
		/// </summary>
		void PerformLogin();


		/// <summary>
		/// Perform all operations necesssary to tear down the all tasks
		/// dealing with login/logout.
		/// </summary>
		void TearDownModule();


		/// <summary>
		/// Get the currently loaded app feature provider.
		/// </summary>
		/// <returns></returns>
		AppFeatureProvider GetFeatureProvider();


		/// <summary>
		/// Refreh the UI as appropriate after login??
		/// </summary>
		void RefreshUI();
	}
}
