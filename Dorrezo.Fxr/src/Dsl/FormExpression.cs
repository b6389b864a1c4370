using System;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Dsl
{
	/// <summary>
	/// Implements a fluent DSL for the entire form.
	/// </summary>
	/// <example>
	/// <code><![CDATA[ var expression = new FormExpression();
	/// expression.When().UserConfirms("Are you confirmed").And().ElementIsEnabled("elementId").DisableElement("elementId1", "elementId2")
	/// .Or().RadioButtonIsSelected("radioButtonId").Then().SelectCheckBox("checkBoxId")
	/// .Else().ClearText("textboxId1", "textboxId2").Else();]]>
	///  </code>
	/// </example>
	[Serializable()]
	public class FormExpression : ActionExpression<IFormExpression>, IFormExpression,
		IActionExpression<IFormExpression>, IEndExpression, IWhenExpression
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public FormExpression()
			: this(new FormConfigurationBuilder())
		{
		}

		/// <summary>
		/// constructor providing custom builder
		/// </summary>
		/// <param name="builder">the form configuration bulder implementation</param>
		public FormExpression(IFormConfigurationBuilder builder)
			: base(builder)
		{
			// All When and Execute calls are forwarded to the builder, so state lives there and
			// not in this wrapper.
			this._Builder = builder;
		}

		/// <summary>
		/// constructs a new conditional action formbuilder starting with 'when' keyword
		/// </summary>
		/// <returns></returns>
		public IConditionExpression When()
		{
			return _Builder.When();
		}

		/// <summary>
		/// Excutes all builded tasks configured including encapsulated conditions.
		/// </summary>
		public void Execute(IForm form)
		{
			_Builder.Execute(form);
		}

		private readonly IFormExpression _Builder;
	}
}
