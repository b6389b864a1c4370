/*
 * Checkbox-specific helpers on top of the shared element logic. They validate a checked state as
 * lowercase text and decide whether Checked should be serialized.
 */
using System;
using System.Data.Common;

namespace Dorrezo.FormDesigner.FormElements
{
    internal sealed class CheckboxShared : FormElementShared
    {
        private ICheckbox _Element;
        public CheckboxShared(ICheckbox element)
            : base(element)
        {
            _Element = element;
        }

        public bool ValidateChecked(bool value)
        {
            // true becomes "true" and false becomes "false" before ValidateText checks it.
            string valueAsString = value ? bool.TrueString.ToLower() : bool.FalseString.ToLower();
            return ValidateText(valueAsString);
        }

        public bool ShouldSerializeChecked()
        {
            return ShouldSerializeBindingDependant() && _Element.Checked;
        }
    }
}
