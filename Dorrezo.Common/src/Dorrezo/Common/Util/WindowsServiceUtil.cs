using System;
using System.ServiceProcess;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// Helper to manipulate windows services
	/// </summary>
	public class WindowsServiceUtil
	{
		/// <summary>
		/// Three minutes is the default wait for start and stop.
		/// </summary>
		TimeSpan defaultTimeout = new TimeSpan(0, 3, 0);

		/// <summary>
		/// Gets the service status.
		/// </summary>
		/// <param name="serviceName">Name of the service.</param>
		/// <returns>Status of the Service or null if no service with that name could be found</returns>
		public ServiceControllerStatus? GetServiceStatus(string serviceName)
    {
			using (var serviceController = GetServiceController(serviceName))
		  {
			  if (serviceController != null)
			  {
				  try
				  {
					  // Errors reading the status, such as a missing or inaccessible service, are
					  // reported as null.
					  return serviceController.Status;
				  }
				  catch (Exception)
				  {
					  return null;
				  }
			  }
		  }
		  return null;
	  }

	  /// <summary>
	  /// Stops the service.
	  /// </summary>
	  /// <param name="serviceName">Name of the service.</param>
	  /// <returns>true, if service was found and stopped. Otherwise false</returns>
	  public bool StopService(string serviceName)
		{
			return StopService(serviceName, defaultTimeout);
		}

		/// <summary>
		/// Stops the service.
		/// </summary>
		/// <param name="serviceName">Name of the service.</param>
		/// <param name="timeout">The timeout.</param>
		/// <returns>true, if service was found and stopped. Otherwise false</returns>
		public bool StopService(string serviceName, TimeSpan timeout)
		{
			using (var serviceController = GetServiceController(serviceName))
		  {
			  if (serviceController != null)
			  {
				  try
				  {
					  // A service that is already stopping is waited for without a new stop
					  // request.
					  if (serviceController.Status != ServiceControllerStatus.Stopped)
					  {
						  if (serviceController.Status != ServiceControllerStatus.StopPending)
							  serviceController.Stop();
						  // A timeout or any other failure while stopping gives false, not an
						  // exception.
						  serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
					  }
					  return true;
				  }
				  catch (System.ServiceProcess.TimeoutException)
				  {
					  return false;
				  }
				  catch (Exception)
				  {
					  return false;
				  }
			  }
		  }
		  return false;
	  }

	  /// <summary>
	  /// Starts the service.
	  /// </summary>
	  /// <param name="serviceName">Name of the service.</param>
	  /// <returns>true, if service was found and started. Otherwise false</returns>
	  public bool StartService(string serviceName)
		{
			return StartService(serviceName, defaultTimeout);
		}

		/// <summary>
		/// Starts the service.
		/// </summary>
		/// <param name="serviceName">Name of the service.</param>
		/// <param name="timeout">The timeout.</param>
		/// <returns>true, if service was found and started. Otherwise false</returns>
		public bool StartService(string serviceName, TimeSpan timeout)
		{
			using (var serviceController = GetServiceController(serviceName))
		  {
			  if (serviceController != null)
			  {
				  try
				  {
					  // A service already in StartPending counts as started without waiting.
					  if (serviceController.Status != ServiceControllerStatus.Running && serviceController.Status != ServiceControllerStatus.StartPending)
					  {
						  serviceController.Start();
						  serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
					  }
					  return true;
				  }
				  catch (System.ServiceProcess.TimeoutException)
				  {
					  return false;
				  }
				  catch (Exception)
				  {
					  return false;
				  }
			  }
		  }
		  return false;
	  }

	  private ServiceController GetServiceController(string serviceName)
    {
      ServiceController service = null;
      // The name is matched ignoring case.
      var services = ServiceController.GetServices();
      foreach (var sc in services)
      {
        if (String.Compare(sc.ServiceName, serviceName, ignoreCase: true) == 0)
        {
          // The other controllers from GetServices are disposed below.
          service = sc;
          break;
        }
      }
      foreach (var sc in services)
      {
        if (sc != service)
          sc.Dispose();
      }
      return service;
    }
  }
}
