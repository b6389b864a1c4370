/*
 * Tests a form by first locating one component in it and then checking that component. The
 * inherited Complies calls OnComplies(IForm), which asks form.Find for a component that matches
 * Specification and passes it to the component overload that subclasses override. The base
 * overload accepts any component that was found.
 */
using System;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Dsl
{
	[Serializable]
	public abstract class ComponentCondition : FormCondition
	{
		private ISpecification<Foundation.Component> _Specification;

		public ISpecification<Foundation.Component> Specification
		{
			get { return _Specification; }
			set { _Specification = value; }
		}

		public bool IsSatisfiedBy(Foundation.Component candidate)
		{
			// With no Specification set, nothing matches, so FindComponent throws for every form.
			return _Specification.IsNotNull() && _Specification.IsSatisfiedBy(candidate);
		}

		protected override bool OnComplies(Elements.IForm candidate)
		{
			return OnComplies(FindComponent(candidate));
		}

		protected virtual bool OnComplies(Foundation.Component candidate)
		{
			return true;
		}

		private Foundation.Component FindComponent(Elements.IForm form)
		{
			var component = form.Find(IsSatisfiedBy);
			ThrowOnUntraceableComponent(component);
			return component;
		}

		private static void ThrowOnUntraceableComponent(Foundation.Component component)
		{
			if (component.IsNull())
			{
				throw new UntraceableComponentException(SR.CannotFindComponent);
			}
		}
	}
}
