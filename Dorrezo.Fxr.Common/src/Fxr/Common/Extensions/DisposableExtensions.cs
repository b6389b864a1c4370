/*
 * Disposes an instance only when it is non-null, so callers need no null check of their own.
 */
using System;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class DisposableExtensions
    {
        #region

        public static void DisposeIfNotNull(this IDisposable instance)
        {
            if (instance != null)
                instance.Dispose();
        }

        #endregion
    }
}
