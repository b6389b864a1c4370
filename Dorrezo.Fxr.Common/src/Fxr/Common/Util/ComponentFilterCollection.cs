using System;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
    public class ComponentFilterCollection : IComponentFilter, IEnumerable<IComponentFilter>
    {
        private readonly List<IComponentFilter> _Filter = new List<IComponentFilter>();

    	#region IComponentFilter Members

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentFilterCollection"/> class.
        /// </summary>
        public ComponentFilterCollection()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentFilterCollection"/> class.
        /// </summary>
        /// <param name="filters">The filters.</param>
        public ComponentFilterCollection(IComponentFilter[] filters)
        {
            _Filter.AddRange(filters);
        }

        /// <summary>
        /// Adds the specified filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public void Add(IComponentFilter filter)
        {
            Guard.ArgumentNotNull(filter, "filter");

            if (!_Filter.Contains(filter))
                _Filter.Add(filter);
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            _Filter.Clear();
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get { return _Filter.Count; }
        }

        /// <summary>
        /// Determines whether this instance is filtered the specified candidate.
        /// </summary>
        /// <param name="candidate">The candidate.</param>
        /// <returns>
        /// 	<c>true</c> if [is filtered] [the specified candidate]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFiltered(System.ComponentModel.IComponent candidate)
        {
            foreach (IComponentFilter filter in _Filter)
            {
                if (filter.IsFiltered(candidate))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Contains the specified filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>true if the filter is contained; otherwise, false.</returns>
        public bool Contains(IComponentFilter filter)
        {
            return filter != null && _Filter.Contains(filter);
        }

    	#endregion

		#region IEnumerable<IComponentFilter> Members

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator<IComponentFilter> GetEnumerator()
		{
			return _Filter.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
		/// </returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region IEquatable<IComponentFilter> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			ComponentFilterCollection filter = obj as ComponentFilterCollection;
			return filter != null ? Equals(filter) : false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			int hashcode = 0;
			foreach (IComponentFilter item in _Filter)
				hashcode += item.GetHashCode();

			return hashcode;
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		public bool Equals(IComponentFilter other)
		{
			ComponentFilterCollection collection = other as ComponentFilterCollection;
			if (collection == null || collection.Count != Count)
				return false;

			foreach (IComponentFilter item in _Filter)
				if (!collection.Contains(item))
					return false;

			return true;
		}

		#endregion
	}
}
