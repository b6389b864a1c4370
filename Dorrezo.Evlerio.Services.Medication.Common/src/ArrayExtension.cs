using System;
using System.Collections.Generic;
using Dorrezo.Common.Util.Net35;

namespace Dorrezo.Evlerio.Services.Medication.Common
{
    /// <summary>An extension class of aray providing enhanced functionality to common arrays</summary>
    public static class ArrayExtension
    {
        /// <summary>Detemines whether this array contains a specified element</summary>
        /// <typeparam name="T">Type of elements in the specified array</typeparam>
        /// <param name="items">An array element of wich to determine whether contains specified element</param>
        /// <param name="item">An element that may occur in this array</param>
        /// <returns>True, if this array contains the specified element. Otherwise, false</returns>
        public static bool Contains <T>(this T[] items, T item)
        {
            // A null array is treated as empty, so the result is false rather than an exception.
            int itemsCount = items == null ? 0 : items.Length;
            for (int itemIndex = 0; itemIndex < itemsCount; itemIndex++)
            {
                // Equality uses EqualityComparer<T>.Default, so IEquatable<T> and Equals
                // overrides are consulted; types without them fall back to reference
                // equality.
                if (EqualityComparer <T>.Default.Equals(items[itemIndex], item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>Selects the distinct (unique) elements of the specified array</summary>
        /// <typeparam name="T">Type of elements in the specified array</typeparam>
        /// <param name="items">An array element of which should be selected the distinct elements</param>
        /// <returns>An array element of type T that contains only the unique elements of the specified array</returns>
        public static T[] Distinct <T>(this T[] items)
        {
            // Distinct keeps items in their first-seen order. Each lookup in List<T>.Contains is
            // linear, so the cost grows quadratically with array length.
            var distinctItemsBuffer = new List <T>();
            // Null items are skipped, so the result never contains null even when the source does.
            // A null array yields an empty array.
            items.DoForEachNotNull(delegate(int index, T item)
                                   {
                                       // List<T>.Contains uses EqualityComparer<T>.Default, the
                                       // same comparer used by Contains above, so the two agree
                                       // even for types whose Equals and CompareTo differ.
                                       if (distinctItemsBuffer.Contains(item))
                                       {
                                           return;
                                       }
                                       distinctItemsBuffer.Add(item);
                                   });
            return distinctItemsBuffer.ToArray();
        }

        /// <summary>Delegate that represents the method defining the action performed for each item of an array</summary>
        /// <typeparam name="T">Type of the items in the array</typeparam>
        public delegate void DoForEachNotNullDelegate <T>(int indexInArray, T item);

        /// <summary>Performs the specified delegate <paramref name="process"/> for each item in
        /// specified array that is not null
        /// </summary>
        /// <typeparam name="T">Type of items in the specifeid array</typeparam>
        /// <param name="items">An array containing items of which each item is not null
        /// is passed to <paramref name="process"/> method
        /// </param>
        /// <param name="process">A delegate that performs the custom action on an element in array that is not null.
        /// Before this method is called the current item in the enumeration is checked to whether it is not null.
        /// If the current item in the enumeration is null than the delegate is not invoked for that item.
        /// </param>
        public static void DoForEachNotNull <T>(this T[] items, DoForEachNotNullDelegate <T> process)
        {
            // A null array performs no iterations and never throws.
            int arrayLength = items == null ? 0 : items.Length;
            for (int arrayIndex = 0; arrayIndex < arrayLength; arrayIndex++)
            {
                T currentItem;
                // For a non-nullable value type the null check always passes, so every element is
                // processed, including zero values.
                if ((currentItem = items[arrayIndex]) != null)
                {
                    process(arrayIndex, currentItem);
                }
            }
        }

        /// <summary>Gets the first element in an array without taking any condition into account</summary>
        /// <typeparam name="T">Type of elements in the specified array</typeparam>
        /// <param name="items">The array of which to select the first element</param>
        /// <returns>The first element in the specified array</returns>
        public static T GetFirstItem <T>(this T[] items)
        {
            // The loop body returns on the first iteration, so only index 0 is ever read. An empty
            // array yields default(T). Whether a null array is accepted depends on GetFullCount.
            int itemCount = items.GetFullCount();
            for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
            {
                return items[itemIndex];
            }

            return default(T);
        }

        public delegate bool ItemMatchesExpectationDelegate <T>(T item);

        /// <summary>Gets the first element in an specified array that, by a given matching method, has matching condition</summary>
        /// <typeparam name="T">Type of elements in the specified array</typeparam>
        /// <param name="items">The array of which to select the first matching item</param>
        /// <param name="itemMatchesExpectation">The delegate of the array item matching condition</param>
        /// <returns>The first element in the specified array that matches the specified condition matching method</returns>
        public static T GetFirstMatchingItem <T>(this T[] items, ItemMatchesExpectationDelegate <T> itemMatchesExpectation)
        {
            // A missing predicate gives default(T) instead of throwing.
            if (itemMatchesExpectation == null)
            {
                return default(T);
            }

            T firstMatchingItem = default(T);
            var matchingItemFound = false;
            // The enumeration cannot stop early, so every remaining non-null item is still
            // visited. The flag keeps the first match and stops the predicate from being called
            // again after a match.
            items.DoForEachNotNull(delegate(int itemIndex, T item)
                                   {
                                       if (matchingItemFound || !itemMatchesExpectation(item))
                                       {
                                           return;
                                       }
                                       firstMatchingItem = item;
                                       matchingItemFound = true;
                                   });
            // The result is default(T) both when nothing matches and when the match equals
            // default(T). Callers cannot tell these two cases apart.
            return firstMatchingItem;
        }

        /// <summary>Gets the 0-based index of the first item in a specified array that is equal to a specified one</summary>
        /// <typeparam name="T">Type of elements in the specified array</typeparam>
        /// <param name="items">The array in which to search for a matching item</param>
        /// <param name="itemToFind">A potential item that may occur into the specified array. If the item is equal to
        /// some element into the array that it equality test passes</param>
        /// <returns>The zero-based index of the first occurancy of a specified item in a specified array. If the
        /// array does not contain the specified item a negative value is returned
        /// </returns>
        public static int GetFirstIndexOfItem <T>(this T[] items, T itemToFind)
        {
            var foundItemIndex = -1;
            // Only non-null items reach the delegate, so a null itemToFind never matches and
            // yields -1. The both-null branch below can therefore never be taken.
            items.DoForEachNotNull(delegate(int itemIndex, T item)
                                   {
                                       // The negative check keeps the first match. Later equal
                                       // items are still compared but do not overwrite it.
                                       if (foundItemIndex < 0
                                           && ((item == null && itemToFind == null) || EqualityComparer <T>.Default.Equals(item, itemToFind))
                                           )
                                       {
                                           foundItemIndex = itemIndex;
                                       }
                                   });
            return foundItemIndex;
        }

        /// <summary>Gets the actual count in the specified array without evaluating any condition count</summary>
        /// <param name="items">The array of which the actual count to retrieve</param>
        /// <returns>The actual count of items in the specified array</returns>
        public static int GetFullCount(this object[] items)
        {
            // This overload binds for object[] callers and forwards to the generic version with T
            // = object.
            return items.GetFullCount <object>();
        }

        /// <summary>Gets the number of items in an array that are not null</summary>
        /// <param name="items">An array containing items</param>
        /// <returns>The number of items in the specified array that are not null</returns>
        public static int GetNotNullCount(this object[] items)
        {
            return items.GetNotNullCount <object>();
        }

        /// <summary>Gets the number of items in an array that are not null</summary>
        /// <typeparam name="T">Type of elements in the specified array</typeparam>
        /// <param name="items">An array containing items</param>
        /// <returns>The number of items in the specified array that are not null</returns>
        public static int GetNotNullCount <T>(this T[] items)
        {
            var notNullCount = 0;
            // The count comes from GetFullCount rather than Length, so null handling follows that
            // method.
            for (int arrayIndex = 0, arrayLength = items.GetFullCount(); arrayIndex < arrayLength; arrayIndex++)
            {
                // For non-nullable value types every element counts, so the result equals the full
                // count.
                if (items[arrayIndex] != null)
                {
                    notNullCount++;
                }
            }

            return notNullCount;
        }
    }
}
