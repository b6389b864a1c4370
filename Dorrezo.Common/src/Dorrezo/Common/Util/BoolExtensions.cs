/*
 * Treats a null nullable bool as false, so only a stored true gives true.
 */
using System;

namespace Dorrezo.Common.Util
{
    public static class BoolExtensions
    {
        public static bool IsTrue(this Nullable<bool> boolVal)
        {
            return boolVal.HasValue && boolVal.Value;
        }
    }
}
