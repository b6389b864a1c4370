namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// A interface to an object that can be intercepted using <see cref="IInterceptorContextInstaller"/>.
	/// </summary>
	public interface IInterceptable
	{
		/// <summary>
		/// A guaranteed unique string representation of the instance.
		/// </summary>
		string Id { get; }

		/// <summary>
		/// An object that should identify the instance. Most likely an instance of primitive value.
		/// </summary>
		object IdentifyingValue { get; }

		/// <summary>
		/// Determines if the elements are intercepted by a interceptor with the specified ID.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns>
		/// 	<c>true</c> if the instance is intercepted; otherwise, <c>false</c>.
		/// </returns>
		bool IsIntercepted(string identifier);

		/// <summary>
		/// Adds an interceptor.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <param name="interceptor">The interceptor.</param>
		void AddInterceptor(string identifier, IInterceptor interceptor);
	}
}
