using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Interception
{
    /// <summary>
    /// Provides a default implementation of the <see cref="IInterceptorPoint"/> interface that
    /// can be used as base class for all other implementations.
    /// </summary>
    public class InterceptorPoint : IInterceptorPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InterceptorPoint"/> class.
        /// </summary>
        /// <param name="identifier">
        /// The identifier identifying this instance.
        /// </param>
        public InterceptorPoint(string identifier)
        {
            // Guard
            Guard.ArgumentNotNullOrEmptyString(identifier, "identifier");

            _Identifier = identifier;
        }

        #region Private fields

        private readonly string _Identifier;
        /// <summary>
        /// Starts with a null-object interceptor, and the setter keeps it non-null, so members call
        /// it without checks.
        /// </summary>
        private IInterceptor _Interceptor = new NulloInterceptor();
        #endregion

        #region IInterceptorPoint Members

        /// <summary>
        /// Returns true if the specified name identifies this instance; otherwise false.
        /// </summary>
        /// <param name="name">
        /// The identification name.
        /// </param>
        /// <returns>
        /// True if the specified name identifies this instance; otherwise false.
        /// </returns>
        public bool IsIdentifiedBy(string name)
        {
            // Ordinal, ignoring case: "FormLoaded" matches "formloaded". A null name gives false.
            return String.Equals(name, _Identifier, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets and sets the single <see cref="IInterceptor"/> associated with this <see cref="InterceptorPoint"/>.
        /// </summary>
        public IInterceptor Interceptor
        {
            get { return _Interceptor; }
            // Assigning null installs a fresh NulloInterceptor rather than storing null.
            set { _Interceptor = value.IsNull() ? new NulloInterceptor() : value; }
        }

        /// <summary>
        /// Gets and sets the number of times that the <see cref="Interceptor"/> has been triggered.
        /// </summary>
        public int InterceptedCount
        {
            get { return _Interceptor.InterceptedCount; }
            // The count lives on the interceptor. Replacing the interceptor restarts the count,
            // and with a NulloInterceptor writes are lost.
            set { _Interceptor.InterceptedCount = value; }
        }

        /// <summary>
        /// Determines if the <see cref="Interceptor"/> is active.
        /// </summary>
        public bool IsInterceptorActive
        {
            get { return _Interceptor != null ? _Interceptor.IsActive : false ; }
        }

        #endregion
    }
}
