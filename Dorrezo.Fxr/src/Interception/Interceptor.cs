/*
 * Holds an active flag and an intercept counter, and reports active only while the flag is set and
 * the count has not passed the limit.
 */
using System;

namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// Provides default <see cref="IInterceptor"/> implementation.
	/// </summary>
	public class Interceptor : IInterceptor
	{
		#region Class variables

		private int _InterceptedCount;
		private readonly int _InterceptCount;

		#endregion

		public Interceptor(bool active) : this(active, Int32.MaxValue)
		{
		}

		#region Cell<bool> Members

		private bool _Active = true;

		public Interceptor(bool active, int intercept)
		{
			_Active = active;
			_InterceptCount = intercept; 
		}

		public bool IsActive
		{
			// With a limit of 2, counts 0 to 2 are active and 3 is not; a limit of Int32.MaxValue
			// can never be passed.
			get { return _Active && !(_InterceptedCount > _InterceptCount); }
			set { _Active = value; }
		}

		#endregion

		public int InterceptedCount
		{
			get { return _InterceptedCount; }
            set { _InterceptedCount = value; }
		}
	}
}
