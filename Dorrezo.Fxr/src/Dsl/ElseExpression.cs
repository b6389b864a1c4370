/*
 * A step of the fluent DSL that sits between a condition's actions and its else branch. Else only
 * forwards to the builder it was given.
 */
using System;

namespace Dorrezo.Fxr.Dsl
{
	[Serializable]
	public class ElseExpression : IElseExpression
	{
		#region Fields

		private readonly IElseExpression _Builder;

		#endregion

		#region Constructor

		public ElseExpression(IFormConfigurationBuilder builder)
		{
			_Builder = builder;
		}

		#endregion

		#region Public methods

		public IElseActionExpression Else()
		{
			return _Builder.Else();
		}

		#endregion
	}
}
