/*
 * Declares the action verbs of the form DSL, each taking the target element ids as a trailing
 * params array. The generic ReturnType lets each verb hand back whichever builder stage comes
 * next, and IEndExpression adds End to close the chain.
 */
using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Dsl
{
    public interface IActionExpression<ReturnType> : IEndExpression
    {
        ReturnType RestoreInitialState(params string[] idsOfElements);
        ReturnType EnableElement(params string[] idsOfElements);
        ReturnType DisableElement(params string[] idsOfElements);
        ReturnType VisibleElement(params string[] idsOfElements);
        ReturnType InvisibleElement(params string[] idsOfElements);
        ReturnType SelectCheckBox(params string[] idsOfCheckBoxes);
        ReturnType DeselectCheckBox(params string[] idsOfCheckBoxes);
        ReturnType SelectRadioButton(params string[] idsOfRadioButtons);
        ReturnType DeselectRadioButton(params string[] idsOfRadioButtons);
        ReturnType ApplyText(string text, params string[] idsOfTextboxOrLabel);
        ReturnType ApplyTooltip(string tooltip, params string[] idsOfElements);
        ReturnType ApplyVerifier(IFDVerifier rule, params string[] idsOfElements);
        /// <summary>
        /// The nullable type lets a caller pass a null date.
        /// </summary>
        ReturnType ApplyDate(System.DateTime? date, params string[] idsOfDateTimePicker);
        ReturnType ApplyError(string message, params string[] idsOfElements);
        /// <summary>
        /// Same as the overload above, with an alias string placed between the message and the ids.
        /// </summary>
        ReturnType ApplyError(string message, string alias, params string[] idsOfElements);
        ReturnType ClearText(params string[] idsOfLabelOrTextbox);
        ReturnType ClearMedication(params string[] idsOfMedicationSelectors);
        ReturnType ClearDiagnosis(params string[] idsOfDiagnosisSelectors);
    }
}
