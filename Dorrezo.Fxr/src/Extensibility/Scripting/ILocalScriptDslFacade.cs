/*
 * A flat, string-only counterpart of the typed form DSL for scripts. Every builder method returns
 * this same interface, so When, Then, Else, And, Or and End chain freely and the compiler does not
 * check their order. Actions take id arrays, conditions take one id, and dates arrive as text,
 * some with an optional format string.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ILocalScriptDslFacade
    {
        /// <summary>
        /// Ids come first here, while IActionExpression.ApplyText takes the text first and the ids
        /// last; code mapping one to the other must swap the arguments.
        /// </summary>
        ILocalScriptDslFacade ApplyText(string[] idsOfTextboxOrLabel, string text);
        ILocalScriptDslFacade ApplyTooltip(string[] idsOfElements, string tooltip);

        ILocalScriptDslFacade ApplyDate(string[] idsOfDateTimePicker, string date);
        ILocalScriptDslFacade ApplyDate(string[] idsOfDateTimePicker, string date, string format);

        ILocalScriptDslFacade ApplyError(string[] idsOfElements, string message);
        /// <summary>
        /// The alias sits between ids and message here, whereas IActionExpression.ApplyError orders
        /// message, alias, ids.
        /// </summary>
        ILocalScriptDslFacade ApplyError(string[] idsOfElements, string alias, string message);

        ILocalScriptDslFacade RestoreInitialState(string[] idsOfElements);
        ILocalScriptDslFacade EnableElement(string[] idsOfElements);
        ILocalScriptDslFacade DisableElement(string[] idsOfElements);
        ILocalScriptDslFacade VisibleElement(string[] idsOfElements);
        ILocalScriptDslFacade InvisibleElement(string[] idsOfElements);
        ILocalScriptDslFacade SelectCheckBox(string[] idOfCheckboxes);
        ILocalScriptDslFacade DeselectCheckBox(string[] idsOfCheckboxes);
        ILocalScriptDslFacade SelectRadioButton(string[] idsOfRadioButtons);
        ILocalScriptDslFacade DeselectRadioButton(string[] idsOfRadioButtons);

        ILocalScriptDslFacade ClearText(string[] idsOfLabelOrTextbox);
        ILocalScriptDslFacade ClearMedication(string[] idsOfMedicationSelectors);
        ILocalScriptDslFacade ClearDiagnosis(string[] idsOfDiagnosisSelectors);

        ILocalScriptDslFacade When();
        ILocalScriptDslFacade Then();
        ILocalScriptDslFacade Else();

        ILocalScriptDslFacade And();
        ILocalScriptDslFacade Or();

        ILocalScriptDslFacade ElementIsEnabled(string idOfElement);
        ILocalScriptDslFacade ElementIsDisabled(string idOfElement);

        ILocalScriptDslFacade ElementIsVisible(string idOfElement);
        ILocalScriptDslFacade ElementIsInvisible(string idOfElement);

        ILocalScriptDslFacade RadioButtonIsSelected(string idOfRadioButton);
        ILocalScriptDslFacade RadioButtonIsUnselected(string idOfRadioButton);

        ILocalScriptDslFacade CheckBoxIsSelected(string idOfCheckBox);
        ILocalScriptDslFacade CheckBoxIsUnselected(string idOfCheckBox);

        /// <summary>
        /// Each date comparison has a second overload that takes a format string for the date text.
        /// </summary>
        ILocalScriptDslFacade DateIsEqual(string idOfDateTimePicker, string date);
        ILocalScriptDslFacade DateIsEqual(string idOfDateTimePicker, string date, string format);
        ILocalScriptDslFacade DateIsAvailable(string idOfDateTimePicker);
        ILocalScriptDslFacade DateIsNotAvailable(string idOfDateTimePicker);
        ILocalScriptDslFacade DateIsBefore(string idOfDateTimePicker, string date);
        ILocalScriptDslFacade DateIsBefore(string idOfDateTimePicker, string date, string format);
        ILocalScriptDslFacade DateIsAfter(string idOfDateTimePicker, string date);
        ILocalScriptDslFacade DateIsAfter(string idOfDateTimePicker, string date, string format);

        ILocalScriptDslFacade TextIsEqual(string idOfTextboxOrLabel, string text);
        ILocalScriptDslFacade TextIsAvailable(string idOfTextboxOrLabel);
        ILocalScriptDslFacade TextIsNotAvailable(string idOfTextboxOrLabel);

        /// <summary>
        /// Unlike the other conditions, it names no element, only a message.
        /// </summary>
        ILocalScriptDslFacade UserConfirms(string message);

        ILocalScriptDslFacade End();

        /// <summary>
        /// The only member without a builder return; it ends the chain.
        /// </summary>
        void Execute();
    }
}
