/*
 * The base form condition. Complies rejects a null form through Guard, then defers to OnComplies,
 * which accepts every form unless a subclass overrides it.
 */
using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Dsl
{
	[Serializable]
	public abstract class FormCondition : ICondition<Elements.IForm>
	{
		public bool Complies(Elements.IForm candidate)
		{
            Guard.ArgumentNotNull(candidate, nameof(candidate));

            return OnComplies(candidate);
		}

		protected virtual bool OnComplies(Elements.IForm candidate)
		{
			return true;
		}
	}
}
