using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// Limits deserialized types to communication data types and simple value types.
    /// </summary>
    internal sealed class CommunicationsBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("Type not permitted in communications data: " + typeName);
            }
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                if (definition != typeof(List<>) && definition != typeof(Nullable<>) && definition != typeof(KeyValuePair<,>)
                    && definition != typeof(object).Assembly.GetType("System.Collections.Generic.GenericEqualityComparer`1"))
                {
                    return false;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
            return type.Assembly == typeof(Communication).Assembly || type.IsPrimitive || type.IsEnum
                || type == typeof(string) || type == typeof(object) || type == typeof(Guid) || type == typeof(DateTime)
                || type == typeof(decimal) || type == typeof(TimeSpan);
        }
    }
}
