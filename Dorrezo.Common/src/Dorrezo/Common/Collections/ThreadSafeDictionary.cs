using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Common.Collections
{
    /// <summary>
    /// A <see cref="System.Collections.Generic.Dictionary<TKey, TValue>"/> that is 
    /// guarnteed to be thread-safe. Newer versions of the .NET Framework contain a 
    /// new generic class, named ConcurrentDictionary<TKey, TValue>, but this is not available
    /// without up-grading. When moved to .NET 4 or up, this locally coded solution can be discarded
    /// in favour of the native solution.
    /// </summary>
    /// <typeparam name="Key">The key or identifier type</typeparam>
    /// <typeparam name="Value">The value stored in the key-value-pair. </typeparam>
    [Serializable]
    public class ThreadSafeDictionary<Key, Value> : IThreadSafeDictionary<Key, Value>, IEnumerable<KeyValuePair<Key, Value>>, IEnumerable
    {
        private readonly IDictionary<Key, Value> _InnerDictionary = new Dictionary<Key, Value>(250);
        private readonly object _SyncLock = new object();
        private readonly IDictionaryAccessor<Key, Value> _Accessor;

        public ThreadSafeDictionary()
        {
            this._Accessor = new DictionaryAccessor<Key, Value>(this._InnerDictionary);
        }

        /// <summary>
        /// Provides a safe way of checking for the existance of an entry returning boolean true if found, otherwise false.
        /// </summary>
        /// <param name="key">The key</param>
        public bool ContainsKey(Key key)
        {
            lock (this._SyncLock)
            {
                return this._InnerDictionary.ContainsKey(key);
            }
        }

        /// <summary>
        /// Accesses the value of the dictionary based on the key.
        /// </summary>
        /// <param name="key">The key that an entry has to the dictionary.</param>
        public Value this[Key key]
        {
            get
            {
                lock (this._SyncLock) {
                    Value value;
                    this._InnerDictionary.TryGetValue(key,out value);
                    return value;
                }
            }
        }

        /// <summary>
        /// Provides a way to write a lock that uses the internal mechanism - passed in and lock the dictionary on
        /// </summary>
        public void Write(Action<IDictionaryAccessor<Key, Value>> writeAction)
        {
            lock (this._SyncLock)
            {
                writeAction(this._Accessor);
            }
        }

        /// <summary>
        /// Provides an enumerable list of entries in the dictionary, which can then be iterated safely using a foreach -
        /// avoiding the lock
        /// </summary>
        public IEnumerator<KeyValuePair<Key, Value>> GetEnumerator()
        {
            List<KeyValuePair<Key, Value>> entries = new List<KeyValuePair<Key, Value>>();
            lock (this._SyncLock)
            {
                entries.AddRange(this._InnerDictionary);
            }
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// 	Determines whether the specified ts dict is equal to this instance.
        /// </summary>
        /// <param name="obj"> The ts dict to compare with this instance. </param>
        /// <returns>
        /// 	<c>true</c> if the specified ts dict is equal; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(ThreadSafeDictionary<Key, Value> obj)
        {
            var tsDictionary = obj as ThreadSafeDictionary<Key, Value>;
            if (tsDictionary == null)
            {
                return false;
            }

            if (ReferenceEquals(tsDictionary, this))
            {
                return true;
            }

            var pairs1 = new List<KeyValuePair<Key, Value>>(this);
            var pairs2 = new List<KeyValuePair<Key, Value>>(tsDictionary);
            if (pairs1.Count != pairs2.Count)
            {
                return false;
            }
            foreach (KeyValuePair<Key, Value> pair in pairs1)
            {
                if (!pairs2.Contains(pair))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 	Determines whether the specified <see cref="Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj"> The <see cref="Object" /> to compare with this instance. </param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="Object" /> is equal; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != typeof(ThreadSafeDictionary<Key, Value>))
                return false;
            return Equals((ThreadSafeDictionary<Key, Value>)obj);
        }

        /// <summary>
        /// A hashcode
        /// </summary>
        public override int GetHashCode()
        {
            Int32 hash = GetType().GetHashCode();
            foreach (KeyValuePair<Key, Value> pair in this)
            {
                hash ^= pair.GetHashCode();
            }
            return hash;
        }

        [Serializable]
        private class DictionaryAccessor<TKey, TValue> : IDictionaryAccessor<TKey, TValue>
        {
            private readonly IDictionary<TKey, TValue> _Dictionary;

            public DictionaryAccessor(IDictionary<TKey, TValue> dictionary)
            {
                this._Dictionary = dictionary;
            }

            public void Add(TKey key, TValue value)
            {
                if (!this._Dictionary.ContainsKey(key))
	            {
                    this._Dictionary.Add(key, value);
	            }
            }

            public void Remove(TKey key)
            {
                this._Dictionary.Remove(key);
            }

            public void RemoveAll()
            {
                this._Dictionary.Clear();
            }
        }
    }
}
