using System;
using System.ComponentModel;

namespace Dorrezo.Fxr.Common.Util
{
	public class ComponentNullFilter : IComponentFilter
	{
		#region IComponentFilter Members

		/// <summary>
		/// Determines whether the candidate is filtered.
		/// </summary>
		/// <param name="candidate">The candidate.</param>
		/// <returns>
		/// 	<c>true</c> if the specified candidate is filtered; otherwise, <c>false</c>.
		/// </returns>
		public bool IsFiltered(IComponent candidate)
		{
			return candidate == null;
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			ComponentNullFilter filter = obj as ComponentNullFilter;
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
			return this.GetType().GetHashCode();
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
			return other is ComponentNullFilter;
		}

		#endregion
	}
}
