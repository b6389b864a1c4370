namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// A attribute to a class containing methods that can be invoked when instances are requested to be intercepted.
	/// </summary>
	public interface IInterceptor
	{
        /// <summary>
        /// Settable count of interceptions; IsActive turns the interceptor on and off.
        /// </summary>
        int InterceptedCount { get; set; }

	    bool IsActive { get; set; }
	}
}
