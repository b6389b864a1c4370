using System;
using Dorrezo.Common;   

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// An extension of the extensible service container of the .NET framework.
    /// </summary>
    public class ServiceContainer : System.ComponentModel.Design.ServiceContainer
    {
        /// <summary>
        /// Gets the service from the container as cast as <c>T:TService</c>.
        /// </summary>
        /// <param name="serviceType">the service type</param>
        /// <param name="throwOnMissing">if <c>true</c> the container will raise a <c>ServiceMissingException</c> if the service cannot be found; otherwise the result is <c>null</c>.</param>
        /// <returns>the service of type <c>TService</c> if registered in the container; otherwise <c>null</c></returns>
        public object GetService(Type serviceType, bool throwOnMissing)
        {
            Guard.ArgumentNotNull(serviceType, nameof(serviceType));

            var service = base.GetService(serviceType);
            // Uses non-short-circuit &, so both operands are always evaluated; it throws only when
            // the service is missing and throwOnMissing is set.
            if (service == null & throwOnMissing)
                throw new ServiceMissingException(serviceType.FullName);

            return service;
        }

        /// <summary>
        /// Gets the service from the container as cast as <c>T:TService</c>.
        /// </summary>
        /// <typeparam name="TService">the service type</typeparam>
        /// <returns>the service of type <c>TService</c> if registered in the container; otherwise <c>null</c></returns>
        public TService GetService<TService>() where TService : class
        {
            // Never throws for a missing service; a service registered under this type but not
            // castable also gives null.
            return GetService(typeof(TService), false) as TService;
        }

        /// <summary>
        /// Gets the service from the container as cast as <c>T:TService</c>.
        /// </summary>
        /// <typeparam name="TService">the service type</typeparam>
        /// <param name="throwOnMissing">if <c>true</c> the container will raise a <c>ServiceMissingException</c> if the service cannot be found; otherwise the result is <c>null</c>.</param>
        /// <returns>the service of type <c>TService</c> if registered in the container; otherwise <c>null</c></returns>
        public TService GetService<TService>(bool throwOnMissing) where TService : class
        {
            // A registered service that cannot be cast to TService returns null even when
            // throwOnMissing is true.
            return GetService(typeof(TService), throwOnMissing) as TService;
        }
    }
}
