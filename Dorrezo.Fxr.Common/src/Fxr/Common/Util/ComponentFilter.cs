using System;
using System.ComponentModel;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Common.Util
{
	public class ComponentFilter<ComponentType> : IComponentFilter
	{
		private ISpecification<IComponent> _Specification;

		#region IComponentFilter Members

		/// <summary>
		/// Initializes a new instance of the <see cref="ComponentFilter&lt;ComponentType&gt;"/> class.
		/// </summary>
		public ComponentFilter()
		{
			_Specification = new ComponentTypeSpecification<ComponentType>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComponentFilter&lt;ComponentType&gt;"/> class.
		/// </summary>
		/// <param name="instance">The instance.</param>
		public ComponentFilter(System.ComponentModel.IComponent instance)
		{
			Guard.ArgumentNotNull(instance, "instance");

			_Specification = new ComponentTypeSpecification<ComponentType>()
				.And(new ComponentInstanceSpecification(instance));
		}

		protected ISpecification<IComponent> Specification
		{
			get { return _Specification; }
			set { _Specification = value; }
		}

		/// <summary>
		/// Determines whether the specified candidate is filtered.
		/// </summary>
		/// <param name="candidate">The candidate.</param>
		/// <returns>
		/// 	<c>true</c> if [is filtered] [the specified candidate]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsFiltered(IComponent candidate)
		{
			Guard.ArgumentNotNull(candidate, "candidate");

			return _Specification.IsSatisfiedBy(candidate);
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
			IComponentFilter filter = obj as IComponentFilter;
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
			return _Specification.GetHashCode();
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
			ComponentFilter<ComponentType> filter = other as ComponentFilter<ComponentType>;
			return filter != null && filter.GetHashCode() == GetHashCode() && _Specification.Equals(filter._Specification);
		}

		#endregion
	}
}
