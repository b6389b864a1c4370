using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Common.ComponentModel
{
    /// <summary>
    /// Provides a default, simple implementation of a 
    /// container that supports adding and removing services.
    /// </summary>
    public class ServiceContainer<TComponent> : Container<TComponent>, ISmartServiceContainer
        where TComponent : IComponent
    {
        /// <summary>
        /// Created on first use through the Services property, and reset to null by Dispose so the
        /// held services are disposed only once.
        /// </summary>
        private SmartServiceContainer services;

        private object syncRoot = new object();

        /// <summary>
        /// Creates a new <see cref="Dorrezo.Common.ComponentModel.ServiceContainer" /> object.
        /// </summary>
        public ServiceContainer()
        {
        }

        /// <summary>
        /// Gets the collection of services that this container manages.
        /// </summary>
        protected ISmartServiceContainer Services
        {
            // Double-checked creation: the outer test avoids taking the lock once the inner
            // container exists, and the inner test stops two threads that both saw null from each
            // creating a container.
            get
            {
                if (services == null)
                {
                    lock (syncRoot)
                    {
                        if (services == null)
                        {
                            services = new SmartServiceContainer();
                        }
                    }
                }

                return services;
            }
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If the container already has a service of the specified type, 
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, object serviceInstance, bool promote, bool doNotDispose)
        {
            // The promote flag is passed on, but the inner container ignores it, so no service
            // ever reaches a parent provider.
            Services.AddService(serviceType, serviceInstance, promote, doNotDispose);
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote, bool doNotDispose)
        {
            Services.AddService(serviceType, callback, promote, doNotDispose);
        }

        /// <summary>
        /// Gets the specified service
        /// </summary>
        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
        {
            Services.AddService(serviceType, callback, promote);
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, ServiceCreatorCallback callback)
        {
            Services.AddService(serviceType, callback);
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, object serviceInstance, bool promote)
        {
            Services.AddService(serviceType, serviceInstance, promote);
        }

        /// <summary>
        /// Adds the specified service to the service container.
        /// <br />
        /// If a service of the same <paramref name="serviceType" /> already exists,
        /// this method will throw an exception.
        /// </summary>
        public void AddService(Type serviceType, object serviceInstance)
        {
            Services.AddService(serviceType, serviceInstance);
        }

        /// <summary>
        /// Removes the specified service type from the service container.
        /// </summary>
        public void RemoveService(Type serviceType, bool promote)
        {
            Services.RemoveService(serviceType, promote);
        }

        /// <summary>
        /// Removes the specified service type from the service container,
        /// and does not attempt to promote it.
        /// </summary>
        public void RemoveService(Type serviceType)
        {
            Services.RemoveService(serviceType);
        }

        /// <summary>
        /// Gets a service of the specific type.
        /// </summary>
        protected override object GetService(Type service)
        {
            // Requests for IContainer are answered with this container itself and never reach the
            // inner service container.
            if (service == typeof(IContainer))
            {
                return this;
            }

            // Every other type, including the inner container's own default types, is resolved by
            // the inner container, which creates it lazily on first request.
            return ((IServiceProvider)Services).GetService(service);
        }

        /// <summary>
        /// Disposes of the services held by this container and then of the container itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The field is cleared before the inner container is disposed, so a later Dispose call
            // finds null and does not dispose the services again.
            if (disposing)
            {
                var temp = services;
                services = null;
                if (temp != null)
                {
                    temp.Dispose();
                }
            }

            // The base container is disposed after the services.
            base.Dispose(disposing);
        }

        #region System.IServiceProvider Members

        /// <summary>
        /// Gets the requested service.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }

        #endregion
    }
}
