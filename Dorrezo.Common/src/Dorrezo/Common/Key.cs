/*
 * Builds a cache key from a target type, a method name and the call's arguments, as a
 * MethodCallKey.
 */
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
    public class Key
    {
        public static ICacheKey ForMethodCall(System.Type targetType, string methodName, params object[] parameters)
        {
            return new MethodCallKey(targetType, methodName, parameters);
        }
    }
}
