using System;
using System.Collections.Generic;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Maps service GUIDs to service types. Instances are created and held by
    /// Dorrezo.Common.Services.ServiceManager, which this class calls through.
    /// </summary>
    public static class ServiceManager
    {
        /// <summary>
        /// Only the first type registered for a ServiceID is kept; later ones with the same GUID
        /// are not mapped.
        /// </summary>
        private static Dictionary<Guid, Type> _Map = new Dictionary<Guid, Type>();

        private static bool _ServicesInitialized;
        private static EventHandler _InitCompleted;

        private static Object _SyncRoot = new Object();

        /// <summary>
        /// Subscribing after InitializeServices throws, so handlers must attach beforehand. They
        /// are raised while _SyncRoot is held.
        /// </summary>
        public static event EventHandler InitializationCompleted
        {
            add
            {
                lock (_SyncRoot)
                {
                    if (_ServicesInitialized)
                    {
                        throw new InvalidOperationException();
                    }

                    _InitCompleted += value;
                }
            }
            remove
            {
                lock (_SyncRoot)
                {
                    _InitCompleted -= value;
                }
            }
        }

        internal static void InitializeServices()
        {
            lock (_SyncRoot)
            {
                // Allowed once between shutdowns; a second call before ShutdownServices throws.
                if (_ServicesInitialized)
                {
                    throw new InvalidOperationException();
                }

                // Services are initialized in Dictionary enumeration order, which is not
                // guaranteed. Types that resolve to null or to something other than an IService
                // are skipped.
                foreach (Type t in _Map.Values)
                {
                    IService s = GetService(t) as IService;
                    if (s != null)
                    {
                        s.Initialize();
                    }
                }

                if (_InitCompleted != null)
                {
                    _InitCompleted(typeof(ServiceManager), EventArgs.Empty);
                }

                // If an Initialize call or a subscriber throws, this line is not reached and the
                // flag stays false.
                _ServicesInitialized = true;
            }
        }


        internal static void ShutdownServices()
        {
            lock (_SyncRoot)
            {
                // Throws unless InitializeServices completed.
                if (!_ServicesInitialized)
                {
                    throw new InvalidOperationException();
                }

                foreach (Type t in _Map.Values)
                {
                    var s = GetService(t) as IService;
                    if (s != null)
                    {
                        s.Shutdown();
                    }
                }
                // Clearing the map means services must be added again before the next
                // initialization. Factories already handed to the common manager are not removed
                // here.
                _Map.Clear();
                _ServicesInitialized = false;
            }
        }


        /// <summary>
        /// Adds an <see cref="IService"/> object to the client.
        /// </summary>
        /// <param name="service">The service object to add.</param>        
        public static void AddService<T>(T service) where T : class,IService
        {
            lock(_SyncRoot)
            {
                if (!_Map.ContainsKey(service.ServiceID))
                {
                    _Map.Add(service.ServiceID, typeof(T));
                }
                // The factory is registered on every call, even when the GUID was already mapped.
                Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(T), service));
            }
        }
        /// <summary>
        /// Gets an instance of the desired <see cref="IService"/> 
        /// interface.        
        /// <example>
        /// <code>
        ///  IMyService svc = ServiceManager.GetService(typeof(IMyService)) as IMyService;
        ///  if(svc != null)
        ///  {
        ///     svc.DoWork();
        ///  }
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="serviceType">The type of service to return.</param>
        /// <returns>An IService implementation, or a null.</returns>
        public static IService GetService(Type serviceType)
        {
            return Dorrezo.Common.Services.ServiceManager.GetService(serviceType) as IService;
        }

        /// <summary>
        /// Gets an instance of the desired <see cref="IService"/> interface.
        /// </summary>
        /// <typeparam name="T">The type of IService to return.</typeparam>
        /// <returns>An IService implementation, or a null.</returns>
        public static T GetService<T>() where T : class, IService
        {
            return GetService(typeof(T)) as T;
        }

        /// <summary>
        /// Gets an instance of the desired <see cref="IService"/> using a GUID ID that is available on
        /// the Service implementations. 
        /// </summary>
        /// <param name="guid">GUID ID for the requested service.</param>
        /// <returns>An IService implementation, or a null.</returns>
        public static IService GetService(Guid guid)
        {
            Type t;
            // An unknown GUID throws ArgumentException instead of returning null. A mapped type
            // can still resolve to null.
            if (!_Map.TryGetValue(guid, out t))
            {
                throw new ArgumentException(Dorrezo.Evlerio.Client.SR.ArgumentExceptionNoMathcingServiceFound, "serviceType");
            }
            return GetService(t);
      }

        /// <summary>
        /// Gets an instance of the desired <see cref="IService"/> using a GUID ID that is available on
        /// the Service implementations. 
        /// </summary>
        /// <typeparam name="T">The type of IService to return.</typeparam>
        /// <param name="guid">GUID ID for the requested service.</param>
        /// <returns>An IService implementation, or a null.</returns>
        public static T GetService<T>(Guid guid) where T : class, IService
        {
            // Also null when the service is not a T.
            return GetService(guid) as T;
        }
    }
}
