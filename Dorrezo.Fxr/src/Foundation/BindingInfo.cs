using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents information about a single item in the <c>T:BindingContext</c>.
    /// </summary>
    public class BindingInfo
    {
        private object _Data;
        private readonly bool _DynamicallyBound;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="data">the data that is assigned to this instance</param>
        public BindingInfo(object data)
            : this(data, true)
        { }

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="data">the data that is assigned to this instance</param>
        /// <param name="dynamicallyBound">determines whether this instance was assigned through dynamic binding</param>
        public BindingInfo(object data, bool dynamicallyBound)
        {
            // Data is never null, which IsHostingDataAssignableToType relies on when it calls
            // GetType.
            Guard.ArgumentNotNull(data, nameof(data));

            _Data = data;
            _DynamicallyBound = dynamicallyBound;
        }

        /// <summary>
        /// Determines whether this object was bound to at all, regardless of the type of binding method.
        /// </summary>
        public bool WasStaticallyBound => !WasDynamicallyBound;

        /// <summary>
        /// Gets a value indicating if the info was added to the context as a requested type during dynamic binding.
        /// </summary>
        public bool WasDynamicallyBound => _DynamicallyBound;

        /// <summary>
        /// Gets the hosted data.
        /// </summary>
        public object Data
        {
            get { return _Data; }
            internal set
            {
                // Replacements are also rejected when null, so the non-null rule survives
                // UpdateWith.
                Guard.ArgumentNotNull(value, nameof(value));
                _Data = value;
            }
        }

        /// <summary>
        /// Determines whether hosted data is assignable to a type.
        /// </summary>
        /// <param name="type">the type to compare against</param>
        /// <returns><c>true</c> if the hosted data can be cast to the specified type; otherwise <c>false</c></returns>
        public bool IsHostingDataAssignableToType(Type type)
        {
            Guard.ArgumentNotNull(type, nameof(type));

            var dataType = _Data.GetType();
            // Checks the runtime type of the data; for example, data of a derived class matches a
            // base class or interface type.
            return dataType == type || type.IsAssignableFrom(dataType);
        }
    }
}
