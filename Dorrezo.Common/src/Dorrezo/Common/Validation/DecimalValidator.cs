/*
 * Checks that a form target's text parses as a floating-point number and adds one error
 * notification when it does not. Blank or whitespace-only values are not checked and yield no
 * notifications.
 */
using Dorrezo.Common.Resources;
using System.Globalization;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation {
  public sealed class DecimalValidator : FormElementValidatorBase {
    protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context) {
      NotificationCollection notifications = new NotificationCollection();
      if (IsTargetValueAvailable(value)) {
        if (!ValidatorHelper.IsFloatValue(value.Value)) {
          notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));
        }
      }
      return notifications;
    }

    protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues) {
      string ret = Message;
      // With no configured message, the fallback formats the offending value and the decimal type
      // name into the shared not-of-type resource text.
      if (string.IsNullOrEmpty(ret)) ret = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorIsNotType, target.Value, AppResources.TypeDecimal);
      return ret;
    }

    public override object Clone() {
      DecimalValidator validator = new DecimalValidator { Id = Id, Message = Message };
      foreach (ValidatorAttribute attribute in Attributes) {
        // Empty values are skipped because UpdateAttribute throws when a required attribute is
        // given an empty value.
        if (!string.IsNullOrEmpty(attribute.Value)) validator.UpdateAttribute(attribute.Name, attribute.Value);
      }
      return validator;
    }
  }

}
