/*
 * Controls the Windows service named EvlerioHost through ServiceController and reports its state
 * as an EvlerioStatus. Each public method looks the service up afresh, acts on that controller and
 * disposes it in a finally block, so no controller is kept between calls. A missing service gives
 * EvlerioIsNotInstalled, and access errors give StatusUnknown. Start and stop wait up to three
 * minutes, then report whatever state the service has reached. Program reads the status first and
 * brackets database attach and detach with a stop and a start.
 */
using System;
using System.ServiceProcess;

namespace SOLVORO.DBAdmin.Tools
{
    public class EvlerioServiceTools
    {
        /// <summary>
        /// Returns null when no service named "EvlerioHost" is installed. Callers own the returned
        /// controller and dispose it.
        /// </summary>
        private ServiceController GetEvlerioServiceController()
        {
            ServiceController evlerioService = null;
            ServiceController[] services = ServiceController.GetServices();
            // The loop ends at the first controller whose name compares equal to EvlerioHost. The
            // comparison is case-sensitive, and without a match the result stays null.
            foreach (ServiceController service in services)
            {
                if (service.ServiceName.CompareTo("EvlerioHost") == 0)
                { evlerioService = service; break; }

            }
            return evlerioService;
        }

        /// <summary>
        /// Returns EvlerioIsStopped once the service is in Stopped, including when it was already
        /// stopped. On a timeout it returns the state the service is in at that moment.
        /// </summary>
        public EvlerioStatus StopEvlerioService()
        {
            ServiceController evlerioService = GetEvlerioServiceController();

            if (evlerioService != null)
            {
                try
                {
                    // A service that is already stopping is waited for without a new stop request.
                    if (evlerioService.Status != ServiceControllerStatus.Stopped)
                    {
                        if (evlerioService.Status != ServiceControllerStatus.StopPending)
                            evlerioService.Stop();
                        // TimeSpan(0, 3, 0) is three minutes. When it elapses, WaitForStatus
                        // throws the TimeoutException handled below.
                        evlerioService.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 3, 0));
                    }
                    return EvlerioStatus.EvlerioIsStopped;
                }
                catch (System.ServiceProcess.TimeoutException tex)
                {
                    LoggingTool.LogError($"StopEvlerioService: Der Evlerio-Dienst hat nicht rechtzeitig reagiert: {tex.Message}");

                    // Maps the current status the same way as GetEvlerioServiceStatus, e.g. a
                    // service still in StopPending after three minutes yields EvlerioIsStopping.
                    switch (evlerioService.Status)
                    {
                        case ServiceControllerStatus.Running: return EvlerioStatus.EvlerioIsStarted;
                        case ServiceControllerStatus.StartPending: return EvlerioStatus.EvlerioIsStarting;
                        case ServiceControllerStatus.StopPending: return EvlerioStatus.EvlerioIsStopping;
                        case ServiceControllerStatus.Stopped: return EvlerioStatus.EvlerioIsStopped;
                        default: return EvlerioStatus.StatusUnknown;
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure while stopping or reading the status is logged and
                    // reported as StatusUnknown.
                    LoggingTool.LogError($"StopEvlerioService: Fehler beim Zugriff auf den Evlerio-Dienst: {ex.Message}");
                    return EvlerioStatus.StatusUnknown;
                }
                finally
                {
                    // Dispose HIER sicherstellen: stoppt der Dienst nicht rechtzeitig,
                    // wird eine Ausnahme geworfen und ein Dispose am Ende des try-Blocks
                    // würde nie ausgeführt → Memory Leak.
                    evlerioService.Dispose();
                }
            }
            // Reached only when no EvlerioHost service exists.
            return EvlerioStatus.EvlerioIsNotInstalled;
        }

        /// <summary>
        /// Maps the controller status to EvlerioStatus. Paused and similar states become
        /// StatusUnknown, as do errors while reading the status.
        /// </summary>
        public EvlerioStatus GetEvlerioServiceStatus()
        {
            ServiceController evlerioService = GetEvlerioServiceController();

            if (evlerioService != null)
            {
                try
                {
                    switch (evlerioService.Status)
                    {
                        case ServiceControllerStatus.Running: return EvlerioStatus.EvlerioIsStarted;
                        case ServiceControllerStatus.StartPending: return EvlerioStatus.EvlerioIsStarting;
                        case ServiceControllerStatus.StopPending: return EvlerioStatus.EvlerioIsStopping;
                        case ServiceControllerStatus.Stopped: return EvlerioStatus.EvlerioIsStopped;
                        default: return EvlerioStatus.StatusUnknown;
                    }
                }
                catch
                {
                    return EvlerioStatus.StatusUnknown;
                }
                finally
                {
                    evlerioService.Dispose();
                }
            }
            else
                return EvlerioStatus.EvlerioIsNotInstalled;
        }

        /// <summary>
        /// Starts the service unless it is Running or StartPending, then waits up to three minutes
        /// for Running.
        /// </summary>
        public EvlerioStatus StartEvlerioService()
        {
            ServiceController evlerioService = GetEvlerioServiceController();

            if (evlerioService != null)
            {
                try
                {
                    // A service already in StartPending is neither started again nor waited for.
                    // It is still reported as EvlerioIsStarted.
                    if (evlerioService.Status != ServiceControllerStatus.Running && evlerioService.Status != ServiceControllerStatus.StartPending)
                    {
                        evlerioService.Start();
                        evlerioService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 3, 0));
                    }
                    return EvlerioStatus.EvlerioIsStarted;
                }
                catch (System.ServiceProcess.TimeoutException tex)
                {
                    LoggingTool.LogError($"StartEvlerioService: Der Evlerio-Dienst hat nicht rechtzeitig reagiert: {tex.Message}");
                    // After a timeout the current state is returned, e.g. EvlerioIsStarting when
                    // the service is still in StartPending.
                    switch (evlerioService.Status)
                    {
                        case ServiceControllerStatus.Running: return EvlerioStatus.EvlerioIsStarted;
                        case ServiceControllerStatus.StartPending: return EvlerioStatus.EvlerioIsStarting;
                        case ServiceControllerStatus.StopPending: return EvlerioStatus.EvlerioIsStopping;
                        case ServiceControllerStatus.Stopped: return EvlerioStatus.EvlerioIsStopped;
                        default: return EvlerioStatus.StatusUnknown;
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure of Start or of the status query is logged and reported as
                    // StatusUnknown.
                    LoggingTool.LogError($"StartEvlerioService: Fehler beim Zugriff auf den Evlerio-Dienst: {ex.Message}");
                    return EvlerioStatus.StatusUnknown;
                }
                finally
                {
                    // Dispose HIER sicherstellen: startet der Dienst nicht rechtzeitig,
                    // wird eine Ausnahme geworfen und ein Dispose am Ende des try-Blocks
                    // würde nie ausgeführt → Memory Leak.
                    evlerioService.Dispose();
                }

            }
            // As in the other methods, a missing service yields EvlerioIsNotInstalled.
            return EvlerioStatus.EvlerioIsNotInstalled;
        }
    }
}
