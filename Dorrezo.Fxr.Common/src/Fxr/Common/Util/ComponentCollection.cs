using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
	/// <summary>
	/// Specialized <see cref="ComponentCollection"/> class providing generics type support.
	/// </summary>
	public class ComponentCollection<TComponent> : ComponentCollection, IComponentCollection<TComponent> where TComponent: System.ComponentModel.IComponent
	{
		#region IComponentCollection Members

		/// <summary>
		/// Initializes a new instance of the <see cref="ComponentCollection&lt;TComponent&gt;"/> class.
		/// </summary>
		public ComponentCollection()
			: base(new IComponent[0])
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComponentCollection&lt;TComponent&gt;"/> class.
		/// </summary>
		/// <param name="components">The components.</param>
		public ComponentCollection(TComponent[] components)
			: base(components as IComponent[])
		{
		}

		/// <summary>
		/// Adds the specified instance.
		/// </summary>
		/// <param name="instance">The instance.</param>
		public void Add(TComponent instance)
		{
			Guard.ArgumentNotNull(instance, "instance");

			InnerList.Add(instance);
		}

		public void Remove(TComponent instance)
		{
			Guard.ArgumentNotNull(instance, "instance");

			InnerList.Remove(instance);
		}

		/// <summary>
		/// Finds the specified predicate.
		/// </summary>
		/// <param name="predicate">The predicate searching.</param>
		/// <returns>The first matching component, or the default value if none matches.</returns>
		public TComponent Find(Predicate<TComponent> predicate)
		{
			foreach (TComponent component in InnerList)
			{
				if (predicate.Invoke(component))
					return component;
			}

			return default(TComponent);
		}

		/// <summary>
		/// Checks if the component is already added to the list.
		/// </summary>
		/// <param name="instance">The instance.</param>
		/// <returns>True if the component is already added</returns>
		public bool Contains(TComponent instance)
		{
			Guard.ArgumentNotNull(instance, "instance");

			return InnerList.Contains(instance);
		}

		public new IEnumerator<TComponent> GetEnumerator()
		{
			ICollection<TComponent> decorated = new List<TComponent>();
			foreach (TComponent component in InnerList)
				decorated.Add(component);

			return decorated.GetEnumerator();
		}

		#endregion
	}
}
