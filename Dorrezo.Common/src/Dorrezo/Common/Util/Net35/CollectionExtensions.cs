using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Common.Util.Net35
{
	/// <summary>
	/// Contains alternatives for new methods in the framework 4.0
	/// </summary>
	public static class CollectionExtensions
	{

		/// <summary>
		/// Determines whether any element of a sequence satisfies a condition.
		/// </summary>
		/// <typeparam name="T">The type of an item</typeparam>
		/// <param name="collection">The collection in which one or more elements could exist.</param>
		/// <param name="predicate">A function to test each element for a condition. </param>
		/// <returns>true if any element of collection meets a condition; otherwise, false.</returns>
		public static bool Any<T>(this IEnumerable<T> collection, Predicate<T> predicate)
		{
			// A null collection or predicate throws; checking stops at the first match.
			foreach (var item in collection)
			{
				if (predicate.Invoke(item))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Determines whether the collection contains the specified item based on the default equality comparer.
		/// </summary>
		/// <typeparam name="T">Type of the items.</typeparam>
		/// <param name="collection">Collection to be seached.</param>
		/// <param name="item">Item that should be in collection.</param>
		/// <returns>true if the collection contains the item; otherwise false.</returns>
		public static bool Contains<T>(this IEnumerable<T> collection, T item)
		{
			foreach (var currentItem in collection)
			{
				// Object.Equals uses the element's own Equals and treats two nulls as equal.
				if (Object.Equals(currentItem, item))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Creates an instance of List&lt;T&gt; from a collection. 
		/// </summary>
		/// <typeparam name="T">Type of the items.</typeparam>
		/// <param name="collection">The collection.</param>
		/// <returns></returns>
		public static List<T> ToList<T>(this IEnumerable<T> collection)
		{
			return new List<T>(collection);
		}

		/// <summary>
		/// Creates an instance of T[] from an instance of IEnumerable&lt;T&gt;.
		/// </summary>
		/// <typeparam name="T">Type of the items.</typeparam>
		/// <param name="collection">The collection.</param>
		/// <returns></returns>
		public static T[] ToArray<T>(this IEnumerable<T> collection)
		{
			return collection.ToList().ToArray();
		}

		/// <summary>
		/// Projects each element of a collection into a new form.
		/// </summary>
		/// <typeparam name="TSource">Type of the items in source collection.</typeparam>
		/// <typeparam name="TTarget">Type of the items in the returned collection.</typeparam>
		/// <param name="collection">A collection of values to invoke a transform function on.</param>
		/// <param name="func">A transform function to apply to each element.</param>
		/// <returns></returns>
		public static IEnumerable<TTarget> Select<TSource, TTarget>(this IEnumerable<TSource> collection,
			Func<TSource, TTarget> func)
		{
			foreach (var item in collection)
			{
				// Evaluation is deferred: func runs only as the result is enumerated, and again on
				// each enumeration.
				yield return func.Invoke(item);
			}
		}

		/// <summary>
		/// Returns values from a collection that satisfy the given predicate.
		/// </summary>
		/// <typeparam name="T">Type of the items in collection</typeparam>
		/// <param name="collection">Collection that should be filtered</param>
		/// <param name="predicate">A function to test each element for a condition. </param>
		/// <returns>Collection of filtered items</returns>
		public static IEnumerable<T> Where<T>(this IEnumerable<T> collection, Func<T, bool> predicate)
		{
			foreach (var item in collection)
			{
				if (predicate.Invoke(item))
				{
					yield return item;
				}
			}
		}

		/// <summary>
		/// Returns the first element or default(T).
		/// </summary>
		/// <typeparam name="T">Type of the items in collecion</typeparam>
		/// <param name="collection">The collection to take item from</param>
		/// <returns>First item or default(T)</returns>
		public static T FirstOrDefault<T>(this IEnumerable<T> collection)
		{
			// For value types an empty collection gives default, which cannot be told apart from a
			// real first element equal to it.
			foreach (var item in collection)
			{
				return item;
			}

			return default(T);
		}

    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/bb360179(v=vs.110).aspx : Returns an IEnumerable(Of T) that contains the elements from the input sequence that have the specified type.
    /// </summary>
    public static IEnumerable<TResult> OfType<TResult>(this IEnumerable collection)
    {
      foreach (var item in collection)
      {
        // Null items are never yielded, because "is" is false for null.
        if (item is TResult)
        {
          yield return (TResult)item;
        }
      }
    }

		/// <summary>
		/// Sorts the elements of a sequence in ascending order according to a key.
		/// </summary>
		/// <typeparam name="T">The type of the sequence</typeparam>
		/// <typeparam name="TKey">The key to compare the items of the sequence.</typeparam>
		/// <param name="collection">A sequence of items</param>
		/// <param name="keySelector">A funciton to extract a key in the actual item.</param>
		/// <returns>The ordered SequenceΩ</returns>
		public static IEnumerable<T> OrderBy<T, TKey>(this IEnumerable<T> collection, Func<T, TKey> keySelector)
			where TKey : IComparable<TKey>
		{
			var list = new List<T>(collection);
			// List.Sort is not stable, so items with equal keys may change their relative order,
			// unlike LINQ OrderBy.
			list.Sort((a, b) => keySelector(a).CompareTo(keySelector(b)));
			return list;
		}

		/// <summary>
		/// For all items in the specified list where not equal onlyItemToLeave, it calls the Remove()-Method.
		/// </summary>
		/// <typeparam name="T">Type of the items in the list</typeparam>
		/// <param name="collection">A list of items</param>
		/// <param name="onlyItemToLeave">Specified item which should not be removed from the list.</param>
		public static void RemoveAllBut<T>(this ICollection<T> collection, T onlyItemToLeave) where T : class
		{
			// The items are copied first so the collection can be changed while looping.
			var items = collection.ToArray();

			foreach (var item in items)
			{
				// This is a reference comparison because T is a class; copies that are equal but
				// not the same object get removed.
				if (item == onlyItemToLeave)
					continue;
				collection.Remove(item);
			}
		}
	}
}
