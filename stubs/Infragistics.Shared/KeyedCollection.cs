// Stand-in for the Infragistics.Shared assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>A list of items that can also be found by key (case-insensitive, as the callers expect).</summary>
    public class KeyedList<T> : IEnumerable<T>, IList where T : class
    {
        protected readonly List<T> items = new List<T>();
        private readonly Func<T, string> keyOf;

        public KeyedList(Func<T, string> keyOf) { this.keyOf = keyOf; }

        public int Count { get { return items.Count; } }
        public T this[int index] { get { return items[index]; } }
        public T this[string key] { get { int i = IndexOf(key); return i < 0 ? null : items[i]; } }

        public bool Exists(string key) { return IndexOf(key) >= 0; }
        public int IndexOf(string key)
        {
            return items.FindIndex(i => string.Equals(keyOf(i), key, StringComparison.OrdinalIgnoreCase));
        }
        public int IndexOf(T item) { return items.IndexOf(item); }
        public bool Contains(T item) { return items.Contains(item); }
        public bool Contains(string key) { return Exists(key); }
        public bool Contains(object item) { return items.Contains(item as T); }

        public virtual int Add(T item) { items.Add(item); OnChanged(); return items.Count - 1; }
        public virtual void Insert(int index, T item) { items.Insert(index, item); OnChanged(); }
        public virtual void Remove(T item) { if (items.Remove(item)) OnChanged(); }
        public void Remove(string key) { T item = this[key]; if (item != null) Remove(item); }
        public void RemoveAt(int index) { Remove(items[index]); }
        public virtual void Clear() { items.Clear(); OnChanged(); }
        public void AddRange(T[] range) { foreach (T item in range) Add(item); }
        public T[] All { get { return items.ToArray(); } }

        /// <summary>Called after each change, so the owning control can show it.</summary>
        protected virtual void OnChanged() { }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        object IList.this[int index] { get { return items[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { return Add((T)value); }
        bool IList.Contains(object value) { return Contains(value as T); }
        int IList.IndexOf(object value) { return IndexOf(value as T); }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        void IList.Remove(object value) { Remove((T)value); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }
}
