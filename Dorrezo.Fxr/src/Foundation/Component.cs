using System;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Interception;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents a base class for components within the FXR infrastructure. This class implements <c>T:IDisposable</c>.
    /// </summary>
    public abstract class Component : IComponent<Component>, IInterceptable, IDisposable, IPluginOwner
    {
        private bool _IsDisposed;
        private readonly string _Id;
        /// <summary>
        /// Plugin points are disposed with the component; interceptor points are not.
        /// </summary>
        private readonly List<IPluginPoint> _PluginPoints = new List<IPluginPoint>();
        private readonly List<IInterceptorPoint> _InterceptorPoints = new List<IInterceptorPoint>();

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="id">an identifier for this component</param>
        protected Component(string id)
        {
            // The id is fixed for the component's lifetime.
            Guard.ArgumentNotNullOrEmptyString(id, nameof(id));
            _Id = id;
        }

        /// <summary>
        /// Gets the parent component.
        /// </summary>
        public IComponent<Component> Parent { get; protected internal set; }

        /// <summary>
        /// Disposes the component and frees any resources that have been acquired by this instance.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) runs at most once when it returns normally; a throw leaves the flag
            // false.
            if (!_IsDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                _IsDisposed = true;
            }
        }

        /// <summary>
        /// Adds a plugin for a point.
        /// </summary>
        /// <param name="identifier">the plugin point identifier</param>
        /// <param name="plugin">the plugin</param>
        /// <remarks>If the point cannot be resolved by the <paramref name="identifier"/>, the call is a no-op.</remarks>
        public void AddPlugin(string identifier, IPlugin plugin)
        {
            Guard.ArgumentNotNullOrEmptyString(identifier, nameof(identifier));
            Guard.ArgumentNotNull(plugin, nameof(plugin));

            // Adding to a disposed component throws even though its plugin points were already
            // disposed.
            ThrowOnDisposed();
            // An unknown identifier goes to a throwaway NulloPluginPoint, so the plugin is
            // silently dropped.
            FindPluginPoint(identifier).Add(plugin);
        }

        /// <summary>
        /// Adds an interceptor for a point.
        /// </summary>
        /// <param name="identifier">the interceptor point identifier</param>
        /// <param name="interceptor">the interceptor</param>
        /// <remarks>If the point cannot be resolved by the <paramref name="identifier"/>, the call is a no-op.</remarks>
        public void AddInterceptor(string identifier, IInterceptor interceptor)
        {
            Guard.ArgumentNotNullOrEmptyString(identifier, nameof(identifier));
            Guard.ArgumentNotNull(interceptor, nameof(interceptor));

            ThrowOnDisposed();
            FindInterceptorPoint(identifier).Interceptor = interceptor;
        }

        /// <summary>
        /// Gets the identifier for this component.
        /// </summary>
        public string Id => _Id;

        /// <summary>
        /// Gets a value indicating whether this component has been disposed of.
        /// </summary>
        public bool IsDisposed => _IsDisposed;

        /// <summary>
        /// Adds a plugin point to this component.
        /// </summary>
        /// <param name="point">the plugin point</param>
        protected void AddPluginPoint(IPluginPoint point)
        {
            // Unlike the Add methods, this does not check for disposal or duplicates.
            _PluginPoints.Add(point);
        }

        /// <summary>
        /// Adds an interceptor point to this component.
        /// </summary>
        /// <param name="point">the interceptor point</param>
        protected void AddInterceptorPoint(IInterceptorPoint point)
        {
            _InterceptorPoints.Add(point);
        }

        /// <summary>
        /// Inheriting classes should implement this method to enforce rules before disposing the component.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var point in _PluginPoints)
                {
                    point.Dispose();
                }
            }
        }

        /// <summary>
        /// Raises an <c>ObjectDisposedException</c> if the component has been disposed of.
        /// </summary>
        protected void ThrowOnDisposed()
        {
            if (_IsDisposed)
                throw new ObjectDisposedException(GetType().FullName);
        }

        /// <summary>
        /// Finds a plugin point based on an identifier.
        /// </summary>
        /// <param name="identifier">the identifier to use to locate the plugin point</param>
        /// <returns>The located plugin point; otherwise if no plugin point was found, an instance of <c>T:NulloPluginPoint</c>.</returns>
        protected IPluginPoint FindPluginPoint(string identifier)
        {
            return _PluginPoints.Find(x => x.IsIdentifiedBy(identifier)) ?? new NulloPluginPoint();
        }

        /// <summary>
        /// Finds an interceptor point based on an identifier.
        /// </summary>
        /// <param name="identifier">the identifier to use to locate the interceptor point</param>
        /// <returns>The located interceptor point; otherwise if no interceptor point was found, an instance of <c>T:NulloInterceptorPoint</c>.</returns>
        protected IInterceptorPoint FindInterceptorPoint(string identifier)
        {
            return _InterceptorPoints.Find(x => x.IsIdentifiedBy(identifier)) ?? new NulloInterceptorPoint();
        }

        /// <summary>
        /// Queries whether a point has an interceptor and if it is applicable.
        /// </summary>
        /// <param name="identifier">the interceptor point identifier</param>
        /// <returns><c>true</c> if the interceptor is found and indicates that it is applicable; otherwise <c>false</c></returns>
        public virtual bool IsIntercepted(string identifier)
        {
            var interceptor = FindInterceptorPoint(identifier);
            // Counts every query, including on a throwaway Nullo point for unknown identifiers,
            // where the count is lost.
            interceptor.InterceptedCount++;

            return interceptor.IsInterceptorActive;
        }

        /// <summary>
        /// Gets a value that represents the identity of the component, in this case 'this'. This value is suitable for dictionary keys.
        /// </summary>
        public virtual object IdentifyingValue => this;
    }
    
    /// <summary>
    /// Event data for the events that are raised when a component takes on any action.
    /// </summary>
    public sealed class ComponentEventArgs : EventArgs
    {
        private readonly ComponentAction _Action;
        private readonly Component _Component;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="component">the componenet that the action applies to</param>
        /// <param name="action">the action that was taken</param>
        public ComponentEventArgs(Component component, ComponentAction action)
        {
            Guard.ArgumentNotNull(component, nameof(component));

            _Component = component;
            _Action = action;
        }

        /// <summary>
        /// Gets the action that was taken.
        /// </summary>
        public ComponentAction Action => _Action;

        /// <summary>
        /// Gets the component that triggered the action.
        /// </summary>
        public Component Component => _Component;
    }
}
