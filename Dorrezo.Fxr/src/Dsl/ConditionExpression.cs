/*
 * Exposes the condition vocabulary of the fluent form DSL by passing each call unchanged to the
 * builder given at construction. That builder is held through its IConditionExpression interface.
 * Every method returns the builder's IAndOrExpression, so a caller can go on combining conditions.
 * No condition is evaluated here.
 */
using System;

namespace Dorrezo.Fxr.Dsl
{
	[Serializable]
	public class ConditionExpression : IConditionExpression
	{
		#region Fields

		/// <summary>
		/// An IFormConfigurationBuilder can be assigned here only because that builder type also
		/// implements IConditionExpression. The constructor does not check for null, so a null
		/// builder fails on the first forwarded call.
		/// </summary>
		private readonly IConditionExpression _Builder;

		#endregion

		#region Constructor

		public ConditionExpression(IFormConfigurationBuilder builder)
		{
			_Builder = builder;
		}

		#endregion

        /// <summary>
        /// The message is passed through untouched, and nothing in this class asks the user
        /// anything.
        /// </summary>
        public IAndOrExpression UserConfirms(string message)
        {
            return _Builder.UserConfirms(message);
        }

        public IAndOrExpression ElementIsEnabled(string idOfElement)
		{
			return _Builder.ElementIsEnabled(idOfElement);
		}

		public IAndOrExpression ElementIsDisabled(string idOfElement)
		{
			return _Builder.ElementIsDisabled(idOfElement);
		}

		public IAndOrExpression ElementIsVisible(string idOfElement)
		{
			return _Builder.ElementIsVisible(idOfElement);
		}

		public IAndOrExpression ElementIsInvisible(string idOfElement)
		{
			return _Builder.ElementIsInvisible(idOfElement);
		}

		public IAndOrExpression RadioButtonIsSelected(string idOfRadioButton)
		{
			return _Builder.RadioButtonIsSelected(idOfRadioButton);
		}

		public IAndOrExpression RadioButtonIsUnselected(string idOfRadioButton)
		{
			return _Builder.RadioButtonIsUnselected(idOfRadioButton);
		}

		public IAndOrExpression CheckBoxIsSelected(string idOfCheckBox)
		{
			return _Builder.CheckBoxIsSelected(idOfCheckBox);
		}

		public IAndOrExpression CheckBoxIsUnselected(string idOfCheckBox)
		{
			return _Builder.CheckBoxIsUnselected(idOfCheckBox);
		}

		/// <summary>
		/// The date conditions take the id of a date time picker. The equality and ordering checks
		/// also take the DateTime to compare against.
		/// </summary>
		public IAndOrExpression DateIsEqual(string idOfDateTimePicker, DateTime date)
		{
			return _Builder.DateIsEqual(idOfDateTimePicker, date);
		}

		public IAndOrExpression DateIsAvailable(string idOfDateTimePicker)
		{
			return _Builder.DateIsAvailable(idOfDateTimePicker);
		}

		public IAndOrExpression DateIsNotAvailable(string idOfDateTimePicker)
		{
			return _Builder.DateIsNotAvailable(idOfDateTimePicker);
		}

		public IAndOrExpression DateIsBefore(string idOfDateTimePicker, DateTime date)
		{
			return _Builder.DateIsBefore(idOfDateTimePicker, date);
		}

		public IAndOrExpression DateIsAfter(string idOfDateTimePicker, DateTime date)
		{
			return _Builder.DateIsAfter(idOfDateTimePicker, date);
		}

		/// <summary>
		/// Text conditions address a text box or label by id, and TextIsEqual also passes the
		/// expected text.
		/// </summary>
		public IAndOrExpression TextIsEqual(string idOfTextboxOrLabel, string text)
		{
			return _Builder.TextIsEqual(idOfTextboxOrLabel, text);
		}

		public IAndOrExpression TextIsAvailable(string idOfTextboxOrLabel)
		{
			return _Builder.TextIsAvailable(idOfTextboxOrLabel);
		}

		public IAndOrExpression TextIsNotAvailable(string idOfTextboxOrLabel)
		{
			return _Builder.TextIsNotAvailable(idOfTextboxOrLabel);
		}
	}
}
