using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Common.Util
{
	public class ComponentTypeSpecification<ComponentType> : ISpecification<System.ComponentModel.IComponent>
	{
		#region ISpecification<IComponent> Members

		/// <summary>
		/// Determines whether the is satisfied by the specified candidate.
		/// </summary>
		/// <param name="candidate">The candidate.</param>
		/// <returns>
		/// 	<c>true</c> if [is satisfied by] [the specified candidate]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsSatisfiedBy(System.ComponentModel.IComponent candidate)
		{
			return candidate is ComponentType;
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
			ComponentTypeSpecification<ComponentType> filter = obj as ComponentTypeSpecification<ComponentType>;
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
			return typeof(ComponentType).GetHashCode();
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		public bool Equals(ISpecification<System.ComponentModel.IComponent> other)
		{
			return other is ComponentTypeSpecification<ComponentType>;
		}

		#endregion
	}
}
