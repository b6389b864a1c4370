/*
 * Expression shared by the state-changed and state-property-changed plugin points. Each On...
 * method targets one element type by id and fixes the value type in the ValueUpdateArgs the plugin
 * receives. TextBox, Label, ComboBox and ListBox carry string, CheckBox and RadioButton carry
 * bool, and the selector elements carry their own domain values.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Extensibility.Dsl {
    public class StateChangedPluginPointExpression : PluginPointExpression {
        public StateChangedPluginPointExpression(string identifier) : base(identifier) {
            }

        public ComponentExpression<ValueUpdateArgs<string>> OnTextBox(string id) {
            return CreatExpression<TextBox, ValueUpdateArgs<string>>(id, Identifier);
            }

        public ComponentExpression<ValueUpdateArgs<string>> OnLabel(string id) {
            return CreatExpression<Label, ValueUpdateArgs<string>>(id, Identifier);
            }

        public ComponentExpression<ValueUpdateArgs<bool>> OnCheckbox(string id) {
            return CreatExpression<CheckBox, ValueUpdateArgs<bool>>(id, Identifier);
			}

        public ComponentExpression<ValueUpdateArgs<string>> OnCombobox(string id)
        {
            return CreatExpression<ComboBox, ValueUpdateArgs<string>>(id, Identifier);
        }

        /// <summary>
        /// The grid combo box reports an IGridComboBoxItem rather than a string, unlike OnCombobox.
        /// </summary>
        public ComponentExpression<ValueUpdateArgs<IGridComboBoxItem>> OnGridCombobox(string id) {
            return CreatExpression<GridComboBox, ValueUpdateArgs<IGridComboBoxItem>>(id, Identifier);
            }

        public ComponentExpression<ValueUpdateArgs<string>> OnListbox(string id) {
            return CreatExpression<ListBox, ValueUpdateArgs<string>>(id, Identifier);
            }

        public ComponentExpression<ValueUpdateArgs<bool>> OnRadioButton(string id) {
            return CreatExpression<RadioButton, ValueUpdateArgs<bool>>(id, Identifier);
            }

        /// <summary>
        /// The value type is a nullable DateTime, so a handler has to allow for a picker that holds
        /// no value.
        /// </summary>
        public ComponentExpression<ValueUpdateArgs<System.DateTime?>> OnDateTimePicker(string id) {
            return CreatExpression<DateTimePicker, ValueUpdateArgs<System.DateTime?>>(id, Identifier);
            }

        /// <summary>
        /// Plugins receive the Diagnosis value itself; OnMedicationSelector below follows the same
        /// pattern with Medication.
        /// </summary>
        public ComponentExpression<ValueUpdateArgs<Diagnosis>> OnDiagnosisSelector(string id) {
            return CreatExpression<DiagnosesSelector, ValueUpdateArgs<Diagnosis>>(id, Identifier);
			}

        public ComponentExpression<ValueUpdateArgs<Medication>> OnMedicationSelector(string id) {
            return CreatExpression<MedicationSelector, ValueUpdateArgs<Medication>>(id, Identifier);
			}
        }
    }
