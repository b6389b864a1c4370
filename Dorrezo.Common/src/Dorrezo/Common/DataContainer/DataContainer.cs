/*
 * Stores values per identifier in hosts that a host creator builds on the first Set.
 * DefaultDataHostCreator looks up the DataPolicy registered for that identifier, so RegisterPolicy
 * must come before the first Set; otherwise a DataPolicyException is thrown and nothing is stored.
 * Reads and writes share one lock. Get returns default(TData) when no host exists or the stored
 * value is not a TData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorrezo.Common.DataContainer
{
    public class DataContainer<TIdentifier>
    {
        private IDataHostCreator<TIdentifier> _HostCreator;
        /// <summary>
        /// Holds one host per identifier; nothing in this class removes an entry once it is added.
        /// </summary>
        private Dictionary<TIdentifier, DataHost> _Container = new Dictionary<TIdentifier, DataHost>();
        /// <summary>
        /// Guards both the host table and the calls into the host creator, whose policy table has
        /// no lock of its own.
        /// </summary>
        private Object _SyncObject = new Object();

        public DataContainer(IDataHostCreator<TIdentifier> creator)
        {
            Guard.ArgumentNotNull(creator, "creator");
            _HostCreator = creator;
        }

        public DataContainer()
            : this(new DefaultDataHostCreator<TIdentifier>())
        {
        }

        public bool IsDataPresent(TIdentifier identifier)
        {
            Guard.ArgumentNotNull(identifier, "identifier");
            lock (_SyncObject)
            {
                return _Container.ContainsKey(identifier);
            }
        }

        /// <summary>
        /// host.Get runs inside the lock, so host logic such as reloading is serialized; the type
        /// test comes after it. Example: if a string is stored, Get&lt;int&gt; yields 0 rather than
        /// throwing.
        /// </summary>
        public TData Get<TData>(TIdentifier identifier)
        {
            Guard.ArgumentNotNull(identifier, "identifier");
            Object o = null;
            lock (_SyncObject)
            {
                DataHost host = null;
                _Container.TryGetValue(identifier, out host);
                if (host == null)
                    return default(TData);
                o = host.Get();
            }
            return o is TData ? (TData)o : default(TData);
        }

        public void Set<TData>(TIdentifier identifier, TData data)
        {
            Guard.ArgumentNotNull(identifier, "identifier");
            Guard.ArgumentNotNull(data, "data");
            lock (_SyncObject)
            {
                DataHost host = null;
                _Container.TryGetValue(identifier, out host);
                if (host == null)
                {
                    // The creator may throw DataPolicyException for an unknown identifier or an
                    // unsupported type; in that case no entry is added.
                    host = _HostCreator.CreateHost(identifier, data);
                    _Container[identifier] = host;
                }
                // Also runs on a newly created host, so its OnSetData sees the first value too (an
                // ExpiringDataHost saves it). A value whose type the host does not accept is
                // dropped silently.
                host.Set(data);
            }
        }

        public void RegisterPolicy(DataPolicy<TIdentifier> policy)
        {
            Guard.ArgumentNotNull(policy, "policy");
            lock (_SyncObject)
            {
                _HostCreator.RegisterPolicy(policy);
            }
        }
    }

    /// <summary>
    /// Holds a single object; the type of the stored value limits which values later Set calls
    /// accept.
    /// </summary>
    public abstract class DataHost
    {
        private Object _Data;

        protected DataHost(Object data)
        {
            Guard.ArgumentNotNull(data, "data");
            _Data = data;
        }

        protected DataHost()
        {
        }

        public void Set(Object instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            // Values of unsupported types are ignored without an exception.
            if (SupportsType(instance.GetType()))
                OnSetData(instance);
        }

        public Object Get()
        {
            return OnGetData();
        }

        protected Boolean SupportsType(Type type)
        {
            Guard.ArgumentNotNull(type, "type");
            // A value is accepted when its type is assignable to the stored value's type. With a
            // stored base-class instance a derived instance is accepted, but not the reverse. A
            // host without data accepts any type.
            return _Data == null || _Data.GetType().IsAssignableFrom(type);
        }

        /// <summary>
        /// Stores the value without the SupportsType check; overrides of OnSetData call this.
        /// </summary>
        protected void SetDataCore(Object instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            _Data = instance;
        }

        protected virtual void OnSetData(Object instance)
        {
            SetDataCore(instance);
        }

        protected virtual Object OnGetData()
        {
            return _Data;
        }
    }

    [Serializable()]
    public class DataPolicyException : Exception
    {
        public DataPolicyException()
        {
        }

        public DataPolicyException(String message)
            : base(message)
        {
        }

        public DataPolicyException(String message, Exception inner)
            : base(message, inner)
        {
        }

        protected DataPolicyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    public class DefaultDataHostCreator<T> : IDataHostCreator<T>
    {
        /// <summary>
        /// Keyed by policy identifier, with one policy per identifier.
        /// </summary>
        private Dictionary<T, DataPolicy<T>> _Policies = new Dictionary<T, DataPolicy<T>>();

        public void RegisterPolicy(DataPolicy<T> policy)
        {
            Guard.ArgumentNotNull(policy, "policy");
            // A second policy for the same identifier throws instead of replacing the first.
            if (_Policies.ContainsKey(policy.Identifier))
                throw new DataPolicyException(String.Format(System.Globalization.CultureInfo.InvariantCulture, 
					SR.PolicyForIdentifierAlreadyExists, policy.Identifier));
            _Policies[policy.Identifier] = policy;
        }

        public DataHost CreateHost<U>(T identifier, U candidate)
        {
            Guard.ArgumentNotNull(identifier, "identifier");
            Guard.ArgumentNotNull(candidate, "candidate");
            DataPolicy<T> policy = null;
            _Policies.TryGetValue(identifier, out policy);
            if (policy == null)
                throw new DataPolicyException(String.Format(System.Globalization.CultureInfo.InvariantCulture, 
					SR.PolicyForIdentifierWasntFound, identifier));
            return policy.CreateHost(candidate);
        }
    }
}
