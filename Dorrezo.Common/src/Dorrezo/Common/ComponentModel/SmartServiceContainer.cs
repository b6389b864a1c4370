using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;

namespace Dorrezo.Common.ComponentModel
{
    /// <summary>
    /// Provides a default, simple implementation of a 
    /// container that supports adding and removing services.
    /// Extended with dynamic creation services
    /// </summary>
    public class SmartServiceContainer : ISmartServiceContainer
    {
        /// <summary>
        /// Requests for these types return the container itself before any registered entry is
        /// checked, so a registration under one of them is never returned.
        /// </summary>
        private static readonly Type[] defaultServices = new Type[]  {
            typeof(IServiceContainer),
            typeof(ISmartServiceContainer),
            typeof(SmartServiceContainer)
        };

        private IDictionary<Type, ServiceEntry> services;
                    
        private object syncRoot = new object();

        /// <summary>
        /// Creates a new <see cref="Dorrezo.Common.ComponentModel.SmartServiceContainer" /> object.
        /// </summary>
        public SmartServiceContainer()
        {
        }

        /// <summary>
        /// Gets a collection of default services added to the collection
        /// </summary>
        protected virtual IEnumerable<Type> DefaultServices
        {
            get
            {
                return defaultServices;
            }
        }

        /// <summary>
        /// Gets the collection of services that this container manages.
        /// </summary>
        private IDictionary<Type, ServiceEntry> Services
        {
            get
            {
                if (services == null)
                {
                    lock (syncRoot)
                    {
                        if (services == null)
                        {
                            // A plain Dictionary, so Add throws ArgumentException for a type that
                            // is already registered; reads and writes after creation are not
                            // locked.
                            services = new Dictionary<Type, ServiceEntry>();                            
                        }
                    }
                }

                return services;
            }
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, object serviceInstance, bool promote, bool doNotDispose)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }

            if (serviceInstance == null)
            {
                throw new ArgumentNullException("serviceInstance");
            }

            // A callback is stored without a type check because its result is only checked when
            // GetService runs it.
            if (!(serviceInstance is ServiceCreatorCallback) &&
                !CheckInstanceType(serviceType, serviceInstance))
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture,
                        "Type {0} can not be assigned to a variable of type {1}",
                            serviceInstance.GetType(), serviceType));
            }

            // Dictionary.Add rejects a duplicate serviceType. Promote is ignored here, so it has
            // no effect.
            Services.Add(serviceType, new ServiceEntry(serviceInstance, doNotDispose));
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote, bool doNotDispose)
        {
            AddService(serviceType, (object)callback, promote, doNotDispose);
        }

        /// <summary>
        /// Gets the specified service
        /// </summary>
        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        private static bool CheckInstanceType(Type serviceType, object serviceInstance)
        {
            //Check whether instance derived from Type
            return serviceType.IsAssignableFrom(serviceInstance.GetType());
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
        {
            AddService(serviceType, callback, promote, false);
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, ServiceCreatorCallback callback)
        {
            AddService(serviceType, callback, false, false);
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, object serviceInstance, bool promote)
        {
            AddService(serviceType, serviceInstance, promote, false);
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, object serviceInstance)
        {
            AddService(serviceType, serviceInstance, false, false);
        }

        /// <summary>
        /// Removes the specified service type from the service container.
        /// </summary>
        public void RemoveService(Type serviceType, bool promote)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }

            // Removing a type that is not registered does nothing. A removed instance is not
            // disposed.
            Services.Remove(serviceType);
        }

        /// <summary>
        /// Removes the specified service type from the service container,
        /// and does not attempt to promote it.
        /// </summary>
        public void RemoveService(Type serviceType)
        {
            RemoveService(serviceType, false);
        }

        /// <summary>
        /// Gets the service object of the specified type.
        /// <br />
        /// If the service was registered with a callback, the instance
        /// is created on the first request and stored in the collection
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType != null)
            {
                foreach (Type service in DefaultServices)
                {
                    if (service == serviceType)
                    {
                        return this;
                    }
                }

                ServiceEntry entry;
                // A null serviceType, or a type that is not registered, gives null rather than an
                // exception.
                if (this.Services.TryGetValue(serviceType, out entry))
                {                    
                    if (entry.ServiceInstance != null)
                    {
                        return entry.ServiceInstance;
                    }
                    
                    var callback = entry.Callback;
                    if (callback != null)
                    {
                        // The callback runs on every request until it returns an instance of the
                        // requested type. A null or wrongly typed result is discarded and null is
                        // returned, so a later request calls the callback again.
                        var service = callback(this, serviceType);
                        if (service != null && CheckInstanceType(serviceType, service))
                        {
                            // The created instance replaces the callback, so later requests return
                            // the same object, and Dispose will dispose it unless DoNotDispose is
                            // set.
                            entry.ServiceInstance = service;
                            entry.Callback = null;
                            return service;
                        }
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Disposes of this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true /* disposing */);
        }

        /// <summary>
        /// Runs when the Container object is Disposed
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This reads through the property, so disposing a container that was never used
                // first creates an empty dictionary.
                var tempServices = this.Services;
                this.services = null;

                if (tempServices != null)
                {
                    foreach (var item in tempServices.Values)
                    {
                        var disposableService = item.ServiceInstance as IDisposable;
                        // Entries whose callback never produced an instance have no instance and
                        // are skipped.
                        if (disposableService != null && !item.DoNotDispose)
                        {
                            disposableService.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds either a callback or an instance, never both at once; GetService turns a callback
        /// into an instance.
        /// </summary>
        private class ServiceEntry
        {
            public ServiceCreatorCallback Callback;
            public object ServiceInstance;
            public bool DoNotDispose;

            public ServiceEntry(object service, bool doNotDispose)
            {
                DoNotDispose = doNotDispose;
                var callback = service as ServiceCreatorCallback;
                if (callback != null)
                {
                    Callback = callback;
                }
                else
                {
                    ServiceInstance = service;
                }
            }
        }
    }
}
