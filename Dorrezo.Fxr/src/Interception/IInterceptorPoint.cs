namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// Pairs an interceptor with a name-based lookup. IsIdentifiedBy matches a name against this
	/// point. It tracks its own InterceptedCount, separate from the one on the interceptor.
	/// IsInterceptorActive is read-only and reflects whether the assigned interceptor is active.
	/// </summary>
	public interface IInterceptorPoint
	{
		/// <summary>
		/// Determines whether the specified identifier by identifier.
		/// </summary>
		/// <param name="name">The identifier.</param>
		/// <returns>
		/// 	<c>true</c> if the specified identifier by identifier; otherwise, <c>false</c>.
		/// </returns>
		bool IsIdentifiedBy(string name);

		/// <summary>
		/// Gets or sets the interceptor.
		/// </summary>
		/// <value>The interceptor.</value>
		IInterceptor Interceptor { get; set; }

		/// <summary>
		/// Gets or sets the intercepted count.
		/// </summary>
		/// <value>The intercepted count.</value>
		int InterceptedCount { get; set; }

		/// <summary>
		/// Determines whether the interceptor is active.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the interceptor is active; otherwise, <c>false</c>.
		/// </returns>
		bool IsInterceptorActive { get; }
	}
}
