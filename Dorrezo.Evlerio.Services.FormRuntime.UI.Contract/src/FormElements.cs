/*
 * Lists the kinds of element a form can contain, from labels and text boxes to diagnosis and
 * medication selectors, date pickers, and list and grouped-value variants.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        public enum FormElements {
                /// <summary>
                /// Since this is -1, default(FormElements) is Label (0), not Undefined.
                /// </summary>
                Undefined = -1,
                Label = 0,
                TextBox = 1,
                RadioButton = 2,
                CheckBox = 3,
                DateTimePicker = 4,
                DiagnosisSelector = 5,
                FixedValue = 6,
                RadioButtonList = 7,
                CheckBoxList = 8,
                ComboBox = 9,
                MultiLineTextBox = 10,
                MedicationSelector = 11,
                RadioButtonListStartWith0 = 12,
                DateTimePickerList = 13,
                DiagnosisSelectorList = 14,
                DiagnosisType = 15,
                DateTimePickerDateCheck = 16,
                GridComboBox = 17,
                // Element kinds of form templates (validation and blank-form plug-ins), numbered after GridComboBox.
                RadioDiagnosisSelector,
                /// <summary>
                /// The implicit values go up by one each: CheckLabel is 19, DateTimeRangePicker 22,
                /// Wahlfeld 29. Inserting a member here shifts every value after it.
                /// </summary>
                CheckLabel,
                Radio2DateTimePicker,
                Check2DateTimePicker,
                DateTimeRangePicker,
                ListBox,
                DiagnosesSelector,
                Constant,
                GroupValue,
                RadioButtonGroupValue,
                CheckBoxValue,
                Wahlfeld
        }
}
