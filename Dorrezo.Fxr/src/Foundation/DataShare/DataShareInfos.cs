/*
 * Keeps an ordered list of data-share descriptions with no duplicates. Add, AddRange and Remove
 * all go through Contains, so item equality decides membership, and insertion order is the order
 * that enumeration and the indexer return.
 */
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.DataShare
{
	/// <summary>
	/// Collection of <see cref="IDataShareInfo"/>s.
	/// </summary>
	public class DataShareInfos : IDataShareInfos
	{
		public void Add(IDataShareInfo instance)
		{
			Guard.ArgumentNotNull(instance, "instance");

			// A duplicate is skipped silently. DataShareInfo compares by Id, so a second item with
			// the same Id is dropped.
			if(!Contains(instance))
				_InnerList.Add(instance);
		}

		public void AddRange(IDataShareInfos collection)
		{
			Guard.ArgumentNotNull(collection, "collection");

			foreach(IDataShareInfo instance in collection)
			{
				// Every item goes through Add, so duplicates are skipped and a null item throws.
				Add(instance);
			}
		}

		public bool Contains(IDataShareInfo instance)
		{
			Guard.ArgumentNotNull(instance, "instance");

			return _InnerList.Contains(instance);
		}

		public void Remove(IDataShareInfo instance)
		{
			Guard.ArgumentNotNull(instance, "instance");

			// Removing an item that is not present does nothing.
			if(Contains(instance))
				_InnerList.Remove(instance);
		}

		public int Count
		{
			get
			{
				return _InnerList.Count;
			}
		}

		public IDataShareInfo this[int i]
		{
			get
			{
				return _InnerList[i];
			}
		}

		#region IEnumerable<IDataShareInfo> Members

		public IEnumerator<IDataShareInfo> GetEnumerator()
		{
			return _InnerList.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		private readonly List<IDataShareInfo> _InnerList = new List<IDataShareInfo>();
	}
}
