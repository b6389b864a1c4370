using System;
using System.Collections.Generic;

namespace Dorrezo.Common.Services
{
    /// <summary>
    /// Holds the factories of the application's services, one per service type, and answers
    /// requests for a service type from them. A factory added later for the same type replaces the
    /// earlier one.
    /// </summary>
    public static class ServiceManager
    {
        private static readonly Dictionary<Type, IChannelFactory> _Factories = new Dictionary<Type, IChannelFactory>();
        private static readonly object _SyncRoot = new object();

        public static void AddServiceFactory(IChannelFactory factory)
        {
            Guard.ArgumentNotNull(factory, "factory");
            lock (_SyncRoot)
            {
                _Factories[factory.ServiceType] = factory;
            }
        }

        /// <summary>
        /// Returns the service registered for the type, or null when none is. A type that was not
        /// registered itself is served by a registered type that implements it.
        /// </summary>
        public static object GetService(Type serviceType)
        {
            Guard.ArgumentNotNull(serviceType, "serviceType");
            IChannelFactory factory;
            lock (_SyncRoot)
            {
                if (!_Factories.TryGetValue(serviceType, out factory))
                {
                    foreach (KeyValuePair<Type, IChannelFactory> entry in _Factories)
                    {
                        if (serviceType.IsAssignableFrom(entry.Key))
                        {
                            factory = entry.Value;
                            break;
                        }
                    }
                }
            }
            return factory == null ? null : factory.CreateChannel();
        }

        public static T GetService<T>() where T : class
        {
            return GetService(typeof(T)) as T;
        }

        /// <summary>
        /// Returns the service registered for T; where its type has a constructor taking the given
        /// arguments (a server service and the caller's DbContext), a new instance made with them.
        /// </summary>
        public static T GetService<T>(params object[] args) where T : class
        {
            T service = GetService<T>();
            if (service == null || args == null || args.Length == 0)
                return service;
            Type[] types = Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType());
            return service.GetType().GetConstructor(types) == null ? service : (T)Activator.CreateInstance(service.GetType(), args);
        }
    }
}
