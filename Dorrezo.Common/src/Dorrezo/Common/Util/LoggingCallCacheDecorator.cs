using System;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Util;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Decorator class for <see cref="ICallCache"/> classes that adds informational log messages for accesses to the cache.
    /// </summary>
    public class LoggingCallCacheDecorator : ICallCache
    {
        /// <summary>
        /// Every call is passed through unchanged; this class only adds log lines.
        /// </summary>
        readonly ICallCache _InnerCache;

        /// <summary>
        /// Creates a <see cref="LoggingCallCacheDecorator"/> with a given <see cref="ICallCache"/> instance.
        /// </summary>
        /// <param name="innerCache">An <see cref="ICallCache"/> instance. This must not be <see langword="null "/>.</param>
        public LoggingCallCacheDecorator(ICallCache innerCache)
        {
            // The inner cache is not checked for null here; a null fails at the first call.
            _InnerCache = innerCache;
        }

        /// <summary>
        /// Implements the <see cref="IDisposable"/> interface.
        /// </summary>
        public void Dispose()
        {
            _InnerCache.Dispose();
        }

        /// <summary>
        /// Retrieves an item with a given key from the cache.
        /// </summary>
        /// <typeparam name="TResult">The type of the retrieved item.</typeparam>
        /// <param name="key">An <see cref="ICacheKey"/> instance. This must not be <see langword="null"/>.</param>
        /// <returns>The item with the specified key, if present, or <see langword="null"/> if none is present.</returns>
        public TResult Retrieve<TResult>(ICacheKey key)
        {
            // Only the key's hash code is logged, never the key's content.
            Log.Info(string.Format("Lesender Cache-Zugriff mit Schluessel '{0}' gestartet", key.GetHashCode()));
            TResult result = _InnerCache.Retrieve<TResult>(key);
            // A cached value that equals default(TResult), such as 0 or false, is logged as "no
            // result".
            Log.Info(string.Format("Lesender Cache-Zugriff fuer Schluessel '{0}' ergab '{1}'", key.GetHashCode(),
                                   object.Equals(result, default(TResult)) ? "kein Resultat" : "ein Resultat"));

            return result;
        }

        /// <summary>
        /// Adds or updates a cache entry.
        /// </summary>
        /// <param name="key">An <see cref="ICacheKey"/> instance. This must not be <see langword="null"/>.</param>
        /// <param name="result">The object to cache.</param>
        /// <remarks>The object passed as <paramref name="result"/> gets serialized in order to persist the cache.
        /// Therefore it must be serializable.</remarks>
        public void Store(ICacheKey key, object result)
        {
            _InnerCache.Store(key, result);
            // Logging happens after the inner call, so a store that throws is never logged. Remove
            // below works the same way.
            Log.Info(string.Format("Cache-Eintrag fuer Schluessel '{0}' hinzugefuegt", key.GetHashCode()));
        }

        /// <summary>
        /// Removes an entry of the cache.
        /// </summary>
        /// <param name="key">An <see cref="ICacheKey"/> instance. This must not be <see langword="null"/>.</param>
        public void Remove(ICacheKey key)
        {
            _InnerCache.Remove(key);
            Log.Info(string.Format("Cache-Eintrag fuer Schluessel '{0}' entfernt", key.GetHashCode()));
        }

        /// <summary>
        /// Clears the whole cache.
        /// </summary>
        public void Clear()
        {
            // Clear is passed through without a log message.
            _InnerCache.Clear();
        }
    }
}
