/*
 * Registers the standard set of twelve form-element validators, each under the Id of a freshly
 * built sample instance. For a validator that does not set its own Id, that key is its type name,
 * so a DecimalValidator is later built with CreateValidator("DecimalValidator", attributes). A
 * second type whose Id is already registered would be ignored.
 */
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation {
  public sealed class FormElementValidatorFactory : FDValidatorFactory<string, IFDValidatorTarget> {
    public FormElementValidatorFactory() : base() {
      FormElementValidatorBase validator = new RequiredFieldValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new CheckBoxSelectedValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new RadioButtonSelectedValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new DecimalIntervalValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new DecimalValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new EmailAddressValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new NumericIntervalValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new NumericValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new DateValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new RegexValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new StringLengthValidator();
      AnnounceValidator(validator.Id, validator);

      validator = new ValidDateValidator();
      AnnounceValidator(validator.Id, validator);
    }
  }
}
