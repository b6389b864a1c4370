using System;
using System.Collections.Generic;

namespace Dorrezo.Common.Collections
{
    /// <summary>
    /// An extended version of the LinkedList, that can be serialized and additionally provides
    /// an Add function and index access.
    /// </summary>
    [Serializable()]
    public class LinkedListEx<T> : LinkedList<T>
    {
        public LinkedListEx()
        { }

        public LinkedListEx(IEnumerable<T> collection)
            : base(collection)
        { }

        /// <summary>
        /// Adds a item to the end of the list
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item)
        {
            base.AddLast(item);
        }

        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        /// <param name="index"></param>
        public T this[Int32 index]
        {
            get
            {
                int i = 0;
                LinkedListNode<T> node = this.First;
                while (i < index)
                {
                    node = node.Next;
                    i++;
                }
                return node.Value;
            }
        }
    }
}
