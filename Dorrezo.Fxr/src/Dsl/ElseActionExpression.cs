/*
 * The else branch of the fluent DSL. The inherited action methods add the else tasks, and When
 * forwards to the builder to open another condition.
 */
using System;

namespace Dorrezo.Fxr.Dsl
{
	[Serializable]
	public class ElseActionExpression : ActionExpression<IElseActionExpression>, IElseActionExpression
	{
		#region Fields

		private readonly IElseActionExpression _Builder;

		#endregion

		#region Constructor

		public ElseActionExpression(IFormConfigurationBuilder builder)
			: base(builder)
		{
			_Builder = builder;
		}

		#endregion

		#region Main methods

		public IConditionExpression When()
		{
			return _Builder.When();
		}

		#endregion
	}
}
