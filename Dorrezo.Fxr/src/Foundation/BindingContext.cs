using System;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents a context for use with the binding infrastructure - <c>IBindable</c> and <c>IBinding</c>. 
    /// </summary>
    /// <remarks>The typical usage of this class is by clients wanting to bind data to specific types e.g. <c>Document</c>.</remarks>
    public class BindingContext
    {
        /// <summary>
        /// Holds entries added by name and entries added by type; the second kind is keyed by the
        /// type's full name.
        /// </summary>
        private readonly IDictionary<string, BindingInfo> _Context = new Dictionary<string, BindingInfo>();
        private bool _IsInitialBinding = true;

        /// <summary>
        /// Gets or sets the key identifying this form type.
        /// </summary>
        public FormResolutionKey Key { get; set; }

        /// <summary>
        /// True only for a fixed list of form unique names, compared without regard to case; a null
        /// key or blank name gives false.
        /// </summary>
        public bool IsSpecialFormWithOfficialData
        {
            get
            {
                return (this.Key != null &&
                        !string.IsNullOrWhiteSpace(this.Key.UniqueName) &&
                        (string.Compare(this.Key.UniqueName, "DORREZO_DE_Ueberweisungsschein", true) == 0
                         || string.Compare(this.Key.UniqueName, "CO_DE_Ueberweisung_PT", true) == 0
                         || string.Compare(this.Key.UniqueName, "DORREZO_DE_UeberweisungLabor", true) == 0
                         || string.Compare(this.Key.UniqueName, "CO_DE_AnforderungsscheinLabor", true) == 0
                         || string.Compare(this.Key.UniqueName, "DORREZO_DE_NotfallVertretung", true) == 0
                         || string.Compare(this.Key.UniqueName, "DORREZO_DE_KrebsfrueherkennungFrauen", true) == 0
                         || string.Compare(this.Key.UniqueName, "CO_DE_Muster39_KrebsfrueherkennungZervixKarzinom", true) == 0));
            }
        }

        /// <summary>
        /// Gets or sets the id that uniquely identifies this form instance
        /// </summary>
        public string FormInstanceId { get; set; }

        /// <summary>
        /// Gets the date and time that the form was created
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Determines whether the context contains a key and a given type.
        /// </summary>
        /// <param name="key">the key to look for</param>
        /// <param name="type">the type to check for</param>
        /// <returns><c>true</c> if a match is found; otherwise <c>false</c></returns>
        public bool Contains(string key, Type type)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            Guard.ArgumentNotNull(type, nameof(type));

            // A known key whose data cannot be assigned to the type still gives false.
            if (_Context.TryGetValue(key, out var info))
            {
                return info.IsHostingDataAssignableToType(type);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the context contains a specific key.
        /// </summary>
        /// <param name="key">the key to search for</param>
        /// <returns><c>true</c> if a match was found; otherwise <c>false</c></returns>
        public bool Contains(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));

            return _Context.Keys.Contains(key);
        }

        /// <summary>
        /// Determines whether the context contains a specific instance of an object.
        /// </summary>
        /// <param name="instance">the instance to look for</param>
        /// <returns><c>true</c> if the instance is contained in the context; otherwise <c>false</c></returns>
        public bool Contains(object instance)
        {
            Guard.ArgumentNotNull(instance, nameof(instance));

            var found = false;
            foreach (var info in _Context.Values)
            {
                // Compares references, so an equal but distinct object is not found.
                if (instance == info.Data)
                {
                    found = true;
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Determines whether the context contains hosted data assignable to a particular type.
        /// </summary>
        /// <typeparam name="TType">the intended type</typeparam>
        /// <returns><c>true</c> if the type can be assigned hosted data in the context; otherwise <c>false</c></returns>
        public bool Contains<TType>()
        {
            var found = false;
            var type = typeof(TType);
            foreach (var info in _Context.Values)
            {
                if (info.IsHostingDataAssignableToType(type))
                {
                    found = true;
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Gets a statically bound instance of a type from the context by key.
        /// </summary>
        /// <typeparam name="TType">type of instance to return</typeparam>
        /// <param name="key">the key identifying the instance in the context</param>
        /// <returns>the instance if it can be assigned to the type specified; otherwise <c>null</c></returns>
        public TType Get<TType>(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));

            var instance = default(TType);
            var type = typeof(TType);

            if (_Context.TryGetValue(key, out var info))
            {
                if (info.IsHostingDataAssignableToType(type))
                {
                    // This cast cannot fail because the check above confirms the data can be
                    // assigned.
                    instance = (TType)info.Data;
                }
            }

            // A missing key or a data type that does not match returns default(TType) rather than
            // throwing.
            return instance;
        }

        /// <summary>
        /// Gets a dynamically bound instance of a type from the context. 
        /// </summary>
        /// <typeparam name="TType">type of instance to return</typeparam>
        /// <returns>the instance if it can be assigned to the type specified; otherwise <c>null</c></returns>
        public TType Get<TType>()
        {
            var instance = default(TType);
            var info = GetInfo<TType>();
            if (info != null)
            {
                instance = (TType)info.Data;
            }
            return instance;
        }

        /// <summary>
        /// Gets information relating to a dynamically bound instance.
        /// </summary>
        /// <typeparam name="TType">type of instance to return</typeparam>
        /// <returns>the info related to the instance if found; otherwise <c>null</c></returns>
        public BindingInfo GetInfo<TType>()
        {
            BindingInfo info = null;
            var type = typeof(TType);
            // Returns the first match in dictionary order; with several assignable entries,
            // including ones added by name, which one wins is not defined.
            foreach (var value in _Context.Values)
            {
                if (value.IsHostingDataAssignableToType(type))
                {
                    info = value;
                    break;
                }
            }
            return info;
        }

        /// <summary>
        /// Adds a named instance to the context.
        /// </summary>
        /// <param name="key">the key identifying the instance in the context</param>
        /// <param name="instance">the instance to add to the context</param>
        public void Add(string key, object instance)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            Guard.ArgumentNotNull(instance, nameof(instance));

            // Dictionary.Add throws ArgumentException on a duplicate key, so a name can be added
            // only once until it is removed.
            _Context.Add(key, new BindingInfo(instance));
        }

        /// <summary>
        /// Adds a dynamically bound instance to the context.
        /// </summary>
        /// <typeparam name="TType">type of the instance</typeparam>
        /// <param name="instance">the instance to add - only one instance of each type can be added</param>
        public void Add<TType>(TType instance)
        {
            Add(instance, true);
        }

        /// <summary>
        /// Adds a dynamically bound instance to the context.
        /// </summary>
        /// <typeparam name="TType">type of the instance</typeparam>
        /// <param name="instance">the instance to add - only one instance of each type can be added</param>
        /// <param name="dynamicallyBound">determines whether this instance was assigned through dynamic binding</param>
        public void Add<TType>(TType instance, bool dynamicallyBound)
        {
            // Keyed by the full name of the type argument, not the runtime type; adding the same
            // type argument twice throws, and a null instance throws in BindingInfo.
            _Context.Add(typeof(TType).FullName, new BindingInfo(instance, dynamicallyBound));
        }

        /// <summary>
        /// Updates the context info about a specific dynamically bound type, overriding any previous binding.
        /// </summary>
        /// <typeparam name="TType">type of the instance</typeparam>
        /// <param name="instance">the instance to assign to the context</param>
        public void UpdateWith<TType>(TType instance)
        {
            // Looks up by assignability, so this may overwrite an entry stored under a name or
            // under a derived type.
            var info = GetInfo<TType>();

            if (info == null)
            {
                // UpdateWith never adds; the type must have been added before.
                throw new InvalidOperationException(SR.NoDataWasSpecifiedPreviously);
            }

            info.Data = instance;
        }

        /// <summary>
        /// Removes an instance from the context identified by a key.
        /// </summary>
        /// <param name="key">the key to remove</param>
        public void Remove(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));

            // Removing an absent key is a no-op.
            if (_Context.ContainsKey(key))
            {
                _Context.Remove(key);
            }
        }

        /// <summary>
        /// Gets the size (count) of the context.
        /// </summary>
        public int Count => _Context.Count;

        /// <summary>
        /// Gets a value indicating if this context was used for the first time
        /// </summary>
        public bool IsInitialBinding
        {
            get { return _IsInitialBinding; }
            internal set { _IsInitialBinding = value; }
        }
    }
}
