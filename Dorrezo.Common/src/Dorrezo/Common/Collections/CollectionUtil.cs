using System;
using System.Collections.Generic;

namespace Dorrezo.Common.Collections
{
	/// <summary>
	/// This class provides some utility methods handling collections. These methods are introduced
	/// in a FW 2.0 based implementation but are competence wisely rather an utility for all collections
	/// in the framework and therefore placed in this non framework specific assembly.
	/// </summary>
	public class CollectionUtil
	{
		/// <summary>
		/// Checks for two sequence whether there content is the same.
		/// </summary>
		/// <typeparam name="TType">type of the content of the collections</typeparam>
		/// <param name="first">first sequence</param>
		/// <param name="second">second sequence</param>
		/// <returns>Returns true if both are null or contain the same content called true. Otherwise false.
		/// If only one is null returns false.</returns>
		public static bool Equals<TType>(IEnumerable<TType> first, IEnumerable<TType> second)
		{
			if (first == second)
			{
				return true;
			}
			else if (first == null)
			{
				return false;
			}
			else if (second == null)
			{
				return false;
			}
			else
			{
				List<TType> firstList = new List<TType>(first);
				List<TType> secondList = new List<TType>(second);
				if (firstList.Count != secondList.Count)
				{
					return false;
				}
				else
				{
					for (int i = 0; i < firstList.Count; i++)
					{
						if (!Object.Equals(firstList[i], secondList[i]))
						{
							return false;
						}
					}
					return true;
				}
			}
		}

		/// <summary>
		/// Calculates the hashcode over the specified collection.
		/// </summary>
		/// <typeparam name="TType">type of the content of the collection</typeparam>
		/// <param name="toBeHashed">sequence to get the hashcode for</param>
		/// <returns>the calculated hash code</returns>
		/// <exception cref="ArgumentNullException">if the specified parameter is <code>null</code></exception>
		public static Int32 GetHashCode<TType>(IEnumerable<TType> toBeHashed)
		{
			Guard.ArgumentNotNull(toBeHashed, "tobeHashed");
			Int32 hashCode = Count(toBeHashed).GetHashCode();
			foreach (TType element in toBeHashed)
			{
				hashCode ^= element == null ? 0 : element.GetHashCode();
			}
			return hashCode;
		}

		/// <summary>
		/// Calculates the number of elements in the specified enumerable.
		/// </summary>
		/// <typeparam name="TType">type of the content of the enumerable</typeparam>
		/// <param name="enumerable">enumaerable to get the count</param>
		/// <returns>number of elements</returns>
		public static Int32 Count<TType>(IEnumerable<TType> enumerable)
		{
			int count = 0;
			foreach (TType o in enumerable)
			{
				count++;
			}
			return count;
		}
	}
}
