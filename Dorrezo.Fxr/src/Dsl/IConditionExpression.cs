/*
 * Declares the tests a DSL condition can make. Each returns IAndOrExpression, so every test is
 * followed by And, Or or Then.
 */
using System;

namespace Dorrezo.Fxr.Dsl
{
    public interface IConditionExpression
    {
        /// <summary>
        /// The only test that names no element; it takes a message instead.
        /// </summary>
        IAndOrExpression UserConfirms(string message);
        IAndOrExpression ElementIsEnabled(string idOfElement);
        IAndOrExpression ElementIsDisabled(string idOfElement);
        IAndOrExpression ElementIsVisible(string idOfElement);
        IAndOrExpression ElementIsInvisible(string idOfElement);

        IAndOrExpression RadioButtonIsSelected(string idOfRadioButton);
        IAndOrExpression RadioButtonIsUnselected(string idOfRadioButton);

        IAndOrExpression CheckBoxIsSelected(string idOfCheckBox);
        IAndOrExpression CheckBoxIsUnselected(string idOfCheckBox);

        /// <summary>
        /// The date comparisons take a DateTime, while DateIsAvailable and DateIsNotAvailable take
        /// only the picker id.
        /// </summary>
        IAndOrExpression DateIsEqual(string idOfDateTimePicker, DateTime date);
        IAndOrExpression DateIsAvailable(string idOfDateTimePicker);
        IAndOrExpression DateIsNotAvailable(string idOfDateTimePicker);
        IAndOrExpression DateIsBefore(string idOfDateTimePicker, DateTime date);
        IAndOrExpression DateIsAfter(string idOfDateTimePicker, DateTime date);

        IAndOrExpression TextIsEqual(string idOfTextboxOrLabel, string text);
        IAndOrExpression TextIsAvailable(string idOfTextboxOrLabel);
        IAndOrExpression TextIsNotAvailable(string idOfTextboxOrLabel);
    }
}
