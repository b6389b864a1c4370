using System;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Common.Util
{
    /// <summary>
    /// Pairs a key with a context object; the context is compared by reference.
    /// </summary>
    public class ContextualKey<T>
    {
        private T _Key;
        private object _Context;

        public ContextualKey(T key, object context)
        {
            Key = key;
            Context = context;
        }

        public T Key { get => _Key; set => _Key = value; }
        public object Context { get => _Context; set => _Context = value; }

        /// <summary>
        /// Hashes key and context together, so equal keys get equal hash codes.
        /// </summary>
        public override int GetHashCode() => EqualityComparer<T>.Default.GetHashCode(Key) ^ (Context == null ? 0 : Context.GetHashCode());

        public override bool Equals(object obj)
        {
            var key = obj as ContextualKey<T>;
            if (key != null)
            {
                // A null Key on either side compares without throwing.
                return EqualityComparer<T>.Default.Equals(key.Key, Key) && key.Context == Context;
            }
            return false;
        }
    }
}
