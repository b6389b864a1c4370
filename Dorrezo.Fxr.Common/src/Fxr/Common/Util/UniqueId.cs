/*
 * Creates a new random GUID string in its default hyphenated 36-character form.
 */
using System;

namespace Dorrezo.Fxr.Common.Util
{
    public static class UniqueId
    {
        public static string Create()
            => Guid.NewGuid().ToString();
    }
}
