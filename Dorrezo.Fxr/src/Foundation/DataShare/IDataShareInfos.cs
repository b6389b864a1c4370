using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Foundation.DataShare
{
	/// <summary>
	/// Interface to a structure that contains a collection of <see cref="DataShareInfo"/>'s
	/// </summary>
	public interface IDataShareInfos : IEnumerable<IDataShareInfo>, IEnumerable
	{
		/// <summary>
		/// Adds a specified instance.
		/// </summary>
		/// <param name="instance">The instance.</param>
		void Add(IDataShareInfo instance);

		/// <summary>
		/// Adds a range of instances.
		/// </summary>
		/// <param name="collection">The collection.</param>
		void AddRange(IDataShareInfos collection);

		/// <summary>
		/// Determines whether the collection contains a specified instance.
		/// </summary>
		/// <param name="instance">The element.</param>
		/// <returns>
		/// 	<c>true</c> if the collection contains a specific element; otherwise, <c>false</c>.
		/// </returns>
		bool Contains(IDataShareInfo instance);

		/// <summary>
		/// Removes the specified instance.
		/// </summary>
		/// <param name="instance">The instance.</param>
		void Remove(IDataShareInfo instance);

		/// <summary>
		/// Gets number of items in collection.
		/// </summary>
		/// <value>The count.</value>
		int Count { get; }

		/// <summary>
		/// Gets the <see cref="IDataShareInfo"/> at the specified index.
		/// </summary>
		/// <value></value>
		IDataShareInfo this[int i] { get; }
	}
}
