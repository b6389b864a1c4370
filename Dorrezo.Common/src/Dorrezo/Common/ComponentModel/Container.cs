using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Dorrezo.Common.ComponentModel
{
	/// <summary>
	/// Implementation of the IContainer<TComponent> generic interface.
	/// </summary>
	/// <typeparam name="TComponent">Type of components the container will contain.</typeparam>
	public class Container<TComponent> : System.ComponentModel.Container, IContainer<TComponent> where TComponent : IComponent
	{
		/// <summary>
		/// Overload of the inherited Add method.
		/// </summary>
		/// <param name="component"></param>
		public void Add(TComponent component)
		{
			((System.ComponentModel.Container)this).Add(component);
		}
		
		/// <summary>
		/// Overload of the inherited Add method.
		/// </summary>
		/// <param name="component"></param>
		/// <param name="name"></param>
		public void Add(TComponent component, string name)
		{
			((System.ComponentModel.Container)this).Add(component, name);
		}

		/// <summary>
		/// Overload of the inherited Remove method.
		/// </summary>
		/// <param name="component"></param>
		public void Remove(TComponent component)
		{
			((System.ComponentModel.Container)this).Remove(component);
		}

		/// <summary>
		/// Overload of the inherited Remove method.
		/// </summary>
		/// <param name="name"></param>
		public void Remove(string name)
		{
			if (name == null)
			{
				return;
			}

			ComponentCollection comps = base.Components;
			// The base Components property returns a copy, so removing items while looping over it
			// does not break the loop.
			foreach (IComponent comp in comps)
			{
				ISite site = comp.Site;
				if (site != null && site.Name != null && site.Name == name)
				{
					((System.ComponentModel.Container)this).Remove(comp);
				}
			}
		}

		/// <summary>
		/// Gets an enumerable collection of components of specific type.
		/// </summary>
		public IEnumerable<TComponent> Components
		{
			get
			{
				// The cast is safe only because Add lets nothing but TComponent into the
				// container.
				foreach (TComponent component in this.BaseComponents)
				{
					yield return component;
				}
			}
		}

		/// <summary>
		/// Gets the inherited collection of the components.
		/// </summary>
		private ComponentCollection BaseComponents
		{
			get
			{
				return base.Components;
			}
		}
		
		/// <summary>
		/// Overriden Add method of the inherited System.ComponentModel.Container.
		/// </summary>
		/// <param name="component"></param>
		public override void Add(IComponent component)
		{
			this.Add(component, null);
		}

		/// <summary>
		/// Overriden Add method of the inherited System.ComponentModel.Container.
		/// </summary>
		/// <param name="component"></param>
		/// <param name="name"></param>
		public override void Add(IComponent component, string name)
		{
			// Component has to be initialized
			if (component == null)
			{
				throw new ArgumentNullException("component");
			}

			// The component has to be of certain type
			if (!(component is TComponent))
			{
				throw new ArgumentException("Wrong type of the component");
			}
			
			// Inherited implememtation
			base.Add(component, name);
		}
	}
}
