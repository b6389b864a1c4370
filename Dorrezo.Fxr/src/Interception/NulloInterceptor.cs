/*
 * An interceptor that is never active, always reports zero intercepts and ignores every write.
 */
namespace Dorrezo.Fxr.Interception
{
	internal class NulloInterceptor : IInterceptor
	{	
		#region IInterceptor Members

		public int InterceptedCount
		{
			get { return 0; }
			set { }
		}

		public bool IsActive
		{
			get { return false; }
			set { }
		}

		#endregion
	}
}
