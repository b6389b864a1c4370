/*
 * Keeps the radio-button state and rules on top of the shared form-element logic. Setting a
 * binding pushes its group, value and checked state onto the wrapped element, and the validators
 * then accept only edits that match that binding. Flush clears the binding and the element
 * together. The serializer rules combine the base binding check with a non-empty field. Validate
 * reports a missing group or value only for a sited element in design mode.
 */
using System.Globalization;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Shared logic for radio button elements.
    /// </summary>
    internal sealed class RadioButtonShared : FormElementShared
    {
        /// <summary>
        /// With no binding, any name passes, even null. With a binding, only a case-sensitive match
        /// with the bound group passes. For example, bound group "A" rejects "a".
        /// </summary>
        public bool ValidateGroup(string groupName)
        {
            if (_Info != null)
            {
                if (string.IsNullOrEmpty(groupName))
                    return false;
                if (string.Compare(groupName, _Info.Group, false, CultureInfo.InvariantCulture) != 0)
                    return false;
            }
            return true;
        }

        public bool ValidateValue(string value)
        {
            if (_Info != null)
            {
                if (string.IsNullOrEmpty(value))
                    return false;
                if (string.Compare(value, _Info.Value, false, CultureInfo.InvariantCulture) != 0)
                    return false;
            }

            return true;
        }

		public RadioBindingInfo BindingInfo
		{
			get { return _Info; }
			set
			{
				_Info = value;
				if (_Info != null && !string.IsNullOrEmpty(_Info.Group) && !string.IsNullOrEmpty(_Info.Value))
				{
					_Element.Group = value.Group;
					_Element.Value = value.Value;
                    // A null IsChecked leaves the element's current checked state unchanged.
                    if (_Info.IsChecked.HasValue)
					    _Element.Checked = value.IsChecked.Value;
				}
			}
		}

        public RadioButtonShared(IRadiobutton element)
            : base(element)
        {
            _Element = element;
        }

        public void Flush()
        {
            // The binding is cleared first so that the empty strings set below are not rejected by
            // ValidateGroup and ValidateValue.
            _Info = null;
            _Element.Group = string.Empty;
            _Element.Value = string.Empty;
            _Element.Checked = false;
        }

        #region serializer rules

        public bool ShouldSerializeValue()
        {
            return ShouldSerializeBindingDependant() && !string.IsNullOrEmpty(_Element.Value);
        }

        public bool ShouldSerializeGroup()
        {
            return ShouldSerializeBindingDependant() && !string.IsNullOrEmpty(_Element.Group);
        }

        public bool ShouldSerializeChecked()
        {
            return ShouldSerializeBindingDependant() && _Element.Checked;
        }

        #endregion

        public void Validate(ValidationResult resultContainer)
        {
            Guard.ArgumentNotNull(resultContainer, "resultContainer");

            // Outside design mode, or without a site, nothing is reported.
            if (_Element.Site != null && _Element.Site.DesignMode)
            {
                if (string.IsNullOrEmpty(_Element.Group))
                {
                    resultContainer.Add(ValidationIndicator.ErrorEncountered, _Element, string.Format(SR.RadioButtonShared_GroupIsMissing, _Element.Name));
                }
                if (string.IsNullOrEmpty(_Element.Value))
                {
                    resultContainer.Add(ValidationIndicator.ErrorEncountered, _Element, string.Format(SR.RadioButtonShared_ValueIsMissing, _Element.Name));
                }
            }
        }

        private IRadiobutton _Element;

		private RadioBindingInfo _Info;
    }
}
