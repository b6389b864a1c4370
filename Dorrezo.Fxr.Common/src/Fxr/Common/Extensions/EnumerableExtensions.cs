using System;
using System.Collections.Generic;
using System.Collections;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Common.Extensions
{
	/// <summary>
	/// Extension functions for <see cref="IEnumerable&lt;T&gt;"/> AND <see cref="IEnumerable&lt;T&gt;"/>.
	/// </summary>
	public static class EnumerableExtensions
    {
        /// <summary>
        /// Raise an action for each item of the collection
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this IEnumerable<T> collection, Action<T> action)
        {
            // A null action throws, but a null collection is simply skipped.
            Guard.ArgumentNotNull(action, "action");

            if (collection.IsNotNull())
            {
                foreach (T item in collection)
                {
                    action(item);
                }
            }
        }

        /// <summary>
        /// Checks if the enumeration contains the item
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Contains<T>(this IEnumerable<T> enumerable, T item)
        {
            foreach (T currentItem in enumerable)
            {
                // object.Equals treats two nulls as equal and otherwise uses the item's own
                // Equals.
                if (object.Equals(item, currentItem))
                {
                    return true;
                }
            }

            return false;
        }

        public static int Count<T>(this IEnumerable<T> enumerable)
        {
            int count = 0;

            foreach (var u in enumerable)
            {
                count++;
            }

            return count;
        }

        /// <summary>
		/// Checks if the enumeration produce a none empty enumerator
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="enumerable"></param>
		/// <returns></returns>
		public static bool YieldsResult<T>(this IEnumerable<T> enumerable)
        {
            // Stops after the first element, so lazy sequences are advanced only once.
            bool hasResult = false;
            foreach (T item in enumerable)
            {
                hasResult = true;
                break;
            }

            return hasResult;
        }

        /// <summary>
        /// Does the clone
        /// </summary>
        /// <typeparam name="From"></typeparam>
        /// <typeparam name="To"></typeparam>
        /// <param name="iterator"></param>
        /// <param name="converter"></param>
        /// <returns></returns>
        public static IEnumerable<To> ConvertAll<From, To>(this IEnumerable<From> iterator, Converter<From, To> converter)
        {
            List<To> list = new List<To>();

            foreach (From item in iterator)
            {
                list.Add(converter(item));
            }

            return list;
        }

        /// <summary>
        /// Keeps the first occurrence in order; each check scans the list so far, so cost grows
        /// with the square of the count.
        /// </summary>
        public static IEnumerable<T> Distinct<T>(this IEnumerable<T> iterator)
        {
            List<T> list = new List<T>();

            foreach (var item in iterator)
            {
                if (!list.Contains(item))
                {
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// Convert an enumeration to an array
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static T[] ToArray<T>(this IEnumerable<T> enumerable)
        {
            // The copy means later changes to the source do not affect the array.
            return new List<T>(enumerable).ToArray();
        }

        /// <summary>
        /// Convert an enumeration to a read only enumeration 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static IEnumerator<T> ToReadOnly<T>(this IEnumerable<T> enumerable)
        {
            // Hands out an iterator so callers cannot cast back to the writable collection.
            foreach (T obj in enumerable)
            {
                yield return obj;
            }
        }

        /// <summary>
        /// Execute an action, over each item in the collection
        /// </summary>
        /// <typeparam name="Item"></typeparam>
        /// <param name="enumerable"></param>
        /// <param name="action"></param>
        public static void Each<Item>(this IEnumerable<Item> enumerable, Action<Item> action)
        {
            foreach (Item item in enumerable)
            {
                action(item);
            }
        }

        /// <summary>
        /// Find all item for the first item that satisfy the predicate
        /// </summary>
        /// <typeparam name="Item"></typeparam>
        /// <param name="enumerable"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static IEnumerable<Item> FindAll<Item>(this IEnumerable<Item> enumerable, Predicate<Item> predicate)
        {
            List<Item> list = new List<Item>();

            foreach (Item item in enumerable)
            {
                if (predicate(item))
                {
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// Find the first item that satisfy the predicate
        /// </summary>
        /// <typeparam name="Item"></typeparam>
        /// <param name="enumerable"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static Item FindFirst<Item>(this IEnumerable<Item> enumerable, Predicate<Item> predicate)
        {
            foreach (Item item in enumerable)
            {
                if (predicate(item))
                {
                    return item;
                }
            }

            // Returns default(Item) when nothing matches, which cannot be told apart from a
            // matching default value.
            return default(Item);
        }

        /// <summary>
        /// Retrieves the first item of the enumeration
        /// </summary>
        /// <typeparam name="Item"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static Item First<Item>(this IEnumerable<Item> enumerable)
        {
            foreach (Item item in enumerable)
            {
                return item;
            }

            // An empty sequence gives default(Item), not an exception.
            return default(Item);
        }

        /// <summary>
        /// Checks if the enumeration is not null and contains at least one item
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static bool IsNotNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            return !IsNullOrEmpty(enumerable);
        }

        /// <summary>
        /// Checks if the enumeration is null or contains no item
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            return Dorrezo.Common.Util.EnumerableExtensions.IsNullOrEmpty(enumerable);
        }

        /// <summary>
        /// Checks if all items in the enumeration satisfy the specified predicate
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <param name="match"></param>
        /// <returns></returns>
        public static bool TrueForAll<T>(this IEnumerable<T> enumerable, Predicate<T> match)
        {
            foreach (T item in enumerable)
            {
                if (!match(item))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if the items of the two enumerations match in value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="leftHand"></param>
        /// <param name="rightHand"></param>
        /// <returns></returns>
        public static bool ItemsEquals<T>(this IEnumerable<T> leftHand, IEnumerable<T> rightHand)
        {
            // Counting walks each sequence in full, so one-pass sources cannot be compared this
            // way.
            IEnumerator<T> leftEnumerator = leftHand.GetEnumerator();
            IEnumerator<T> rightEnumerator = rightHand.GetEnumerator();

            if (leftHand.Count() != rightHand.Count())
                return false;

            while (leftEnumerator.MoveNext() && rightEnumerator.MoveNext())
            {
                T leftItem = leftEnumerator.Current;
                T rightItem = rightEnumerator.Current;

                // A pair where both are null counts as equal, and the rest is still checked.
                if (leftItem.IsNull() && rightItem.IsNull())
                {
                    continue;
                }
                else if (leftItem is Array && rightItem is Array)
                {
                    // Nested arrays are compared item by item, and a mismatch ends the whole
                    // comparison.
                    Array leftChild = leftItem as Array;
                    Array rightChild = rightItem as Array;
                    if (!leftChild.ItemsEquals(rightChild))
                        return false;
                }
                else if (leftItem == null || rightItem == null)
                {
                    return false;
                }
                else if (!string.Equals(leftItem.ToString(), rightItem.ToString()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if the items of the two <see cref="IList"/> match in value.
        /// </summary>
        /// <param name="leftHand"></param>
        /// <param name="rightHand"></param>
        /// <returns></returns>
        public static bool ItemsEquals(this IList leftHand, IList rightHand)
        {
            IEnumerator leftEnumerator = leftHand.GetEnumerator();
            IEnumerator rightEnumerator = rightHand.GetEnumerator();

            if (leftHand.Count != rightHand.Count)
                return false;

            while (leftEnumerator.MoveNext() && rightEnumerator.MoveNext())
            {
                object leftItem = leftEnumerator.Current;
                object rightItem = rightEnumerator.Current;

                // The same handling of a pair of nulls applies here.
                if (leftItem.IsNull() && rightItem.IsNull())
                {
                    continue;
                }
                else if (leftItem is Array && rightItem is Array)
                {
                    Array leftChild = leftItem as Array;
                    Array rightChild = rightItem as Array;
                    if (!leftChild.ItemsEquals(rightChild))
                        return false;
                }
                else if (leftItem == null || rightItem == null || !string.Equals(leftItem.ToString(), rightItem.ToString()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Retrieves the last item of the enumeration
        /// </summary>
        /// <typeparam name="Item"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static Item Last<Item>(this IEnumerable<Item> enumerable)
        {
            // An empty sequence gives default(Item); the whole sequence is always read.
            Item last = default(Item);

            foreach (Item item in enumerable)
            {
                last = item;
            }

            return last;
        }
    }
}
