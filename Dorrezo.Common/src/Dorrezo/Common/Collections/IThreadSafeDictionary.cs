using System;

namespace Dorrezo.Common.Collections
{
    /// <summary>
    /// A dictionary that is read by key and changed only inside Write, under its lock.
    /// </summary>
    public interface IThreadSafeDictionary<Key, Value>
    {
        bool ContainsKey(Key key);

        Value this[Key key] { get; }

        void Write(Action<IDictionaryAccessor<Key, Value>> writeAction);
    }

    /// <summary>
    /// The changes Write allows.
    /// </summary>
    public interface IDictionaryAccessor<TKey, TValue>
    {
        void Add(TKey key, TValue value);

        void Remove(TKey key);

        void RemoveAll();
    }
}
