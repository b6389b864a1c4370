using System;

namespace Dorrezo.Common.Services
{
    /// <summary>
    /// Hands the ServiceManager the object that serves one service type.
    /// </summary>
    public interface IChannelFactory
    {
        Type ServiceType { get; }

        object CreateChannel();
    }

    /// <summary>
    /// A factory that always answers with the one instance it was given.
    /// </summary>
    public class StaticChannelFactory : IChannelFactory
    {
        private readonly Type _ServiceType;
        private readonly object _Instance;

        public StaticChannelFactory(Type serviceType, object instance)
        {
            Guard.ArgumentNotNull(serviceType, "serviceType");
            Guard.ArgumentNotNull(instance, "instance");
            if (!serviceType.IsInstanceOfType(instance))
            {
                throw new ArgumentException(serviceType.FullName + " is not implemented by " + instance.GetType().FullName, "instance");
            }
            _ServiceType = serviceType;
            _Instance = instance;
        }

        public Type ServiceType
        {
            get { return _ServiceType; }
        }

        public object CreateChannel()
        {
            return _Instance;
        }
    }
}
