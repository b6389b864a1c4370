using System.Net;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common.Net;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Evlerio.Module.General
{
    /// <summary>
    /// Class AutoDiscovery.
    /// </summary>
    static class AutoDiscovery
    {
        #region Public-Methods
        /// <summary>
        /// Discovers the specified timeout in seconds.
        /// </summary>
        /// <param name="timeoutInSeconds">The timeout in seconds.</param>
        /// <returns>List&lt;DiscoveryEndPoint&gt;.</returns>
        public static DiscoveryEndPoint[] Discover(int timeoutInSeconds)
        {
            // get port number (0 when the workstation container is missing)
            int portNumber = AppRuntime.PropertyService.GetPropertyContainer(0, Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath("/System/Server/"), false)?.GetInt32("AutoDiscoveryPort", 0) ?? 0;

            // A missing or non-positive port gives a null endpoint, which is passed on as is.
            // IPAddress.Any covers all local interfaces.
            IPEndPoint ipEndPoint = ((portNumber > 0) ? new IPEndPoint(IPAddress.Any, portNumber) : null);

            return Discover(ipEndPoint, timeoutInSeconds);
        }


        /// <summary>
        /// Discovers the specified end point.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="timeoutInSeconds">The timeout in seconds.</param>
        /// <returns>List&lt;DiscoveryEndPoint&gt;.</returns>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public static DiscoveryEndPoint[] Discover(IPEndPoint endPoint, int timeoutInSeconds)
        {
            DiscoveryClient client = new DiscoveryClient();
            // The client takes milliseconds, so 5 seconds becomes 5000.
            client.Timeout = timeoutInSeconds * 1000;
            // Collects every response until the timeout instead of stopping at the first server.
            client.TakeFirstResponse = false;
            client.DiscoveryMethod = DiscoveryMethod.NameExcludeMask;
            client.IPEndPoint = endPoint;

            DiscoveryEndPoint[] endPoints = client.Discover();
            // A null result from the client is returned as null, so callers must check for null as
            // well as for an empty array.
            if (endPoints == null)
                return null;

            return endPoints;
        }
        #endregion
    }
}
