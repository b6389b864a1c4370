using System;
using System.Collections;

namespace Dorrezo.Fxr.Common.Extensions
{
	/// <summary>
	/// Extension functions for any <see cref="IList"/> object.
	/// </summary>
	public static class ListExtensions
    {
        /// <summary>
		/// Extention to convert a list to a array.
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		/// <exception cref="InvalidCastException">Any of the item cannot be cast to T.</exception>
		public static T[] ToArray<T>(this IList list)
		{
			T[] result = new T[list.Count];

			for (int i = 0; i < list.Count; i++)
			{
				object item = list[i];

				// Items that are not a T, including null, leave default(T) at their index instead
				// of throwing.
				if (item is T)
					result[i] = (T)item;
			}

			return result;
		}
	}
}
