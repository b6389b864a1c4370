using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Dorrezo.Common.ComponentModel
{
    /// <summary>
    /// A container of components of one type.
    /// </summary>
    public interface IContainer<TComponent> : IContainer where TComponent : IComponent
    {
        void Add(TComponent component);

        void Add(TComponent component, string name);

        void Remove(TComponent component);

        void Remove(string name);

        new IEnumerable<TComponent> Components { get; }
    }

    /// <summary>
    /// A service container that can also keep services from being disposed with it and hands out
    /// services by type parameter.
    /// </summary>
    public interface ISmartServiceContainer : IServiceContainer, IDisposable
    {
        void AddService(Type serviceType, object serviceInstance, bool promote, bool doNotDispose);

        void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote, bool doNotDispose);

        T GetService<T>();
    }
}
