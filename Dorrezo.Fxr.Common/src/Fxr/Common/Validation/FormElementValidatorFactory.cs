/*
 * Registers one new instance of each of twelve form-element validators with the base factory, each
 * keyed by its own Id.
 */
using Dorrezo.Common.Validation;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Fxr.Common.Validation
{
    public sealed class FormElementValidatorFactory : ValidatorFactory<string, IFDValidatorTarget>
    {
        public FormElementValidatorFactory()
        {
            // Each instance is announced right after construction, so it carries only the
            // attributes its constructor and base classes set; the same variable is reused for
            // every validator.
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
