/*
 * Direct per-element calls for scripts. Each call addresses one element by name, and there is no
 * separate Execute step as in the chained DSL facade. It covers enabling, visibility, tooltips,
 * text, dates, check state, list and matrix items, diagnosis selection, error messages and rules,
 * and a few members are string tests that touch no element.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ILocalScriptFacade
    {
        void EnableFormElement(string nameOfElement);
        void DisableFormElement(string nameOfElement);
        bool IsFormElementEnabled(string nameOfElement);

        void SetFormElementTooltip(string nameOfElement, string tooltip);
        string GetFormElementTooltip(string nameOfElement);

        void SetFormElementVisible(string nameOfElement);
        void SetFormElementInvisible(string nameOfElement);
        bool IsFormElementVisible(string nameOfElement);

        string GetDiagnosis(string nameOfDiagnosisSelector);
        string GetPrescription(string nameOfPrescriptionSelector);

        void SetText(string nameOfTextboxOrLabel, string text);
        string GetText(string nameOTextboxOrLabel);

        /// <summary>
        /// Dates pass as strings, with an overload taking a format for both setting and getting.
        /// </summary>
        void SetDate(string nameOfDateTimePicker, string date);
        void SetDate(string nameOfDateTimePicker, string date, string format);
        string GetDate(string nameOfDateTimePicker);
        string GetDate(string nameOfDateTimePicker, string format);

        /// <summary>
        /// One name parameter serves both radio buttons and check boxes for Check, UnCheck and
        /// IsChecked.
        /// </summary>
        void Check(string nameOfRadioButtonOrCheckbox);
        void UnCheck(string nameOfRadioButtonOrCheckbox);

        bool IsChecked(string nameOfRadioButtonOrCheckbox);

        void Populate(string nameOfListboxOrCombobox, string[] items);
        void RemoveItem(string nameOfListboxOrCombobox, string item);
        void ClearItems(string nameOfListboxOrCombobox);
        string GetSelectedItem(string nameOfListboxOrCombobox);
        void SetSelectedItem(string nameOfListboxOrCombobox, string selectedItem);
        
        bool HasSelectedDiagnosis(string nameOfDiagnosisSelector);
        void ClearSelectedDiagnosis(string nameOfDiagnosisSelector);
        string GetSelectedDiagnosis(string nameOfDiagnosisSelector);
        void SetSelectedDiagnosis(string nameOfDiagnosisSelector, string dia);

        /// <summary>
        /// These take a plain string, not an element name.
        /// </summary>
        bool IsString(string aString);
        bool IsBoolean(string aString);
        bool IsInteger(string aString);
        bool IsFloat(string aString);
        bool IsNullOrEmptyString(string aString);
        
        void PopulateMatrix(string comboBoxName, string[][] matrix);
        void ClearMatrix(string comboBoxName);
        string GetSelectedMatrixItem(string comboBoxName);

        void ActivateRule(string nameOfElement);
        void DeactivateRule(string nameOfElement);

        void SetErrorMessage(string id, string message);
        /// <summary>
        /// Here the alias comes last, after the message, whereas INotificationFacade.AddError takes
        /// the alias before the message.
        /// </summary>
        void SetErrorMessage(string id, string message, string alias);
        bool HasErrorMessage(string id);
        void ClearErrorMessage(string id);

        void Synchronize(string jobId);

        void ClearState(string nameOfFormElement);
        void ClearAndDisable(string nameOfFormElement);

        /// <summary>
        /// The only member taking an object value; every other parameter is a string, a string
        /// array or a jagged string array.
        /// </summary>
        void SetConfigParameter(string key, object value);
    }
}
