/*
 * An interceptor point that no name identifies, with a null interceptor, zero intercepts and no
 * active interceptor; its setters discard values.
 */
namespace Dorrezo.Fxr.Interception
{
	internal class NulloInterceptorPoint : IInterceptorPoint
	{
		#region IInterceptorPoint Members

		public bool IsIdentifiedBy(string name)
		{
			return false;
		}

		public IInterceptor Interceptor
		{
			get { return null; }
			set { }
		}

		public int InterceptedCount
		{
			get { return 0; }
			set { }
		}

		public bool IsInterceptorActive
		{
			get { return false; }
		}

		#endregion
	}
}
