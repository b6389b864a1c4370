using System;

namespace Dorrezo.Common.Util.Net35
{
	/// <summary>
	/// Contains alternatives for new Methods in the Framwork 4.0
	/// </summary>
	public static class ArrayExtensions
	{
		/// <summary>
		/// Splits the specified array into subarrays.
		/// </summary>
		/// <typeparam name="T">Type of the item in the array.</typeparam>
		/// <param name="items">Items to be splitted.</param>
		/// <param name="subArraySize">Size of the sub arrays.</param>
		/// <returns></returns>
		public static T[][] Split<T>(this T[] items, int subArraySize)
		{
			// Checked before the count so zero cannot cause a divide by zero.
			if (subArraySize < 1)
			{
				throw new ArgumentOutOfRangeException("subArraySize must be greater than zero");
			}

			// Get the number af all array elements
			var fullCount = items.GetFullCount();

			// Counter for all array
			var arrayCount = fullCount / subArraySize;
			// Counter for the remainder
			var remainingArrayCount = fullCount % subArraySize;

			var numberOfArrays = arrayCount;

			// If the reminder is greater than 0, then the number of arrays must be increased in the number of sub arrays
			if (remainingArrayCount > 0)
			{
				// The remainder makes one more, shorter array, e.g. 10 items in size 4 give 4, 4
				// and 2.
				numberOfArrays++;
			}

			var arrays = new T[numberOfArrays][];

			int startIndex;
			int currentArraySize;
			T[] currentArray;

			for (var i = 0; i < numberOfArrays; i++)
			{
				startIndex = subArraySize * i;
				
				if (i < numberOfArrays - 1)
				{
					currentArraySize = subArraySize;
				}
				else
				{
					// The last array takes whatever is left, which is the remainder, or a full
					// size when the count divides evenly.
					currentArraySize = fullCount - startIndex;
				}

				currentArray = new T[currentArraySize];

				System.Array.Copy(items, startIndex, currentArray, 0, currentArraySize);

				arrays[i] = currentArray;
			}

			return arrays;
		}

		/// <summary>
		/// Counts the number of array elements.
		/// </summary>
		/// <typeparam name="T">Basic array</typeparam>
		/// <param name="items">Items to count</param>
		/// <returns></returns>
		public static int GetFullCount<T>(this T[] items)
		{
			return items == null ? 0 : items.Length;
		}
	}
}
