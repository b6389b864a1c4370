/*
 * Compares contextual keys by Key equality and by Context reference identity, and hashes both
 * together; Key.Equals and Context.GetHashCode are called directly on the instances.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Common.Util
{
    public class ContextualKeyEqualityComparer<T> : IEqualityComparer<ContextualKey<T>>
    {
        public bool Equals(ContextualKey<T> x, ContextualKey<T> y)
        {
            return x.Key.Equals(y.Key) && x.Context == y.Context;
        }

        public int GetHashCode(ContextualKey<T> x)
        {
            return x.Key.GetHashCode() ^ x.Context.GetHashCode();
        }
    }
}
