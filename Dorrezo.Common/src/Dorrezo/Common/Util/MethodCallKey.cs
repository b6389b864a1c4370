using System;
using System.Runtime.Serialization;
using Dorrezo.Common.Util;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// An <see cref="ICacheKey"/> implementation for method calls with parameters.
    /// </summary>
    [Serializable]
    public class MethodCallKey : CacheKey, ISerializable
    {
        #region Fields

        /// <summary>
        /// These names must match between GetObjectData and the deserializing constructor.
        /// </summary>
        const string _ParametersPropertyName = "Parameters";
        const string _TargetTypePropertyName = "TargetType";
        const string _MethodNamePropertyName = "MethodName";

        #endregion
        
        #region Properties

        /// <summary>
        /// Gets or sets the type the method is defined on.
        /// </summary>
        /// <value>The type the method is defined on.</value>
        public Type TargetType
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets the name of the method.
        /// </summary>
        /// <value>The name of the method.</value>
        public string MethodName
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Gets the parameters the method is/was called with.
        /// </summary>
        /// <value>The parameters the method is/was called with.</value>
        public object[] Parameters
        {
            get;
            private set;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of the <see cref="MethodCallKey"/> class.
        /// </summary>
        /// <param name="type">A <see cref="Type"/> not <see langword="null"/>.</param>
        /// <param name="methodName"> The name of a method. Must not be <see langword="null"/> or empty.</param>
        /// <param name="parameters">A <see cref="Array"/>. This may be <see langword="null"/> or empty.</param>
        public MethodCallKey(Type type, string methodName, object[] parameters)
        {
            Guard.ArgumentNotNull(type, "type");
            Guard.ArgumentNotNullOrEmptyString(methodName, "methodName");

            TargetType = type;
            MethodName = methodName;
            // Null and an empty array are both allowed. They give the same hash but are not equal.
            Parameters = parameters;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="MethodCallKey"/> class from a <see cref="SerializationInfo"/>.
        /// </summary>
        /// <param name="info"><see cref="SerializationInfo"/> data</param>
        /// <param name="context"><see cref="StreamingContext"/></param>
        /// <remarks>This constructor is only available as needed by serializations, reflection,... and should never be called by the user.</remarks>
        public MethodCallKey(SerializationInfo info, StreamingContext context)
        {
            TargetType = (Type) info.GetValue(_TargetTypePropertyName, typeof (Type));
            MethodName = (string) info.GetValue(_MethodNamePropertyName, typeof (string));
            // Must read the same names and types that GetObjectData writes.
            Parameters = (object[]) info.GetValue(_ParametersPropertyName, typeof (object[]));
        }

        #endregion

        /// <summary>
        /// Sets a <see cref="SerializationInfo"/> with all basic data need to serialize this key.
        /// </summary>
        /// <param name="info"><see cref="SerializationInfo"/> data</param>
        /// <param name="context"><see cref="StreamingContext"/></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(_TargetTypePropertyName, TargetType);
            info.AddValue(_MethodNamePropertyName, MethodName);
            info.AddValue(_ParametersPropertyName, Parameters);
        }
                
        /// <summary>
        /// Returns a hash code for this key.
        /// </summary>
        /// <returns>A hash code value that can be used to identify this instance as a key in a data structure.</returns>
        protected override int GetHashCodeCore()
        {
            // XOR ignores parameter order and lets two equal parameters cancel each other. Equals
            // still compares by position, so this only adds collisions. Null parameters add
            // nothing.
            int hashCode = TargetType.GetHashCode();
            hashCode ^= MethodName.GetHashCode();
            if (Parameters != null && Parameters.Length > 0)
            {
                hashCode ^= Parameters.Length.GetHashCode();
                for (int i = 0; i < Parameters.Length; i++)
                {
                    object parameterValue = Parameters[i];
                    if (parameterValue != null)
                    {
                        hashCode ^= parameterValue.GetHashCode();
                    }
                }
            }

            return hashCode;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/>/> is equal to the current <see cref="Object"/>/>.
        /// </summary>
        /// <param name="other">An instance of type <see cref="MethodCallKey"/>. This must be not <see langword="null"/>.</param>
        /// <returns><see langword="true"/> if the two <see cref="MethodCallKey"/> instances are equal; otherwise, <see langword="false"/>.</returns>
        protected override bool EqualsCore(ICacheKey other)
        {
            MethodCallKey methodCallKey = other as MethodCallKey;
            if (methodCallKey == null)
                return false;

            // Type, then method name, are compared ordinally before the parameters.
            if (!TargetType.Equals(methodCallKey.TargetType))
            {
                return false;
            }

            if (!string.Equals(MethodName, methodCallKey.MethodName, StringComparison.Ordinal))
            {
                return false;
            }

            // Check Parameters
            if ((Parameters == null && methodCallKey.Parameters != null) ||
                (Parameters != null && methodCallKey.Parameters == null))
            {
                return false;
            }

            // At this point both arrays are either null or non-null, so the other array's Length
            // can be read here.
            if (Parameters != null &&
                (Parameters.Length != methodCallKey.Parameters.Length))
            {
                return false;
            }

            if (Parameters != null)
            {
                for (int i = 0, l = Parameters.Length; i < l; i++)
                {
                    // Uses object.Equals, so array parameters compare by reference, not by
                    // content.
                    if (!object.Equals(Parameters[i], methodCallKey.Parameters[i]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
