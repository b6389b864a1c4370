namespace Dorrezo.Evlerio.Services.Medication.Common
{
	/// <summary>Basic service class that provides high level and routine actions
	/// that may be requested by the consumer
	/// </summary>
	public abstract class ServiceBase
	{
		public ResponseType Invoke<RequestType, ResponseType>(ServiceMethodInvoker<RequestType, ResponseType>.MethodToInvokeDelegate method, RequestType request) where RequestType : ServiceRequest where ResponseType : ServiceResponse, new()
		{
			// A fresh invoker is built per call and disposed on return. A null method throws
			// ArgumentNullException from the constructor, outside the invoker's try block, so it
			// reaches the caller.
			using (ServiceMethodInvoker<RequestType, ResponseType> methodInvoker = new ServiceMethodInvoker<RequestType, ResponseType>(method))
			{
				return methodInvoker.Invoke(request);
			}
		}
	}
}
