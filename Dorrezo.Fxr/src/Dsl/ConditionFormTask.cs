/*
 * A conditional form task. Execute tests the stored condition against a form, then runs either the
 * tasks added with True or those added with False. AndCondition and OrCondition replace the stored
 * condition with the combined one, so they can be called repeatedly to grow it before Execute.
 */
using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Dsl
{
	[Serializable]
	public class ConditionFormTask : IConditioFormTask, IFormTask
	{
		#region Fields

		private ICondition<IForm> _Condition;
		private readonly FormTaskCollection _True = new FormTaskCollection();
		private readonly FormTaskCollection _False = new FormTaskCollection();

		#endregion

		#region Constructor

		public ConditionFormTask(ICondition<IForm> condition)
		{
		    // A null condition is rejected here, when the task is built, rather than when Execute
		    // runs.
		    Guard.ArgumentNotNull(condition, nameof(condition));

			_Condition = condition;
		}

		#endregion

		#region Public properties

		public ICondition<IForm> Condition
		{
			get { return _Condition; }
		}

		#endregion

		#region Public methods

		public bool IsConditionComplied(IForm form)
		{
			return _Condition.Complies(form);
		}

		public void True(IFormTask task)
		{
			_True.Add(task);
		}

		public void False(IFormTask task)
		{
			_False.Add(task);
		}

		public void OrCondition(ComponentCondition condition)
		{
			_Condition = _Condition.Or<IForm>(condition);
		}

		public void AndCondition(ComponentCondition condition)
		{
			_Condition = _Condition.And<IForm>(condition);
		}

		public void Execute(IForm form)
		{
			if (IsConditionComplied(form))
			{
				_True.Execute(form);
			}
			else
			{
				_False.Execute(form);
			}
		}

		#endregion
	}
}
